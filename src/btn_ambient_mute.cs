/*
 * Ambient mute button for the options menu that also drives the ambient volume slider display. A
 * click flips ambientMuting in the shared scene record and applies it through ManagerSound.
 * SetSoundSlidersBeforeOpen then redraws the sliders from ambientMuting and ambientVolume: when
 * muted all slider parts are hidden, otherwise parts are shown up to the rounded volume step.
 * DeactivateMute forces sound back on without redrawing the sliders.
 */
using UnityEngine;

public class  btn_ambient_mute : MonoBehaviour, I3dScaleInitParam{

	public UnityEngine.Sprite 		    sp_TexMute;
	public UnityEngine.Sprite 		    sp_TexNoMute;

	SpriteRenderer 					    sprenderComp;

	float                               TimeMDownFireOnce;
	GameObject [] BufObj;

	Vector3 initial_position;

	void Awake()
	{
		// FindGameObjectsWithTag returns only active objects, so the slider parts must still be
		// active when this Awake runs.
		BufObj 		    = UnityEngine.GameObject.FindGameObjectsWithTag("Tag_slider_ambient_mm_opt");
	}

	void Start () 
	{
		MainMenuGlobClass.ListOptions.Add (this.gameObject);
		DontDestroyOnLoad(this.gameObject);

		initial_position = this.transform.position;
		this.gameObject.SetActive (false);
		Vector2 			   PcenterBoundButton;
		PcenterBoundButton.x = 0.5f;
		PcenterBoundButton.y = 0.5f;
		sprenderComp 		= ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.15f);



	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}
	void OnMouseDown()
	{
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerSound.PlaySound("click_button",2);
			if (ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting) {
				ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting = false;
			}
			else {
				ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting = true;
			}
			
			ManagerSound.SetMuteAmbient(ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting);
			SetSoundSlidersBeforeOpen();
			
			TimeMDownFireOnce = Time.time;
		}
	}

	public void SetSoundSlidersBeforeOpen()
	{
		if (!ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting) {
			sprenderComp.sprite = sp_TexNoMute;
			
			int int_buf;

			// Scales volume to a 0–10 step and rounds half up: 0.53 gives 5.8, truncated to 5;
			// 0.55 gives 6.
			int_buf =(int)(ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume * 10 + .5f);
			
			
			string str;
			
			// Pads one-digit steps to two digits so names compare correctly, e.g. step 5 becomes
			// slider_ambient_part_05_mm_opt.
			if (int_buf < 10) {
				str = "slider_ambient_part_0" + int_buf.ToString () + "_mm_opt";		
			}
			else{
				str = "slider_ambient_part_" + int_buf.ToString () + "_mm_opt";				
			}
			
			foreach(GameObject obj in BufObj)
			{
				Vector4 color=(Vector4)obj.GetComponent<SpriteRenderer>().color;
				// A part is shown only when its name sorts before the built name: at step 05 parts
				// 01–04 are opaque, while 05 and up are transparent.
				if(string.Compare(str,obj.name)>0)
				{
					color.w=1;
				}
				else
				{
					color.w=0;
				}
				obj.GetComponent<SpriteRenderer>().color=color;
			}

		}
		else {
			sprenderComp.sprite = sp_TexMute;	
			foreach(GameObject obj in BufObj)
			{
				Vector4 color=(Vector4)obj.GetComponent<SpriteRenderer>().color;
				color.w=0;
				obj.GetComponent<SpriteRenderer>().color=color;
			}
		}
		// Reapplies mute and volume on every refresh, so opening the menu also pushes the saved
		// values to the sound manager.
		ManagerSound.SetMuteAmbient (ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting);
		ManagerSound.SetVolumeLoopSounds (ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume);
	}
	/// <summary>
	/// Clears muting in the record and the sound manager and shows the unmuted sprite; the sliders
	/// keep their current alpha.
	/// </summary>
	public void DeactivateMute()
	{
		sprenderComp.sprite = sp_TexNoMute;
		ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting = false; 
		ManagerSound.SetMuteAmbient(ManagerGlobaLFunc.PStrCurThrowScenes.ambientMuting);
	}

}
