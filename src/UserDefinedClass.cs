/*
 * Global static store for game settings, flags and the live save records for the main menu, the
 * shop and several scenes, plus lookup tables keyed by scene or object name. CGetMusicBgDiapazon
 * returns a space-separated list of track numbers, and GetBgMusicLength gives the length of one
 * such number. Other lookups supply map start positions, dialog portrait paths, inventory image
 * names and extra camera layers. Some static fields carry state across calls: index_bg_music
 * rotates the cross-location playlist and number_otboy cycles the rejection dialogs.
 * DictInvNameToImage must be filled by InitDictInvNameToImage before GetImageNameForInvObj is
 * called.
 */
using UnityEngine;
using System.Collections.Generic;

public static class UserDefinedClass
{
    // flags

    private static bool Not_Use_Wide_Screen = false;

    public static bool Not_Use_4on3_Screen = true;

    public static string CurLanguage = "English";

    public static bool b_USE_LOG = true;

    public static int DEF_Scenes_Count = 25;
    public static int DEF_ResX = 1024;
    public static int DEF_ResX_wide_shabl = 1366;
    public static int DEF_ResY = 768;
    public static int DEF_WideScr_Access = 120;

    /// <summary>
    /// Picks which of four rejection dialogs uncorrect_use shows next; it stays in 0..3.
    /// </summary>
    private static int number_otboy = 0;

    public static bool F_minigame_run_from_mg_menu = false;

    /// <summary>
    /// def_level_menu_count equals the 150 cells that lvmenu_bgnd_class builds, although that class
    /// uses its own literal rather than this field.
    /// </summary>
    public static readonly int def_level_menu_count = 150;
    public static readonly int def_level_menu_hard_count = 30;
    public static readonly int def_level_menu_move_count = 20;

    /// <summary>
    /// These save slots start null. lvmenu_button_class fills PStrSave_scene_main_menu on demand
    /// through ManagerGlobaLFunc.GetSaveSceneStruct("main_menu").
    /// </summary>
    public static StructSave_main_menu PStrSave_scene_main_menu = null;
    public static StructSave_shop PStructSave_shop = null;
    public static StructSave_scene01 PStrSave_scene01 = null;

    public static StructSave_scene11 PStrSave_scene11 = null;
    public static StructSave_scene12 PStrSave_scene12 = null;
    public static StructSave_scene13 PStrSave_scene13 = null;
    public static StructSave_scene14 PStrSave_scene14 = null;
    public static StructSave_scene15 PStrSave_scene15 = null;

    public static int exit_from_minigame1 = 0;
    public static int exit_from_minigame2 = 0;
    public static int exit_from_minigame3 = 0;
    public static int exit_from_minigame4 = 0;
    public static int zapret_pokaza = 0;
    public static int hog_complete = 0;

    public static bool OpenHogGate_1 = false;
    public static bool OpenHogGate_2 = false;
    public static bool OpenHogGate_3 = false;

    public static float exit_glow_up = 0.1f;
    public static float exit_glow_down = 1f;

    /// <summary>
    /// Position in the nine-track cross-location rotation. Being static, it carries over between
    /// calls and scenes, and it stays in 0..8.
    /// </summary>
    private static int index_bg_music = 0;

    public static readonly string[] ArrTagPageDiary = new string[]
    {
    };

    /// <summary>
    /// Scene names for which IfSceneIsUnsaving returns true; each must match the scene name
    /// exactly.
    /// </summary>
    private static string[] ArrSkipSaveScenes =
    {
        "splash_screen",
        "video",
        "persist",
        "map",
        "minigame_menu",
        "more_games"
    };

    /// <summary>
    /// Returns true on the iPhone player and false elsewhere. The flag has no other writer, and
    /// once it is set it stays true.
    /// </summary>
    public static bool GetTabuForUsingWideScreen()
    {
        if (Application.platform == RuntimePlatform.IPhonePlayer)
        {
            Not_Use_Wide_Screen = true;
        }
        return Not_Use_Wide_Screen;
    }

    /// <summary>
    /// true if the scene is not saved
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    public static bool IfSceneIsUnsaving(string sceneName)
    {
        // Linear scan that stops at the first match. A null sceneName never compares equal to a
        // listed name, so it gives false.
        bool bRetVal = false;
        foreach (string ss in ArrSkipSaveScenes)
        {
            // string.Compare is case-sensitive here, so "Map" does not match "map".
            if (string.Compare(ss, sceneName) == 0)
            {
                bRetVal = true;
                break;
            }
        }
        return bRetVal;
    }

