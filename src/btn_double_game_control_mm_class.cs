/*
 * Options button that toggles two-player mode. A click flips b_enable_double_game in the shared
 * scene record and swaps the sprite to match. SetBeforeOpen only redraws the sprite from the
 * stored flag. The object joins the options list, survives scene loads and starts hidden.
 */
using UnityEngine;

public class  btn_double_game_control_mm_class : MonoBehaviour, I3dScaleInitParam{
	
	public UnityEngine.Sprite 	        sp_TexOn;
	public UnityEngine.Sprite 	        sp_TexOff;

	SpriteRenderer 				        sprenderComp;
	
	float                               TimeMDownFireOnce;

	Vector3 initial_position;

	private void Start ()
	{
		MainMenuGlobClass.ListOptions.Add (this.gameObject);
		initial_position = this.transform.position;
		DontDestroyOnLoad(this.gameObject);
		sprenderComp 		   = ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.1f);



		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}

	void OnMouseDown()
	{
		// Clicks closer than 0.07 s after the last accepted one are ignored.
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerSound.PlaySound ("click_button",2);
			if (ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game) {
				ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = false;
				sprenderComp.sprite = sp_TexOff;

			}
			else {
				ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game = true;
				sprenderComp.sprite = sp_TexOn;
			}
			
			TimeMDownFireOnce = Time.time;
		}
	}
	/// <summary>
	/// Called when the menu opens so the sprite matches a flag that may have changed elsewhere.
	/// </summary>
	public void SetBeforeOpen()
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes.b_enable_double_game) {
			sprenderComp.sprite = sp_TexOn;
		}
		else {
			sprenderComp.sprite = sp_TexOff;	
		}
	}

}
