/*
 * Builds the take button for the double round and handles its press. Start fills a
 * StructDefineGuiBtnWithFont with four sprites, atlas names, white colours and font settings,
 * reads the label from the interfaces XML, and passes it to buttonfont_chang_img_behav, then sets
 * up button_scale_behav. On press, a zero doubleWin closes the round through
 * Pdouble_game_set_class; otherwise a sound plays and the money flows from in_double into total.
 */
using UnityEngine;

public class btn_take_double_class : MonoBehaviour
{
	public Sprite	SpriteNorm;
	public Sprite	SpriteHover;
	public Sprite	SpritePressed;
	public Sprite	SpriteInActive;
    public double_game_set_class Pdouble_game_set_class = null;
    // Use this for initialization
    void Start()
	{
		buttonfont_chang_img_behav My_button = gameObject.GetComponent<buttonfont_chang_img_behav>();
		// C# requires every field of this uninitialised local struct to be assigned before it is
		// passed to InitMyButton below.
		StructDefineGuiBtnWithFont  My_btnNorm;

		My_btnNorm.SpriteNorm  = SpriteNorm;
		My_btnNorm.SpriteHover = SpriteHover;
		My_btnNorm.SpritePressed = SpritePressed;
		My_btnNorm.SpriteInActive = SpriteInActive;

		My_btnNorm.numAtlas  = 29;
		My_btnNorm.nameNorm  = "take_double";
		My_btnNorm.nameHover = "take_double_h";
		My_btnNorm.namePressed = "take_double_d";
		My_btnNorm.nameInActive = "take_double_i";

		My_btnNorm.characterSize = 0.1f;
		My_btnNorm.ColorHover  = new Color(1,1,1);
		My_btnNorm.ColorInActive  = new Color(1,1,1);
		My_btnNorm.ColorNormal = new Color(1,1,1);
		My_btnNorm.ColorPressed= new Color(1,1,1);

		My_btnNorm.fontSize = 36;
		My_btnNorm.fontStyle = FontStyle.Normal;

		My_btnNorm.bCopyTag = false;
		My_btnNorm.bMakeAsChild = true;
		My_btnNorm.fontTemplateType = En_typeFontTemplate.arial_font;
		My_btnNorm.textRotation = Quaternion.identity;
		My_btnNorm.posOffset	= Vector3.zero;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_take_double");
		// If reading the btn_take_double tag failed, the label falls back to an empty string.
		if(xml_processing.GetLastXmlOperState() == true)
			My_btnNorm.Text = xml_processing.GetXmlAttrValue("name");
		else
			My_btnNorm.Text = "";
		My_button.InitMyButton(My_btnNorm);
		//--------------------------------------------------------------
		button_scale_behav  My_button_scale_behav = gameObject.GetComponent<button_scale_behav>();
		My_button_scale_behav.InitMyButton(0.1f,1.07f);
	}
	//----------------------------------------------
	void mOnMouseDown()
	{
        // A doubleWin of zero means nothing was won, so there is no money to move and the round is
        // simply closed.
        if(ManagerGlobaLFunc.PStrCurThrowScenes.doubleWin == 0)
        {
            // Pdouble_game_set_class starts null, so it must be assigned before a press that
            // reaches this branch.
            Pdouble_game_set_class.CloseDoubleGame();
        }
        else
           {
                 ManagerSound.PlaySound("reset",2);
                  ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.in_double, En_SourceMoneyFlow.total, null, null);
             }
	}
}
