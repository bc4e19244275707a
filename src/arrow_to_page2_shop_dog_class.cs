/*
 * Sets up the forward arrow of the dog shop with the same sprite, atlas and scale settings as the
 * page-1 arrow. When pressed, it moves to page 2 and returns the shopkeeper to idle. The page
 * mover is looked up on the parent object, not on the root.
 */
using UnityEngine;

//don't place this script on mobile platforms

public class arrow_to_page2_shop_dog_class : MonoBehaviour
{
	public Sprite SpriteNorm,SpriteHover,SpritePressed,SpriteInActive;//назначаются в инспекторе
	
	move_pages_dog_shop_class Pmove_pages_dog_shop_class;
	
	void Start()
	{//element of the old version shop with two layers
		Pmove_pages_dog_shop_class = transform.parent.GetComponent<move_pages_dog_shop_class>();

		button_chang_img_behav Pchang_img = gameObject.GetComponent<button_chang_img_behav>();
		StructDefineGuiBtn Ins_str_gui_btn;
		Ins_str_gui_btn.SpriteNorm 		= SpriteNorm;
		Ins_str_gui_btn.SpriteHover 	= SpriteHover;
		Ins_str_gui_btn.SpritePressed 	= SpritePressed;
		Ins_str_gui_btn.SpriteInActive 	= SpriteInActive;
		Ins_str_gui_btn.numAtlas		= 27;// atlas in the atlas list for preload
		Ins_str_gui_btn.nameNorm 		= "x";
		Ins_str_gui_btn.nameHover 		= "x_h";
		Ins_str_gui_btn.namePressed 	= "x_d";
		Ins_str_gui_btn.nameInActive 	= "x_i";
		
		Pchang_img.InitMyButton(Ins_str_gui_btn);
		
		gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.04f);
	}
	
	private void mOnMouseDown()
	{//don't place this script on mobile platforms
		// Presses are ignored while the buy confirmation dialog is open, so the page cannot change
		// underneath it.
		if(Pmove_pages_dog_shop_class
				.Pshop_dog_control_class
					.Pconfirm_buy_dialog_shop_class
						.IsAskBuyMenuOpened() == false)
		{
			Pmove_pages_dog_shop_class.ShowDogShopPage2(13.0f);
			Pmove_pages_dog_shop_class.Pbandit_control_shop_class.SetIdle();
		}
	}//mOnMouseDown
	
}//class arrow_to_page2_shop_dog_class
