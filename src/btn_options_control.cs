/*
 * Drives the options button of the main menu. Awake gathers the sound, music, ambient, fullscreen
 * and double-game controls of the options sub-menu and hides four of them. Start builds the
 * button's localized label and its scale effect. A click loads the current settings into those
 * controls, then asks MainMenuGlobClass to open the options sub-menu. The appear handler starts
 * the credits button's appearance after this one, and the end-of-disappear handler deactivates
 * this button.
 */
using UnityEngine;
using System.Collections;

public class btn_options_control : MonoBehaviour {
    /// <summary>
    /// Inspector sprites for the four button states, handed to buttonfont_chang_img_behav in Start.
    /// </summary>
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    /// <summary>
    /// Options sub-menu controls, resolved in Awake and used on each click.
    /// </summary>
    private btn_sound_mute         Pbtn_sound_mute;
    private btn_music_mute         Pbtn_music_mute;
    private btn_ambient_mute       Pbtn_ambient_mute;
    private btn_fullscreen_contol  Pbtn_fullscreen_contol;
    private btn_double_game_control_mm_class Pbtn_double_game_control_mm_class;

    //  Частные переменные (private, только внутри класса):
    private StructThrowScenes PStr_main_menu;
    
    //  Ссылки на используемые игровые объекты:
    private Animator animator_text;
    private GameObject TextObj;

    // Use this for initialization
    void Awake() {
        //  В момент "пробуждения" попытка отыскать все объекты подменю,
        //  не ищем через Resources, т.к. нет гарантии, что они загружены,
        //  когда начнется операция Awake:
        GameObject LocObj = GameObject.Find("sound_mute_mm_opt");
        // GameObject.Find returns only active objects, so a control that is inactive at this point
        // leaves its reference null here.
        if (LocObj != null) {
            Pbtn_sound_mute = LocObj.GetComponent<btn_sound_mute>();
        } else {
            Pbtn_sound_mute = null;
        }
        LocObj = GameObject.Find("music_mute_mm_opt");
        if (LocObj != null) {
            Pbtn_music_mute = LocObj.GetComponent<btn_music_mute>();
        } else {
            Pbtn_music_mute = null;
        }
        LocObj = GameObject.Find("ambient_mute_mm_opt");
        if (LocObj != null) {
            Pbtn_ambient_mute = LocObj.GetComponent<btn_ambient_mute>();
        } else {
            Pbtn_ambient_mute = null;
        }
        LocObj = GameObject.Find("fullscreen_control_mm_opt");
        if (LocObj != null) {
            Pbtn_fullscreen_contol = LocObj.GetComponent<btn_fullscreen_contol>();
        } else {
            Pbtn_fullscreen_contol = null;
        }
        LocObj = GameObject.Find("double_control_mm_opt");
        if (LocObj != null) {
            Pbtn_double_game_control_mm_class = LocObj.GetComponent<btn_double_game_control_mm_class>();
        } else {
            Pbtn_double_game_control_mm_class = null;
        }

        //  Если хотя одно из найденных значений null-ое, попытка проинициализировать ссылки,
        //  заведомо уже загруженными объектами:
        if ((Pbtn_sound_mute == null) || (Pbtn_music_mute == null) || (Pbtn_fullscreen_contol == null)
            || (Pbtn_double_game_control_mm_class == null)) {
            // Fallback for controls that Find missed: entries of MainMenuGlobClass.ListOptions are
            // matched by exact object name. If the list holds two objects with the same name, the
            // later one wins.
            foreach (GameObject iterObj in MainMenuGlobClass.ListOptions) {
                if (iterObj.name == "sound_mute_mm_opt") {
                    Pbtn_sound_mute = iterObj.GetComponent<btn_sound_mute>();
                } else if (iterObj.name == "music_mute_mm_opt") {
                    Pbtn_music_mute = iterObj.GetComponent<btn_music_mute>();
                } else if (iterObj.name == "fullscreen_control_mm_opt") {
                    Pbtn_fullscreen_contol = iterObj.GetComponent<btn_fullscreen_contol>();
                } else if (iterObj.name == "double_control_mm_opt") {
                    Pbtn_double_game_control_mm_class = iterObj.GetComponent<btn_double_game_control_mm_class>();
                } else if (iterObj.name == "ambient_mute_mm_opt") {
                    Pbtn_ambient_mute = iterObj.GetComponent<btn_ambient_mute>();
                }
            }
        }
        // From here on these four references must be set, since none is checked for null before
        // use.
        Pbtn_sound_mute.gameObject.SetActive(false);
        Pbtn_music_mute.gameObject.SetActive(false);
        Pbtn_fullscreen_contol.gameObject.SetActive(false);
        Pbtn_double_game_control_mm_class.gameObject.SetActive(false);
        
    }

