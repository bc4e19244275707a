/*
 * Sets up the button that leaves the main menu for the hard level menu. Awake caches the global
 * function manager and three difficulty mode buttons looked up by scene name. Start builds the
 * label from the interface XML entry and configures hover scaling. A click plays a sound and
 * closes any open submenu through MainMenuGlobClass. It then clears the level-menu flag in the
 * shared scene-transition struct and asks the manager to load level_menu_hard.
 */
using UnityEngine;

/// <summary>
/// Attached to the hard button prior to appear, which a player uses to start a game in MainMenu-scene and select difficulty
/// </summary>
public class btn_hard_control : MonoBehaviour
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
		
    // ------------------------------------------------------
    // For changing GUI
    private btn_light_mm_diffclt Pbtn_light_mode;		// Reference to script attached to button 
    private btn_normal_mm_diffclt Pbtn_normal_mode;		// Reference to script attached to button 
    private btn_hard_mm_diffclt Pbtn_hard_mode;		// Reference to script attached to button 
    ManagerGlobaLFunc PMClobalFunc;				// Reference to GUI-manager script
    private GameObject TextObj;

    // ==============================================================================
    /// Only set reference to buttons which are the part of pane
    private void Awake()
    {
        // Taken in Awake, before any Start, so the reference is ready for the click handler.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // GameObject.Find sees only active objects. If any of these buttons is inactive or renamed
        // when this Awake runs, Find returns null, GetComponent throws, and Awake stops at that
        // line.
        Pbtn_light_mode = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
        Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
        Pbtn_hard_mode = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
    }

    // ==============================================================================
    void Start () {
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
		StructDefineGuiBtnWithFont pStrGuiForBtn;

        // ----------------- take field pane ------------------
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // Because this is an unconstructed struct local, every field below must be assigned before
        // it can be passed to InitMyButton; InitMyButton receives a copy. The text offset here is
        // zero.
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
        pStrGuiForBtn.posOffset = new Vector3(0, 0, 0);

        // When the read fails, GetLastXmlOperState is false and the label is left empty.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_hard_mscr_mm");
        if (xml_processing.GetLastXmlOperState() == true) {
            pStrGuiForBtn.Text = xml_processing.GetXmlAttrValue("name");
        } else {
            pStrGuiForBtn.Text = "";
        }

        pmyBtnFontChangeTextImg.InitMyButton(pStrGuiForBtn);
		// ----------------- ending set field pane ------------------

        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);		// Normal,	Hover
    }

    // ==============================================================================
    private void mOnMouseEnter () {
        Debug.Log( "in mOnMouseEnter " + gameObject.name );
    }
	
    // ==============================================================================
    private void mOnMouseExit () {
        Debug.Log( "in mOnMouseExit " + gameObject.name );
    }

    // ==============================================================================
    public void mOnMouseDown () {
        Debug.Log( "in mOnMouseDown " + gameObject.name );
        ManagerSound.PlaySound( "click_button", 2 );
        
        // An open submenu is closed first by requesting the empty submenu. When no submenu is
        // open, the call is skipped.
        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        }

        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 0;     // unset "going to level_menu" flag
        // Identical call and flags to the move button; only the scene name differs.
        PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu_hard", false, true);
    }
}
