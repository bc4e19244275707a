/*
 * Normal-difficulty button: a click writes mode 2 into the shared scene record and makes all three
 * difficulty buttons redraw from that value. The matching button turns on and loads its two
 * description lines from the interfaces XML into the shared text objects, and the other two turn
 * off. It registers in the difficulty list, records its base position and hides itself in Start.
 * If the play flow is waiting for a difficulty, the click hands over to the play button.
 */
using UnityEngine;

public class  btn_normal_mm_diffclt : MonoBehaviour, I3dScaleInitParam{
	public UnityEngine.GameObject 	    ObjBtnPlay;
	public UnityEngine.Sprite   	    sp_TexOn;
	public UnityEngine.Sprite   	    sp_TexOff;

	SpriteRenderer 					    sprenderComp;
	SpriteRenderer 					    sprenderCompDesc;

	float                               TimeMDownFireOnce;
	StructThrowScenes 				    PStr_throw_scene;

	Vector3                             initial_position;
	btn_light_mm_diffclt                Pbtn_light_mm_diffclt;
	btn_hard_mm_diffclt                 Pbtn_hard_mm_diffclt;
	GameObject                          objDesciption;

	void Awake()
	{
		// Resolved in Awake while the sibling buttons are still active; GameObject.Find would
		// return null for them once their Start has hidden them.
		Pbtn_light_mm_diffclt = UnityEngine.GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt> ();
		Pbtn_hard_mm_diffclt = UnityEngine.GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt> ();
	}

	void Start () 
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);

		Vector2 			   PcenterBoundButton;
		PcenterBoundButton.x = 0.5f;
		PcenterBoundButton.y = 0.5f;
		sprenderComp 		= ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.15f);

		initial_position = this.transform.position;


		// A player still to be created has no saved mode to show, so the refresh waits for the
		// first click.
		if (!MainMenuGlobClass.F_need_create_new_player) {
			SetNormalModeBeforeOpen();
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
		// Debounce: the click counts only when Time.time exceeds the last accepted click time plus
		// 0.07 s.
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode = 2;
			ManagerSound.PlaySound ("click_button",2);
			SetNormalModeBeforeOpen();
			Pbtn_light_mm_diffclt.SetLightModeBeforeOpen();
			Pbtn_hard_mm_diffclt.SetHardModeBeforeOpen();
			TimeMDownFireOnce = Time.time;

			if (MainMenuGlobClass.F_run_game_ater_difficult) {
				MainMenuGlobClass.F_run_game_ater_difficult = false;
				ObjBtnPlay.GetComponent<btn_play_control>().mOnMouseDown();
			}
		}
	}
	public void SetNormalModeBeforeOpen()
	{
		if (ManagerGlobaLFunc.PStrCurThrowScenes == null) {
			return;		
		}
		// A description line keeps its previous text when its XML tag cannot be read.
		if (ManagerGlobaLFunc.PStrCurThrowScenes.DifficultMode == 2) {
			sprenderComp.sprite = sp_TexOn;
			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"normaltext1_dfclt_submenu_mm");
			if (xml_processing.GetLastXmlOperState ()) {
				MainMenuGlobClass.PText1_dfclt_submenu_mm.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue ("name");
			} 
			xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"normaltext2_dfclt_submenu_mm");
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
