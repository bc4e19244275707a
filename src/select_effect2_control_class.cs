/*
 * Flies the selection effect toward targ_pos_v3 at def_fly_speed units per second; on arrival it
 * activates ObjParticleHit, hands it to the controller and destroys itself.
 */
using UnityEngine;

public class select_effect2_control_class : MonoBehaviour {

	[HideInInspector] public Vector3 targ_pos_v3;
	[HideInInspector] public float def_fly_speed=2.0f;
	[HideInInspector] public GameObject ObjParticleHit;
	[HideInInspector] public control_effect_clearit8_class Pcontrol_effect_clearit8_class;
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
		transform.position=Vector3.MoveTowards(transform.position,targ_pos_v3,def_fly_speed*Time.deltaTime);
		// MoveTowards lands exactly on the target once it is within one step, so this test ends
		// the flight.
		if(transform.position==targ_pos_v3){
			ObjParticleHit.SetActive(true);
			Pcontrol_effect_clearit8_class.OnStartSelectHit(ObjParticleHit);
			Destroy(gameObject);
		}
	}
}
