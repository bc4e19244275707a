/*
 * Stretches a white menu panel open over 36 frames, then shows the opening submenu's objects and
 * clears away the closing ones. The coroutine advances the shared counter and step sizes each
 * frame, and Update applies them while the increase flag is set. Unlike white_decrement_menuClass,
 * its loop never stops early on a flag. At frame 36 it hides itself, clears the increase flag,
 * calls OnScale3dOpened, then resets the close list the same way and restores its own position and
 * scale.
 */
using UnityEngine;
using System.Collections;

public class white_increment_menuClass : MonoBehaviour, I3dScaleInitParam {

	private float initial_size_y;
	private Vector3 initial_position;

	void Awake () {

		MainMenuGlobClass.SetReferenceWhiteIncrement (this.gameObject);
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
		if (MainMenuGlobClass.F_3d_scale_Increase_active) {

			Vector3 lv3_position = transform.position;
			if (MainMenuGlobClass.counterFrames_3d_scale == 1) {
				tmp_scale3d.y = MainMenuGlobClass.delta_scale3d_koef_y;
				transform.localScale = tmp_scale3d;
				// Frame 1 starts almost flat, with the centre raised by half the height. Each
				// later step grows the panel by a ratio and moves it down by half its height step,
				// so the top edge stays fixed. Because the steps add up to the full height, the
				// centre ends back at its start.
				lv3_position.y += initial_size_y / 2;
			}
			else {
				tmp_scale3d = transform.localScale;
				tmp_scale3d.y = tmp_scale3d.y + MainMenuGlobClass.delta_scale3d_koef_y;
				lv3_position.y -= MainMenuGlobClass.delta_scale3d_y / 2;

				Vector4 lv4_color = (Vector4)GetComponent<SpriteRenderer> ().color;
				// Alpha climbs by 2.5/36 per frame to about 0.97 at frame 14 and is left alone for
				// frames 15 to 18. It then falls to about 0.03 at frame 32 and stays there.
				if (MainMenuGlobClass.counterFrames_3d_scale <= 14.4f) {
					lv4_color.w = 2.5f * MainMenuGlobClass.counterFrames_3d_scale / 36;
					GetComponent<SpriteRenderer> ().color = lv4_color;
				} else if ((MainMenuGlobClass.counterFrames_3d_scale > 18) && (MainMenuGlobClass.counterFrames_3d_scale <= 32.4f)) {
					lv4_color.w = 1f - (MainMenuGlobClass.counterFrames_3d_scale - 18) * 2.5f/36;
					GetComponent<SpriteRenderer> ().color = lv4_color;	
				}
			}

			transform.localScale = tmp_scale3d;
			transform.position = lv3_position;
		}
	}

	public IEnumerator IncCounterFrames3dScale () {

		while (true) {
			MainMenuGlobClass.counterFrames_3d_scale++;
			if (MainMenuGlobClass.counterFrames_3d_scale == 36) {
				foreach (GameObject obj in MainMenuGlobClass.ListIncrease) {
					obj.SetActive (true);
					obj.transform.parent = null;

					Collider2D li2d_temp = obj.GetComponent<Collider2D> ();
					SpriteRenderer lssprend = obj.GetComponent<SpriteRenderer> ();
					// A collider is switched on only when the object's sprite renderer is enabled.
					// An object whose renderer is disabled is hidden again, and one with no
					// renderer stays shown with its collider unchanged.
					if ((li2d_temp != null) && (lssprend != null) && lssprend.enabled) {
						li2d_temp.enabled = true;
					} else if ((lssprend != null) && !lssprend.enabled) {
						obj.SetActive (false);
					}
				}

				gameObject.SetActive (false);
				if (MainMenuGlobClass.F_3d_scale_Increase_active) {
					MainMenuGlobClass.F_3d_scale_Increase_active = false;
					MainMenuGlobClass.OnScale3dOpened ();
				}

				MainMenuGlobClass.F_3d_scale_Decrease_active = false;
				ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
				// An empty close list ends the loop here, before this panel's own reset.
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
				break;
			}

			if (MainMenuGlobClass.counterFrames_3d_scale < 18) {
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
