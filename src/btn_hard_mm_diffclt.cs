/*
 * Hard-difficulty button in a group where the light, normal and hard buttons store modes 1, 2 and
 * 3. A click stores mode 3 in the shared scene record, then has this button and both siblings
 * refresh. The one whose mode matches shows sp_TexOn and writes its two localized description
 * lines into the shared text objects; the others show sp_TexOff. When the menu was opened on the
 * way to starting a game, the click then triggers the play button.
 */
using UnityEngine;

public class  btn_hard_mm_diffclt :MonoBehaviour, I3dScaleInitParam{
	public UnityEngine.GameObject 	ObjBtnPlay;
	public UnityEngine.Sprite   	    sp_TexOn;
	public UnityEngine.Sprite   	    sp_TexOff;

	SpriteRenderer 					    sprenderComp;
	SpriteRenderer 					    sprenderCompDesc;

	float                            TimeMDownFireOnce;
	StructThrowScenes                PStr_throw_scene;
	btn_light_mm_diffclt             Pbtn_light_mm_diffclt;
	btn_normal_mm_diffclt            Pbtn_normal_mm_diffclt;
	Vector3                          initial_position;
	GameObject                       objDesciption;

    void Awake()
    {
		// GameObject.Find sees only active objects, so these lookups run in Awake, before any
		// Start in this menu hides the sibling buttons.
		Pbtn_light_mm_diffclt = UnityEngine.GameObject.Find ("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt> ();
		Pbtn_normal_mm_diffclt = UnityEngine.GameObject.Find ("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt> ();
	}

	void Start () 
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);

		Vector2 			   PcenterBoundButton;
		PcenterBoundButton.x = 0.5f;
		PcenterBoundButton.y = 0.5f;
		sprenderComp 			  = ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.15f);

		initial_position = this.transform.position;


		// Skipped while a new player must be created, so the sprite stays as set in the scene
		// until a click chooses a mode.
		if (!MainMenuGlobClass.F_need_create_new_player) {
			SetHardModeBeforeOpen();
		}
		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}




	void OnMouseDown()
	{
		// Ignores a click within 0.07 s of the last accepted one; the stamp starts at 0, so the
		// first click needs Time.time above 0.07.
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerSound.PlaySound ("click_button",2);
			ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode = 3;
			SetHardModeBeforeOpen();
			Pbtn_light_mm_diffclt.SetLightModeBeforeOpen();
			Pbtn_normal_mm_diffclt.SetNormalModeBeforeOpen();
			TimeMDownFireOnce = Time.time;


			if (MainMenuGlobClass.F_run_game_ater_difficult) {
				MainMenuGlobClass.F_run_game_ater_difficult = false;
				ObjBtnPlay.GetComponent<btn_play_control>().mOnMouseDown();
			}
		}
	}
	public void SetHardModeBeforeOpen()
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes == null) {
			return;		
		}
		if (ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode == 3) {
			sprenderComp.sprite = sp_TexOn;

			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"hardtext1_dfclt_submenu_mm");
			if (xml_processing.GetLastXmlOperState ()) {
				MainMenuGlobClass.PText1_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
			} 
			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"hardtext2_dfclt_submenu_mm");
			if (xml_processing.GetLastXmlOperState ()) {
				MainMenuGlobClass.PText2_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
			} 
		}
		else
		{
			sprenderComp.sprite = sp_TexOff;			
		}
	}
}
