/*
 * Sets up the inventory options-menu button and opens the options menu over the current scene.
 * Start configures the button's look from atlas 8 names and the "btn_menu_inventory" XML label,
 * registers it with ManagerGlobaLFunc, and keeps it and its label across scene loads. On a press
 * that the interface mask allows, the button finds its option controls in
 * MainMenuGlobClass.ListOptions if needed. It loads the current settings into them, shows the menu
 * camera and locks the mouse on the other objects. Finally it prepares the options submenu and
 * notifies ManagerGlobaLFunc.
 */
using UnityEngine;

public class btn_menu_inv_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	private ManagerGlobaLFunc PMClobalFunc;
	
	/// <summary>
	/// These option-control references are filled on the first press by searching
	/// MainMenuGlobClass.ListOptions, and later presses reuse them.
	/// </summary>
	private btn_sound_mute Pbtn_sound_mute 			= null;
	private btn_music_mute Pbtn_music_mute			= null;
	private btn_fullscreen_contol Pbtn_fullscreen_contol = null;
	private btn_double_game_control_mm_class Pbtn_double_game_control_mm_class	= null;

	void Start () {

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		StructDefineGuiBtnWithFont stru_bf;
		stru_bf.SpriteNorm = SpriteNorm;
		stru_bf.SpriteHover = SpriteHover;
		stru_bf.SpritePressed = SpritePressed;
		stru_bf.SpriteInActive = SpriteInActive;
		
		buttonfont_chang_img_behav btn_chng;
		btn_chng =  this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		stru_bf.numAtlas = 8;
		stru_bf.nameNorm = "inv_menu";
		stru_bf.nameHover = "inv_menu_h";
		stru_bf.namePressed = "inv_menu_d";
		stru_bf.nameInActive = "inv_menu_i";
		
		stru_bf.characterSize = 0.1f;
	
		stru_bf.ColorHover = Color.white;
		stru_bf.ColorInActive = Color.white;
		stru_bf.ColorNormal = Color.white;
		stru_bf.ColorPressed = Color.white;
		
		stru_bf.fontSize = 28;
		stru_bf.fontStyle = FontStyle.Bold;
		
		stru_bf.bCopyTag = false;
		stru_bf.bMakeAsChild = true;
		
		stru_bf.fontTemplateType = En_typeFontTemplate.georgia_font;
		
		stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 10.2f);
		stru_bf.posOffset = new Vector3(0.0f, 0.0f, 0.0f);
		
		//read from file xml text
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_menu_inventory");
		
		// A failed XML read leaves the label empty.
		if(xml_processing.GetLastXmlOperState()){
			stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
		}
		else{
			stru_bf.Text =  "";
		}
		
		btn_chng.InitMyButton(stru_bf);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		PMClobalFunc.SetReferenceObjBtnMenu(this.gameObject);
		
		GameObject old_text_menu = btn_chng.GetTitleTextObj();
		if(old_text_menu != null){
			DontDestroyOnLoad(old_text_menu);
		}
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	void mOnMouseDown () {
		if(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.optmenu)){
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.optmenu);
			// The search runs while the sound, music or fullscreen reference is missing. The same
			// pass also fills the double-control reference. Objects are matched by exact name, and
			// a name that is not found leaves its field null.
			if(Pbtn_sound_mute == null || Pbtn_music_mute == null || Pbtn_fullscreen_contol == null){
				foreach(GameObject obj in MainMenuGlobClass.ListOptions){
					if(obj.name == "sound_mute_mm_opt"){
						Pbtn_sound_mute = obj.GetComponent<btn_sound_mute>();
					}
				
					if(obj.name == "music_mute_mm_opt"){
						Pbtn_music_mute = obj.GetComponent<btn_music_mute>();
					}
				
					if(obj.name == "fullscreen_control_mm_opt"){
						Pbtn_fullscreen_contol = obj.GetComponent<btn_fullscreen_contol>();
					}
					
					if(obj.name == "double_control_mm_opt"){
						Pbtn_double_game_control_mm_class = obj.GetComponent<btn_double_game_control_mm_class>();
					}
				}
			}
			
			Debug.Log("in mOnMouseDown " + this.gameObject.name);
			ManagerSound.PlaySound("click_button", 2);
			
			// Each control loads the current settings before the menu becomes visible, so the menu
			// shows the current values.
			Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
			Pbtn_music_mute.SetMusicSlidersBeforeOpen();
			Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
			Pbtn_double_game_control_mm_class.SetBeforeOpen();
			
			ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(true);
			
			// Everything except the options menu is locked. Outside the main menu, the map button,
			// the help-fill animation object and this button are also locked one by one. The diary
			// button is locked too, except in scenes whose name contains "hog".
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);
			if(ManagerGlobaLFunc.sceneCurName != "main_menu"){
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
				if(!ManagerGlobaLFunc.sceneCurName.Contains("hog")){
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
				}
				
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
			}

			// The submenu is prepared and the scene handler is notified only after all locks are
			// in place.
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);
			ManagerGlobaLFunc.OnOpenMenuOptionsOnSceneHandler();
		}
	}
}
