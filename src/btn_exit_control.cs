/*
 * Sets up the quit button with the same atlas sprites, white arial label and hover scale as the
 * other main-menu buttons, taking its text from the interface XML. A click plays the click sound,
 * logs the name held in the main-menu save struct, then quits the application. Its frame handlers
 * carry the disappear chain: halfway through its own disappear it starts the difficulty pane's
 * disappear. At the end of its clip it deactivates itself, and the difficulty pane's
 * OnHalfEndAppear is what shows it again.
 */
using System.Collections.Generic;

using UnityEngine;


/// <summary>
/// Attached to the exit button prior to appear using animation, which a player uses to quit the game in MainMenu-scene
/// </summary>
public class btn_exit_control : MonoBehaviour
{
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
		
    // ==============================================================================
    ManagerGlobaLFunc PMClobalFunc;             // Get readonly access to script with UDF 
    private Animator animator_text;
    private GameObject TextObj;

    // ==============================================================================
    void Start ()
	{
        MainMenuGlobClass.SetReferenceBtnExitObj(gameObject);
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
		StructDefineGuiBtnWithFont pStrGuiForBtn;

        // ----------------- take field pane ------------------
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // Every field of this struct local must be assigned before the whole value can be passed
        // to InitMyButton. The settings match the difficulty pane except for the zero offset.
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
        pStrGuiForBtn.posOffset = new Vector3(0.0f, 0, 0);

        // get script-link
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // If the tag can't be read, GetLastXmlOperState is false and the button gets an empty
        // label.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_exit_mscr_mm");
        if (xml_processing.GetLastXmlOperState() == true) {
            pStrGuiForBtn.Text = xml_processing.GetXmlAttrValue("name");
        } else {
            pStrGuiForBtn.Text = "";
        }

        pmyBtnFontChangeTextImg.InitMyButton(pStrGuiForBtn);
		// ----------------- ending take field pane ------------------

        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.04f);		// Normal,	Hover
    }
	
    // ==============================================================================
    private void mOnMouseEnter ()
	{
        Debug.Log( "in mOnMouseEnter " + gameObject.name );
    }
	
    // ==============================================================================
    private void mOnMouseExit ()
	{
        Debug.Log( "in mOnMouseExit " + gameObject.name );
    }

    // ==============================================================================
    private void mOnMouseDown ()
	{
        // Unity does not call this m-prefixed handler on its own; it runs only when other code
        // invokes it by name.
        Debug.Log( "in mOnMouseDown " + gameObject.name );
        ManagerSound.PlaySound( "click_button", 2 );

        // Debug check writing/reading struct
        Debug.Log(((StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu")).structName);
        // Application.Quit is ignored while playing inside the Unity editor, so this click ends
        // only a built player.
        Application.Quit();
    }

    // ============ APPEAR==================================================================
    // ------------------------------------------------------
    /// After calling on the 4_5 frame
    private void OnHalfEndAppear() {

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
                        
        // The difficulty pane's animator is enabled before its trigger is fired. That pane's own
        // half-way handler then starts the profile button's disappear.
        MainMenuGlobClass.PAnimatorBtnDifficultObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnDifficultObj.SetTrigger("F_start_disappear");
    }
	
	
    // ------------------------------------------------------
    private void OnEndDisappear() {
        // Deactivated at the end of its disappear clip. The difficulty pane's OnHalfEndAppear
        // reactivates it and restarts its appear.
        gameObject.SetActive(false);
    }

}
