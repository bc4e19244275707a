/*
 * Light-difficulty button that stores mode 1 in the shared scene record on click and then
 * refreshes all three difficulty buttons. The result is that light shows sp_TexOn and fills the
 * two shared description texts, while normal and hard switch to sp_TexOff. Its Start shows the
 * saved mode only when no new player has to be created. A click can also start the game through
 * the play button when the menu asked for that.
 */
using UnityEngine;

public class  btn_light_mm_diffclt : MonoBehaviour, I3dScaleInitParam{
	public UnityEngine.GameObject	    ObjBtnPlay;
	public UnityEngine.Sprite 		    sp_TexOn;
	public UnityEngine.Sprite 		    sp_TexOff;

	SpriteRenderer 					    sprenderComp;
	SpriteRenderer 					    sprenderCompDesc;

	float                               TimeMDownFireOnce;
	Vector3                             initial_position;
	btn_normal_mm_diffclt               Pbtn_normal_mm_diffclt;
	btn_hard_mm_diffclt                 Pbtn_hard_mm_diffclt;
	GameObject                          objDesciption;

	void Awake()
	{
		// Both siblings must still be active here, because GameObject.Find skips inactive objects
		// and every button deactivates itself in Start.
		Pbtn_normal_mm_diffclt = UnityEngine.GameObject.Find ("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt> ();
		Pbtn_hard_mm_diffclt   = UnityEngine.GameObject.Find ("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt> ();
	}

	void Start () 
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);

		Vector2 			   PcenterBoundButton;
		PcenterBoundButton.x = 0.5f;
		PcenterBoundButton.y = 0.5f;
		sprenderComp 			= ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.15f);

		initial_position = this.transform.position;


		if (!MainMenuGlobClass.F_need_create_new_player) {
			SetLightModeBeforeOpen();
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
		// Accepts a click only after more than 0.07 s have passed since the previous accepted one,
		// e.g. a click at 1.05 s after one at 1.00 s is dropped.
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode = 1;
			ManagerSound.PlaySound ("click_button",2);
			SetLightModeBeforeOpen();
			Pbtn_normal_mm_diffclt.SetNormalModeBeforeOpen();
			Pbtn_hard_mm_diffclt.SetHardModeBeforeOpen();
			TimeMDownFireOnce = Time.time;

			// Clearing the flag first means the play button is triggered once per request, not on
			// every later difficulty change.
			if (MainMenuGlobClass.F_run_game_ater_difficult) {
				MainMenuGlobClass.F_run_game_ater_difficult = false;
				ObjBtnPlay.GetComponent<btn_play_control>().mOnMouseDown();
			}
		}
	}
	public void SetLightModeBeforeOpen()
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes == null) {
			return;		
		}
		// With a null scene record the method returns earlier without touching the sprite;
		// otherwise mode 1 selects this button and any other value deselects it.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode == 1) {
			sprenderComp.sprite = sp_TexOn;

			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"easytext1_dfclt_submenu_mm");
			if (xml_processing.GetLastXmlOperState ()) {
				MainMenuGlobClass.PText1_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
			} 
			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"easytext2_dfclt_submenu_mm");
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
