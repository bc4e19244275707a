/*
 * Keeps the eye overlay hidden except while a blink plays, and each blink ends by hiding it again.
 */
using UnityEngine;

public class eyes_hero_girl_mm_class : MonoBehaviour {

	// Use this for initialization
	void Start () {

		gameObject.SetActive (false);
	}

	void OnEndBlinkEyes () {

		gameObject.SetActive (false);
	}
}
