/*
 * Shows each finished multi-camera screenshot on this object's SpriteRenderer by listening to
 * EventEndScrShot; the event must already exist, so screen_capture_control_class.Awake has to run
 * first.
 */
using UnityEngine;

public class test_screen_shot_render_class : MonoBehaviour
{
	screen_capture_control_class Pscreen_capture_control_class;

	// Use this for initialization
	void Start ()
	{
		Pscreen_capture_control_class = Camera.main.GetComponent<screen_capture_control_class>();
		screen_capture_control_class.EventEndScrShot.AddListener(CallBackOnScrShotReady);
	}
	
	// Update is called once per frame
	void Update ()
	{}

	private void CallBackOnScrShotReady(Sprite spr_scr)
	{
		GetComponent<SpriteRenderer>().sprite = spr_scr;
	}
}
