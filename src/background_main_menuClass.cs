/*
 * Runs the main menu background. On load it clears the shared submenu lists and cached render
 * entries and registers the scene. On start it hides the money windows and shows a greeting with
 * the current player's name. A background click closes the open submenu only if all of these hold:
 * it passes a 0.07-second debounce, the name-entry canvas is closed, the open key is a known
 * submenu, the click lies outside the white panel's bounds and no profile dialog is busy.
 */
using UnityEngine;
using System;

public class background_main_menuClass : sceneTemplateClass {
	
	public GameObject ObjParticleFireWorks_stars_mm;

	private ManagerGlobaLFunc PMClobalFunc;
	/// <summary>
	/// Time of the last accepted click. Clicks within 0.07 seconds of it are ignored, and an
	/// ignored click does not move it.
	/// </summary>
	private float TimeMDownFireOnce;		//helps to get rid of secondary actuation 

	private string st_video_index;
	private string st_video2_index;

	void Awake () {

		if (MainMenuGlobClass.ListCredits.Count != 0) {
			MainMenuGlobClass.ListCredits.RemoveRange (0, MainMenuGlobClass.ListCredits.Count);
		}
		if (MainMenuGlobClass.ListDifficult.Count != 0) {
			MainMenuGlobClass.ListDifficult.RemoveRange (0, MainMenuGlobClass.ListDifficult.Count);
		}
		if (MainMenuGlobClass.ListProfile.Count != 0) {
			MainMenuGlobClass.ListProfile.RemoveRange (0, MainMenuGlobClass.ListProfile.Count);
		}
		if (MainMenuGlobClass.ListPlayersProfile.Count != 0) {
			MainMenuGlobClass.ListPlayersProfile.RemoveRange (0, MainMenuGlobClass.ListPlayersProfile.Count);
		}
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[3]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[2]);
		ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu (MainMenuGlobClass.BufNameSubMenu[4]);
		ManagerGlobaLFunc.RegisterSceneOnLoad (this);
	}

	// Use this for initialization
	void Start () {

		// The tutorial is closed only when the current scene data says it uses one.
		if ((ManagerGlobaLFunc.PStrCurThrowScenes != null) && ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial) {
			ManagerDialog.CloseTutorial ("");
		}

		PMClobalFunc = ManagerGlobaLFunc.Instance;

		ManagerMoneyControl.ShowTotalWindow (false);
		ManagerMoneyControl.ShowLevelWinWindow (false);

		//show hello string
		GameObject GOhello = GameObject.Find ("HelloText");
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
		// Attribute 0 of the message tag holds the greeting text, which is joined to the player
		// name by a space.
		string str = xml_processing.GetXmlAttrValue (0) + " " + PMClobalFunc.GetCurrentPlayerName ();
		GOhello.GetComponent<TextMesh>().text = str;
	}

	public override void OnMouseDown () {

		bool bIsInMenu = false;

		if (TimeMDownFireOnce + 0.07 < Time.time) {
							
			Debug.Log("click on menu background");

			//*only if the player name input is not opened
			if (!MainMenuGlobClass.PCanvasEnterName.GetComponent<gui_enter_player_name> ().IsOpen ()) {

				//*check who opened
				string lstr_opened_key_submenu = ManagerRenderMenuClass.GetOpenedKeyMenu();
				if (!string.IsNullOrEmpty (lstr_opened_key_submenu)) {
					for (int i=0; i<MainMenuGlobClass.BufNameSubMenu.Length; i++) {
						bIsInMenu = (string.Compare(MainMenuGlobClass.BufNameSubMenu[i], lstr_opened_key_submenu) == 0) ? true : false;
						if (bIsInMenu) {
							break;
						}
					}
				}

				if (bIsInMenu) {
					Vector3 lv3temp = Input.mousePosition;
					lv3temp = Camera.main.ScreenToWorldPoint (Input.mousePosition);
					//set position of mouse in z axis as the center of the increment bounds
					lv3temp.z = MainMenuGlobClass.init_bound_white_increment.center.z;
					bool contaitInc = MainMenuGlobClass.init_bound_white_increment.Contains (lv3temp);

					//if mouse is outside the inc area
					if ((UnityEngine.GUIUtility.hotControl == 0) && 
						(!MainMenuGlobClass.F_need_create_new_player) && (!contaitInc))
						{

						//**is not profile submenu, or profile is closed
						if ((MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.profile) ||
							( (MainMenuGlobClass.Pgui_enter_player_name.alphaBlendingSt == gui_enter_player_name.EnDlgState.Closed) && 
							MainMenuGlobClass.ScriptBgDeleteProfile.bOpening == false &&
							MainMenuGlobClass.ScriptBgDeleteProfile.bOpened == false)
							){
								// Opening the empty submenu closes the current one. While the
								// profile submenu is open, this waits until the name-entry fade
								// and both delete-profile flags are idle.
								MainMenuGlobClass.PrepareForOpenSubMenu (MainMenuGlobClass.En_typeSubMenu.empty);
						}
					}
				}

			}
			TimeMDownFireOnce = Time.time;
		}
	}

	public override bool HelpHintPressing (){
		return false;
	}

	public override int GetNextSpecialBgMusic (En_type_ending_bg prevStopping) {

		// A soft stop of the previous music selects special track 1, and any other stop returns
		// -1.
		if (prevStopping == En_type_ending_bg.soft_stop) {
			return 1;
		} else {
			return -1;
		}				
	}
}