    /// <summary>
    /// Get Bg Music for scene
    /// </summary>
    /// <param name="sceneName"></param>
    /// <returns></returns>
    public static string CGetMusicBgDiapazon(string sceneName, out bool b_play_via_scene)
    {
        // While the map is shown, music is picked for the scene the player came from, which is
        // read from ManagerGlobaLFunc.scenePrevName.
        if(sceneName == "map")
        {
            sceneName = ManagerGlobaLFunc.scenePrevName;
        }

        // The mode flag is copied from ManagerSound.bCrossLocationBg and handed back through the
        // out parameter, so the caller knows which branch produced the result.
        b_play_via_scene = ManagerSound.bCrossLocationBg;
        string sRetVal;
        if (b_play_via_scene)
        {
            // In cross-location mode the scene is ignored and each call returns one track, walking
            // through 1 to 9 in turn. The first call returns "1" and moves the index to 1. The
            // ninth returns "9" and wraps the index to 0, so the tenth returns "1" again.
            sRetVal = "1 2 3 4 5 6 7 8 9";
            string[] temp = sRetVal.Split(' ');
            sRetVal = temp[index_bg_music];
            index_bg_music++;
            index_bg_music %= temp.Length;
            Debug.Log("index_bg_music = " + index_bg_music);
        }
        else
        {
            // Any name containing "mg" takes the minigame branch. "minigame_menu" contains no
            // "mg", so it reaches the switch below and gets "1 2".
            if (!sceneName.Contains("mg"))
            {
                // Each case gives a space-separated list of track numbers. Unlisted names fall
                // back to "1", and "video" gives an empty string.
                switch (sceneName)
                {
                    case "main_menu":
                        sRetVal = "1 2";
                        break;
                    case "minigame_menu":
                        sRetVal = "1 2";
                        break;
                    case "scene01":
                        sRetVal = "3";
                        break;
                    case "scene02":
                        sRetVal = "4";
                        break;
                    case "scene03":
                        sRetVal = "5 6";
                        break;
                    case "scene04":
                        sRetVal = "6 5";
                        break;
                    case "scene05":
                        sRetVal = "15";
                        break;
                    case "scene06":
                        sRetVal = "8 9";
                        break;
                    case "scene07":
                        sRetVal = "10 11 12";
                        break;
                    case "scene08":
                        sRetVal = "13 14 15";
                        break;
                    case "scene09":
                        sRetVal = "16";
                        break;
                    case "scene10":
                        sRetVal = "17";
                        break;
                    case "scene11":
                        sRetVal = "18 19";
                        break;
                    case "scene12":
                        sRetVal = "20";
                        break;
                    case "scene13":
                        sRetVal = "21";
                        break;
                    case "scene14":
                        sRetVal = "22";
                        break;
                    case "scene15":
                        sRetVal = "23";
                        break;
                    case "scene16":
                        sRetVal = "24";
                        break;
                    case "scene17":
                        sRetVal = "25";
                        break;
                    case "scene18":
                        sRetVal = "26 27";
                        break;
                    case "scene19":
                        sRetVal = "28";
                        break;
                    case "scene20":
                        sRetVal = "29";
                        break;
                    case "scene21":
                        sRetVal = "30";
                        break;
                    case "scene22":
                        sRetVal = "31";
                        break;
                    case "scene23":
                        sRetVal = "32 33";
                        break;
                    case "scene24":
                        sRetVal = "34 35";
                        break;
                    case "scene25":
                        sRetVal = "36";
                        break;
                    case "scene01hog":
                        sRetVal = "37";
                        break;
                    case "scene03hog":
                        sRetVal = "38";
                        break;
                    case "scene05hog":
                        sRetVal = "38";
                        break;
                    case "scene06hog":
                        sRetVal = "39";
                        break;
                    case "scene08hog":
                        sRetVal = "40";
                        break;
                    case "scene10hog":
                        sRetVal = "40";
                        break;
                    case "scene12hog":
                        sRetVal = "41";
                        break;
                    case "scene14hog":
                        sRetVal = "39";
                        break;
                    case "scene16hog":
                        sRetVal = "40";
                        break;
                    case "scene17hog":
                        sRetVal = "40";
                        break;
                    case "scene20hog":
                        sRetVal = "38";
                        break;
                    case "scene22hog":
                        sRetVal = "38";
                        break;
                    case "scene25hog":
                        sRetVal = "42";
                        break;
                    case "video":
                        sRetVal = string.Empty;
                        break;
                    default:
                        sRetVal = "1";
                        break;
                }
            }
            else
            {
                // The minigame name is parsed from both ends. Its last character gives the type,
                // and the first two characters left after removing "scene" give the scene number.
                // For example, "scene12mg3" gives type 3, and "12mg3".Remove(2) gives "12", so the
                // number is 12. Either part that is not a digit makes int.Parse throw a
                // FormatException.
                int minigame_type = 0;
                int minigame_num = 0;
                minigame_type = int.Parse(sceneName.Substring(sceneName.Length - 1));
                minigame_num = int.Parse(sceneName.Replace("scene", "").Remove(2));
                int ChooseVariant;

                // The order of the tests matters. Numbers 10 and 15 are tested before the 7..16
                // range, so they get their own lists. Numbers below 7 use the first table, and
                // numbers from 17 up fall through to the last else.
                if (minigame_num < 7)
                {
                    switch (minigame_type)
                    {
                        case 1:
                            sRetVal = "43 44 45 46";
                            break;
                        case 2:
                            sRetVal = "44 45 43 46";
                            break;
                        case 3:
                            sRetVal = "45 44 43 46";
                            break;
                        default:
                            sRetVal = "43 44 45 46";
                            break;
                    }
                }
                else if (minigame_num == 10)
                {
                    switch (minigame_type)
                    {
                        case 1:
                            sRetVal = "43 44 45 46";
                            break;
                        case 2:
                            sRetVal = "44 45 43 46";
                            break;
                        case 3:
                            sRetVal = "47 48 35 50";
                            break;
                        default:
                            sRetVal = "43 44 45 46";
                            break;
                    }
                }
                else if (minigame_num == 15)
                {
                    switch (minigame_type)
                    {
                        case 1:
                            sRetVal = "43 44 45 46";
                            break;
                        case 2:
                            sRetVal = "33";
                            break;
                        case 3:
                            sRetVal = "47 48 35 50";
                            break;
                        default:
                            sRetVal = "43 44 45 46";
                            break;
                    }
                }
                else if (minigame_num >= 7 && minigame_num < 17)
                {
                    switch (minigame_type)
                    {
                        case 1:
                            sRetVal = "47 48 49 50";
                            // Random.Range with int arguments excludes its upper bound, so
                            // ChooseVariant is 1, 2 or 3. One branch therefore always replaces the
                            // list assigned just before it.
                            ChooseVariant = UnityEngine.Random.Range(1, 4);
                            if (ChooseVariant == 1)
                                sRetVal = "47 48 11 50";
                            else if (ChooseVariant == 2)
                                sRetVal = "48 11 47 50";
                            else if (ChooseVariant == 3)
                                sRetVal = "11 47 48 50";
                            break;
                        case 2:
                            sRetVal = "47 48 49 50";
                            ChooseVariant = UnityEngine.Random.Range(1, 4);
                            if (ChooseVariant == 1)
                                sRetVal = "47 48 49 50";
                            else if (ChooseVariant == 2)
                                sRetVal = "48 49 47 50";
                            else if (ChooseVariant == 3)
                                sRetVal = "49 47 48 50";
                            break;
                        case 3:
                            sRetVal = "47 48 50 49";
                            break;
                        default:
                            sRetVal = "47 48 49 50";
                            break;
                    }
                }
                else
                {
                    // Reached only for scene numbers 17 and above. Types 1 and 2 choose at random
                    // from the same three orderings.
                    switch (minigame_type)
                    {
                        case 1:
                            sRetVal = "15 11 35 27";
                            ChooseVariant = UnityEngine.Random.Range(1, 4);
                            if (ChooseVariant == 1)
                                sRetVal = "15 11 35 27";
                            else if (ChooseVariant == 2)
                                sRetVal = "11 15 35 27";
                            else if (ChooseVariant == 3)
                                sRetVal = "35 27 15 11";
                            break;
                        case 2:
                            sRetVal = "47 48 49 50";
                            ChooseVariant = UnityEngine.Random.Range(1, 4);
                            if (ChooseVariant == 1)
                                sRetVal = "15 11 35 27";
                            else if (ChooseVariant == 2)
                                sRetVal = "11 15 35 27";
                            else if (ChooseVariant == 3)
                                sRetVal = "35 27 15 11";
                            break;
                        case 3:
                            sRetVal = "47 48 50 49";
                            break;
                        default:
                            sRetVal = "47 48 49 50";
                            break;
                    }
                }
            }//else mg
        }//else is scene

        return sRetVal;
    }

