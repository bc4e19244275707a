/*
 * One level button in the selection grid. The controller attaches it to each cloned button and
 * sets num_button and the sprites first. Start passes the sprites to the image-swap and scale
 * behaviours, and it marks the button inactive when the saved state for its slot in the current
 * color tier is 0. A press turns num_button into a global level index using a per-tier offset,
 * stores that index and the game mode in the shared scene-transfer struct, and loads scene01.
 */
using UnityEngine;


public class lev_menu_btn_ci5_class : MonoBehaviour
{
    private button_chang_img_behav Pbutton_chang_img_behav;
    private button_scale_behav PBtnScaleBehav;

    /// <summary>
    /// Zero-based grid slot, row * columns + col. It is also used as the index into the tier's
    /// AchievStates array, so it must be smaller than that array's length.
    /// </summary>
    [HideInInspector]
    public int num_button;
    public Sprite sp_button_normal;
    public Sprite sp_button_hover;
    public Sprite sp_button_pressed;
    public Sprite sp_button_disable;

    private ManagerGlobaLFunc PMClobalFunc;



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
        Pbutton_chang_img_behav.InitMyButton(STmpDfBtn);

        PBtnScaleBehav.InitMyButton(0.1f, 1.09f);


        
        // Saved state 0 disables the button. Any other state, or a tier outside 2..7, leaves it
        // enabled.
        switch (MainMenuGlobClass.count_play_color)
        {
            case 2:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
            case 3:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
            case 4:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
            case 5:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
            case 6:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
            case 7:
                if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[num_button] == 0)
                    Pbutton_chang_img_behav.SetInActive(false);
                break;
        }
    }



    // Mouse Down ( Mouse Up )
    public void mOnMouseDown()
    {
        // Each offset is one more than the controller's plus value, which gives 1-based global
        // indices. For example, tier 3 with num_button 5 gives 5 + 41 = 46. The 80 tier-3 buttons
        // cover 41..120.
        switch (MainMenuGlobClass.count_play_color)
        {
            case 2:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 1;
                break;
            case 3:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 41;
                break;
            case 4:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 121;    //  index level is_level_menu = 121..160 ; need num_button .. 40
                break;
            case 5:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 161;    //  index level is_level_menu = 161..175 ; need num_button .. 15
                break;
            case 6:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 176;    //  index level is_level_menu = 176..185 ; need num_button .. 10
                break;
            case 7:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 186;    //  index level is_level_menu = 186..190 ; need num_button .. 5
                break;
            default:
                ManagerGlobaLFunc.PStrCurThrowScenes.is_level_menu = num_button + 1;
                break;
        }
        // The level index and the mode are both written into PStrCurThrowScenes before the scene
        // change is requested.
        ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = (int)En_GameMode.totem2;
        PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);
    }

}
