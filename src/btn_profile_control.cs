/*
 * Drives the profile button of the main menu. Start builds the localized label and scale effect
 * with the same settings as the play button. A click plays the click sound and asks
 * MainMenuGlobClass to open the profile sub-menu. The appear handler starts the difficulty
 * button's appearance after this one, and the end-of-disappear handler deactivates this button.
 */
using UnityEngine;
using System.Collections;

public class btn_profile_control : MonoBehaviour {
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
    
    //  Ссылки на используемые игровые объекты:
    private Animator animator_text;
    private GameObject TextObj;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.SetReferenceBtnProfileObj(gameObject);
        //  Установка параметров меняющегося текста-изображения кнопки:
        buttonfont_chang_img_behav Pbtn_chang_img_beh = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // All struct fields are set before the struct is used. The label comes from tag
        // btn_profile_mscr_mm and is empty if that read fails.
        StructDefineGuiBtnWithFont Str_param;
        Str_param.SpriteNorm     = SpriteNorm;
        Str_param.SpriteHover    = SpriteHover;
        Str_param.SpritePressed  = SpritePressed;
        Str_param.SpriteInActive = SpriteInActive;
        Str_param.numAtlas = 22;
        Str_param.nameNorm     = "mm_empty_btn";
        Str_param.nameHover    = "mm_empty_btn_h";
        Str_param.namePressed  = "mm_empty_btn_d";
        Str_param.nameInActive = "mm_empty_btn_i";
        Str_param.characterSize = 0.12f;
        Str_param.ColorHover    = Color.white;
        Str_param.ColorInActive = Color.white;
        Str_param.ColorNormal   = Color.white;
        Str_param.ColorPressed  = Color.white;
        // Fixed at 28 for every language.
        Str_param.fontSize = 28;
        Str_param.fontStyle = FontStyle.BoldAndItalic;
        Str_param.bCopyTag = false;
        Str_param.bMakeAsChild = true;
        Str_param.fontTemplateType = En_typeFontTemplate.arial_font;
        Str_param.textRotation = Quaternion.identity;
        Str_param.posOffset = new Vector3(0f, 0f, 0f);

        //  Чтение текста из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_profile_mscr_mm");
        if (xml_processing.GetLastXmlOperState()) {
            Str_param.Text = xml_processing.GetXmlAttrValue("name");
        } else {
            Str_param.Text = "";
        }
        Pbtn_chang_img_beh.InitMyButton(Str_param);
        //  Установка параметров кнопки-полоски:
        button_scale_behav Pbtn_scale_behav = gameObject.GetComponent<button_scale_behav>();
        Pbtn_scale_behav.InitMyButton(0.1f, 1.04f);
    }

    private void mOnMouseEnter() {
        Debug.Log("in mOnMouseEnter " + this.gameObject.name);
    }
    private void mOnMouseExit() {
        Debug.Log("in mOnMouseExit " + this.gameObject.name);
    }
    /// <summary>
    /// Requests the profile sub-menu directly, without first checking CurOpenSubMenu as the play
    /// and shop buttons do.
    /// </summary>
    private void mOnMouseDown() {
        Debug.Log("in mOnMouseDown " + this.gameObject.name);
        ManagerSound.PlaySound("click_button", 2);        
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
    }

    /// <summary>
    /// Shows the difficulty button: activates it, shows its title text only when it has
    /// buttonfont_chang_img_behav, and enables its animator before setting F_start_appear so the
    /// trigger is not sent to a disabled animator.
    /// </summary>
    private void OnHalfEndAppear() {
        MainMenuGlobClass.PBtnDifficultObj.SetActive(true);

        //  Содержится ли необходимый компонент в игровом объекте:
        buttonfont_chang_img_behav Pbtn_chang_img_beh = MainMenuGlobClass.PBtnDifficultObj.GetComponent<buttonfont_chang_img_behav>();
        if (Pbtn_chang_img_beh != null) {
            Pbtn_chang_img_beh.GetTitleTextObj().SetActive(true);
        }

        MainMenuGlobClass.PAnimatorBtnDifficultObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnDifficultObj.SetTrigger("F_start_appear");
    }
    private void OnEndAppear() {
        StartCoroutine(DelayedEndAppear());
    }

    /// <summary>
    /// Completes two frames after OnEndAppear starts it.
    /// </summary>
    IEnumerator DelayedEndAppear() {
        //  Пропустить два кадра:
        yield return null;
        yield return null;
    }

    private void OnHalfEndDisappear() {
    }
    private void OnEndDisappear() {
        //  Делаем неактивным объект:
        gameObject.SetActive(false);
    }
}