    /// <summary>
    /// Returns a fixed length for track numbers 1 to 50, the same numbering that
    /// CGetMusicBgDiapazon produces. For example, GetBgMusicLength(3) returns 127.431. Any other
    /// value, including 0 and 51 to 255, leaves the result at 0. Because the parameter is a byte,
    /// callers must parse a track token and convert it before calling.
    /// </summary>
    public static float GetBgMusicLength(byte num_bg_music)
    {
        float fLength = 0;
        switch (num_bg_music)
        {
            case 1:
                fLength = 82.564f;
                break;
            case 2:
                fLength = 136.626f;
                break;
            case 3:
                fLength = 127.431f;
                break;
            case 4:
                fLength = 99.173f;
                break;
            case 5:
                fLength = 144.8f;
                break;
            case 6:
                fLength = 208.001f;
                break;
            case 7:
                fLength = 119.443f;
                break;
            case 8:
                fLength = 205.462f;
                break;
            case 9:
                fLength = 167.84f;
                break;
            case 10:
                fLength = 167.438f;
                break;
            case 11:
                fLength = 205.712f;
                break;
            case 12:
                fLength = 167.84f;
                break;
            case 13:
                fLength = 38.427f;
                break;
            case 14:
                fLength = 40.308f;
                break;
            case 15:
                fLength = 121.864f;
                break;
            case 16:
                fLength = 201.092f;
                break;
            case 17:
                fLength = 105.369f;
                break;
            case 18:
                fLength = 53.291f;
                break;
            case 19:
                fLength = 82.965f;
                break;
            case 20:
                fLength = 102.858f;
                break;
            case 21:
                fLength = 93.335f;
                break;
            case 22:
                fLength = 74.583f;
                break;
            case 23:
                fLength = 73.587f;
                break;
            case 24:
                fLength = 129.701f;
                break;
            case 25:
                fLength = 101.721f;
                break;
            case 26:
                fLength = 82.078f;
                break;
            case 27:
                fLength = 65.02f;
                break;
            case 28:
                fLength = 218.331f;
                break;
            case 29:
                fLength = 133.644f;
                break;
            case 30:
                fLength = 160.052f;
                break;
            case 31:
                fLength = 76.855f;
                break;
            case 32:
                fLength = 54.991f;
                break;
            case 33:
                fLength = 68.705f;
                break;
            case 34:
                fLength = 102.162f;
                break;
            case 35:
                fLength = 109.352f;
                break;
            case 36:
                fLength = 89.29f;
                break;
            case 37:
                fLength = 77.115f;
                break;
            case 38:
                fLength = 60.03f;
                break;
            case 39:
                fLength = 239.936f;
                break;
            case 40:
                fLength = 218.776f;
                break;
            case 41:
                fLength = 307.201f;
                break;
            case 42:
                fLength = 260.415f;
                break;
            case 43:
                fLength = 218.044f;
                break;
            case 44:
                fLength = 56.128f;
                break;
            case 45:
                fLength = 123.874f;
                break;
            case 46:
                fLength = 59.691f;
                break;
            case 47:
                fLength = 226.056f;
                break;
            case 48:
                fLength = 101.385f;
                break;
            case 49:
                fLength = 68.259f;
                break;
            case 50:
                fLength = 50.6f;
                break;
        }
        return fLength;
    }

