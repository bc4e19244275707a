/*
 * The Yes button starts the double game. Start sets it up like the No button, but with a green
 * label from the btn_yes_ask_double tag. It finds the panel through its parent and the prompt
 * settings through the root of its hierarchy. On click it opens the double game, sends the panel
 * down through the middle bound and plays its sound.
 */
using UnityEngine;


public class btn_yes_ask_double_class : MonoBehaviour
{
public Sprite SpriteNorm; 
public Sprite SpriteHover; 
public Sprite SpritePressed;
public Sprite SpriteInActive;

ManagerGlobaLFunc PMClobalFunc;

bg_ask_double_class Pbg_ask_double_class;
ask_double_set_class Pask_double_set_class;

	void Start()
	{
     buttonfont_chang_img_behav btn_chang_img_behav = gameObject.GetComponent<buttonfont_chang_img_behav>();	
     PMClobalFunc = ManagerGlobaLFunc.Instance;		
 
    ManagerRenderMenuClass.AddObjToDictionaryRendMenu("Key_AskDouble", gameObject);
    StructDefineGuiBtnWithFont strDefBtnWithFont;
     strDefBtnWithFont.SpriteNorm = SpriteNorm; 
     strDefBtnWithFont.SpriteHover = SpriteHover;
     strDefBtnWithFont.SpritePressed = SpritePressed;
     strDefBtnWithFont.SpriteInActive = SpriteInActive;

     strDefBtnWithFont.numAtlas  = 28;

     strDefBtnWithFont.nameNorm = "yes_no";
     strDefBtnWithFont.nameHover = "yes_no_h";
     strDefBtnWithFont.namePressed = "yes_no_d";
     strDefBtnWithFont.nameInActive = "yes_no_i";

     strDefBtnWithFont.characterSize = 0.12f;
     strDefBtnWithFont.ColorHover = new Color(0.47f,1.0f,0.0f);
     strDefBtnWithFont.ColorInActive = new Color(0.47f,1.0f,0.0f);
     strDefBtnWithFont.ColorNormal = new Color(0.47f,1.0f,0.0f);
     strDefBtnWithFont.ColorPressed = new Color(0.47f,1.0f,0.0f);
     strDefBtnWithFont.fontSize = 32;
     strDefBtnWithFont.fontStyle = FontStyle.Normal;
     strDefBtnWithFont.bCopyTag = false;
     strDefBtnWithFont.bMakeAsChild = true;
     strDefBtnWithFont.fontTemplateType = En_typeFontTemplate.arial_font;
     strDefBtnWithFont.textRotation = Quaternion.identity;
     strDefBtnWithFont.posOffset = Vector3.zero;

    // If the tag cannot be read, the button shows an empty label.
    xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_yes_ask_double");

   if(xml_processing.GetLastXmlOperState()) 
   strDefBtnWithFont.Text = xml_processing.GetXmlAttrValue("name");  
   else
   strDefBtnWithFont.Text = "";

     btn_chang_img_behav.InitMyButton(strDefBtnWithFont);
     btn_chang_img_behav.GetTitleTextObj();

     gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.07f);
      
     // Both lookups happen once in Start, while the button is still inside the prompt hierarchy;
     // after FreeButtons detaches it, its parent is null and its root is itself.
     Pbg_ask_double_class = transform.parent.GetComponent<bg_ask_double_class>();			
 
    GameObject GpBufObj = transform.root.gameObject;
    Pask_double_set_class = GpBufObj.GetComponent<ask_double_set_class>();
	}

void mOnMouseDown()
{
    // The double game opens first; the panel then falls out of the way with the buttons reattached
    // to it.
    Pask_double_set_class.Pdouble_game_set_class.OpenDoubleGame();
    Pbg_ask_double_class.MoveToBottomMessage();
    ManagerSound.PlaySound("double_fon", 2);
}

}