    void Start () {
        MainMenuGlobClass.SetReferenceBtnOptionsObj(gameObject);
        //  Установка параметров меняющегося текста-изображения кнопки:
        buttonfont_chang_img_behav Pbtn_chang_img_beh = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // Every field is assigned before the struct is passed on, as C# requires for a local
        // struct variable.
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
        // Exact, case-sensitive match: "German" or "French" gives size 19, and any other language,
        // for example "English", gives 28.
        if ((UserDefinedClass.CurLanguage == "German") || (UserDefinedClass.CurLanguage == "French")) {
            Str_param.fontSize = 19;
        } else {
            Str_param.fontSize = 28;
        }
        Str_param.fontStyle = FontStyle.BoldAndItalic;
        Str_param.bCopyTag = false;
        Str_param.bMakeAsChild = true;
        Str_param.fontTemplateType = En_typeFontTemplate.arial_font;
        Str_param.textRotation = Quaternion.identity;
        Str_param.posOffset = Vector3.zero;

        //  Чтение текста из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_opt_mscr_mm");
        // The state is checked right after reading tag btn_opt_mscr_mm. The name attribute is used
        // only on success; otherwise the label is empty.
        if (xml_processing.GetLastXmlOperState()) {
            Str_param.Text = xml_processing.GetXmlAttrValue("name");
        } else {
            Str_param.Text = "";
        }
        Pbtn_chang_img_beh.InitMyButton(Str_param);
        //  Установка параметров кнопки-полоски:
        button_scale_behav Pbtn_scale_behav = gameObject.GetComponent<button_scale_behav>();
        // Same scale parameters as the other main-menu buttons.
        Pbtn_scale_behav.InitMyButton(0.1f, 1.04f);
	}

    private void mOnMouseEnter() {
        Debug.Log("in mOnMouseEnter " + this.gameObject.name);
    }
    private void mOnMouseExit() {
        Debug.Log("in mOnMouseExit " + this.gameObject.name);
    }
    /// <summary>
    /// Each control is loaded with its current values before PrepareForOpenSubMenu is called, so
    /// the sub-menu opens showing them. The four references set in Awake must be non-null here.
    /// </summary>
    private void mOnMouseDown() {
        Debug.Log("in mOnMouseDown " + this.gameObject.name);
        ManagerSound.PlaySound("click_button", 2); 
        //  Перед открытием главного подменю звуков, сделать активным текущие слайдеры:
        Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
        Pbtn_music_mute.SetMusicSlidersBeforeOpen();
        Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
        Pbtn_double_game_control_mm_class.SetBeforeOpen();
        MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);
    }

    /// <summary>
    /// Shows the credits button: activates it, shows its title text only when it has
    /// buttonfont_chang_img_behav, and enables its animator before setting F_start_appear so the
    /// trigger goes to an enabled animator.
    /// </summary>
    private void OnHalfEndAppear() {
        MainMenuGlobClass.PBtnCreditsObj.SetActive(true);

        //  Содержится ли необходимый компонент в игровом объекте:
        buttonfont_chang_img_behav Pbtn_chang_img_beh = MainMenuGlobClass.PBtnCreditsObj.GetComponent<buttonfont_chang_img_behav>();
        if (Pbtn_chang_img_beh != null) {
            Pbtn_chang_img_beh.GetTitleTextObj().SetActive(true);
        }
        
        MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
        MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_appear");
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
