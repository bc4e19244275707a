/*
 * Shrinks a help overlay sprite vertically over MainMenuGlobClass.DEF_time_hint_reload seconds. A
 * separate uroven object follows the sprite's lower edge. StartShiftUroven stores and hides that
 * object, resets the overlay to its starting position and starts the coroutine. Each frame the
 * coroutine builds a shorter sprite and moves the uroven object. When time runs out, it restores
 * the original sprite and calls ManagerHelp.ShiftOverlayEnded.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class help_shift_overlay : MonoBehaviour
{
	Sprite PInitialSprite;
	GameObject PUrovenObj;
	float StartTime;
    Vector3 initial_pos;
	Vector3 shift_pos;
	ManagerHelp PMHelpFunc;
	float z_pos_uroven;
	Rect rectTextureInitial;

	/// <summary>
	/// Awake caches the original sprite and position before Start or anything else can change them.
	/// </summary>
	private void Awake(){
		PInitialSprite = GetComponent<SpriteRenderer> ().sprite;
		initial_pos = this.gameObject.transform.position;
		rectTextureInitial = PInitialSprite.textureRect;
    }

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpShiftFillOverlay (this.gameObject);
	}

	//немного изменен в отличие от варианта 1_07_01
	//предполагается, что объект оверлей уже там, где нужно показать размытие, а объект Урован должен быть перемещен
	public void StartShiftUroven(GameObject pUrov){
		PUrovenObj = pUrov;
		z_pos_uroven = pUrov.transform.position.z;

		StartTime = Time.time;
        
		shift_pos = initial_pos;
		ManagerGlobaLFunc.SetVisible (pUrov, false);

		this.gameObject.transform.position = shift_pos;

		StartCoroutine (ShiftUrovenProcess ());
	}

	IEnumerator ShiftUrovenProcess()
	{
		SpriteRenderer SpRend = gameObject.GetComponent<SpriteRenderer> ();
        while (true) {
			// fRemain falls from 1 to 0 over the reload time. At 40% of that time it is 0.6.
			float fRemain = 1.0f - (Time.time - StartTime)/(MainMenuGlobClass.DEF_time_hint_reload);
			if (fRemain > 0.0f) {

				Sprite sprite_new;
				Rect rectTexture = PInitialSprite.rect;
				rectTexture.height = rectTexture.height * fRemain;
				// The rect's y is set to half the height removed, counted from the texture's
				// origin. A 200-pixel sprite with fRemain 0.5 becomes 100 pixels high starting at
				// y 50.
				rectTexture.y = (PInitialSprite.rect.height - rectTexture.height)/2.0f;
				// The pivot is centered and the scale is 100 pixels per unit, so the shortened
				// sprite stays centered on shift_pos.
				sprite_new = Sprite.Create (PInitialSprite.texture, rectTexture, new Vector2 (0.5f, 0.5f), 100);
				if (SpRend.sprite != null && SpRend.sprite != PInitialSprite) {
					Destroy (SpRend.sprite);
				}
				SpRend.sprite = sprite_new;

				Vector3 newPosUroven = shift_pos;
				// bounds.extents.y is half the new sprite's world height, so this puts the uroven
				// object at the sprite's bottom edge while it keeps its own z.
				newPosUroven.y = newPosUroven.y - SpRend.bounds.extents.y;
				newPosUroven.z = z_pos_uroven;
                PUrovenObj.transform.position = newPosUroven;
				// The uroven object reappears once 5% of the reload time has passed.
				if (fRemain < 0.95) {
					ManagerGlobaLFunc.SetVisible (PUrovenObj, true);
				}
			} else {
				//resume sprite to initial
				if (SpRend.sprite != null && SpRend.sprite != PInitialSprite) {
					Destroy (SpRend.sprite);
				}
				gameObject.GetComponent<SpriteRenderer> ().sprite = PInitialSprite;
				ManagerHelp.ShiftOverlayEnded ();

				break;
			}
			yield return null;
		}
	}
}
