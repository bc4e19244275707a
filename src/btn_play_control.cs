/*
 * Drives the play button of the main menu. Awake caches the global-functions singleton and the
 * three difficulty buttons. Start builds the localized label and the scale effect. A click plays
 * the click sound, closes any open sub-menu, stores a colour index parsed from this object's name,
 * sets is_level_menu to 0, and then requests the switch to the level_menu_ci5 scene. Both values
 * go into static state before the scene change is requested.
 */
using UnityEngine;

public class btn_play_control : MonoBehaviour {
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    //  Частные переменные (private, только внутри класса):
    private btn_light_mm_diffclt        Pbtn_light_mode;
    private btn_normal_mm_diffclt       Pbtn_normal_mode;
    private btn_hard_mm_diffclt         Pbtn_hard_mode;
    private ManagerGlobaLFunc           PMClobalFunc;

    //  Ссылки на используемые игровые объекты:
    private GameObject TextObj;

    // Use this for initialization
    void Awake() {
        // Cached once and reused by every click.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        //  В момент "пробуждения" попытка отыскать все объекты подменю,
        //  не ищем через Resources, т.к. нет гарантии, что они загружены,
        //  когда начнется операция Awake:
        Pbtn_light_mode = GameObject.Find("btn_light_mode_mm_diffclt").GetComponent<btn_light_mm_diffclt>();
        Pbtn_normal_mode = GameObject.Find("btn_normal_mode_mm_diffclt").GetComponent<btn_normal_mm_diffclt>();
        Pbtn_hard_mode = GameObject.Find("btn_hard_mode_mm_diffclt").GetComponent<btn_hard_mm_diffclt>();
    }

    void Start () {
        //  Установка параметров меняющегося текста-изображения кнопки:
        buttonfont_chang_img_behav Pbtn_chang_img_beh = gameObject.GetComponent<buttonfont_chang_img_behav>();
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
        // Fixed size for every language, unlike the options button, which drops to 19 for German
        // and French.
        Str_param.fontSize = 28;
        Str_param.fontStyle = FontStyle.BoldAndItalic;
        Str_param.bCopyTag = false;
        Str_param.bMakeAsChild = true;
        Str_param.fontTemplateType = En_typeFontTemplate.arial_font;
        Str_param.textRotation = Quaternion.identity;
        Str_param.posOffset = new Vector3(0f, 0f, 0f);

        //  Чтение текста из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_play_mscr_mm");
        // The label stays empty when tag btn_play_mscr_mm cannot be read.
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
    public void mOnMouseDown() {
        Debug.Log("in mOnMouseDown " + this.gameObject.name);
        ManagerSound.PlaySound("click_button", 2);
        //  Закрыть открытое подменю, если оно есть:
        if(MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        }
        //  Необходимо задать цвет уровня, который игрок выбрал последним:
        string NamObj = this.gameObject.name;
        // Only the last character of the name is parsed, so it must be a digit. A name ending in
        // "3" stores 3, one ending in "12" stores 2, and a final letter makes int.Parse throw
        // before the scene change.
        string Result = NamObj.Substring(NamObj.Length - 1);
        MainMenuGlobClass.count_play_color = int.Parse(Result);

        //  Задаем правильное значение параметра, определяющего, на какой сцене был запуск:
        ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = 0;
        //  Переход на сцену <Level_menu>:
        PMClobalFunc.ExitCurrentSceneAndLoadNext("level_menu_ci5", false, true);
    }
}
