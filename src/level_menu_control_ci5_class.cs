/*
 * Builds the level-selection screen for the color tier held in MainMenuGlobClass.count_play_color.
 * Start makes sure the saved main-menu struct is loaded, fills the two continue-prompt texts from
 * XML, and lays out the tier's grid of level buttons plus an exit button. It then either settles a
 * finished double game, clearing its flags and paying any winnings, or shows a continue dialog
 * when the tier has a pending sub-level. GenerateLevelButtons first calls ActivateDigitLevelsSet
 * to choose the digit overlay and the sprite size by button count. It then clones the prefab for
 * each cell and attaches a button component with its index and green or blue sprites taken from
 * the saved achievement state.
 */
using UnityEngine;

public class level_menu_control_ci5_class : MonoBehaviour
{
    /// <summary>
    /// Parts of the continue dialog. Start only ever activates them and never hides them again.
    /// </summary>
    public GameObject trigger_lock;
    public GameObject bg_continue;
    public GameObject btn_ok;
    public GameObject btn_no;
    public GameObject text_btn_ok;
    public GameObject text_btn_no;
    public GameObject text_continue_1;
    public GameObject text_continue_2;

    /// <summary>
    /// Level-button sprites in three sizes. ActivateDigitLevelsSet copies one size into the private
    /// sp_button_* fields, which GenerateLevelButtons then reads.
    /// </summary>
    public Sprite sp_btn_green_normal_small;
    public Sprite sp_btn_green_glow_small;
    public Sprite sp_btn_green_push_small;
    public Sprite sp_btn_blue_normal_small;
    public Sprite sp_btn_blue_glow_small;
    public Sprite sp_btn_blue_push_small;
    public Sprite sp_btn_grey_small;

    public Sprite sp_btn_green_normal_middle;
    public Sprite sp_btn_green_glow_middle;
    public Sprite sp_btn_green_push_middle;
    public Sprite sp_btn_blue_normal_middle;
    public Sprite sp_btn_blue_glow_middle;
    public Sprite sp_btn_blue_push_middle;
    public Sprite sp_btn_grey_middle;

    public Sprite sp_btn_green_normal_big;
    public Sprite sp_btn_green_glow_big;
    public Sprite sp_btn_green_push_big;
    public Sprite sp_btn_blue_normal_big;
    public Sprite sp_btn_blue_glow_big;
    public Sprite sp_btn_blue_push_big;
    public Sprite sp_btn_grey_big;

    /// <summary>
    /// Exit-button sprites, handed to the btn_exit_lev_menu_ci5_class that GenerateExitBtn
    /// attaches.
    /// </summary>
    public Sprite sp_btn_exit_normal;
    public Sprite sp_btn_exit_glow;
    public Sprite sp_btn_exit_push;
    public Sprite sp_btn_exit_disable;

    /// <summary>
    /// Prefab cloned for every level button and for the exit button. It needs a SpriteRenderer, and
    /// the attached button classes fetch button_chang_img_behav and button_scale_behav from it in
    /// their Start.
    /// </summary>
    public GameObject ObjLevBtn_pref;
    /// <summary>
    /// Digit overlays, one per layout. Index 0 serves 80 buttons and any unlisted count, 1 serves
    /// 40, 2 serves 15, 3 serves 10 and 4 serves 5. Five assigned elements are needed, because
    /// every element is deactivated in turn.
    /// </summary>
    public GameObject[] BufDigitLevelsSet;

    /// <summary>
    /// Cloned buttons indexed [row, col]. Each GenerateLevelButtons call replaces the array with a
    /// new one.
    /// </summary>
    private GameObject[,] BufLevBtns;
    /// <summary>
    /// Working sprite set for the current grid size. These stay null until ActivateDigitLevelsSet
    /// assigns them.
    /// </summary>
    private Sprite sp_button_green_normal;
    private Sprite sp_button_green_glow;
    private Sprite sp_button_green_push;
    private Sprite sp_button_blue_normal;
    private Sprite sp_button_blue_glow;
    private Sprite sp_button_blue_push;
    private Sprite sp_button_grey;
    private ManagerGlobaLFunc PMClobalFunc;
    /// <summary>
    /// Number of levels that come before the current tier in the global numbering. It is one less
    /// than the offset lev_menu_btn_ci5_class adds to num_button.
    /// </summary>
    private int plus;


    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        // GenerateLevelButtons below reads the AchievStates arrays from this struct, so it has to
        // be loaded before the grid is built.
        if(UserDefinedClass.PStrSave_scene_main_menu == null)
            UserDefinedClass.PStrSave_scene_main_menu = (StructSave_main_menu)PMClobalFunc.GetSaveSceneStruct("main_menu");   // для использования Быстрого перехода в меню запуска

