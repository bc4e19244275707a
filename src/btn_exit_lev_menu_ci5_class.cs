/*
 * Exit button that the level-menu controller creates at runtime. The controller fills the four
 * public sprites right after AddComponent, before this Start runs. Start then hands them, with
 * atlas names, to the sibling image-swap and scale behaviours, and a press loads the main menu
 * scene.
 */
using UnityEngine;


public class btn_exit_lev_menu_ci5_class : MonoBehaviour
{
    public Sprite sp_button_normal;
    public Sprite sp_button_hover;
    public Sprite sp_button_pressed;
    public Sprite sp_button_disable;
    private ManagerGlobaLFunc PMClobalFunc;

    private button_chang_img_behav Pbutton_chang_img_behav;
    private button_scale_behav PBtnScaleBehav;



    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        Pbutton_chang_img_behav = GetComponent<button_chang_img_behav>();
        PBtnScaleBehav = GetComponent<button_scale_behav>();
        StructDefineGuiBtn STmpDfBtn;
        STmpDfBtn.numAtlas = 0;
        STmpDfBtn.nameNorm = "mm_play";
        STmpDfBtn.nameHover = "mm_play_h";
        STmpDfBtn.namePressed = "mm_play_d";
        STmpDfBtn.nameInActive = "mm_play_i";
        STmpDfBtn.SpriteNorm = sp_button_normal;
        STmpDfBtn.SpriteHover = sp_button_hover;
        STmpDfBtn.SpritePressed = sp_button_pressed;
        STmpDfBtn.SpriteInActive = sp_button_disable;
        // The sprite fields must already be set here, because the image behaviour receives them
        // only once, at initialisation.
        Pbutton_chang_img_behav.InitMyButton(STmpDfBtn);

        PBtnScaleBehav.InitMyButton(0.1f, 1.07f);
    }



    // Mouse Down ( Mouse Up )
    public void mOnMouseDown()
    {
        PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
    }

}
