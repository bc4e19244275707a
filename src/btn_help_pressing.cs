/*
 * A help button kept across scene loads. In Start it registers itself with ManagerHelp and
 * ManagerGlobaLFunc. A click at least 0.07 s after the last one asks ManagerGlobaLFunc whether
 * help is allowed, plays the help sound and tells ManagerHelp.PressHelpButton whether the help stays
 * full: a help that was given recharges.
 */
using UnityEngine;

public class btn_help_pressing : MonoBehaviour
{
	/// <summary>
	/// The field is static, so every instance shares one debounce time.
	/// </summary>
	static float TimeMDownFireOnce;

	ManagerHelp PMHelpFunc;
	ManagerGlobaLFunc PMClobalFunc;

	void Start(){
		// Setting it in Start also ignores clicks during the first 0.07 s.
		TimeMDownFireOnce = Time.time;

		PMHelpFunc = ManagerHelp.Instance;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpIdleAnim(this.gameObject);
		PMClobalFunc.SetReferenceObjHelpFilling_inv_anim(this.gameObject);
	}

	//variant 2.0
	//при нажатии кнопки помощь, вызывается это событие. Через него направляется запрос на включение помощи (менеджер помощи, через допустимость действия в ManagerGlobaLFunc).  
	void OnMouseDown(){
		if (TimeMDownFireOnce + 0.07 < Time.time) {
			TimeMDownFireOnce = Time.time;

			bool f_help_valid = ManagerGlobaLFunc.HelpPressingHandler();

			ManagerSound.PlaySound("help", 2);

			ManagerHelp.PressHelpButton(!f_help_valid);
		}
	}
}
