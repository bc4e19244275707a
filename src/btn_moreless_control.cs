/*
 * Runs the toggle that shows or hides the extra main-menu buttons, with b_less_active holding the
 * toggle state. Start builds the label in its "more" state, and ChangeTexture rebuilds the label
 * and sets the flag. A click starts the title-change animation and branches on the current state.
 * In the "more" state it activates the profile and options buttons and starts their appear. In the
 * "less" state it starts the exit and achievement buttons' disappear. The animation's frame
 * handlers fade the title's alpha down, flip the label through ChangeTexture at the faded-out
 * frame, and then fade it back to full.
 */
using System;

using UnityEngine;


/// <summary>
/// Attached to the pane prior to appear, which a player uses to show or hide additional buttons in MainMenu-scene
/// </summary>
public class btn_moreless_control : MonoBehaviour
{
    //---------------------------------------- Fields ----------------------------------------
    [SerializeField] public Sprite SpriteNorm;
    [SerializeField] public Sprite SpriteHover;
    [SerializeField] public Sprite SpritePressed;
    [SerializeField] public Sprite SpriteInActive;

    /// <summary>
    /// False while the label reads "more" and a click expands; true while it reads "less" and a
    /// click collapses. Only ChangeTexture writes this flag.
    /// </summary>
    private bool b_less_active;
    // For animation
    private Animator sp_anim;
    
    private GameObject TextObj;		// Object with text

    // ==============================================================================
    void Start ()
	{
        // Builds the label in the "more" state, leaving b_less_active false, before the title text
        // object is read below.
        ChangeTexture(true);
		// The hover scale of 1.07 is larger than the 1.04 used by the other main-menu buttons.
		gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);		// Normal,	Hover
			

		// Save reference to contoller-script on this btn
		MainMenuGlobClass.SetReferenceBtnMoreLessObj(gameObject);

        // For animation
        sp_anim = gameObject.GetComponent<Animator>();
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // TextObj is fetched after ChangeTexture has initialized the button. Every fade handler
        // below writes through this cached reference, so they depend on Start having run.
        TextObj = pmyBtnFontChangeTextImg.GetTitleTextObj();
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
    private void mOnMouseDown () {
        Debug.Log("in mOnMouseDown " + gameObject.name);        

        // The animation flips the label only at its faded-out frame, so the branch below reads the
        // state the label showed at the moment of the click. A second click before that frame sees
        // the flag unchanged and takes the same branch again.
        sp_anim.SetTrigger("F_start_change_title");

		// If ">"
		if( b_less_active == false) {
			// Play appearing...
            MainMenuGlobClass.PBtnProfileObj.SetActive( true );
            buttonfont_chang_img_behav pmyBtnFontChangeTextImg;

			// Take field pane
            pmyBtnFontChangeTextImg = MainMenuGlobClass.PBtnProfileObj.GetComponent<buttonfont_chang_img_behav>();
            // The profile title is reactivated only when the font behaviour is present. The appear
            // trigger below is fired either way.
            if (pmyBtnFontChangeTextImg != null) {
				pmyBtnFontChangeTextImg.GetTitleTextObj().SetActive( true );
			}

            // Start appear animation
            MainMenuGlobClass.PAnimatorBtnProfileObj.SetTrigger("F_start_appear");

            // Take field pane
            MainMenuGlobClass.PBtnOptionsObj.SetActive( true );
            // Repeats the same steps for the options button, but here its animator is enabled
            // before the trigger is fired.
            pmyBtnFontChangeTextImg = MainMenuGlobClass.PBtnOptionsObj.GetComponent<buttonfont_chang_img_behav>();
            if(pmyBtnFontChangeTextImg != null){
                pmyBtnFontChangeTextImg.GetTitleTextObj().SetActive(true);
            }
            
            MainMenuGlobClass.PAnimatorBtnOptionsObj.enabled = true;
            MainMenuGlobClass.PAnimatorBtnOptionsObj.SetTrigger("F_start_appear");

        } else {
			// Play disappearing...
            MainMenuGlobClass.PAnimatorBtnExitObj.enabled = true;
            // Only exit and achievement get the disappear trigger here. Exit's half-way handler
            // then passes the disappear on to the difficulty pane, and the difficulty pane passes
            // it on to profile.
            MainMenuGlobClass.PAnimatorBtnAchievementObj.enabled = true;
            MainMenuGlobClass.PAnimatorBtnExitObj.SetTrigger("F_start_disappear");
            MainMenuGlobClass.PAnimatorBtnAchievementObj.SetTrigger("F_start_disappear");
		}
	}
	
