/*
 * The No button collects the winnings without playing. Start builds a text button from atlas 28
 * with a cyan label, adds hover scaling, registers it under Key_AskDouble and keeps it across
 * scene loads. On click with a nonzero level win, it starts an ask_double flow into the total and
 * waits for that flow to end before closing the panel. With no winnings, it closes at once.
 */
using UnityEngine;


public class btn_no_ask_double_class : MonoBehaviour
{
public Sprite SpriteNorm; 
public Sprite SpriteHover; 
public Sprite SpritePressed;
public Sprite SpriteInActive;


bg_ask_double_class Pbg_ask_double_class;

	void Start()
	{
     buttonfont_chang_img_behav btn_chang_img_behav = gameObject.GetComponent<buttonfont_chang_img_behav>();
     // The Yes button registers under the same key, so both buttons are grouped in the render
     // menu.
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
     strDefBtnWithFont.ColorHover = new Color(0.0f,0.784f,1.0f);
     strDefBtnWithFont.ColorInActive = new Color(0.0f,0.784f,1.0f);
     strDefBtnWithFont.ColorNormal = new Color(0.0f,0.784f,1.0f);
     strDefBtnWithFont.ColorPressed = new Color(0.0f,0.784f,1.0f);
     strDefBtnWithFont.fontSize = 32;
     strDefBtnWithFont.fontStyle = FontStyle.Normal;
     strDefBtnWithFont.bCopyTag = false; 
     strDefBtnWithFont.bMakeAsChild = true;
     strDefBtnWithFont.fontTemplateType =  En_typeFontTemplate.arial_font;
     strDefBtnWithFont.textRotation = Quaternion.identity;
     strDefBtnWithFont.posOffset = Vector3.zero;

    // The label is the name attribute of this tag; GetLastXmlOperState tells whether the read
    // worked, and an empty label is used when it did not.
    xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_no_ask_double");

   if(xml_processing.GetLastXmlOperState()) 
   strDefBtnWithFont.Text = xml_processing.GetXmlAttrValue("name"); 
   else
   strDefBtnWithFont.Text = "";

     btn_chang_img_behav.InitMyButton(strDefBtnWithFont);
     btn_chang_img_behav.GetTitleTextObj();
     
     gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.07f);
	 
	 DontDestroyOnLoad(gameObject);
     Pbg_ask_double_class = transform.parent.GetComponent<bg_ask_double_class>();			
	}

void mOnMouseDown()
{
 if(ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
 {
  // The listener is added just before the flow starts and removed only when an ask_double flow
  // ends, so flows from other sources finishing meanwhile do not close the panel.
  ManagerMoneyControl.EventEndFlowMoney.AddListener(OnEndFlowMoney);
  ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.ask_double, En_SourceMoneyFlow.total);     	        
 }			
 else
 {
  Pbg_ask_double_class.CloseMessage(); 
 }			
}

void OnEndFlowMoney(En_SourceMoneyFlow type_source)
{
 // Other sources are skipped and the listener stays attached for the ask_double end.
 if(type_source == En_SourceMoneyFlow.ask_double)
 {
  ManagerMoneyControl.EventEndFlowMoney.RemoveListener(OnEndFlowMoney);
  Pbg_ask_double_class.CloseMessage();  
 }
}


}
