/*
 * Shrinks a white menu panel shut over 36 frames while fading it out and a black panel in, then
 * hides the closing submenu's objects. The coroutine advances the shared frame counter and works
 * out the step sizes; Update applies them on the next frame while the decrease flag is set. The
 * coroutine stops at once if the increase flag is raised. At frame 36 it resets each object in the
 * close list and returns this panel to its start position and unit scale.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class white_decrement_menuClass : MonoBehaviour, I3dScaleInitParam {

	private float initial_size_y;
	private Vector3 initial_position;

	void Awake () {

		MainMenuGlobClass.SetReferenceWhiteDecrement (this.gameObject);
	}

	// Use this for initialization
	void Start () {

		initial_size_y = GetComponent<Renderer>().bounds.size.y;
		initial_position = transform.position;
		DontDestroyOnLoad (gameObject);
		gameObject.SetActive (false);
	}

	public void SetInitialParameters (Vector3 CorrectV3){

		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}
	
	// Update is called once per frame
	void Update () {

		Vector3 tmp_scale3d = Vector3.one;
		if (MainMenuGlobClass.F_3d_scale_Decrease_active) {

			Vector3 lv3_position = transform.position;
			if (MainMenuGlobClass.counterFrames_3d_scale == 1) {
				transform.localScale = tmp_scale3d;
			}
			else {
				tmp_scale3d = transform.localScale;
				tmp_scale3d.y = tmp_scale3d.y - MainMenuGlobClass.delta_scale3d_koef_y;
				// Shrinking by a height step and moving down by half of that step keeps the
				// panel's bottom edge in place.
				lv3_position.y -= MainMenuGlobClass.delta_scale3d_y / 2;
			}

			Vector4 lv4_color = (Vector4)GetComponent<SpriteRenderer> ().color;
			if (MainMenuGlobClass.counterFrames_3d_scale > 9) {
				if (MainMenuGlobClass.counterFrames_3d_scale <= 18) {
					// Frames 10 to 18 fade the panel in: frame 10 gives 3/36 ≈ 0.08 and frame 18
					// gives 0.75.
					lv4_color.w = 3.0f * (MainMenuGlobClass.counterFrames_3d_scale - 9) / 36;
					GetComponent<SpriteRenderer> ().color = lv4_color;	
				}
				else {
					// After frame 18, alpha drops from 0.75 by 3.33/36 per frame.
					lv4_color.w = 0.75f - 3.33f * (MainMenuGlobClass.counterFrames_3d_scale - 18) / 36;
					GetComponent<SpriteRenderer> ().color = lv4_color;

					// The black panel reaches 10·4/36 ≈ 1.1 at frame 22, so the cap holds it at 1
					// from then on.
					lv4_color.w = 10.0f * (MainMenuGlobClass.counterFrames_3d_scale - 18) / 36;
					if (lv4_color.w > 1) {
						lv4_color.w = 1;
					}
					MainMenuGlobClass.PObjblack_decrement.GetComponent<SpriteRenderer> ().color = lv4_color;	
				}
			}

			transform.localScale = tmp_scale3d;
			transform.position = lv3_position;
		}
	}

	public IEnumerator IncCounterFrames3dScale () {

		while (true) {
			if (MainMenuGlobClass.F_3d_scale_Increase_active) {
				break;
			}

			MainMenuGlobClass.counterFrames_3d_scale++;
			if (MainMenuGlobClass.counterFrames_3d_scale == 36) {

				MainMenuGlobClass.F_3d_scale_Decrease_active = false;
				ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
				// With an empty close list the loop ends here, so this panel's reset and the
				// camera step below do not run.
				if (MainMenuGlobClass.ListDecrease.Count == 0) {
					break;
				}

				foreach (GameObject obj in MainMenuGlobClass.ListDecrease) {
					obj.transform.parent = null;

					Collider2D li2d_temp = obj.GetComponent<Collider2D>();
					if (li2d_temp != null){
						li2d_temp.enabled = false;
					}

					Component[] components_behav = obj.GetComponents<MonoBehaviour>();
					foreach (Component component in components_behav) {
						// Only the first behaviour that is neither button script is reset, and it
						// must implement I3dScaleInitParam.
						if ((string.Compare( component.GetType().ToString(), "button_scale_behav") != 0) && 
							(string.Compare( component.GetType().ToString(), "button_chang_img_behav") != 0))
						{
							((I3dScaleInitParam)component).SetInitialParameters (MainMenuGlobClass.CorrectionMenuPosV3);
							break;
						}
					}	
					obj.SetActive (false);
				}
					
				SetInitialParameters (MainMenuGlobClass.CorrectionMenuPosV3);

				//(new dependence) close 3d camera
				ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive (false);

				if (ManagerGlobaLFunc.sceneCurName != "main_menu") {
					ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);					
				}
				break;
			}

			if (MainMenuGlobClass.counterFrames_3d_scale < 18) {
				// The step rises linearly up to the middle frame and falls after it. For counters
				// 1 to 35 the ratios add up to 4·324/1296 = 1, so a full run moves about one unit
				// of y scale. With a height of 2, counter 9 gives a step of 0.056 and a ratio of
				// 0.028.
				MainMenuGlobClass.delta_scale3d_y = 4f * ((float)MainMenuGlobClass.counterFrames_3d_scale / 36) * initial_size_y / 36;
			}
			else {
				MainMenuGlobClass.delta_scale3d_y = 4f * ((float)(36 - MainMenuGlobClass.counterFrames_3d_scale) / 36) * initial_size_y / 36;
			}
			MainMenuGlobClass.delta_scale3d_koef_y = MainMenuGlobClass.delta_scale3d_y/initial_size_y;
			yield return new WaitForEndOfFrame ();
		}
	}
}
