/*
 * Sets up a close button's four sprite states from atlas 4 and its scale behaviour, then hides it.
 * A press starts the animated mini-plan close.
 */
using UnityEngine;

public class mp_close_class : MonoBehaviour 
{
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	void Start() 
	{
		button_chang_img_behav behav = gameObject.GetComponent< button_chang_img_behav >();
		StructDefineGuiBtn initStruct;
		initStruct.SpriteNorm = SpriteNorm;
		initStruct.SpriteHover = SpriteHover;
		initStruct.SpritePressed = SpritePressed;
		initStruct.SpriteInActive = SpriteInActive;
		initStruct.numAtlas = 4;
		initStruct.nameNorm = "mp_close";
		initStruct.nameHover = "mp_close_h";
		initStruct.namePressed = "mp_close_d";
		initStruct.nameInActive = "mp_close_i";

		behav.InitMyButton( initStruct );

		button_scale_behav behav2 = gameObject.GetComponent< button_scale_behav >();
		behav2.InitMyButton (0.1f, 1.07f);
	
		// The button starts hidden once both behaviours are initialised.
		gameObject.SetActive( false );
	}
	
	void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + gameObject.name);
		
		// false selects the animated close, which waits for four steps before the plan hides.
		ManagerMiniPlan.CloseMiniPlan( false );
	}
}
