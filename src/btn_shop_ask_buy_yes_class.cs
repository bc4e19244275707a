/*
 * Sets up the buy dialog's confirm button and completes a purchase when pressed. Start repeats the
 * cancel button's setup with a different caption tag. mOnMouseDown finds the clicked item through
 * IItemParameters, checks the money again, deducts the price, marks the item bought, saves it,
 * closes the dialog, and only then starts the buy animation.
 */
using UnityEngine;

public class btn_shop_ask_buy_yes_class : MonoBehaviour {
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
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState()) { StructDefineGuiBtnWithFontTmp.Text = xml_processing.GetXmlAttrValue("name");}
			else { StructDefineGuiBtnWithFontTmp.Text = "";}
		
		Lbuttonfont_chang_img_behav.InitMyButton(StructDefineGuiBtnWithFontTmp);
		
		gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);
		gameObject.SetActive(false);
	}
	
	void mOnMouseDown() {
		// The item is reached through the dialog's last clicked object, so any component
		// implementing IItemParameters can be bought this way.
		IItemParameters IitemPars = Pconfirm_buy_dialog_shop_class.ObjLastClicked.GetComponent<IItemParameters>();
		
		int priceItem = IitemPars.GetItemPrice();
	
		// Money is checked again because it can change between opening the dialog and confirming;
		// if it is too low, nothing happens and the dialog stays open.
		if(ManagerMoneyControl.GetTotalValue() >= priceItem) {		
			// The price is subtracted as a negative change: a total of 500 and a price of 300
			// leave 200.
			ManagerMoneyControl.ChangeTotalValue(-priceItem);
			ManagerMoneyControl.UpdateTotalValue();
			// The bought flag is set before the effect starts, so the item's own click handler
			// refuses another purchase and its glow fades out even under the cursor.
			IitemPars.ShowBoughtView();			
			Pconfirm_buy_dialog_shop_class.SaveNewBoughtItem(IitemPars, 0);
			Pconfirm_buy_dialog_shop_class.CloseAskBuyMenu();	
			
			IitemPars.StartBuyEffect();
			ManagerSound.PlaySound("pokupka",2);
		}
	}
}