    // ==============================================================================
    public void ChangeTexture( bool bmore) {
        // Public, so other scripts can set the label state. Each call rebuilds the whole button
        // with the shared atlas names but a different font: custom font, size 24, normal style and
        // character size 0.115. The text is then chosen by bmore.
        buttonfont_chang_img_behav pmyBtnFontChangeTextImg;
        pmyBtnFontChangeTextImg = gameObject.GetComponent<buttonfont_chang_img_behav>();
        StructDefineGuiBtnWithFont pStrGuiForBtn;

        // ----------------- take field pane ------------------
        pStrGuiForBtn.SpriteNorm = SpriteNorm;
        pStrGuiForBtn.SpriteHover = SpriteHover;
        pStrGuiForBtn.SpritePressed = SpritePressed;
        pStrGuiForBtn.SpriteInActive = SpriteInActive;
        pStrGuiForBtn.numAtlas = 22;
        pStrGuiForBtn.nameNorm = "mm_empty_btn";
        pStrGuiForBtn.nameHover = "mm_empty_btn_h";
        pStrGuiForBtn.namePressed = "mm_empty_btn_d";
        pStrGuiForBtn.nameInActive = "mm_empty_btn_i";
        
        pStrGuiForBtn.characterSize = 0.115f;
        pStrGuiForBtn.ColorHover = Color.white;
        pStrGuiForBtn.ColorInActive = Color.white;
        pStrGuiForBtn.ColorNormal = Color.white;
        pStrGuiForBtn.ColorPressed = Color.white;
        pStrGuiForBtn.fontSize = 24;
        pStrGuiForBtn.fontStyle = FontStyle.Normal;
        pStrGuiForBtn.bCopyTag = false;
        pStrGuiForBtn.bMakeAsChild = true;
        pStrGuiForBtn.fontTemplateType = En_typeFontTemplate.cust_font1;      
        pStrGuiForBtn.textRotation = Quaternion.identity;
        pStrGuiForBtn.posOffset = Vector3.zero;

        // Example: at Start bmore is true, so the flag becomes false and the btn_more_mscr_mm text
        // is shown. After one fade-out, OnEndDisappearTitle passes false, so the flag becomes true
        // and the btn_less_mscr_mm text is shown.
        if (bmore == true) {
            b_less_active = false;       // set "b_more_active"
            xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_more_mscr_mm"); 
            if (xml_processing.GetLastXmlOperState() == true) {
                pStrGuiForBtn.Text = xml_processing.GetXmlAttrValue("name");
            } else {
                pStrGuiForBtn.Text = "";
            }

        } else {
            b_less_active = true;       // set "b_less_active"
            xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_less_mscr_mm"); 
            if (xml_processing.GetLastXmlOperState() == true) {
                pStrGuiForBtn.Text = xml_processing.GetXmlAttrValue("name");
            } else {
                pStrGuiForBtn.Text = "";
            }
        }
        
        // Runs on every toggle, so each flip repeats the button's full initialization with the new
        // text.
        pmyBtnFontChangeTextImg.InitMyButton(pStrGuiForBtn);
    }

    // ------------------------------------------------------
    private void On1_5_DisappearTitle() {
        // Color is a value type, so the copy is edited and then written back; only alpha changes,
        // which keeps the text's RGB. Reading Renderer.material gives this renderer its own
        // material instance, so other objects sharing the material do not fade.
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.7f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On2_5_DisappearTitle() {
        // The disappear steps lower alpha from 0.7 to 0.5, 0.3 and 0.15, reaching 0 at the end
        // frame.
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.5f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On3_5_DisappearTitle() {
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.3f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On4_5_DisappearTitle() {
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.15f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    // Called in the last frame of animation of change title of the button "More/Less"
    private void OnEndDisappearTitle() {
        // The title is fully transparent before the label is swapped, so the new text starts out
        // invisible and is brought up by the appear handlers.
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.0f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;

        // Flips the state. False (label "more") calls ChangeTexture(false), which sets the flag
        // true and loads the "less" text; true does the reverse.
        if (b_less_active == false) {
            ChangeTexture(false);
        } else {
            ChangeTexture(true);
        }

    }

    // ------------------------------------------------------
    private void On1_5_AppearTitle() {
        // The appear steps raise alpha by 0.2 each time, 0.2 through 0.8, and On5_5_AppearTitle
        // sets it to 1.
        Color pStrColorCurrButtonTextTitle= TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.2f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On2_5_AppearTitle() {
        Color pStrColorCurrButtonTextTitle= TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.4f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On3_5_AppearTitle() {
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.6f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On4_5_AppearTitle() {
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 0.8f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
    // ------------------------------------------------------
    private void On5_5_AppearTitle() {
        // Full opacity ends the title change, with the swapped label now fully visible.
        Color pStrColorCurrButtonTextTitle = TextObj.GetComponent<Renderer>().material.color;
        pStrColorCurrButtonTextTitle.a = 1f;
        TextObj.GetComponent<Renderer>().material.color = pStrColorCurrButtonTextTitle;
    }
}
