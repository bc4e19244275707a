/*
 * Drives the shop button of the main menu. Start caches the global-functions singleton and sets up
 * an image-only button with a scale effect. A click closes any open sub-menu and then requests the
 * switch to the shop_bandit scene. Unlike the text buttons, it has no label and plays no click
 * sound.
 */
using UnityEngine;

public class btn_shop_control_mm_class : MonoBehaviour {
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;
    
    //  Частные переменные:
    private ManagerGlobaLFunc      PMClobalFunc;


    // Use this for initialization
    void Start () {
        // Cached for the click handler; it stays null until Start has run.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        //  Установка параметров меняющейся в зависимости от состояния мыши картинки для кнопки:
        button_chang_img_behav Pbtn_chang_img_beh = gameObject.GetComponent<button_chang_img_behav>();
        // Image-only settings: sprites, atlas number and four state names, with no text or font
        // fields.
        StructDefineGuiBtn Str_param;
        Str_param.SpriteNorm     = SpriteNorm;
        Str_param.SpriteHover    = SpriteHover;
        Str_param.SpritePressed  = SpritePressed;
        Str_param.SpriteInActive = SpriteInActive;
        Str_param.numAtlas = 27;
        Str_param.nameNorm     = "x";
        Str_param.nameHover    = "x_h";
        Str_param.namePressed  = "x_d";
        Str_param.nameInActive = "x_i";
        Pbtn_chang_img_beh.InitMyButton(Str_param);
        //  Установка параметров кнопки-полоски:
        button_scale_behav Pbtn_scale_behav = gameObject.GetComponent<button_scale_behav>();
        Pbtn_scale_behav.InitMyButton(0.1f, 1.04f);
    }

    private void mOnMouseDown() {
        //  Закрыть открытое подменю, если оно есть:
        if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty) {
            MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
        }
        //  В этом случае перед началом сменой сцены не подаем затемнятор, он был 
        //  подан в момент входа на главную сцену:
        PMClobalFunc.ExitCurrentSceneAndLoadNext("shop_bandit", false, true);
    }
}
