/*
 * Sets up the more-games button. Start labels it from the interface XML entry btn_more_games_mm
 * with the shared main-menu sprites and font, then configures hover scaling. A click closes any
 * open submenu and asks the global function manager to leave for the more_games scene. Unlike the
 * other buttons, the click plays no sound and writes no log.
 */
using UnityEngine;

/// <summary>
/// Attached to the button which a player uses to open more games from MainMenu-scene
/// </summary>
public class btn_moregames_control : MonoBehaviour
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
	
    // ------------------------------------------------------
    ManagerGlobaLFunc PMClobalFunc;				// Reference to GUI-manager script

    // ==============================================================================
    void Start () {
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // Cached in Start, so the click handler relies on Start having run.
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // ------------------------------ take field pane ------------------
        StructDefineGuiBtnWithFont pStrGuiForBtn;
        
        pStrGuiForBtn.SpriteNorm = SpriteNorm;
        pStrGuiForBtn.SpriteHover = SpriteHover;
        pStrGuiForBtn.SpritePressed = SpritePressed;
        pStrGuiForBtn.SpriteInActive = SpriteInActive;
        pStrGuiForBtn.numAtlas = 22;
        pStrGuiForBtn.nameNorm = "mm_empty_btn";
        pStrGuiForBtn.nameHover = "mm_empty_btn_h";
        pStrGuiForBtn.namePressed = "mm_empty_btn_d";
        pStrGuiForBtn.nameInActive = "mm_empty_btn_i";
        
        pStrGuiForBtn.characterSize = 0.12f;
        pStrGuiForBtn.ColorHover = Color.white;
        pStrGuiForBtn.ColorInActive = Color.white;
        pStrGuiForBtn.ColorNormal = Color.white;
        pStrGuiForBtn.ColorPressed = Color.white;
        pStrGuiForBtn.fontSize = 28;
        pStrGuiForBtn.fontStyle = FontStyle.BoldAndItalic;
        pStrGuiForBtn.bCopyTag = false;
        pStrGuiForBtn.bMakeAsChild = true;
        pStrGuiForBtn.fontTemplateType = En_typeFontTemplate.arial_font;        
        pStrGuiForBtn.textRotation = Quaternion.identity;
        pStrGuiForBtn.posOffset = Vector3.zero;

        // If the tag can't be read, GetLastXmlOperState is false and the button is built with an
        // empty label.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_more_games_mm");
        if (xml_processing.GetLastXmlOperState() == true) {
            pStrGuiForBtn.Text = xml_processing.GetXmlAttrValue("name");
        } else {
            pStrGuiForBtn.Text = "";
        }
        
        pmyBtnFontChangeTextImg.InitMyButton(pStrGuiForBtn);
		// ------------------------------ ending set field pane ------------------

        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);		// Normal,	Hover
    }

    // ==============================================================================
    private void mOnMouseDown () {
        // Any open submenu is closed with an empty request before the scene change. When none is
        // open, the call is skipped.
        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        }

        PMClobalFunc.ExitCurrentSceneAndLoadNext("more_games", false, true);
    }
}
