/*
 * Shows the eye overlay and fires its blink trigger 3.5 seconds after start, then again every 3.5
 * seconds.
 */
using UnityEngine;

public class hero_girl_mm_class : MonoBehaviour {

	public GameObject ObjEyes;

	// Use this for initialization
	void Start () {

		Invoke ("BlinkEyes", 3.5f);
	}

	void BlinkEyes () {

		ObjEyes.SetActive (true);
		ObjEyes.GetComponent<Animator> ().SetTrigger ("F_start_blink_eyes");

		Invoke ("BlinkEyes", 3.5f);
	}
}
