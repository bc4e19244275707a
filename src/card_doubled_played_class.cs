/*
 * Sets up a card button in Start through button_chang_img_behav with four sprites and the
 * mm_credits atlas names, adds the same scale behaviour, and on press hands its own object to the
 * double game.
 */
using UnityEngine;

public class card_doubled_played_class : MonoBehaviour
{
	public Sprite	SpriteNorm;
	public Sprite	SpriteHover;
	public Sprite	SpritePressed;
	public Sprite	SpriteInActive;
     /// <summary>
     /// Hidden from the Inspector, so it stays null until code assigns it, and a press before then
     /// throws a NullReferenceException.
     /// </summary>
     [HideInInspector]public  double_game_set_class   Pdouble_game_set_class = null;

    // Use this for initialization
    void Start()
	{
		button_chang_img_behav My_button = gameObject.GetComponent<button_chang_img_behav>();
		StructDefineGuiBtn  My_btnNorm;
		My_btnNorm.numAtlas = 0;
		My_btnNorm.nameNorm  = "mm_credits";
		My_btnNorm.nameHover = "mm_credits_h";
		My_btnNorm.namePressed = "mm_credits_d";
		My_btnNorm.nameInActive = "mm_credits_i";

        My_btnNorm.SpriteNorm = SpriteNorm;
        My_btnNorm.SpriteHover = SpriteHover;
        My_btnNorm.SpritePressed = SpritePressed;
        My_btnNorm.SpriteInActive = SpriteInActive;
        My_button.InitMyButton(My_btnNorm);
        //--------------------------------------------------------------
        button_scale_behav  My_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		My_button_scale_behav.InitMyButton(0.1f,1.07f);
	}
	//----------------------------------------------
	void mOnMouseDown()
	{
         // The card passes its own gameObject, so the double game gets the clicked card itself.
         Pdouble_game_set_class.OnCardClickMouse(gameObject);
    }


}
