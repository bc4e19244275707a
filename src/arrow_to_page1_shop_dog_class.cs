/*
 * Sets up the back arrow of the dog shop and, when pressed, asks the page mover on the shop root's
 * ObjBgPage1 to show page 1. Start finds the shop controller on the root object, then configures
 * the image-swap behaviour with the inspector sprites, atlas 27 and the names x, x_h, x_d and x_i,
 * followed by the scale behaviour.
 */
using UnityEngine;

//don't place this script on mobile platforms

public class arrow_to_page1_shop_dog_class : MonoBehaviour
{
	public Sprite SpriteNorm,SpriteHover,SpritePressed,SpriteInActive;//назначаются в инспекторе
	
	private move_pages_dog_shop_class Pmove_dog_shop_screens_class;
	shop_dog_control_class Pshop_dog_control_class;

	// Use this for initialization
	void Start()
	{
		
		Pshop_dog_control_class = transform.root.GetComponent<shop_dog_control_class>();
		
		// The shop root must carry shop_dog_control_class, and its ObjBgPage1 must hold
		// move_pages_dog_shop_class, or Start throws.
		Pmove_dog_shop_screens_class = Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>();
		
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
	
	//------------------------------------------------------------

	void mOnMouseDown ()
	{ 
		Pmove_dog_shop_screens_class.ShowDogShopPage1(13.0f);
			
	}//mOnMouseDown

}//class arrow_to_page1_shop_dog_class