        // region для текстового сообщения в меню-0
        string s;
        // Each tag's read is checked on its own. A missing tag leaves that prompt line empty
        // instead of failing.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text1_continue");
        if (xml_processing.GetLastXmlOperState())
            s = xml_processing.GetXmlAttrValue("name");
        else
            s = "";
        text_continue_1.GetComponent<TextMesh>().text = s;
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text2_continue");
        if (xml_processing.GetLastXmlOperState())
            s = xml_processing.GetXmlAttrValue("name");
        else
            s = "";
        text_continue_2.GetComponent<TextMesh>().text = s;


        // generate Level Buttons
        if (MainMenuGlobClass.count_play_color == 2)
        {
            GenerateLevelButtons(new Vector3(-4.2f, 2.14f, 100f), 5, 8, 1.2f, 1.2f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }

        if (MainMenuGlobClass.count_play_color == 3)
        {
            GenerateLevelButtons(new Vector3(-4.23f, 2.43f, 100f), 8, 10, 0.94f, 0.76f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }

        if (MainMenuGlobClass.count_play_color == 4)
        {
            GenerateLevelButtons(new Vector3(-4.2f, 2.14f, 100f), 5, 8, 1.2f, 1.2f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }

        if (MainMenuGlobClass.count_play_color == 5)
        {
            GenerateLevelButtons(new Vector3(-3.6f, 1.44f, 100f), 3, 5, 1.8f, 1.8f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }

        if (MainMenuGlobClass.count_play_color == 6)
        {
            GenerateLevelButtons(new Vector3(-3.6f, 0.54f, 100f), 2, 5, 1.8f, 1.8f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }

        if (MainMenuGlobClass.count_play_color == 7)
        {
            GenerateLevelButtons(new Vector3(-3.6f, -0.36f, 100f), 1, 5, 1.8f, 1.8f);

            GenerateExitBtn(new Vector3(4.66f, 3.47f, 100f));
        }


        // Set to 1 when a finished double game is settled below. The continue dialog is not shown
        // in that case.
        int indc_current_leve = 0;

        plus = 0;
        // Tier 4 gets plus = 120, so its 40 buttons cover levels 121..160. Tiers outside 2..7 keep
        // 0.
        switch (MainMenuGlobClass.count_play_color)
        {
            case 2:
                plus = 0;
                break;
            case 3:
                plus = 40;
                break;
            case 4:
                plus = 120;
                break;
            case 5:
                plus = 160;
                break;
            case 6:
                plus = 175;
                break;
            case 7:
                plus = 185;
                break;
        }



        // Each of the six blocks below handles one tier. When that tier's level counter equals its
        // button count (40, 80, 40, 15, 10, 5) and a double game is flagged, the flag and the
        // tier's sub-level are cleared. If levelWin is nonzero, the level win is then moved into
        // the total.
        if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.level_2 == 40 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        if (MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.level_3 == 80 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        if (MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.level_4 == 40 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        if (MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.level_5 == 15 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        if (MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.level_6 == 10 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        if (MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.level_7 == 5 &&
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game == true)
        {
            ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = false;
            ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 = 0;
            if (ManagerGlobaLFunc.PStrCurThrowScenes.levelWin != 0)
            {
                ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win, En_SourceMoneyFlow.total, null, null);
            }
            indc_current_leve = 1;
        }

        // With no double game settled, a sub_level of 1 for the current tier opens the continue
        // dialog, and trigger_lock is activated with it. && binds tighter than ||, so each line is
        // a separate tier test. A sub-level that was just cleared above cannot trigger the dialog.
        if (indc_current_leve == 0)
        {
            if (MainMenuGlobClass.count_play_color == 2 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 == 1 ||
                MainMenuGlobClass.count_play_color == 3 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 == 1 ||
                MainMenuGlobClass.count_play_color == 4 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 == 1 ||
                MainMenuGlobClass.count_play_color == 5 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 == 1 ||
                MainMenuGlobClass.count_play_color == 6 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 == 1 ||
                MainMenuGlobClass.count_play_color == 7 && ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 == 1)
            {
                trigger_lock.SetActive(true);
                bg_continue.SetActive(true);
                btn_ok.SetActive(true);
                btn_no.SetActive(true);
                text_btn_ok.SetActive(true);
                text_btn_no.SetActive(true);
                text_continue_1.SetActive(true);
                text_continue_2.SetActive(true);
            }
        }
    }



    void Update()
    {

    }



    /// <summary>
    /// Hides every digit overlay, then shows the one matching lev_count and picks the sprite size.
    /// 80 buttons get small sprites, 40 get middle, and 15, 10 or 5 get big. Any other count falls
    /// back to small sprites and overlay 0.
    /// </summary>
    private void ActivateDigitLevelsSet(int lev_count)
    {
        foreach (GameObject obj in BufDigitLevelsSet)
        {
            obj.SetActive(false);
        }

        switch (lev_count)
        {
            case 80:
                BufDigitLevelsSet[0].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_small;
                sp_button_green_glow = sp_btn_green_glow_small;
                sp_button_green_push = sp_btn_green_push_small;
                sp_button_blue_normal = sp_btn_blue_normal_small;
                sp_button_blue_glow = sp_btn_blue_glow_small;
                sp_button_blue_push = sp_btn_blue_push_small;
                sp_button_grey = sp_btn_grey_small;
                break;
            case 40:
                BufDigitLevelsSet[1].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_middle;
                sp_button_green_glow = sp_btn_green_glow_middle;
                sp_button_green_push = sp_btn_green_push_middle;
                sp_button_blue_normal = sp_btn_blue_normal_middle;
                sp_button_blue_glow = sp_btn_blue_glow_middle;
                sp_button_blue_push = sp_btn_blue_push_middle;
                sp_button_grey = sp_btn_grey_middle;
                break;
            case 15:
                BufDigitLevelsSet[2].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_big;
                sp_button_green_glow = sp_btn_green_glow_big;
                sp_button_green_push = sp_btn_green_push_big;
                sp_button_blue_normal = sp_btn_blue_normal_big;
                sp_button_blue_glow = sp_btn_blue_glow_big;
                sp_button_blue_push = sp_btn_blue_push_big;
                sp_button_grey = sp_btn_grey_big;
                break;
            case 10:
                BufDigitLevelsSet[3].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_big;
                sp_button_green_glow = sp_btn_green_glow_big;
                sp_button_green_push = sp_btn_green_push_big;
                sp_button_blue_normal = sp_btn_blue_normal_big;
                sp_button_blue_glow = sp_btn_blue_glow_big;
                sp_button_blue_push = sp_btn_blue_push_big;
                sp_button_grey = sp_btn_grey_big;
                break;
            case 5:
                BufDigitLevelsSet[4].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_big;
                sp_button_green_glow = sp_btn_green_glow_big;
                sp_button_green_push = sp_btn_green_push_big;
                sp_button_blue_normal = sp_btn_blue_normal_big;
                sp_button_blue_glow = sp_btn_blue_glow_big;
                sp_button_blue_push = sp_btn_blue_push_big;
                sp_button_grey = sp_btn_grey_big;
                break;

            default:
                BufDigitLevelsSet[0].SetActive(true);
                sp_button_green_normal = sp_btn_green_normal_small;
                sp_button_green_glow = sp_btn_green_glow_small;
                sp_button_green_push = sp_btn_green_push_small;
                sp_button_blue_normal = sp_btn_blue_normal_small;
                sp_button_blue_glow = sp_btn_blue_glow_small;
                sp_button_blue_push = sp_btn_blue_push_small;
                sp_button_grey = sp_btn_grey_small;
                break;
        }
    }


    /// <summary>
    /// Places buttons from leftUpPos_v3, moving right by step_in_width per column and down by
    /// step_in_height per row, and numbers them row by row. For tier 2, Row 1 and Col 3 give
    /// num_button 1 * 8 + 3 = 11 at x = -4.2 + 3 * 1.2 = -0.6 and y = 2.14 - 1.2 = 0.94.
    /// </summary>
    public void GenerateLevelButtons(Vector3 leftUpPos_v3, int count_rows, int count_columns, float step_in_width, float step_in_height)
    {
        // The sprite set must be chosen before the loop, because every cell copies the sp_button_*
        // fields.
        ActivateDigitLevelsSet(count_rows * count_columns);

        BufLevBtns = new GameObject[count_rows, count_columns];

        for (int Row = 0; Row < count_rows; Row++)
        {
            for (int Col = 0; Col < count_columns; Col++)
            {
                BufLevBtns[Row, Col] = Instantiate(ObjLevBtn_pref);
                // Indices are zero-padded to two digits, so that cell is named
                // btn_LevMenu_ci5_01_03.
                BufLevBtns[Row, Col].name = "btn_LevMenu_ci5_" + Row.ToString("D2") + "_" + Col.ToString("D2");
                int num_button_shema_achiev;
                Vector3 v3Tmp = leftUpPos_v3;
                v3Tmp.x += Col * step_in_width;
                v3Tmp.y -= Row * step_in_height;
                BufLevBtns[Row, Col].transform.position = v3Tmp;
                num_button_shema_achiev = Row * count_columns + Col;   // если нужно организовать воспроизведение анимации из Ачивок и определить какой нужно спрайт подставить

                SpriteRenderer PTempSpRend = BufLevBtns[Row, Col].GetComponent<SpriteRenderer>();
                // AddComponent returns before the new component's Start runs, so the index and
                // sprites set below are already in place when Start reads them.
                lev_menu_btn_ci5_class PTempLevMButtonC = BufLevBtns[Row, Col].AddComponent<lev_menu_btn_ci5_class>();

                PTempLevMButtonC.num_button = num_button_shema_achiev;
                // Saved state 2 gives green sprites and any other state gives blue. In both cases
                // the grey sprite becomes the button's inactive image, which the button switches
                // to itself when its state is 0. The index must fit the tier's AchievStates array.
                if (MainMenuGlobClass.count_play_color == 2)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                if (MainMenuGlobClass.count_play_color == 3)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                if (MainMenuGlobClass.count_play_color == 4)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                if (MainMenuGlobClass.count_play_color == 5)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                if (MainMenuGlobClass.count_play_color == 6)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                if (MainMenuGlobClass.count_play_color == 7)
                {
                    if (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[num_button_shema_achiev] == 2)
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_green_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_green_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_green_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_green_normal;
                    }
                    else
                    {
                        PTempLevMButtonC.sp_button_normal = sp_button_blue_normal;
                        PTempLevMButtonC.sp_button_hover = sp_button_blue_glow;
                        PTempLevMButtonC.sp_button_pressed = sp_button_blue_push;
                        PTempLevMButtonC.sp_button_disable = sp_button_grey;
                        PTempSpRend.sprite = sp_button_blue_normal;
                    }
                }

                // Instantiate copies the prefab's active state, so this makes the clone show even
                // if the prefab asset is inactive.
                BufLevBtns[Row, Col].SetActive(true);
            }
        }   // конец всех рядов
    }



    /// <summary>
    /// Clones the level-button prefab for the exit button, shows its normal exit sprite straight
    /// away, and attaches btn_exit_lev_menu_ci5_class with the four exit sprites before that
    /// component's Start runs.
    /// </summary>
    void GenerateExitBtn(Vector3 pos_v3)
    {
        GameObject PtmpObj;
        PtmpObj = Instantiate(ObjLevBtn_pref);    // должен быть наименьщего формата префаб
        PtmpObj.name = "btn_exit_level_menu";

        PtmpObj.GetComponent<SpriteRenderer>().sprite = sp_btn_exit_normal;
        PtmpObj.transform.position = pos_v3;

        btn_exit_lev_menu_ci5_class PtmpObj_btn_exit_com = PtmpObj.AddComponent<btn_exit_lev_menu_ci5_class>();


        PtmpObj_btn_exit_com.sp_button_normal = sp_btn_exit_normal;
        PtmpObj_btn_exit_com.sp_button_hover = sp_btn_exit_glow;
        PtmpObj_btn_exit_com.sp_button_pressed = sp_btn_exit_push;
        PtmpObj_btn_exit_com.sp_button_disable = sp_btn_exit_disable;

        PtmpObj.SetActive(true);
    }


}
