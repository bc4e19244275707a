/*
 * Sets up the difficulty pane's button. On Start it fills a style struct with atlas sprite names,
 * white colours and a label from the interface XML, hands it to the button's font and image
 * behaviour, then sets hover scaling. A click plays a sound, prepares the three difficulty mode
 * buttons found in Awake, and asks MainMenuGlobClass to open the difficulty submenu. Its frame
 * handlers pass the menu animation on through MainMenuGlobClass: halfway through appearing it
 * shows the exit button and starts that button's appear. Halfway through disappearing it starts
 * the profile button's disappear, and at the end it hides itself.
 */
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// Attached to the pane prior to appear, which a player uses to open the difficulty submenu in MainMenu-scene
/// </summary>
public class btn_difficult_control : MonoBehaviour
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
		
    private btn_light_mm_diffclt Pbtn_light_mode;		// Reference to script attached to button 
    private btn_normal_mm_diffclt Pbtn_normal_mode;		// Reference to script attached to button 
    private btn_hard_mm_diffclt Pbtn_hard_mode;		// Reference to script attached to button 
    private StructThrowScenes PStr_main_menu;
    private Animator animator_text;
    private GameObject TextObj;
    

    // ==============================================================================
    ///  Only set reference to buttons which are the part of pane
    private void Awake()
    {
        // GameObject.Find returns only active objects, so these three buttons must be active when
        // this Awake runs. If one is inactive or renamed, Find returns null, GetComponent throws,
        // and the remaining references stay unset.
        Pbtn_light_mode = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
        Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
        Pbtn_hard_mode = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
    }

    // ==============================================================================
    void Start () {
        MainMenuGlobClass.SetReferenceBtnDifficultObj(gameObject);
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
		StructDefineGuiBtnWithFont pStrGuiForBtn;

        // ----------------- take field pane ------------------
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // pStrGuiForBtn is a struct local that is never constructed, so C# allows it to be passed
        // below only once every field is assigned. A field added to StructDefineGuiBtnWithFont
        // must therefore be set here as well. InitMyButton receives a copy of the struct.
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
        // Moves this label 0.1 to the left on x; the other main-menu buttons use other offsets.
        pStrGuiForBtn.posOffset = new Vector3(-0.1f, 0, 0);

        // GetLastXmlOperState reports on the most recent XML read, so it has to be checked right
        // after this read. When the tag can't be read, the button is built with an empty label.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_dfclt_mscr_mm");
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
    private void mOnMouseDown () {
        // Unity does not call an m-prefixed method by itself; this handler runs only when other
        // code invokes it by name.
        Debug.Log( "in mOnMouseDown " + gameObject.name );
        ManagerSound.PlaySound( "click_button", 2 );

        // The mode buttons are prepared before the difficulty submenu is requested. These
        // references come from Awake, so a failed Find there makes these calls throw.
        Pbtn_light_mode.SetLightModeBeforeOpen();
        Pbtn_normal_mode.SetNormalModeBeforeOpen();
        Pbtn_hard_mode.SetHardModeBeforeOpen();
        
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.difficult);
    }

    // ============ APPEAR==================================================================
    // ------------------------------------------------------
    /// After calling on the 4_5 frame
    private void OnHalfEndAppear() {
        // Shows the exit button and its title, then enables the exit button's animator and fires
        // its appear trigger. The next button therefore starts appearing while this pane is still
        // finishing its own clip.
        MainMenuGlobClass.PBtnExitObj.SetActive(true);
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
		
        // ----------------- take field pane ------------------
        pmyBtnFontChangeTextImg = MainMenuGlobClass.PBtnExitObj.GetComponent<buttonfont_chang_img_behav>();
        // The title step is skipped when the exit object has no font behaviour, but its animator
        // below is still enabled and triggered.
        if (pmyBtnFontChangeTextImg != null) {
			pmyBtnFontChangeTextImg.GetTitleTextObj().SetActive( true );
		}
						
        MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_appear");
    }
	
    // ------------------------------------------------------
    /// After calling on the last frame
    private void OnEndAppear() {
        StartCoroutine( DelayedEndAppear() ); 		// delayed call inline method
    }
	
    // ------------------------------------------------------
    private System.Collections.IEnumerator DelayedEndAppear () {
        yield return null;
        yield return null;
    }
	
    // ============ DISAPPEAR==================================================================
    // ------------------------------------------------------
    private void OnHalfEndDisappear() {
        // Continues the disappear chain. The exit button's OnHalfEndDisappear started this pane's
        // disappear, and this pane now starts the profile button's, enabling that animator before
        // firing the trigger.
        MainMenuGlobClass.PAnimatorBtnProfileObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_disappear");
    }
	
	
    // ------------------------------------------------------
    private void OnEndDisappear() {
        // Hides the pane once its disappear clip ends. While it is inactive, GameObject.Find can
        // no longer locate it by name.
        gameObject.SetActive(false);
    }

}