    /// <summary>
    /// Returns "Intro" whatever the game state.
    /// </summary>
    public static string GetNameVideoFile()
    {
        return "Intro";
    }

    /// <summary>
    /// Returns an empty string for any video name. As a side effect it stores
    /// ManagerGlobaLFunc.Instance in PMClobalFunc.
    /// </summary>
    public static string GetSceneNameAfterVideo(string videoName)
    {
        string sRetVal = "";
        
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        return sRetVal;
    }

    /// <summary>
    /// Returns the same two space-separated object names whatever nameObj is.
    /// </summary>
    public static string GetObjsForOpenDetailPlanInv(string nameObj)
    {
        string sRetVal = "invmp1_skorpion_fon invmp1_skorpion3";
        return sRetVal;
    }

    /// <summary>
    /// Add some other layer for camera
    /// </summary>
    /// <returns></returns>
    public static string GetAddVisibleLayersForCameras(Camera cam)
    {
        string sRetval = string.Empty;

        // Extra layers are only added in scene08: the camera named "Main Camera" gets "Character"
        // and "WaterCamera" gets "Character2". Every other camera or scene gets an empty string,
        // and outside scene08 cam is never touched.
        string sCurScene = ManagerGlobaLFunc.sceneCurName;

        if (sCurScene == "scene08")
        {
            if (cam.gameObject.name == "Main Camera")
            {
                sRetval = "Character";
            }
            else if (cam.gameObject.name == "WaterCamera")
            {
                sRetval = "Character2";
            }
        }

        return sRetval;
    }


