/*
 * Options-menu button that returns to the main menu. Start builds its font button description and
 * takes the caption from the interface XML. It registers the button and its caption object in the
 * options list and hides both. The click handler unlocks mouse input, moves the interface panels
 * out and loads the main_menu scene.
 */
using UnityEngine;
using System;
using System.Xml.Serialization;

public class btn_opt_mm_class : MonoBehaviour, I3dScaleInitParam {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	private Vector3 initial_position;
	private ManagerGlobaLFunc PMClobalFunc;
	
	private GameObject TextObj;
	
void Start(){
	MainMenuGlobClass.ListOptions.Add(gameObject);
	DontDestroyOnLoad(gameObject);

	// A local struct must be fully assigned before it is passed on, so every field below is set,
	// including Text on both XML branches.
	StructDefineGuiBtnWithFont StructDefGuiBtn_opt;
	buttonfont_chang_img_behav BtnImgChBehav_opt = gameObject.GetComponent<buttonfont_chang_img_behav>();
	
	StructDefGuiBtn_opt.SpriteNorm = SpriteNorm;
	StructDefGuiBtn_opt.SpriteHover = SpriteHover;
	StructDefGuiBtn_opt.SpritePressed = SpritePressed;
	StructDefGuiBtn_opt.SpriteInActive = SpriteInActive;

	StructDefGuiBtn_opt.numAtlas = 9;
	StructDefGuiBtn_opt.nameNorm = "opt_mm";
	StructDefGuiBtn_opt.nameHover = "opt_mm_h";
	StructDefGuiBtn_opt.namePressed = "opt_mm_d";
	StructDefGuiBtn_opt.nameInActive = "opt_mm_i";

	StructDefGuiBtn_opt.characterSize = 0.1f;
	StructDefGuiBtn_opt.ColorHover = Color.white;
	StructDefGuiBtn_opt.ColorInActive = Color.white;
	StructDefGuiBtn_opt.ColorNormal = Color.white;
	StructDefGuiBtn_opt.ColorPressed = Color.white;
	StructDefGuiBtn_opt.fontSize = 26;
	StructDefGuiBtn_opt.fontStyle = FontStyle.Bold;
	StructDefGuiBtn_opt.bCopyTag = false;
	StructDefGuiBtn_opt.bMakeAsChild = true;
	StructDefGuiBtn_opt.fontTemplateType = En_typeFontTemplate.arial_font;
	StructDefGuiBtn_opt.textRotation = Quaternion.identity;
	StructDefGuiBtn_opt.posOffset = Vector3.zero;
	// Reads the translated caption from the mmenu_opt_submenu_mm tag; a failed read leaves the
	// button with an empty caption.
	xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "mmenu_opt_submenu_mm");
	if(xml_processing.GetLastXmlOperState()) {
		StructDefGuiBtn_opt.Text = xml_processing.GetXmlAttrValue("name");
	} else {
		StructDefGuiBtn_opt.Text = "";
	}
	
	BtnImgChBehav_opt.InitMyButton(StructDefGuiBtn_opt);
	gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
	TextObj = BtnImgChBehav_opt.GetTitleTextObj();
	// The caption is a separate object, so it needs its own registration, persistence and hiding
	// alongside the button.
	if(TextObj != null) {
		MainMenuGlobClass.ListOptions.Add(TextObj);
		TextObj.AddComponent<text_on_btns_profiles_mm_class>();
		DontDestroyOnLoad(TextObj);
		TextObj.SetActive(false);
	}

	initial_position = transform.position;
	gameObject.SetActive(false);
	// mOnMouseDown relies on this reference, which is set only once Start has run.
	PMClobalFunc = ManagerGlobaLFunc.Instance;
}

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}
	
	
void mOnMouseDown(){
	Debug.Log("in mOnMouseDown " + gameObject.name);
	ManagerSound.PlaySound("click_button", 2);

	// Clears the submenu state and lifts every mouse lock except the options-menu one before
	// leaving the scene.
	MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
	ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);

	//	блок дополнительной разблокировки интерфейс подменю на других сценах
	if(ManagerGlobaLFunc.sceneCurName != "main_menu") {
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj,	ManagerGlobaLFunc.ObjBtnMap);
		// The diary button is unlocked only on scenes whose name does not contain "hog".
		if(!ManagerGlobaLFunc.sceneCurName.Contains("hog")) {
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj,	ManagerGlobaLFunc.ObjBtnDiary);
		}
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj,	ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj,	ManagerGlobaLFunc.ObjBtnMenu);
	} 
	
	// Moves the inventory and the common interface out of view, then loads main_menu.
	PMClobalFunc.SwimInventoryInOutVisibleZone(false);
	PMClobalFunc.SwimCommonInterfInOutVisibleZone(false);
	PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
}	

}
