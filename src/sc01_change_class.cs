/*
 * Caches the sc01_control_class component of ObjCtrlMinigame in Start. onScalingPackEnd and Update
 * have no body.
 */
using UnityEngine;

public class sc01_change_class : MonoBehaviour
{
	sc01_control_class Pcntr;
	public GameObject ObjCtrlMinigame;

	// Use this for initialization
	void Start () {
		Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
	}
	private void onScalingPackEnd()
	{
	}
	// Update is called once per frame
	void Update () {
		
	}
}