    /// <summary>
    /// Matches the speaker key exactly and returns a fixed image path. Keys and file names do not
    /// always agree: "princessa1" maps to dlg_char_jein_1 and "gologramma2" to
    /// dlg_char_gologramma_starik. Unknown keys return an empty string.
    /// </summary>
    public static string GetPersonPathImageForDialog(string namePerson)
    {
        switch (namePerson)
        {
            case "princessa1":
                return "Images/_Users/Dialog/dlg_char_jein_1";
            case "mike1":
                return "Images/_Users/Dialog/dlg_char_mike_1";
            case "leonardo":
                return "Images/_Users/Dialog/dlg_char_leonardo";
            case "gologramma":
                return "Images/_Users/Dialog/dlg_char_gologramma";
            case "nevesta":
                return "Images/_Users/Dialog/dlg_char_nevesta";
            case "professor":
                return "Images/_Users/Dialog/dlg_char_professor";
            case "starik":
                return "Images/_Users/Dialog/dlg_char_starik";
            case "mike2":
                return "Images/_Users/Dialog/dlg_char_mike_2";
            case "tetka":
                return "Images/_Users/Dialog/dlg_char_tetka";
            case "gologramma2":
                return "Images/_Users/Dialog/dlg_char_gologramma_starik";
        }

        return string.Empty;
    }

    /// <summary>
    /// Null until InitDictInvNameToImage runs.
    /// </summary>
    private static Dictionary<string, string> DictInvNameToImage = null;

    public static void InitDictInvNameToImage()
    {
        // Each call replaces the whole dictionary with a new one holding the same six entries, so
        // calling it again is harmless.
        DictInvNameToImage = new Dictionary<string, string>();

        DictInvNameToImage["klyuch_kryshka_inv"] = "inv_l11_klyuch";
        DictInvNameToImage["part_shkatulka_inv"] = "inv_l11_mramor";
        DictInvNameToImage["fish_sphera_inv"] = "inv_l11_ryba";
        DictInvNameToImage["linza_inv"] = "inv_linza";
        DictInvNameToImage["fleshka_inv"] = "inv_fleshka";
        DictInvNameToImage["lopata_inv"] = "l11_mp3_lopata";
    }

    /// <summary>
    /// The indexer throws KeyNotFoundException for any name other than the six keys. It fails on a
    /// null dictionary if InitDictInvNameToImage has not been called first.
    /// </summary>
    public static string GetImageNameForInvObj(string invobj_name)
    {
        return DictInvNameToImage[invobj_name];
    }

    /// <summary>
    /// Assigned only in GetSceneNameAfterVideo.
    /// </summary>
    private static ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Has no effect other than logging, and only while b_USE_LOG is true.
    /// </summary>
    public static void BtnRenderMenuPressed(int id_menu, int btn_num, int state_btn)
    {
        if (b_USE_LOG)
            Debug.Log("in BtnRenderMenuPressed  id_menu = " + id_menu + " btn_num = " + btn_num + " state_btn " + state_btn);
    }

    /// <summary>
    /// Each call shows the next of four rejection dialogs in turn, "dummy01" to "dummy04", with 1f
    /// / 0.1f (that is, 10) as the second argument. It then sends the object attached to the cursor
    /// back to its initial position. The counter is read before it is incremented, so the first
    /// call shows "dummy01" and leaves the counter at 1, and the fourth shows "dummy04" and wraps
    /// it to 0.
    /// </summary>
    public static void uncorrect_use()
    {
        if (number_otboy == 0) ManagerDialog.OpenRejection("dummy01", (1f / 0.1f));

        if (number_otboy == 1) ManagerDialog.OpenRejection("dummy02", (1f / 0.1f));

        if (number_otboy == 2) ManagerDialog.OpenRejection("dummy03", (1f / 0.1f));

        if (number_otboy == 3) ManagerDialog.OpenRejection("dummy04", (1f / 0.1f));

        number_otboy++;
        if (number_otboy == 4)
            number_otboy = 0;

        // ManagerCursor.AttachedObjToCursor must be set and must carry a component implementing
        // IMouseAttaching.
        ManagerCursor.AttachedObjToCursor.GetComponent<IMouseAttaching>().ComeBackToInitPosition();
    }

