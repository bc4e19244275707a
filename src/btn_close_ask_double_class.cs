/*
 * Close button of the prompt. At Start it gives button_chang_img_behav its four sprites and atlas
 * names from atlas 27, then sets up hover scaling and finds the panel through its parent. On click
 * it closes the panel and starts a money flow from the level win to the total.
 */
using UnityEngine;


public class btn_close_ask_double_class : MonoBehaviour
{
public Sprite SpriteNorm; 
public Sprite SpriteHover; 
public Sprite SpritePressed;
public Sprite SpriteInActive;


bg_ask_double_class Pbg_ask_double_class;

	void Start()
	{
     button_chang_img_behav btn_chang_img_behav = gameObject.GetComponent<button_chang_img_behav>();
     StructDefineGuiBtn strDefBtn;
     strDefBtn.SpriteNorm = SpriteNorm; 
     strDefBtn.SpriteHover = SpriteHover;
     strDefBtn.SpritePressed = SpritePressed;
     strDefBtn.SpriteInActive = SpriteInActive;
     strDefBtn.numAtlas  = 27;

     strDefBtn.nameNorm = "x";
     strDefBtn.nameHover = "x_h";
     strDefBtn.namePressed = "x_d";
     strDefBtn.nameInActive = "x_i";

     btn_chang_img_behav.InitMyButton(strDefBtn);

     gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.07f);
      
     Pbg_ask_double_class = transform.parent.GetComponent<bg_ask_double_class>();			
	}

void mOnMouseDown()
{
 
    // The panel close starts first and the money flow runs alongside it; unlike the No button,
    // nothing waits for the flow to finish.
    Pbg_ask_double_class.CloseMessage();
    ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total);			
}

}
