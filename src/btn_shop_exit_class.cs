using UnityEngine;

public class btn_shop_exit_class : MonoBehaviour {
	public Sprite SpriteNorm,  SpriteHover, SpritePressed, SpriteInActive;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	ManagerGlobaLFunc PMClobalFunc;

	void Start () {
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		button_chang_img_behav Lbutton_chang_img_behav = gameObject.GetComponent<button_chang_img_behav>();

		StructDefineGuiBtn StructDefineGuiBtnTmp;
		StructDefineGuiBtnTmp.SpriteNorm = SpriteNorm;
		StructDefineGuiBtnTmp.SpriteHover = SpriteHover;
		StructDefineGuiBtnTmp.SpritePressed = SpritePressed;
		StructDefineGuiBtnTmp.SpriteInActive = SpriteInActive; 
		StructDefineGuiBtnTmp.numAtlas = 27;
		StructDefineGuiBtnTmp.nameNorm = "x";
		StructDefineGuiBtnTmp.nameHover = "x_h";
		StructDefineGuiBtnTmp.namePressed = "x_d";
		StructDefineGuiBtnTmp.nameInActive = "x_i";
		
		Lbutton_chang_img_behav.InitMyButton(StructDefineGuiBtnTmp);
		
		gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);
	}
	
	void mOnMouseDown() {
		// The close button sets up its sprites from atlas names in Start. A missing dialog
		// reference counts as a closed dialog, so pressing the button still loads main_menu; while
		// the dialog is open, the press does nothing.
		if(Pconfirm_buy_dialog_shop_class == null || !Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened()) 
			PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
	}
}