    /// <summary>
    /// Names are cut to seven characters so that sub-locations share their parent's map position.
    /// For example, "scene05hog" becomes "scene05", giving (-7.15, 2.61). Names outside scene01 to
    /// scene25 return Vector2.zero.
    /// </summary>
    public static Vector2 GetStartMapPosition(string curScene)
    {
        Vector2 StartMapPosition = Vector2.zero;
        if (curScene.Length > 7)
        {
            curScene = curScene.Remove(7);
        }
        switch (curScene)
        {
            case "scene01":
                StartMapPosition.x = -8.940f;
                StartMapPosition.y = 4.580f;
                break;

            case "scene02":
                StartMapPosition.x = -6.790f;
                StartMapPosition.y = 6.280f;
                break;

            case "scene03":
                StartMapPosition.x = -1.780f;
                StartMapPosition.y = 1.650f;
                break;

            case "scene04":
                StartMapPosition.x = -6.310f;
                StartMapPosition.y = 1.620f;
                break;

            case "scene05":
                StartMapPosition.x = -7.150f;
                StartMapPosition.y = 2.610f;
                break;

            case "scene06":
                StartMapPosition.x = -3.380f;
                StartMapPosition.y = 3.500f;
                break;

            case "scene07":
                StartMapPosition.x = -3.180f;
                StartMapPosition.y = -6.750f;
                break;

            case "scene08":
                StartMapPosition.x = -3.230f;
                StartMapPosition.y = -5.460f;
                break;

            case "scene09":
                StartMapPosition.x = -7.63f;
                StartMapPosition.y = -2.9f;
                break;

            case "scene10":
                StartMapPosition.x = -2.34f;
                StartMapPosition.y = -1.81f;
                break;

            case "scene11":
                StartMapPosition.x = -4.44f;
                StartMapPosition.y = -0.95f;
                break;

            case "scene12":
                StartMapPosition.x = 6.44f;
                StartMapPosition.y = -5.45f;
                break;

            case "scene13":
                StartMapPosition.x = 2.82f;
                StartMapPosition.y = -5.91f;
                break;
            case "scene14":
                StartMapPosition.x = 3.4f;
                StartMapPosition.y = -3.96f;
                break;

            case "scene15":
                StartMapPosition.x = 5.04f;
                StartMapPosition.y = -2.57f;
                break;

            case "scene16":
                StartMapPosition.x = 4.61f;
                StartMapPosition.y = -0.57f;
                break;

            case "scene17":
                StartMapPosition.x = 5.29f;
                StartMapPosition.y = 0.47f;
                break;

            case "scene18":
                StartMapPosition.x = 7.19f;
                StartMapPosition.y = -0.21f;
                break;

            case "scene19":
                StartMapPosition.x = 2.86f;
                StartMapPosition.y = 1.23f;
                break;

            case "scene20":
                StartMapPosition.x = 6.20f;
                StartMapPosition.y = 1.51f;
                break;

            case "scene21":
                StartMapPosition.x = 7.87f;
                StartMapPosition.y = 2.90f;
                break;

            case "scene22":
                StartMapPosition.x = 8.71f;
                StartMapPosition.y = 3.71f;
                break;

            case "scene23":
                StartMapPosition.x = 6.74f;
                StartMapPosition.y = 3.79f;
                break;

            case "scene24":
                StartMapPosition.x = 4.69f;
                StartMapPosition.y = 4.12f;
                break;

            case "scene25":
                StartMapPosition.x = 3.07f;
                StartMapPosition.y = 5.31f;
                break;
        }
        return StartMapPosition;
    }

    /// <summary>
    /// Returns an empty string for any name.
    /// </summary>
    public static string GetSceneStateOnMap(string nameAskingState)
    {
        string StrRetVal = string.Empty;

        ManagerGlobaLFunc tmpgamepr = ManagerGlobaLFunc.Instance;

        return StrRetVal;
    }
}
