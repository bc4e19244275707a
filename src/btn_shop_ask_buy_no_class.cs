/*
 * Sets up the buy dialog's cancel button and closes the dialog when it is pressed. Start fills a
 * button description with sprites, atlas sprite names, white colours and font settings, reads the
 * localized caption from the interface XML, hands it to the image and scale behaviours, then hides
 * the button. mOnMouseDown is not a built-in Unity message, so it runs only when another component
 * calls it.
 */
using UnityEngine;

public class btn_shop_ask_buy_no_class : MonoBehaviour {
	public Sprite SpriteNorm,  SpriteHover, SpritePressed, SpriteInActive;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	GameObject TextObj;	

	
	void Start() {
		buttonfont_chang_img_behav Lbuttonfont_chang_img_behav = gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		StructDefineGuiBtnWithFont StructDefineGuiBtnWithFontTmp;
		
		StructDefineGuiBtnWithFontTmp.SpriteNorm = SpriteNorm;
		StructDefineGuiBtnWithFontTmp.SpriteHover = SpriteHover;
		StructDefineGuiBtnWithFontTmp.SpritePressed = SpritePressed;
		StructDefineGuiBtnWithFontTmp.SpriteInActive = SpriteInActive;
		StructDefineGuiBtnWithFontTmp.numAtlas = 22;
		StructDefineGuiBtnWithFontTmp.nameNorm = "mm_empty_btn";
		StructDefineGuiBtnWithFontTmp.nameHover = "mm_empty_btn_h";
		StructDefineGuiBtnWithFontTmp.namePressed = "mm_empty_btn_d";
		StructDefineGuiBtnWithFontTmp.nameInActive = "mm_empty_btn_i";
		StructDefineGuiBtnWithFontTmp.characterSize = 0.08f;
		StructDefineGuiBtnWithFontTmp.ColorHover = Color.white;
		StructDefineGuiBtnWithFontTmp.ColorInActive = Color.white;
		StructDefineGuiBtnWithFontTmp.ColorNormal = Color.white;
		StructDefineGuiBtnWithFontTmp.ColorPressed = Color.white;
		StructDefineGuiBtnWithFontTmp.fontSize = 28;
		StructDefineGuiBtnWithFontTmp.fontStyle = FontStyle.BoldAndItalic;
		StructDefineGuiBtnWithFontTmp.bCopyTag = false;
		StructDefineGuiBtnWithFontTmp.bMakeAsChild = true;
		StructDefineGuiBtnWithFontTmp.fontTemplateType = En_typeFontTemplate.arial_font;
		StructDefineGuiBtnWithFontTmp.textRotation = Quaternion.identity;
		StructDefineGuiBtnWithFontTmp.posOffset = Vector3.zero;
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		// A failed tag read leaves the caption empty.
		if(xml_processing.GetLastXmlOperState()) { StructDefineGuiBtnWithFontTmp.Text = xml_processing.GetXmlAttrValue("name");}
			else { StructDefineGuiBtnWithFontTmp.Text = "";}		
		
		Lbuttonfont_chang_img_behav.InitMyButton(StructDefineGuiBtnWithFontTmp);
		gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);
		
		// The button stays hidden after setup until something activates it again.
		gameObject.SetActive(false);
	}
	
	void mOnMouseDown() {
		// Closes the dialog without touching money or the item.
		Pconfirm_buy_dialog_shop_class.CloseAskBuyMenu();
		ManagerSound.PlaySound("reset",2);
	}
}
