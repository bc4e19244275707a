/*
 * Cancel button of the delete-profile dialog. Start builds its font button from sprites and a
 * translated caption, registers the button and its caption with MainMenuGlobClass, and hides both.
 * Update fades the button and caption together while bOpening or bClosing is set from outside. A
 * click calls SetInActive(true) on the main menu buttons and closes the dialog.
 */
using UnityEngine;

public class btn_cancel_delete_profile : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	[HideInInspector]
	public bool bOpening;
	[HideInInspector]
	public bool bClosing;

	private SpriteRenderer spRend;
	private const float step_alpha = 0.03f;
	
	private GameObject TextObj;
	private TextMesh TMeshTextObj;	
	private buttonfont_chang_img_behav PBtnImgChBehav;

void Start() {    
	PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();

	// Every struct field is assigned because the local struct must be fully set before
	// InitMyButton takes it.
	StructDefineGuiBtnWithFont StructDefGuiBtn_msg;
	StructDefGuiBtn_msg.SpriteNorm = SpriteNorm;
	StructDefGuiBtn_msg.SpriteHover = SpriteHover;
	StructDefGuiBtn_msg.SpritePressed = SpritePressed;
	StructDefGuiBtn_msg.SpriteInActive = SpriteInActive;
	StructDefGuiBtn_msg.numAtlas = 23;
	StructDefGuiBtn_msg.nameNorm = "btn_msg";
	StructDefGuiBtn_msg.nameHover = "btn_msg_h";
	StructDefGuiBtn_msg.namePressed = "btn_msg_d";
	StructDefGuiBtn_msg.nameInActive = "btn_msg_i";
	StructDefGuiBtn_msg.characterSize = 0.1f;
	StructDefGuiBtn_msg.ColorHover = Color.white;
	StructDefGuiBtn_msg.ColorInActive = Color.white;
	StructDefGuiBtn_msg.ColorNormal = Color.white;
	StructDefGuiBtn_msg.ColorPressed = Color.white;
	StructDefGuiBtn_msg.fontSize = 26;
	StructDefGuiBtn_msg.fontStyle = FontStyle.Bold;
	StructDefGuiBtn_msg.bCopyTag = false;
	StructDefGuiBtn_msg.bMakeAsChild = true;
	StructDefGuiBtn_msg.fontTemplateType = En_typeFontTemplate.arial_font;
	StructDefGuiBtn_msg.textRotation = Quaternion.identity;
	StructDefGuiBtn_msg.posOffset = Vector3.zero;

	// The caption comes from the btn_cancel_profile_submenu_mm tag and is empty if the read fails.
	xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
	if(xml_processing.GetLastXmlOperState()) {
		StructDefGuiBtn_msg.Text = xml_processing.GetXmlAttrValue("name");
	} else {
		StructDefGuiBtn_msg.Text = "";
	}
	MainMenuGlobClass.SetReference_btnCancelDeleteProfile(gameObject);
	PBtnImgChBehav.InitMyButton(StructDefGuiBtn_msg);
	gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
	TextObj = PBtnImgChBehav.GetTitleTextObj();
	// Update uses TMeshTextObj for the caption fade, and this is the only place it is set.
	if(TextObj != null) {
		TMeshTextObj = TextObj.GetComponent<TextMesh>();
		MainMenuGlobClass.SetReference_TitlebtnCancelDeleteProfile(TextObj);
		TextObj.SetActive(false);
	}

	spRend = gameObject.GetComponent<SpriteRenderer>();
	gameObject.SetActive(false);
}

/// <summary>
/// Enter and exit only log.
/// </summary>
void mOnMouseEnter(){
	Debug.Log("in mOnMouseEnter " + gameObject.name);
}
void mOnMouseExit(){
	Debug.Log("in mOnMouseExit " + gameObject.name);
}
void mOnMouseDown(){
	Debug.Log("in mOnMouseDown " + gameObject.name);
	
	// Both button behaviour types are checked because a tagged button may carry either one;
	// objects with neither are skipped.
	foreach (GameObject obj_in in GameObject.FindGameObjectsWithTag("Tag_mm_btn")) {
		buttonfont_chang_img_behav tmp_BtnImgChBehav = obj_in.GetComponent<buttonfont_chang_img_behav>();
		if(tmp_BtnImgChBehav != null) {
			tmp_BtnImgChBehav.SetInActive(true);
		} else {
			button_chang_img_behav tmp_BtnImBehav = obj_in.GetComponent<button_chang_img_behav>();
			if(tmp_BtnImBehav != null) {
				tmp_BtnImBehav.SetInActive(true);
			}
		}
	}
	MainMenuGlobClass.CloseMsgDeleteProfile();
}

void Update() {
	if(bOpening) {
		Color Bufcolor = spRend.color;
		// Caption and sprite alpha move by the same 0.03 step, but the caption keeps its own RGB.
		Color BufcolorTitle = TMeshTextObj.color;
		// A fade-in from zero takes about 34 frames; on the clamping frame the button is switched
		// through SetInActive(true).
		if(Bufcolor.a + step_alpha >= 1f) {
			Bufcolor.a = 1f; spRend.color = Bufcolor;
			BufcolorTitle.a = Bufcolor.a; TMeshTextObj.color = BufcolorTitle;
			PBtnImgChBehav.SetInActive(true);
			bOpening = false; return;
		}
		BufcolorTitle.a += step_alpha; TMeshTextObj.color = BufcolorTitle;
		Bufcolor.a += step_alpha; spRend.color = Bufcolor;
		return;
	} 
	if(bClosing) {
		Color Bufcolor = spRend.color;
		Color BufcolorTitle = TMeshTextObj.color;
		// At or below one step the alpha snaps to 0, so it never goes negative.
		if(Bufcolor.a <= step_alpha) {
			Bufcolor.a = 0f; spRend.color = Bufcolor;
			BufcolorTitle.a = Bufcolor.a; TMeshTextObj.color = BufcolorTitle;
			bClosing = false; return;
		}
		BufcolorTitle.a -= step_alpha; TMeshTextObj.color = BufcolorTitle;
		Bufcolor.a -= step_alpha; spRend.color = Bufcolor;
	} 
}

}
