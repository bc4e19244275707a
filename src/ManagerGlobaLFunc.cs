/*
 * Keeps game-wide state in static fields behind a lazily created singleton, and runs scene
 * changes, player saves, the sliding interface panels and the screen setup. A scene change takes
 * two calls of ExitCurrentSceneAndLoadNext: one with no_effClose false starts the closing fade,
 * and one with true cleans up, saves and loads the next scene. Each panel is a list of tagged
 * objects, shifted off screen by the largest height its GetMaximum method computes;
 * ShowUserControls moves them at once, while the Swim methods parent them to a background that
 * animates. The serializer must exist before loadGame or saveGame run, and GetSaveSceneStruct
 * looks up the current player's per-scene structures by name.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using System.Xml.Serialization;
using System.IO;
using System.Reflection;
using System.Text;
using System.Text.RegularExpressions;

#region class_description 
/// <summary>----------- ManagerGlobaLFunc ------------
/// <para>    
#region ENG_DESCR
/// Класс отвечает за любые глобальные функции и призван 
/// управлять глобальными параметрами игры.
/// Управляет следующими объектами и функциями:
/// 1. запуск любой сцены, запуск предыдущей, запоминание след.
/// и преыдущий фрейм ...

/// </para>
#endregion ENG_DESCR
#endregion class_description

/// <summary>
/// Класс ManagerGlobaLFuncs служит для объявления любых процедур в которых
/// задействуются данные разных классов и сцен.
/// </summary>
public class ManagerGlobaLFunc
{
/// <summary>
/// Animator on the fade sprite, cached by InitSettingFadeSprite; ExitCurrentSceneAndLoadNext fires
/// its "F_start_fade_in" trigger when a scene starts closing and "F_start_fade_out" when the next
/// one opens.
/// </summary>
private static UnityEngine.Animator animator_fade_sp;

/// <summary>
/// Sole instance, created on the first read of Instance; the constructor is protected, so code
/// outside the class and its subclasses reaches it only through that property.
/// </summary>
private static ManagerGlobaLFunc _instance = null;

/// <summary>
/// Target of the pending scene change. ExitCurrentSceneAndLoadNext overwrites it only when given a
/// non-empty name, so a later call with an empty name loads the scene stored by an earlier call.
/// </summary>
public string sceneNextName;
/// <summary>
/// Name of the scene last loaded through this class; saveGame reads it to decide whether to save
/// and which scene to record for resuming.
/// </summary>
public static string sceneCurName;
/// <summary>
/// Scene that was active just before the load in the opening phase of ExitCurrentSceneAndLoadNext;
/// the values "map", "persist" and "minigame_menu" change what that phase does.
/// </summary>
public static string scenePrevName;
/// <summary>
/// Scene to go to after a persist scene; LoadPersistScene records it only when the persist scene
/// name is non-empty.
/// </summary>
public static string sceneNameAfterPersist;

static private Vector3 fadeRGB;

/// <summary>
/// Sun flare of the current scene; a scene exit deactivates it and drops the reference, so a second
/// exit does not touch it again.
/// </summary>
public static UnityEngine.GameObject ObjSunFlare = null;

/// <summary>
/// Whole deserialized save: all player records plus the current player's name. It stays null until
/// loadGame finds a file or OpenPlayer creates it for a first player.
/// </summary>
static private SaveLoadSystem PSaveLoadSys;
/// <summary>
/// Record of the active player. GetSaveSceneStruct and AddSceneToSaveSystem search its list of
/// per-scene structures by name.
/// </summary>
private PlayerGame PCurrPlayerGame;
/// <summary>
/// Component that builds a player's save structures. OpenPlayer calls FormSetOfSavingScenes on it
/// for a new player, and AddSceneToSaveSystem sends it "InitSaveStruct_" messages.
/// </summary>
static private InitSaveSceneStruct PCreateSaveStruct;

/// <summary>
/// Shared serializer for SaveLoadSystem. loadGame and saveGame use it without creating it, so
/// LoadGameState must have run first; GetFullScreenModeAtStartUp creates it and then sets it back
/// to null before returning.
/// </summary>
private static XmlSerializer serializer;

/// <summary>
/// Path appended to the Windows application data folder. FormSavePath replaces it with a path that
/// ends in the file name; without that call, the Windows path is only this folder.
/// </summary>
private static string save_path = @"\TalmeLor";
/// <summary>
/// File name used under Application.persistentDataPath on the Apple platforms.
/// </summary>
private static string save_file = "gamesave.sav";

/// <summary>
/// Player settings structure stored under the name "throw_scene". It holds sound, music and ambient
/// volumes and mutes, the full screen flag, the winnings and the scene to resume.
/// </summary>
public static StructThrowScenes PStrCurThrowScenes = null;
public static StructSave_main_menu PStructSave_main_menu = null;

/// <summary>
/// Set when the opening fade of a new scene starts, so the new scene's camera can run its opening
/// effect.
/// </summary>
public static bool bStartCameraOpenEffect = false;
public static int chain_open_scene_cam_plus_fade = 0;

public static UnityEngine.GameObject ObjBlinkActObjParticle = null;

public static int DEF_SizeX_Template = 1366;
public static int DEF_SizeY_Template = 768;

/// <summary>
/// Full-screen fade sprite set by InitSettingFadeSprite. SetFadeRGB and both phases of a scene exit
/// use it without a check; InitGameResolutionOnStart rescales it only when it is set.
/// </summary>
public static UnityEngine.GameObject ObjFadeSp = null;

public static float DEF_Time_Interface_Move = 0.5f;

/// <summary>
/// The maximum inventory height.
/// </summary>
private static float MaximumInventoryHeight = 0;


/// <summary>
/// The list buff inventory objs.
/// </summary>
public static List<GameObject> ListBufInventoryObjs;

// Common interface buttons present always =================================
private static float MaximumCommonInterfHeight = 0;
/// <summary>
/// Objects tagged "Tag_common_interf", refilled on the first GetMaximumCommonInterfHeight after
/// InitSettingCommonInterface clears the list. The first element decides whether the panel counts
/// as visible.
/// </summary>
public static List<GameObject> ListBufInterfCommonObjs;
// end of common interface buttons

/// <summary>
/// The maximum hog height.
/// </summary>
private static float MaximumHogHeight = 0;

/// <summary>
/// The hog table objects tagged "Tag_hog".
/// </summary>
public static List<GameObject> ListBufHogObjs; // свободные объекты ТОЛЬКО на hog

/// <summary>
/// Бегунок в minigame.
/// </summary>
public static List<GameObject> ListBufMinigameObjs;
/// <summary>
/// Distance the minigame panel moves when it hides or shows; 0 means not yet computed, so
/// GetMaximumMinigameHeight computes it again on its next call.
/// </summary>
private static float MaximumMinigameHeight = 0;

/// <summary>
/// The fade camera.
/// </summary>
public static Camera PFadeCamera = null;
/// <summary>
/// Cameras registered by the InitSetting...Camera methods. InitGameResolutionOnStart sets their
/// aspect one by one, which also reaches disabled cameras that Camera.allCameras leaves out.
/// </summary>
public static Camera PMenuCamera = null;
public static Camera PInterfaceCamera = null;
public static Camera PMiniplanCamera = null;
public static Camera PDiaryCamera = null;
public static Camera PMapCamera = null;
public static Camera PAddMainCamera = null; // этой камерой создаётся задний фон

/// <summary>
/// Aspect chosen by the last InitGameResolutionOnStart. InitCameraAspectRatioOnStart copies it to
/// orthographic cameras; until the first resolution call it holds 0.
/// </summary>
private static float CurAspectRatio;

/// <summary>
/// Last capture rectangle handed to the interface camera by MakeTextureFromScreenArea.
/// </summary>
private static Rect RectTextureScrCapture;

public static GameObject PLightExplosion3dObj = null;
public static GameObject PScaleFlash3dObj = null;
public static GameObject PScaleFlash3dObj2 = null;
public static GameObject PLightFlash3dObj = null;

public static LoadResTexGuiClass PLoadResTexGuiClass = null;

static private UnityEngine.GameObject PText3dDescTemplateObj; // задание описания объектов
/// <summary>
/// Finds the object named "Text3dDescTemplate" on first use and caches it. While no such object
/// exists, each read searches the scene again and returns null.
/// </summary>
public static UnityEngine.GameObject PGetText3dTemplateObj
{
    get
    { 
        if(PText3dDescTemplateObj == null) PText3dDescTemplateObj = GameObject.Find("Text3dDescTemplate");
        return PText3dDescTemplateObj;
    }
}
/// <summary>
/// Список камер, двигающихся на выходе из сцены
/// </summary>
public static List<Camera> ListCamerasMovingOnExitScene;

/// <summary>
/// "AudioSystem" object, found lazily. Its sound_play_ctrl component runs the coroutine that
/// repeats a scene exit after a miniplan has closed.
/// </summary>
private GameObject ObjAudioSystem = null;

/// <summary>
/// Text line objects created by the last OpenNotes call; the next call destroys them before it
/// builds new ones.
/// </summary>
private List<GameObject> ListNoteTextStrings;

/// <summary>
/// Monitor resolution sampled by InitGameResolutionOnStart when b_Onstart is true; later calls
/// reuse this stored value.
/// </summary>
static private Resolution ResolOfMonitor;

public static GameObject ObjBtnMap;
public static GameObject ObjBtnDiary;
public static GameObject ObjBtnMenu;

public static GameObject ObjHelpFilling_inv_anim;
public static GameObject ObjEffectClearItDigTheGr;

/// <summary>
/// False when the narrow aspect was chosen. The windowed resolution is changed only while this is
/// true.
/// </summary>
public static bool WideScreenMode = true;

///<summary>
/// Global pointer for HelpPressing.
///</summary>
public static _THelpPressingDelegate HelpPressingHandler = null;

///<summary>
/// Global pointer for onPressingBtnSkipHog.
///</summary>
public static _TOnPressingBtnSkipHog PressingBtnSkipHogHandler = null;

///<summary>
/// Global pointer for onPressSkipMinigame.
///</summary>
public static _TOnPressSkipMinigame PressingBtnSkipMinigameHandler = null;

///<summary>
/// Global pointer for IntefaceEndSwimming.
///</summary>
public static _TIntefaceEndSwimming IntefaceEndSwimmingHandler = null;

///<summary>
/// Global pointer for DialogPhrazeChanged.
///</summary>
public static _TDialogPhrazeChanged DialogPhrazeChangedHandler = null;

///<summary>
/// Global pointer for GetNextSpecialBgMusic.
///</summary>
public static _TGetNextSpecialBgMusic GetNextSpecialBgMusicHandler = null;

///<summary>
/// Global pointer for GetSceneAfterDouble.
///</summary>
public static _TGetSceneAfterDouble GetSceneAfterDoubleHandler = null;

///<summary>
/// Global pointer for OnEndShowTitleEndMinigame.
///</summary>
public static _TOnEndShowTitleEndMinigame OnEndShowTitleEndMinigameHandler = null;

///<summary>
/// Global pointer for OnEndAskDoubleOrDoubleGame.
///</summary>
public static _TOnEndAskDoubleOrDoubleGame OnEndAskDoubleOrDoubleGameHandler = null;

///<summary>
/// Global pointer for OnEndOpeningAndFadeOutScene.
///</summary>
public static _TOnEndOpeningAndFadeOutScene OnEndOpeningAndFadeOutSceneHandler = null;

///<summary>
/// Global pointer for OnEndShowEndOfMg.
///</summary>
public static _TOnEndShowEndOfMg OnEndShowEndOfMgHandler = null;

///<summary>
/// Global pointer for OnArriveToInventory.
///</summary>
public static _TOnArriveToInventory OnArriveToInventoryHandler = null;

///<summary>
/// Global pointer for OnHelpMinigameClosed.
///</summary>
public static _TOnHelpMinigameClosed OnHelpMinigameClosedHandler = null;

///<summary>
/// Global pointer for OnClosedMenuOptionsOnScene.
///</summary>
public static _TOnClosedMenuOptionsOnScene OnClosedMenuOptionsOnSceneHandler = null;

///<summary>
/// Global pointer for OnOpenMenuOptionsOnScene.
///</summary>
public static _TOnOpenMenuOptionsOnScene OnOpenMenuOptionsOnSceneHandler = null;

///<summary>
/// Global pointer for OnStartOpenHogGate.
///</summary>
public static _TOnStartOpenHogGate OnStartOpenHogGateHandler = null;

///<summary>
/// Global pointer for OnMouseClickHogItem.
///</summary>
public static _TOnMouseClickHogItem OnMouseClickHogItemHandler = null;

///<summary>
/// Global pointer for OnTutorialClosed.
///</summary>
public static _TOnTutorialClosed OnTutorialClosedHandler = null;

///<summary>
/// Global pointer for OnDiaryClosed.
///</summary>
public static _TOnDiaryClosed OnDiaryClosedHandler = null;

///<summary>
/// Global pointer for OnSaveGame.
///</summary>
public static _TOnSaveGame OnSaveGameHandler = null;

///<summary>
/// Global pointer for OnSomeEvents.
///</summary>
public static _TCallOnSomeEvent CallOnSomeEventHandler = null;

/// <summary>
/// Stays false until the first scene opening that plays music. That opening always restarts the
/// background music; later openings restart it only when CGetMusicBgDiapazon reports bBuff false.
/// </summary>
private bool b_first_start_bg_music = false; 
/// <summary>
/// Bit set of the currently open overlays, such as menu, diary and map; empty means none is open.
/// SetMaskOpenedInterface is the only code that changes it.
/// </summary>
private static En_maskInterface maskOpenedInterface = En_maskInterface.empty;

/// <summary>
/// The opening phase of a scene exit resets this to false, except when the scene being left is the
/// map.
/// </summary>
public static bool F_deactivate_right_mouse_click = false;

/// <summary>
/// Music volume read from the save by GetFullScreenModeAtStartUp: 0.3 when there is no usable save,
/// 0 when music is muted, and the saved volume otherwise.
/// </summary>
public static float musicVolume_atStart = 0;
public static bool b_musicVolume_atstart = false;

protected ManagerGlobaLFunc()
{
}

/// <summary>
/// Lazily creates the single instance on first access and returns that same object afterwards.
/// </summary>
public static ManagerGlobaLFunc Instance
{
    get{
        if(_instance == null){
            _instance = new ManagerGlobaLFunc();
        }
        return _instance;
    }
}
#region Квадрат устанавливается в общую структуру

/// <summary>
/// Установка ссылки на загрузочный класс texgui 
/// </summary>
/// <param name="PLoadGuiClass">
/// A <see cref="LoadResTexGuiClass"/>
/// </param>
public void SetReferenceLoadResTexGuiClass(LoadResTexGuiClass PLoadGuiClass)
{
    // Also caches the "AudioSystem" object, which the deferred exit path in
    // ExitCurrentSceneAndLoadNext needs.
    PLoadResTexGuiClass = PLoadGuiClass;
    ObjAudioSystem = GameObject.Find("AudioSystem");
}
/// <summary>
/// Установка ссылки на старт спрайта, затемняющего сцену
/// </summary>
/// <param name="ObjFade">
/// A <see cref="UnityEngine.GameObject"/>
/// </param>
public void InitSettingFadeSprite(UnityEngine.GameObject ObjFade)
{
    ObjFadeSp = ObjFade;
    // Cached once so scene exits can fire triggers without a lookup. The fade colour is applied
    // next, which relies on ObjFadeSp being assigned just above.
    animator_fade_sp = ObjFadeSp.GetComponent<UnityEngine.Animator>();
    ManagerGlobaLFunc.SetFadeRGB(0.0627f, 0.0f, 0.109f);
}
#endregion Квадрат устанавливается в общую структуру

#region Квадрат устанавливается в основном классе ControlMouseEvents_MyCandidate
/// <summary>
/// Calls Initialize operation for common interface objects
/// </summary>
public void InitSettingCommonInterface()
{
    // Common interface buttons present always =================================
    ManagerGlobaLFunc.MaximumCommonInterfHeight = 0;
    // Clearing the list and the height makes the next GetMaximumCommonInterfHeight refill the list
    // from the new scene's tagged objects.
    ManagerGlobaLFunc.ListBufInterfCommonObjs = new List<GameObject>();
    // end of common interface buttons
}
/// <summary>
///  Начальная инициализация инвенторя. Стираются старые данные.
/// </summary>
public void InitSettingInventory()
{
    // перед стартом сцены считаем сколько инвентории будем отображать
    ManagerGlobaLFunc.MaximumInventoryHeight = 0;
    // A new list and a zero height make the next GetMaximumInventoryHeight collect this scene's
    // "Tag_inventory" objects.
    ManagerGlobaLFunc.ListBufInventoryObjs = new List<GameObject>();
    // надо сбросить вдруг предыдущий объект летел и его не успели вернуть в инвенторь
    ManagerCursor.AttachedObjToCursor = null;
    InventoryGlobFuncClass.InitInventory(_instance);

}

/// <summary>
/// Calls Initialize operation for Hog object.
/// </summary>
public void InitSettingHog()
{
    // Only the height and the list are reset here; GetMaximumHogTableHeight does not add objects
    // to ListBufHogObjs.
    ManagerGlobaLFunc.MaximumHogHeight = 0;
    ManagerGlobaLFunc.ListBufHogObjs = new List<GameObject>();
}
/// <summary>
/// Calls Initialize operation for minigame object
/// </summary>
public void InitSettingMinigame()
{
    MaximumMinigameHeight = 0;
    // GetMaximumMinigameHeight reads this list instead of searching by tag, so objects must be
    // added to it before the height is computed.
    ListBufMinigameObjs = new List<GameObject>();
}
/// <summary>
/// Начальная инициализация класса, обслуживающего сейвы.
/// </summary>
public void InitSettingSaveSystem(InitSaveSceneStruct PInitSaveStr)
{
    PCreateSaveStruct = PInitSaveStr;
    xml_processing.LoadXmlDataFiles();
}

/// <summary>
/// Начальная загрузка данных.
/// </summary>
public void LoadGameState()
{
    // The serializer has to exist before loadGame, which uses it without a check.
    serializer = new XmlSerializer(typeof(SaveLoadSystem));

    // With no save file, loadGame returns null and the main menu is flagged to create a player; a
    // save with no players gets the same flag.
    PSaveLoadSys = loadGame();
    if(PSaveLoadSys == null)
    {
         MainMenuGlobClass.F_need_create_new_player = true;
         return;
    }
    if(PSaveLoadSys.ListPlayers.Count == 0)
    {
        MainMenuGlobClass.F_need_create_new_player = true;
        return;
    }
    // Restores the last active player. If DeletePlayer had blanked CurPlayer, OpenPlayer returns
    // at once and no player is opened.
    _instance.OpenPlayer(PSaveLoadSys.CurPlayer);
}
/// <summary>
/// Gets the full screen mode at start up.
/// </summary>
/// <returns>
/// The full screen mode at start up.
/// </returns>
public bool GetFullScreenModeAtStartUp()
{
    // Reads settings before any player is opened, so it loads the file itself and then drops the
    // loaded data, the player record and the serializer. Every early exit returns true, which
    // means full screen.
    serializer = new XmlSerializer(typeof(SaveLoadSystem));
    musicVolume_atStart= 0.3f;
    PSaveLoadSys = loadGame();
    if(PSaveLoadSys == null)
    {
        PCurrPlayerGame = null;
        PSaveLoadSys = null;
        serializer = null;
		
        return true;
    }
    if(PSaveLoadSys.ListPlayers.Count == 0){
        PCurrPlayerGame = null;
        PSaveLoadSys = null;
        serializer = null;
		
        return true;
    }
    foreach(PlayerGame pPlayerGame in PSaveLoadSys.ListPlayers){
	// The saved current player name must match exactly; string.Compare here is case-sensitive.
	if(string.Compare(pPlayerGame.PlayerName, PSaveLoadSys.CurPlayer)==0){
		PCurrPlayerGame = pPlayerGame;
		break;
	}
    }
    if(PCurrPlayerGame==null){
        PCurrPlayerGame = null;
        PSaveLoadSys = null;
        serializer = null;
		
        return true;
    }
    // GetSaveSceneStruct needs PCurrPlayerGame, so this lookup happens before the fields are
    // cleared below.
    PStrCurThrowScenes = (StructThrowScenes)(GetSaveSceneStruct("throw_scene"));
    if(PStrCurThrowScenes == null)
    {
        PCurrPlayerGame = null;
        PSaveLoadSys = null;
        serializer = null;
        return true;
    }
    PCurrPlayerGame = null;
    PSaveLoadSys = null;
    serializer = null;
    // Example: musicMuting false with musicVolume 0.6 gives musicVolume_atStart 0.6; with
    // musicMuting true the result is 0 whatever the saved volume.
    if((bool)PStrCurThrowScenes.musicMuting)
    {
        musicVolume_atStart = 0.0f;
    }else
    {
        musicVolume_atStart = (float)(PStrCurThrowScenes.musicVolume);
    }
    return (bool)PStrCurThrowScenes.fullScreen;
}
/// <summary>
/// Устанавливает ссылку на fade Camera
/// </summary>
public void SetReferenceFadeCamera(UnityEngine.Camera fadeCam)
{
    PFadeCamera = fadeCam;
}
/// <summary>
/// Устанавливает ссылку на /// в классе лежит статическая ссылка на меню камеру и
/// и при закрытии этим методом пинается камера меню, 
/// чтобы она начала анимацию выезжания объекта
/// </summary>
public void InitSettingMenuCamera(UnityEngine.Camera ObjInCam)
{
    PMenuCamera = ObjInCam;
}
/// <summary>
/// Устанавливает ссылку на interface Camera
/// </summary>
public void InitSettingInterfaceCamera(UnityEngine.Camera ObjInCam)
{
    PInterfaceCamera = ObjInCam;
}
/// <summary>
/// в классе лежит статическая ссылка на miniplan камеру и
/// и при закрытии этим методом пинается камера меню, 
/// чтобы она начала анимацию выезжания объекта
/// </summary>
public void InitSettingMiniplanCamera(UnityEngine.Camera ObjMinCam)
{
    PMiniplanCamera = ObjMinCam;
}

/// <summary>
/// в классе лежит статическая ссылка на diary камеру и
/// и при закрытии этим методом пинается камера меню, 
/// чтобы она начала анимацию выезжания объекта
/// </summary>
public void InitSettingDiaryCamera(UnityEngine.Camera ObjDiaryCam)
{
    PDiaryCamera = ObjDiaryCam;
}

/// <summary>
/// Initiates the setting map camera.
/// </summary>
/// <param name='ObjMapCam'>
/// Map camera.
/// </param>
public void InitSettingMapCamera(UnityEngine.Camera ObjMapCam)
{
    PMapCamera = ObjMapCam;
}

// Система слежения за объектами, чтобы вытягивать объекты под блокировки курсором
/// <summary>
/// Sets the ref obj blink act obj particle.
/// </summary>
/// <param name='PObj'>
/// P object.
/// </param>
public static void SetRefObjBlinkActObjParticle(UnityEngine.GameObject PObj)
{
    ObjBlinkActObjParticle = PObj;
}
/// <summary>
/// Adds the object to the list held by blink_active_objs_class on the main camera, creating the
/// list on first use. The same object can be added more than once.
/// </summary>
public static void AddObjToBlinkActiveList(UnityEngine.GameObject gObj)
{
    global::blink_active_objs_class Pbao = Camera.main.GetComponent<blink_active_objs_class>();
    if(Pbao.ListActiveObj == null)
    {
        Pbao.ListActiveObj = new List<GameObject>();
    }
    Pbao.ListActiveObj.Add(gObj);
}
public void SetReferenceObjBtnMap(UnityEngine.GameObject gObj)
{
    ObjBtnMap = gObj;
}
public void SetReferenceObjBtnDiary(UnityEngine.GameObject gObj)
{
    ObjBtnDiary = gObj;
}
public void SetReferenceObjBtnMenu(UnityEngine.GameObject gObj)
{
    ObjBtnMenu = gObj;
}
public void SetReferenceObjHelpFilling_inv_anim(UnityEngine.GameObject gObj)
{
    ObjHelpFilling_inv_anim = gObj;
}

public void SetReferenceObjEffectClearItDigTheGr(UnityEngine.GameObject gObj)
{
    ObjEffectClearItDigTheGr = gObj;
}
#endregion Квадрат устанавливается в основном классе ControlMouseEvents_MyCandidate
#region Квадрат устанавливается в общую структуру

/// <summary>
/// Активирует объекты для работы с курсором, если целевой объект
/// попадает в область видимости. 
/// </summary>
/// <param name="common">
/// If set to <c>true</c> move common interface to active
/// position.
/// </param>
/// <param name="inventory">
/// A <see cref="System.Boolean"/>
/// </param>
/// <param name="hog_table">
/// A <see cref="System.Boolean"/>
/// </param>
/// <param name="minigame_table">
/// A <see cref="System.Boolean"/>
/// </param>
public void ShowUserControls(bool common, bool inventory, bool hog_table, 
                             bool minigame_table)
{
    // Each panel moves in one jump. With its flag true, objects whose |y| lies beyond the
    // interface camera's orthographicSize move up by the panel height; with the flag false,
    // objects inside it move down. Example: orthographicSize 5, height 2.5, object at y -6 moves
    // to -3.5 when shown and back to -6 when hidden.
    Vector3 CurCoordV3;
    // Marks an open hog gate during the current pass so the general shift skips it; the flag is
    // reset after each object.
    bool flag_yes_GateBelt = false;
    // Common interface buttons present always =================================
    if(common)
    {
        foreach(GameObject PObj in ListBufInterfCommonObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект вышел за пределы видимости поднимаем его
            if(System.Math.Abs(CurCoordV3.y) > PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y += MaximumCommonInterfHeight;
                PObj.transform.position = CurCoordV3;
            }
        }
    }
    else
    {
        // подавляем блокировки или функции которые мешаются курсору
        foreach(GameObject PObj in ListBufInterfCommonObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект покинул поле видимости опускаем его
            if(System.Math.Abs(CurCoordV3.y) < PInterfaceCamera.orthographicSize)
            {

                CurCoordV3.y -= MaximumCommonInterfHeight;
                PObj.transform.position = CurCoordV3;

            }
        }
    }
    // ================================= end of common interface buttons
        

    if(inventory)
    {
        foreach(GameObject PObj in ListBufInventoryObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект вышел за пределы видимости поднимаем его
            if(System.Math.Abs(CurCoordV3.y) > PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y += MaximumInventoryHeight;
                PObj.transform.position = CurCoordV3;
            }
        }
    }else
    {
        // подавляем блокировки или функции которые мешаются курсору
        foreach(GameObject PObj in ListBufInventoryObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект покинул поле видимости опускаем его
            if(System.Math.Abs(CurCoordV3.y) < PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y -= MaximumInventoryHeight;
                PObj.transform.position = CurCoordV3;
                
            }
        }
    }
    // проверяем нет ли разрывов в массиве link
    int ix = 0;
    // Drops entries whose objects were destroyed, which compare equal to null in Unity, so the
    // loops below never touch them. The index advances only when nothing was removed at that
    // position.
    while(ix < ListBufHogObjs.Count)
    {
        if(ListBufHogObjs[ix] == null)
        {
            ListBufHogObjs.RemoveAt(ix);
        }else
        {
            ix++;
        }
    }
    if(hog_table)
    {
        foreach(GameObject PObj in ListBufHogObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Отработка калитки ================
            if(object.Equals(PObj, ManagerHog.PGate1Close))
            {
                // An open gate (stateGate true) takes its position from its start point lowered by
                // openGateDistance. When showing, the flag leaves the gate where it already is.
                // When hiding, it is placed MaximumHogHeight lower still.
                if(ManagerHog.stateGate1)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate1;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    flag_yes_GateBelt = true;
                }
            }else if(object.Equals(PObj, ManagerHog.PGate2Close))
            {
                if(ManagerHog.stateGate2)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate2;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    flag_yes_GateBelt = true;
                }
            }else if(object.Equals(PObj, ManagerHog.PGate3Close))
            {
                if(ManagerHog.stateGate3)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate3;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    flag_yes_GateBelt = true;
                }
            }
            
            // end of калитка ================
            // Объект вышел за пределы видимости поднимаем его
            if(!flag_yes_GateBelt && System.Math.Abs(CurCoordV3.y) > PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y += MaximumHogHeight;
                PObj.transform.position = CurCoordV3;
            }
            flag_yes_GateBelt = false;
        }
    }else
    {
        // подавляем блокировки или функции которые мешаются курсору
        foreach(GameObject PObj in ListBufHogObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Отработка калитки ================
            if(object.Equals(PObj, ManagerHog.PGate1Close))
            {
                if(ManagerHog.stateGate1)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate1;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    // The hidden spot is computed from the gate's start point, not its current
                    // position, so repeated hides put the gate in the same place.
                    CurCoordV3.y -= MaximumHogHeight;
                    PObj.transform.position = CurCoordV3;
                    flag_yes_GateBelt = true;
                }
            }else if(object.Equals(PObj, ManagerHog.PGate2Close))
            {
                if(ManagerHog.stateGate2)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate2;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    CurCoordV3.y -= MaximumHogHeight;
                    PObj.transform.position = CurCoordV3;
                    flag_yes_GateBelt = true;
                }
            }else if(object.Equals(PObj, ManagerHog.PGate3Close))
            {
                if(ManagerHog.stateGate3)
                {
                    CurCoordV3 = ManagerHog.initial_position_Gate3;
                    CurCoordV3.y -= ManagerHog.openGateDistance;
                    CurCoordV3.y -= MaximumHogHeight;
                    PObj.transform.position = CurCoordV3;
                    flag_yes_GateBelt = true;
                }
            }
            
            // end of калитка ================
            // Объект покинул поле видимости опускаем его
            if(!flag_yes_GateBelt && System.Math.Abs(CurCoordV3.y) < PInterfaceCamera.orthographicSize)
            {

                CurCoordV3.y -= MaximumHogHeight;
                PObj.transform.position = CurCoordV3;

            }
            flag_yes_GateBelt = false;
        }
    }
    if(minigame_table)
    {
        foreach(GameObject PObj in ListBufMinigameObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект вышел за пределы видимости поднимаем его
            if(System.Math.Abs(CurCoordV3.y) > PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y += MaximumMinigameHeight;
                PObj.transform.position = CurCoordV3;
            }
        }
    }else
    {
        // подавляем блокировки или функции которые мешаются курсору
        foreach(GameObject PObj in ListBufMinigameObjs)
        {
            CurCoordV3 = PObj.transform.position;
            // Объект покинул поле видимости опускаем его
            if(System.Math.Abs(CurCoordV3.y) < PInterfaceCamera.orthographicSize)
            {
                CurCoordV3.y -= MaximumMinigameHeight;
                PObj.transform.position = CurCoordV3;
                
            }
        }
    }
    
}
/// <summary>
/// Calculates maximum common interface height
/// </summary>
public float GetMaximumCommonInterfHeight(bool bneed_recalc)
{
    // Height is how far the panel must move to leave the view: orthographicSize - |y| + half the
    // sprite height, maximised over all tagged objects. Example: orthographicSize 5, object at y
    // -4.5 with sprite height 1.2 gives 5 - 4.5 + 0.6 = 1.1.
    float CalculationHeight;
    bool F_first_iteration = false;
    // Computes when the value is still 0 or when a recalculation is asked for. Objects are added
    // to the list only in the first computation. A recalculation compares against the stored
    // maximum, so it can only raise it.
    if(ManagerGlobaLFunc.MaximumCommonInterfHeight == 0 | bneed_recalc)
    {
        if(ManagerGlobaLFunc.MaximumCommonInterfHeight == 0)F_first_iteration = true;
        foreach(GameObject PObj in GameObject.FindGameObjectsWithTag("Tag_common_interf"))
        {
            // добавим колл. объектов на будущий процессинг их в списке
            if(F_first_iteration)
            {
                ListBufInterfCommonObjs.Add(PObj);
            }
            CalculationHeight = ManagerGlobaLFunc.PInterfaceCamera.orthographicSize - 
                                System.Math.Abs(PObj.transform.position.y) + 
                                PObj.GetComponent<SpriteRenderer>().bounds.size.y / 2;
            if(CalculationHeight > ManagerGlobaLFunc.MaximumCommonInterfHeight)
            {
                ManagerGlobaLFunc.MaximumCommonInterfHeight = CalculationHeight;
            }
        }
    }
    return ManagerGlobaLFunc.MaximumCommonInterfHeight;
}
/// <summary>
///Начинает движение фонового плана common interface
/// </summary>
public void SwimCommonInterfInOutVisibleZone(bool In)
{
    // Decides by the first list object alone: hiding starts only if that object is inside the
    // view, and showing only if it is outside. The object named "inventory_bg_left" must be in the
    // list, because all the others are parented to it.
    if(ListBufInterfCommonObjs.Count == 0) return;
    if(!In)
    {
        if(Mathf.Abs(ListBufInterfCommonObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize) //  видимая область
        {

            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufInterfCommonObjs)
            {
                if(p_gObj.name == "inventory_bg_left")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufInterfCommonObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    // Parenting the panel objects to the background lets InterfCommonBgClass move
                    // the whole panel by animating one object.
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("inventory_bg_left").GetComponent<InterfCommonBgClass>().StartSwimming(false);
        }
    }else
    {
        if(Mathf.Abs(ListBufInterfCommonObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
        {
            
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufInterfCommonObjs)
            {
                if(p_gObj.name == "inventory_bg_left")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufInterfCommonObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("inventory_bg_left").GetComponent<InterfCommonBgClass>().StartSwimming(true);
        }
    }
}
/// <summary>
/// Calculates maximum inventory height
/// </summary>
public float GetMaximumInventoryHeight()
{
    // Computed once per InitSettingInventory. The same pass fills ListBufInventoryObjs, so it must
    // run before ShowUserControls or the Swim methods read that list.
    if(ManagerGlobaLFunc.MaximumInventoryHeight == 0)
    {
        float CalculationHeight;
        foreach(GameObject PObj in GameObject.FindGameObjectsWithTag("Tag_inventory"))
        {
            // добавим колл. объектов на будущий процессинг их в списке
            ListBufInventoryObjs.Add(PObj);
            CalculationHeight = ManagerGlobaLFunc.PInterfaceCamera.orthographicSize - 
                                System.Math.Abs(PObj.transform.position.y) + 
                                PObj.GetComponent<SpriteRenderer>().bounds.size.y / 2;
            if(CalculationHeight > ManagerGlobaLFunc.MaximumInventoryHeight)
            {
                ManagerGlobaLFunc.MaximumInventoryHeight = CalculationHeight;
            }
        }
    }
    return ManagerGlobaLFunc.MaximumInventoryHeight;
}
/// <summary>
///Начинает движение фонового плана инвентаря
/// </summary>
public void  SwimInventoryInOutVisibleZone(bool In)
{
    // Same steps as the common panel, with "inventory_bg_center" as the background. A show request
    // while the panel is already visible reports the end of swimming at once through
    // IntefaceEndSwimmingHandler. That handler is called without a null check, so
    // RegisterSceneOnLoad must have set it.
    if(ListBufInventoryObjs.Count == 0) return;
    if(!In)
    {
        if(Mathf.Abs(ListBufInventoryObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize) //  видимая область
        {
			
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufInventoryObjs)
            {
                if(p_gObj.name == "inventory_bg_center")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufInventoryObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("inventory_bg_center").GetComponent<InventoryBgClass>().StartSwimming(false);
        }
    }else
    {
        if(Mathf.Abs(ListBufInventoryObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
        {
            
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufInventoryObjs)
            {
                if(p_gObj.name == "inventory_bg_center")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufInventoryObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("inventory_bg_center").GetComponent<InventoryBgClass>().StartSwimming(true);
	
        }else
        {
            // окончание выплывании инвентори  ! только для instant курсора
            IntefaceEndSwimmingHandler(En_typeInterface.inventory);
        }
    }
}
/// <summary>
/// Определяет, входит ли инвенторь в зону видимости
/// </summary>
public bool IsInventoryInVisibleZone()
{
    // The panel counts as visible unless its background lies below the camera's lower edge, and a
    // missing background also counts as visible. Example: with orthographicSize 5, y -7 gives
    // false and y -4 gives true.
    GameObject PobjBg = GameObject.Find("inventory_bg_center");
    if(PobjBg == null)
        return true;
    if(PobjBg.transform.position.y < -PInterfaceCamera.orthographicSize)
        return false;
    return true;
}
/// <summary>
/// Calculates maximum hog table height
/// </summary>
public float GetMaximumHogTableHeight()
{
    // Objects without a SpriteRenderer are left out of the maximum.
    if(ManagerGlobaLFunc.MaximumHogHeight == 0)
    {
		

        float CalculationHeight;
        foreach(GameObject PObj in GameObject.FindGameObjectsWithTag("Tag_hog"))
        {

            // проверим существование объекта и возможность работать с ним ...
            if(PObj.GetComponent<SpriteRenderer>()!=null)
            {
                CalculationHeight = ManagerGlobaLFunc.PInterfaceCamera.orthographicSize - 
                                    System.Math.Abs(PObj.transform.position.y) + 
                                    PObj.GetComponent<SpriteRenderer>().bounds.size.y / 2;
                if(CalculationHeight > ManagerGlobaLFunc.MaximumHogHeight)
                {
                    ManagerGlobaLFunc.MaximumHogHeight = CalculationHeight;
                }
            }
        }
    }
    return ManagerGlobaLFunc.MaximumHogHeight;
}

/// <summary>
/// Создаёт события на движение окна hog бегунка
/// </summary>
public void SwimHogTableInOutVisibleZone(bool In)
{
    // Same steps as the inventory, with "hog_bg_table" and HogBgClass; a show request while
    // already visible reports En_typeInterface.hog.
    if(ListBufHogObjs.Count == 0) return;
    if(!In)
    {
        if(Mathf.Abs(ListBufHogObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize) //  видимая область
        {
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufHogObjs)
            {
                if(p_gObj.name == "hog_bg_table")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufHogObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("hog_bg_table").GetComponent<HogBgClass>().StartSwimming(false);
        }
    }else
    {
        if(Mathf.Abs(ListBufHogObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
        {
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufHogObjs)
            {
                if(p_gObj.name == "hog_bg_table")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufHogObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("hog_bg_table").GetComponent<HogBgClass>().StartSwimming(true);
        }else
        {
            // окончание выплывания hog стола  ! только для instant курсора
            IntefaceEndSwimmingHandler(En_typeInterface.hog);
        }
    }
}
/// <summary>
/// Определяет, сдвинут ли со своего места hog_bg_table
/// </summary>
public bool IsHogTableInVisibleZone()
{
    // Именно этим методом определяется переместился ли hog_bg_table.
    GameObject PobjBg = GameObject.Find("hog_bg_table");
    if(PobjBg == null)
        return true;
    if(PobjBg.transform.position.y < -PInterfaceCamera.orthographicSize)
        return false;
    return true;
}
/// <summary>
/// Calculates maximum minigame height. 
/// Вычисляет максимальное отклонение table в сторону 
/// выезда за видимую зону камеры
/// </summary>
public float GetMaximumMinigameHeight()
{
    if(ManagerGlobaLFunc.MaximumMinigameHeight == 0)
    {
        float CalculationHeight;
        SpriteRenderer PSpriteRender;
        // Reads the list itself, not a tag, so an empty list leaves the height at 0 and it is
        // computed again on the next call.
        foreach(GameObject PObj in ListBufMinigameObjs)
        {
            
            // проверим существование объекта и возможность работать с ним ...
            PSpriteRender = PObj.GetComponent<SpriteRenderer>();
            if(PSpriteRender != null)
            {
                CalculationHeight = ManagerGlobaLFunc.PInterfaceCamera.orthographicSize - 
                                    System.Math.Abs(PObj.transform.position.y) + 
                                    PSpriteRender.bounds.size.y / 2;
                if(CalculationHeight > ManagerGlobaLFunc.MaximumMinigameHeight)
                {
                    ManagerGlobaLFunc.MaximumMinigameHeight = CalculationHeight;
                }
            }
        }
    }
    return ManagerGlobaLFunc.MaximumMinigameHeight;
}

/// <summary>
/// Создаёт события на движение окна minigame бегунка
/// </summary>
public void SwimMinigameTableInOutVisibleZone(bool In)
{
    // Same steps as the inventory, with "minigame_bg_table" and MinigameBgClass; a show request
    // while already visible reports En_typeInterface.minigame.
    if(ListBufMinigameObjs.Count == 0) return;
    if(!In)
    {
        if(Mathf.Abs(ListBufMinigameObjs[0].transform.position.y) < PInterfaceCamera.orthographicSize) //  видимая область
        {
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufMinigameObjs)
            {
                if(p_gObj.name == "minigame_bg_table")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufMinigameObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("minigame_bg_table").GetComponent<MinigameBgClass>().StartSwimming(false);
        }
    }else
    {
        if(Mathf.Abs(ListBufMinigameObjs[0].transform.position.y) > PInterfaceCamera.orthographicSize)
        {
            GameObject PobjBg = null;
            // нужно найти объект фонового квадрата и посадить на него все остальные
            foreach(GameObject p_gObj in ListBufMinigameObjs)
            {
                if(p_gObj.name == "minigame_bg_table")
                {
                    PobjBg = p_gObj;
                    break;
                }
            }
            foreach(GameObject p_gObj in ListBufMinigameObjs)
            {
                if(!object.Equals(p_gObj, PobjBg))
                {
                    p_gObj.transform.parent = PobjBg.transform;
                }
            }
            GameObject.Find("minigame_bg_table").GetComponent<MinigameBgClass>().StartSwimming(true);
        }else
        {
            // окончание выплывания minigame стола  ! только для instant курсора
            IntefaceEndSwimmingHandler(En_typeInterface.minigame);
        }
    }
}
/// <summary>
/// Определяет, сдвинут ли со своего места minigame_bg_table
/// </summary>
public bool IsMinigameTableInVisibleZone()
{
    // Именно этим методом определяется переместился ли bg_table.
    GameObject PobjBg = GameObject.Find("minigame_bg_table");
    
    if(PobjBg == null)
        return true;
    // Unlike the inventory and hog checks, visible here means resting at the start position; while
    // moving or after moving away it returns false. Approximately absorbs small float differences
    // left by the motion.
    if(Mathf.Approximately(PobjBg.transform.position.y, PobjBg.GetComponent<MinigameBgClass>().InitialCoordV3.y))
        return true;
    return false;
}
#endregion Квадрат устанавливается в общую структуру
/// <summary>
/// Открывает бумажку
/// </summary>
public void OpenNotes(string tag_name, float max_XSize, GameObject parentObj, Vector3 posFirstStr, 
                      bool b_on_miniplan)
{
    xml_processing.ReadTagFromXmlFile(En_typeXml.notes, tag_name);
    if(xml_processing.GetLastXmlOperState())
    {
        System.Xml.XmlNode xml_node1 = xml_processing.GetXmlTagAttributes().GetNamedItem("text");
        if(xml_node1!=null)
        {
            string Text = xml_node1.Value;
            if(!string.IsNullOrEmpty(Text))
            {
                // уберём старые если остались
                if(ListNoteTextStrings != null)
                {
                    // Removes the previous lines. Each one is detached before DestroyImmediate so
                    // the parent stops listing it; entries already destroyed are simply dropped.
                    while(ListNoteTextStrings.Count != 0)
                    {
                        GameObject gMinigameTextStr = ListNoteTextStrings[0];
                        ListNoteTextStrings.RemoveAt(0);
                        if(gMinigameTextStr!=null)
                        {
                            gMinigameTextStr.transform.parent = null;
                            GameObject.DestroyImmediate(gMinigameTextStr);
                        }
                    }
                }else
                {
                    ListNoteTextStrings = new List<GameObject>();
                }
                // Задаём размер шрифтов в координатах
                float SizeCoordOfFontY = 0.27f;
                int IndexWord = 0;
                bool F_bad_first_word;
                // Splits on single spaces, so two spaces in a row give an empty word.
                string[] ListWords = Regex.Split(Text, " ");
                string TextMeshStr;
                GameObject PTextStr = null;
                TextMesh PTextMesh = null;
                // Each pass of this loop builds one line; the inner loop adds words until the next
                // one would overflow.
                while(IndexWord < ListWords.Length)
                {
                    F_bad_first_word = false;
                    TextMeshStr = string.Empty;
                    PTextStr = null;
                    // 1 цикл заполняем полностью строку
                    while(!F_bad_first_word & (IndexWord < ListWords.Length))
                    {
                        // first start cycle
                        if(PTextStr == null)
                        {
                            // Each line is copied from the minigame text template, and its
                            // mg_text_str_class is removed so only the TextMesh remains. Because
                            // the name uses the count before Add, the first line is named
                            // "text_str_1_" plus the parent's name.
                            PTextStr = (GameObject)Object.Instantiate(ManagerMinigame.PTextStrMgTableObj[0]);
                            if(b_on_miniplan)
                            {
                                PTextStr.layer = LayerMask.NameToLayer("MiniPlan");
                            }else
                            {
                                PTextStr.layer = LayerMask.NameToLayer("Default");
                            }
                            PTextStr.name = "text_str_" + (ListNoteTextStrings.Count + 1).ToString() + 
                                            "_" + parentObj.name;
                            Object.DestroyImmediate(PTextStr.GetComponent<mg_text_str_class>());
                            PTextMesh = PTextStr.GetComponent<TextMesh>();
                            PTextMesh.color = new Color(73.0f/255.0f, 14.0f/255.0f, 14.0f/255.0f);
                            PTextStr.SetActive(true);
                            PTextStr.GetComponent<TextMesh>().text = "";
                            Vector3 verV3 = posFirstStr;
                            // Example: the third line (count 2) goes to posFirstStr.y - 0.54.
                            verV3.y -= ListNoteTextStrings.Count*SizeCoordOfFontY;
                            PTextStr.transform.position = verV3;
                            PTextStr.transform.parent = parentObj.transform;
                            ListNoteTextStrings.Add(PTextStr);
                        }
                        if(string.IsNullOrEmpty(TextMeshStr))
                        {
                            PTextMesh.text = ListWords[IndexWord];
                        }else
                        {
                            PTextMesh.text = TextMeshStr + " " + ListWords[IndexWord];
                        }
                        // The width test measures the rendered bounds with the next word already
                        // added. Example with max_XSize 2: "a" (0.3) and "a bb" (0.9) fit, but "a
                        // bb ccc" (2.3) does not. The line reverts to "a bb", and "ccc" starts the
                        // next line without IndexWord advancing. A word wider than max_XSize on its
                        // own is kept on its line.
                        if(PTextStr.GetComponent<MeshRenderer>().bounds.size.x <= max_XSize || string.IsNullOrEmpty(TextMeshStr))
                        {
                            if(string.IsNullOrEmpty(TextMeshStr))
                            {
                                TextMeshStr = ListWords[IndexWord];
                            }else
                            {
                                TextMeshStr = TextMeshStr + " " + ListWords[IndexWord];
                            }
                            IndexWord++;
                        }else
                        {
                            PTextMesh.text = TextMeshStr;
                            F_bad_first_word = true;
                        }
                    }
                }
            }
        }
    }
}

/// <summary>
/// Инициируем поле RGB для спрайта выцветания
/// </summary>
public static void SetFadeRGB(float r, float g, float b)
{
    fadeRGB.x = r;
    fadeRGB.y = g;
    fadeRGB.z = b;

    Vector4 vec_rgba;
    vec_rgba.x = r;
    vec_rgba.y = g;
    vec_rgba.z = b;
    // Keeps the sprite's current alpha, so a tint change does not disturb a fade in progress;
    // ObjFadeSp must already be set.
    vec_rgba.w = ObjFadeSp.GetComponent<SpriteRenderer>().color.a;
    ObjFadeSp.GetComponent<SpriteRenderer>().color = vec_rgba;
}

/// <summary>
/// Загрузка временной сцены, которая не требует загрузочного окна.
/// </summary>
public static void LoadPersistScene(string persistsceneName, string sceneNameAfter)
{
    // Records the follow-up scene only when a persist scene is given; the current name is set
    // before the load call.
    if(persistsceneName.Length != 0) sceneNameAfterPersist = sceneNameAfter;
    sceneCurName = persistsceneName;
    SceneManager.LoadScene(persistsceneName);
    // Frees assets that nothing references any more; the call returns an operation that completes
    // in the background.
    Resources.UnloadUnusedAssets();
}

/// <summary>
/// Exits the current scene and load next with fade effect 
/// </summary>
public void ExitCurrentSceneAndLoadNext(string sceneName, bool no_effClose, bool no_effOpen)
{
    // Ignores the request while scene exits are locked or an inventory item is still flying.
    if(ControlMouseEvents.IsLockExitScene() || InventoryGlobFuncClass.isAnyObjectFlying())
    {
        return;
    }
    // If a miniplan is open and not mid-animation, it is closed first and the whole request runs
    // again from the sound_play_ctrl coroutine. The arguments are packed into one string, for
    // example "forest False True".
    if((ManagerMiniPlan.GetOpenedMiniplanNumber() != -1) && !ManagerMiniPlan.bClosing && !ManagerMiniPlan.bOpening)
    {
        ManagerMiniPlan.CloseMiniPlan(false);
        string str_strings = sceneName + " " + 
                             no_effClose.ToString() + " " + 
                             no_effOpen.ToString();
        if(ObjAudioSystem == null) ObjAudioSystem = GameObject.Find("AudioSystem");
        ObjAudioSystem.GetComponent<sound_play_ctrl>().StartCoroutine("ProcessExitCurrentSceneAndLoadNext", str_strings);
    }else
    {
        // останавливаем sun flare
        if(ObjSunFlare != null)
        {
            ObjSunFlare.SetActive(false);
            ObjSunFlare = null;
        }
        ManagerDialog.FastCloseTutorial();
        if(!string.IsNullOrEmpty(sceneName))
        {
            sceneNextName = sceneName;
        }
        // следующий запись обязательна несмотря на что стоит запись в начале метода
        if(no_effClose)
        {
            // Opening phase (no_effClose true): clean up the old scene, save, load the next scene,
            // then start music and the fade-out.
            Debug.Log("in ExitCurrentSceneAndLoadNext opening " + sceneNextName);
            // Recorded before loading, so it names the scene being left.
            scenePrevName = SceneManager.GetActiveScene().name;
            ManagerDialog.CloseTitleWithEffect();
            // Leaving the map skips the cleanup of help hints, miniplans, hog, pack queues, sounds
            // and minigame help, and it skips the save.
            if(scenePrevName != "map")
            {
                ManagerHelp.CloseAllHelpHint();
                ManagerMiniPlan.DeInitMiniPlansOnScenes();
                ManagerHog.DeInitHogManager();
                ManagerPackOperation.RemoveFromQueueAppearDisappearPack(null, true);
                ManagerPackOperation.RemoveFromQueueScalingPack(null, true);
                ManagerPackOperation.RemoveFromQueuePulsePack(null, true);
                ManagerPackOperation.RemoveFromQueueRipplePack(null, true);
                InventoryGlobFuncClass.SetBtnMapAndSkipHog(false);
                if(ManagerMinigame.F_mg_help_opened && !ManagerMinigame.F_mg_help_closing)
                    ManagerMinigame.CloseMgHelp();
                // Stop all channels of effect sounds...
                for(int ic = 1; ic < ManagerSound.DEF_Max_Count_Sound_Channels; ic ++)
                {
                    // Channels start at 1, so channel 0, which carries the background music
                    // started below, keeps playing.
                    ManagerSound.StopSound((byte)ic);
                }
                if(ManagerDialog.IsActiveEndOfMinigameWithEffect())
                {
                    ManagerDialog.CloseFastEndOfMinigameWithEffect();
                }
                F_deactivate_right_mouse_click = false; // Нельзя без этого !!!
                // sceneCurName is not yet updated to the next scene here, so the save records the
                // scene being left.
                saveGame();
            }
            // Стартует при использовании интерфейсных кнопок заглушек.
            if(scenePrevName == "persist")
            {
                ManagerGlobaLFunc.PInterfaceCamera.enabled = true; // нужна эксклюзивно.
            }
            // SceneManager.LoadScene finishes the switch on the next frame, so the rest of this
            // method runs before the new scene is in place.
            SceneManager.LoadScene(sceneNextName);
            ManagerGlobaLFunc.sceneCurName = sceneNextName;
            Resources.UnloadUnusedAssets();
            ManagerCursor.SetCursorType(ManagerCursor.En_typeCursor.idle, ManagerCursor.En_directionCursor.up);
            // Включаем события для курсора из текущей сцены.
            if(scenePrevName == "map")
            {
                // Coming back from the map: lifts the map lock, makes sure a full lock is on,
                // re-enables the interface and map cameras, and lets the map camera finish
                // closing.
                ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene, null);
                if(!ControlMouseEvents.isFullLocking())
                {
                    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
                }
                ManagerGlobaLFunc.PInterfaceCamera.enabled = true;
                ManagerGlobaLFunc.PMapCamera.enabled = true;
                ManagerGlobaLFunc.PMapCamera.GetComponent<map_camera>().EndClosingMap();
            }
            // Вот здесь уже по другому
            if(sceneName != "map"
                && scenePrevName != "map"
                && sceneName != "minigame_menu"
                && scenePrevName != "minigame_menu")
            {
                bool bBuff;
                // Picks the music for the new scene. Example: a first word "12" plays "bg12",
                // while "3" plays "bg03". The first word must be an integer, or int.Parse throws.
                string PStrMusic = UserDefinedClass.CGetMusicBgDiapazon(ManagerGlobaLFunc.sceneCurName, out bBuff);
                if(!bBuff || !b_first_start_bg_music)
                {
                    ManagerSound.StopAllEff_Ambient_Bg_Sound();
                    b_first_start_bg_music = true;
                    if(!string.IsNullOrEmpty(PStrMusic))
                    {
                        var split = (PStrMusic.Split(' '));
                        if(split.Length>0)
                        {
                            if(int.Parse(split[0])<9)
                            {
                                ManagerSound.PlaySound("bg0" + split[0], 0);
                            }else
                            {
                                ManagerSound.PlaySound("bg" + split[0], 0);
                            }
                        }
                    }
                }
            }
            ManagerMoneyControl.ShowTotalWindow(true);
            ManagerMoneyControl.ShowLevelWinWindow(true);
            SetMaskOpenedInterface(false, En_maskInterface.mghelp);
            // With the opening effect, the fade sprite moves to the Interface layer at z 0 and
            // fades out while mouse input stays fully locked. Without it, the sprite goes to the
            // Default layer at z 2.
            if(!no_effOpen) // В конце открытия окна
            {
                // Сначала стартуем эффект открытия сцены и реализуем это в классе main_camera
                // стартом события fade_in
                bStartCameraOpenEffect = true;
                ObjFadeSp.SetActive(true);
                ObjFadeSp.layer = LayerMask.NameToLayer("Interface");
                Vector3 vecv3;
                vecv3 = ObjFadeSp.transform.position;
                vecv3.z = 0;
                ObjFadeSp.transform.position = vecv3;
                animator_fade_sp.SetTrigger("F_start_fade_out");
                // Конец стартует эффект открытия 
                if(!ControlMouseEvents.isFullLocking())
                {
                    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);                    
                }
            }else // В конце закрытия окна
            {
                ObjFadeSp.layer = LayerMask.NameToLayer("Default");
                Vector3 vecv3;
                vecv3 = ObjFadeSp.transform.position;
                vecv3.z = 2;
                ObjFadeSp.transform.position = vecv3;
            }
        }else // Закрываем следующие окна
        {
            // Closing phase: locks input, runs the closing animation on each registered camera,
            // fades in over the scene, and closes the map or diary if open.
            // ListCamerasMovingOnExitScene must be non-null here.
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            Debug.Log("in ExitCurrentSceneAndLoadNext closing " + sceneCurName);
            // --- двигаем все камеры в нужное положение
            // Это закрытие окна
            // перемещаем камеру доставшую инвентарь на горизонт
            foreach(Camera pCam in ListCamerasMovingOnExitScene)
            {
                pCam.GetComponent<Animator>().SetTrigger("F_start_show_closing");
            }
            ObjFadeSp.SetActive(true);
            ObjFadeSp.layer = LayerMask.NameToLayer("Interface");
            Vector3 vecv3;
            vecv3 = ObjFadeSp.transform.position;
            vecv3.z = 0;
            ObjFadeSp.transform.position = vecv3;
            animator_fade_sp.SetTrigger("F_start_fade_in");      
            if(IsInterfaceOpened(En_maskInterface.map)) ManagerMap.CloseMap();
            if(IsInterfaceOpened(En_maskInterface.diary)) ManagerDiary.CloseDiary();
            // Определим, стоит ли выключать фоновую музыку
            if(sceneNextName != "minigame_menu"
                && sceneCurName != "minigame_menu")
                {
                    // Background music fades out unless either scene is "minigame_menu" or
                    // bCrossLocationBg keeps it running across locations.
                    if(!ManagerSound.bCrossLocationBg)ManagerSound.SoftStopBgMusic();
                }
        }
    }
}
/// <summary>
/// Открывает персону
/// </summary>
public void OpenPlayer(string sc_name)
{
    bool F_already_exist = false;
    // An empty name opens nothing and changes no state.
    if(sc_name.Length == 0)return;
    GameObject onmm = GameObject.Find("HelloText");
    // The greeting is optional: a missing "HelloText" object or XML entry throws
    // NullReferenceException, which is swallowed here.
    try
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_hello_in_main_menu");
        string buff_str = xml_processing.GetXmlAttrValue(0) + 
                          " " + sc_name;
        onmm.GetComponent<TextMesh>().text = buff_str;
    }catch(System.NullReferenceException){}
    // Броверяем, если попали в этот метод и не стоит флаг создания нового игрока 
    if(MainMenuGlobClass.F_need_create_new_player)
    {
        // For a first player, a new SaveLoadSystem is created when none was loaded.
        MainMenuGlobClass.F_need_create_new_player = false;
        if(PSaveLoadSys == null)
        {
            PSaveLoadSys = new SaveLoadSystem();
        }
    }
    PSaveLoadSys.CurPlayer = sc_name;
    // Reuses an existing record with that name. Otherwise it adds a new record and has
    // FormSetOfSavingScenes build its scene structures.
    foreach(PlayerGame pPlayerGame in PSaveLoadSys.ListPlayers)
    {
        if(string.Compare(pPlayerGame.PlayerName, sc_name) == 0)
        {
            PCurrPlayerGame = pPlayerGame;
            F_already_exist = true;
            break;
        }
    }
    if(!F_already_exist)
    {
        PCurrPlayerGame = new PlayerGame();
        PSaveLoadSys.ListPlayers.Add(PCurrPlayerGame);
        PCurrPlayerGame.PlayerName = sc_name;
        PCreateSaveStruct.FormSetOfSavingScenes();
    }
    // Обнуляем ВСЕ статические сейв-ридонли структуры UserDefinedClass
    
    foreach(FieldInfo info in typeof(UserDefinedClass).GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.FlattenHierarchy))
    {
        // Clears every public static field of UserDefinedClass whose name contains
        // "PStrSave_scene", so structures cached for the previous player are looked up again.
        if(info.Name.Contains("PStrSave_scene"))
        {
            info.SetValue(null, null);
        }
    }

    // PStrCurThrowScenes is read below without a null check, so the player's structures must
    // include "throw_scene".
    PStrCurThrowScenes = (StructThrowScenes)(GetSaveSceneStruct("throw_scene"));
    PStructSave_main_menu = (StructSave_main_menu)(GetSaveSceneStruct("main_menu"));
    
    ManagerSound.SetMuteEffSounds((bool)(PStrCurThrowScenes.soundMuting));
    // сначала нужно чтобы громкость эффектных звуков была уже имеющаяся сохранённая ...
    ManagerSound.SetVolumeEffectSounds((float)(PStrCurThrowScenes.soundVolume));
    ManagerSound.SetVolumeBgMusic((float)(PStrCurThrowScenes.musicVolume));
    ManagerSound.SetMuteBgMusic((bool)(PStrCurThrowScenes.musicMuting));
    ManagerSound.SetMuteAmbient((bool)(PStrCurThrowScenes.ambientMuting));
    ManagerSound.SetVolumeEffectSounds((float)(PStrCurThrowScenes.ambientVolume));
    // Меняем всю долготу выигрыша
    if((int)PStrCurThrowScenes.gamingWin != 0)
    {
        // Pending winnings move into levelWin once, when the player is opened. Example: levelWin
        // 100 and gamingWin 25 become levelWin 125 and gamingWin 0.
        PStrCurThrowScenes.levelWin = (int)PStrCurThrowScenes.levelWin + 
                                          (int)PStrCurThrowScenes.gamingWin;
        PStrCurThrowScenes.gamingWin = 0;
    }
    ManagerMoneyControl.RefreshVisibleLevelWinValue();
    ManagerMoneyControl.RefreshVisibleTotalValue();
    // обновление дневника...
    ManagerDiary.ReloadDiary();

}
/// <summary>
/// Стирает данные о персоне
/// </summary>
public void DeletePlayer(string playerName)
{
    // Blanks the current name when that player is deleted, so LoadGameState opens nobody on the
    // next start.
    if(string.Compare(PSaveLoadSys.CurPlayer, playerName) == 0)
    {
        PSaveLoadSys.CurPlayer = "";
    }
    foreach(PlayerGame pPlayerGame in PSaveLoadSys.ListPlayers)
    {
        if(string.Compare(pPlayerGame.PlayerName, playerName) == 0)
        {
            PSaveLoadSys.ListPlayers.Remove(pPlayerGame);
            // Leaving the loop right after Remove is required, because continuing a foreach over a
            // changed List throws InvalidOperationException. Only the first record with the name
            // is removed.
            break;
        }
    }
}
/// <summary>
/// Возвращает текущее имя игрока
/// </summary>
public string GetCurrentPlayerName()
{
    if(PSaveLoadSys != null)
    {
        return PSaveLoadSys.CurPlayer;
    }else
    {
        return "";
    }
}
/// <summary>
/// Gets the name of the player by index.
/// </summary>
/// <returns>
/// The player name by index.
/// </returns>
/// <param name='Index'>
/// Index.
/// </param>
public string GetPlayerNameByIndex(int Index)
{
    if(PSaveLoadSys == null)return "";
    // An index at or past the end gives an empty string instead of throwing.
    if(PSaveLoadSys.ListPlayers.Count <= Index)
    {
        return "";
    }
    return PSaveLoadSys.ListPlayers[Index].PlayerName;
}
/// <summary>
/// Gets the index of the count players.
/// </summary>
/// <returns>
/// The count players.
/// </returns>
public int GetPlayersCount()
{
    if(PSaveLoadSys == null)return 0;
    return PSaveLoadSys.ListPlayers.Count;
}
/// <summary>
/// Добавляет новую сцену в сейв систему.
/// </summary>
public void AddSceneToSaveSystem(string sc_name)
{
    int i;
    bool f_exist = false;
    // Linear search of the current player's structures by scene name; PCurrPlayerGame must be set.
    for(i = 0; i < PCurrPlayerGame.iListSceneStructure.Count; i++)
    {
        ISaveScenes ics = (ISaveScenes)PCurrPlayerGame.iListSceneStructure[i];
        string CurSceneName = ics.GetStructSceneName();
        if(string.Compare(sc_name, CurSceneName) == 0)
        {
            f_exist = true;
            break;
        }
    }
    if(!f_exist)
    {
        // Asks the save-structure component to build the missing structure by method name, so
        // "forest" calls InitSaveStruct_forest.
        PCreateSaveStruct.SendMessage("InitSaveStruct_" + sc_name);
    }

}
/// <summary>
/// Добавляет в список структур.
/// </summary>
public void AddSaveStructToCurPlayerList(object ObjStr)
{
    // Requires an open player; the object is stored as given, without a check for duplicates.
    PCurrPlayerGame.iListSceneStructure.Add(ObjStr);
}
/// <summary>
/// Возвращает ссылку на массив структуру текущей сцены.
/// </summary>
public object GetSaveSceneStruct(string sc_name)
{
    // Returns the first structure with that name, or null when there is none or no player is open;
    // callers cast the result to the type they expect.
    if(PCurrPlayerGame != null)
    {
        for(int i = 0; i < PCurrPlayerGame.iListSceneStructure.Count; i++)
        {
            ISaveScenes ics = (ISaveScenes)PCurrPlayerGame.iListSceneStructure[i];
            string CurSceneName = ics.GetStructSceneName();
            if(string.Compare(sc_name, CurSceneName) == 0)
            {
                return PCurrPlayerGame.iListSceneStructure[i];
            }
        }
    }
    return null;
}
/// <summary>
/// Формирует путь к файлу сохранения
/// </summary>
public static void FormSavePath()
{
    // Example: productName "Game" gives a path ending in "\Game\gamesave.sav" under the fixed
    // folder.
    save_path = "\\TalmeLor\\" + Application.productName + "\\gamesave.sav";
}
/// <summary>
/// Сохранение всей игры
/// </summary>
public void saveGame()
{
    // The scene handler runs first so the scene can write its state into its structures before
    // they are serialized.
    if(OnSaveGameHandler != null)
    {
        OnSaveGameHandler();
    }
    string sceneNameFocus;
    if(!string.IsNullOrEmpty(sceneCurName))
    {
        sceneNameFocus = sceneCurName;
    }else
    {
        sceneNameFocus = "";
    }
    // Nothing is saved without a scene name or for scenes that UserDefinedClass marks as unsaving.
    // The main menu is saved but never recorded as the scene to resume.
    if(!UserDefinedClass.IfSceneIsUnsaving(sceneNameFocus) && sceneNameFocus != "")
    {
        if(sceneNameFocus != "main_menu")
        {
            PStrCurThrowScenes.sceneName = sceneNameFocus;
        }
        string filePath = string.Empty;
        // Filepath formula for each system
        if(Application.platform == RuntimePlatform.WindowsPlayer
            || Application.platform == RuntimePlatform.WindowsEditor)
        {
            // On any platform other than Windows and the listed Apple ones, filePath stays empty
            // and nothing is written.
            filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + save_path;
        }else if(Application.platform == RuntimePlatform.OSXPlayer
            || Application.platform == RuntimePlatform.OSXEditor
            || Application.platform == RuntimePlatform.IPhonePlayer)
        {
            filePath = Application.persistentDataPath + System.IO.Path.DirectorySeparatorChar + save_file;
        }
        if(string.IsNullOrEmpty(filePath))
        {
            return;
        }
        string directory = System.IO.Path.GetDirectoryName(filePath);
        // Creates the folder only when the file is missing; CreateDirectory does nothing if the
        // folder already exists.
        if(!System.IO.File.Exists(filePath))
        {
            System.IO.Directory.CreateDirectory(directory);
        }
        XmlSerializerNamespaces xmlNameSpace = new XmlSerializerNamespaces();
        // An empty prefix and namespace stop the serializer from writing xmlns attributes on the
        // root element.
        xmlNameSpace.Add("","");
        
        // FileMode.Create truncates an existing file, so each save replaces the whole file.
        FileStream fs = new FileStream(filePath, FileMode.Create);
        StreamWriter sw = new StreamWriter(fs, Encoding.UTF8);
        serializer.Serialize(sw, PSaveLoadSys, xmlNameSpace);
        fs.Close();
    }
}
/// <summary>
/// Загрузка системы сохранения
/// </summary>
public static SaveLoadSystem loadGame()
{
    // Same path rules as saveGame. On other platforms the empty path fails File.Exists, so null is
    // returned.
    string filePath = string.Empty;
    // Filepath formula for each system
    if(Application.platform == RuntimePlatform.WindowsPlayer
        || Application.platform == RuntimePlatform.WindowsEditor)
    {
        filePath = System.Environment.GetFolderPath(System.Environment.SpecialFolder.ApplicationData) + save_path;
    }else if(Application.platform == RuntimePlatform.OSXPlayer
        || Application.platform == RuntimePlatform.OSXEditor
        || Application.platform == RuntimePlatform.IPhonePlayer)
    {
        filePath = Application.persistentDataPath + System.IO.Path.DirectorySeparatorChar + save_file;
    }
    if(!System.IO.File.Exists(filePath))
    {
        return null;
    }
    FileStream fs = new FileStream(filePath, FileMode.Open);
    // "as" gives null if the root is not a SaveLoadSystem, while malformed XML makes Deserialize
    // throw InvalidOperationException.
    SaveLoadSystem sls = serializer.Deserialize(fs) as SaveLoadSystem;
    fs.Close();
    return sls;
}
/// <summary>
/// Gets the script attached to the cursor attached interface.
/// This method is useful when the object closed up during an interface (hint, title ...) 
/// is opened and a positive check must be made after mouse up.
/// The scriptable interface should be checked with work here from IMouseAttaching events.
/// </summary>
/// <returns>
/// The script attached interface.
/// </returns>
public static IMouseAttaching GetScriptAttachedInterface()
{
    // Null when nothing is attached to the cursor or the attached object has no IMouseAttaching
    // component.
    if(ManagerCursor.AttachedObjToCursor != null)
        return ManagerCursor.AttachedObjToCursor.GetComponent(typeof(IMouseAttaching)) as IMouseAttaching;
    else
        return null;
}
/// <summary>
/// Sets the visible gameobject with SpriteRenderer or MeshRenderer. 
/// Mainly for iClickable and iClickableToggle in 
/// ManagerIClickableToggle.OnMouseClickLeft.
/// </summary>
/// <param name='gObj'>
/// G object.
/// </param>
/// <param name='visible'>
/// Visible.
/// </param>
public static void SetVisible(GameObject gObj, bool visible)
{
    if(gObj == null)return;
    // SpriteRenderer takes precedence, and MeshRenderer is toggled only on objects without one;
    // objects with neither are left unchanged.
    SpriteRenderer PSprite = gObj.GetComponent<SpriteRenderer>();
    if(PSprite != null)
    {
        PSprite.enabled = visible;
    }else
    {
        MeshRenderer PMesh = gObj.GetComponent<MeshRenderer>();
        if(PMesh != null)
        {
            PMesh.enabled = visible;
        }
    }
}
/// <summary>
/// Регистрирует сцену при загрузке
/// </summary>
/// <param name="sceneClass">
/// A <see cref="sceneTemplateClass"/>
/// </param>
public static void RegisterSceneOnLoad(sceneTemplateClass sceneClass)
{
    // Binds every handler field to the methods of the loaded scene's class; a null argument keeps
    // the previous scene's bindings.
    if(sceneClass!=null)
    {
        HelpPressingHandler = 
            new _THelpPressingDelegate(sceneClass.HelpHintPressing);
        
        PressingBtnSkipHogHandler = 
            new _TOnPressingBtnSkipHog(sceneClass.onPressingBtnSkipHog);
        PressingBtnSkipMinigameHandler = 
            new _TOnPressSkipMinigame(sceneClass.onPressSkipMinigame);
        IntefaceEndSwimmingHandler = 
            new _TIntefaceEndSwimming(sceneClass.IntefaceEndSwimming);
        DialogPhrazeChangedHandler = 
            new _TDialogPhrazeChanged(sceneClass.DialogPhrazeChanged);
        GetNextSpecialBgMusicHandler = 
            new _TGetNextSpecialBgMusic(sceneClass.GetNextSpecialBgMusic);
        GetSceneAfterDoubleHandler = 
            new _TGetSceneAfterDouble(sceneClass.GetSceneAfterDouble);
        OnEndShowTitleEndMinigameHandler = 
            new _TOnEndShowTitleEndMinigame(sceneClass.OnEndShowTitleEndMinigame);
        OnEndAskDoubleOrDoubleGameHandler = 
            new _TOnEndAskDoubleOrDoubleGame(sceneClass.OnEndAskDoubleOrDoubleGame);
        OnEndOpeningAndFadeOutSceneHandler = 
            new _TOnEndOpeningAndFadeOutScene(sceneClass.OnEndOpeningAndFadeOutScene);
        OnEndShowEndOfMgHandler = 
            new _TOnEndShowEndOfMg(sceneClass.OnEndShowEndOfMg);
        OnArriveToInventoryHandler = 
            new _TOnArriveToInventory(sceneClass.OnArriveToInventory);
        OnHelpMinigameClosedHandler = 
            new _TOnHelpMinigameClosed(sceneClass.OnHelpMinigameClosed);
        OnClosedMenuOptionsOnSceneHandler = 
            new _TOnClosedMenuOptionsOnScene(sceneClass.OnClosedMenuOptionsOnScene);
        OnOpenMenuOptionsOnSceneHandler = 
            new _TOnOpenMenuOptionsOnScene(sceneClass.OnOpenMenuOptionsOnScene);
        OnStartOpenHogGateHandler = 
            new _TOnStartOpenHogGate(sceneClass.OnStartOpenHogGate);
        OnMouseClickHogItemHandler = 
            new _TOnMouseClickHogItem(sceneClass.OnMouseClickHogItem);
        OnTutorialClosedHandler = 
            new _TOnTutorialClosed(sceneClass.OnTutorialClosed);
        OnDiaryClosedHandler = 
            new _TOnDiaryClosed(sceneClass.OnDiaryClosed);
        OnSaveGameHandler = 
            new _TOnSaveGame(sceneClass.OnSaveGame);
        CallOnSomeEventHandler = 
            new _TCallOnSomeEvent(sceneClass.OnSomeEvents);
    }
}
/// <summary>
/// Установка масок текущих интерфейсов
/// Default (zero) - no interface options opened; all interface options are active; 
/// No minigames are running.
/// en_maskInterface.menu |
/// en_maskInterface.diary |       // 111110 = 62
/// en_maskInterface.map |
/// en_maskInterface.intoextrasys |
/// en_maskInterface.mghelp |
/// <see cref="ManagerGlobaLFunc.En_maskInterface"/>
/// </summary>
public static void SetMaskOpenedInterface(bool bset, En_maskInterface mask)
{
    if(bset)
    {
        // Example with illustrative bits: mask 0100 with 0010 set gives 0110, and then clearing
        // 0100 leaves 0010.
        maskOpenedInterface |= mask;
    }else
    {
        maskOpenedInterface &= ~mask;
    }
}

/// <summary>
///  Определяется, можно ли открывать запрошенную маску
/// </summary>
public static bool CanOpenInterface(En_maskInterface reqMask)
{
    // Compares whole numeric values, not bits: opening is allowed only while the combined mask is
    // below the requested value. With illustrative flags 2 and 8, mask 2 allows a request for 8,
    // but mask 8 or 10 blocks it, and mask 8 also blocks a request for 2.
    if(maskOpenedInterface < reqMask)
    {
        return true;
    }else
    {
        return false;
    }
}
/// <summary>
/// Определяется, имеется ли запрошенная маска
/// </summary>
public static bool IsInterfaceOpened(En_maskInterface reqMask)
{
    // True if any bit of reqMask is set, so a combined request asks whether at least one of its
    // interfaces is open.
    if((maskOpenedInterface & reqMask) == 0)
    {
        return false;
    }else
    {
        return true;
    }
}
/// <summary>
/// Является ли любой из интерфейсов активным
/// </summary>
public static bool IsAnyInterfaceOpened()
{
    if(maskOpenedInterface == 0)
    {
        return false;
    }else
    {
        return true;
    }
}

/// <summary>
/// Initiates the camera aspect ratio on start.
/// </summary>
/// <param name='cam'>
/// Cam.
/// </param>
public static void InitCameraAspectRatioOnStart(UnityEngine.Camera cam)
{
    // In the editor, cameras keep their current aspect and viewport.
    if(Application.platform == RuntimePlatform.OSXEditor 
       ||Application.platform == RuntimePlatform.WindowsEditor)
    {
        return; // в этой программе проверяется только на это!
    }
    // Perspective cameras get the full viewport. Orthographic ones take CurAspectRatio, which
    // InitGameResolutionOnStart must set first, or it is still 0.
    if(!cam.orthographic)
    {
        // для перспективных камер
        cam.rect = new Rect(0.0f, 0.0f, 1.0f, 1.0f);
        return;
    }
    cam.aspect = CurAspectRatio;

}
/// <summary>
/// Chooses one aspect for all orthographic cameras, sets the windowed or full screen resolution,
/// and rescales the fade sprite to cover the view.
/// </summary>
public static void InitGameResolutionOnStart(UnityEngine.Camera cam, bool b_Onstart, bool b_fullscr)
{
    float MinAsprect = 1.3333334f;
    float MaxAsprect = 1.7786459f;
    bool b_Full_screen = true;
    // At start-up, the full screen flag comes from the save and the monitor resolution is sampled.
    // On later calls, the caller's flag is used with the stored resolution.
    if(b_Onstart)
    {
        b_Full_screen = Instance.GetFullScreenModeAtStartUp();
        ResolOfMonitor = UnityEngine.Screen.currentResolution;
    }else
    {
        b_Full_screen = b_fullscr;
    }
    // Rounded to two decimals: 1920x1080 gives 1.78, 1024x768 gives 1.33 and 1280x1024 gives 1.25.
    float CurAspRatio = Mathf.Round(((float)ResolOfMonitor.width / (float)ResolOfMonitor.height)*100.0f)/100.0f;
    float SelectAspRatio;
    // Запрет на использования широкоэкран.
    if(UserDefinedClass.GetTabuForUsingWideScreen())
    {
        SelectAspRatio = MinAsprect;
        WideScreenMode = false;
    }else
    {
        // Only monitors under 1.48 can get the narrow aspect. It is chosen when the monitor is
        // narrower than DEF_ResX_wide_shabl minus DEF_WideScr_Access or when playing full screen,
        // unless Not_Use_4on3_Screen forces the wide one. A 1920x1080 monitor at 1.78 always gets
        // MaxAsprect.
        if(CurAspRatio < 1.48f)
        {
            if(!UserDefinedClass.Not_Use_4on3_Screen)
            {
                if((ResolOfMonitor.width < UserDefinedClass.DEF_ResX_wide_shabl - UserDefinedClass.DEF_WideScr_Access)
                   || b_Full_screen)
                {   // В случае слишком маленького разрешения при котором начинает обрезаться 
                    // и так видимый 4x3 фрэйм нужно начинать урезать раширение экрана только 
                    // на 1 / 15 ( или 1 / 16 по колл. пикселей и отступов). 
                    // для таких изображений должен быть 
                    // isUseWideScreenOnSelect = true, и выстраиваться счёт DEF_ResX_wide_shabl в getter 
                    // в зависимости от вычисленного отношения _SizeX / _SizeY
                    // в вариантах любом кроме полного экранного режима ...
                    SelectAspRatio = MinAsprect;
                    WideScreenMode = false;
                }else
                {
                    SelectAspRatio = MaxAsprect;
                    WideScreenMode = true;
                }
            }else
            {
               WideScreenMode = true;
               SelectAspRatio = MaxAsprect;
            }
        }else
        {
            SelectAspRatio = MaxAsprect;
            WideScreenMode = true;
        }
    }
    // Camera.allCameras lists only enabled cameras, so the stored camera references below are set
    // too.
    foreach(UnityEngine.Camera cma in UnityEngine.Camera.allCameras)
    {
        if(!cma.orthographic)
        {
            continue;
        }
        cma.aspect = SelectAspRatio;
    }
    if((PFadeCamera != null) && PFadeCamera.orthographic)
    {
        PFadeCamera.aspect = SelectAspRatio;
    }
    if((PMenuCamera != null) && PMenuCamera.orthographic)
    {
        PMenuCamera.aspect = SelectAspRatio;
    }
    if((PInterfaceCamera != null) && PInterfaceCamera.orthographic)
    {
        PInterfaceCamera.aspect = SelectAspRatio;
    }
    if((PMiniplanCamera != null) && PMiniplanCamera.orthographic)
    {
        PMiniplanCamera.aspect = SelectAspRatio;
    }
    if((PDiaryCamera != null) && PDiaryCamera.orthographic)
    {
        PDiaryCamera.aspect = SelectAspRatio;
    }
    if((PMapCamera != null) && PMapCamera.orthographic)
    {
        PMapCamera.aspect = SelectAspRatio;
    }
    if((PAddMainCamera != null) && PAddMainCamera.orthographic)
    {
        PAddMainCamera.aspect = SelectAspRatio;
    }
    // Stored for InitCameraAspectRatioOnStart, which applies it to cameras set up later.
    CurAspectRatio = SelectAspRatio;
    
    // A windowed game is resized only in wide mode, and narrow windowed mode keeps its current
    // size; full screen uses the sampled monitor resolution.
    if(!b_Full_screen)
    {
        if(WideScreenMode)
        {
            // Fits the window to the DEF_ResX_wide_shabl by DEF_ResY template. If both dimensions
            // fit, the window gets exactly that size. If only the width fits, the height is the
            // monitor's and the width scales by the same factor. Example with a 1400x800 template
            // on a 1600x700 monitor: 1400 * 700 / 800 = 1225, giving 1225x700.
            if(ResolOfMonitor.width >= UserDefinedClass.DEF_ResX_wide_shabl)
            {
                if(ResolOfMonitor.height >= UserDefinedClass.DEF_ResY)
                {
                    UnityEngine.Screen.SetResolution(UserDefinedClass.DEF_ResX_wide_shabl, UserDefinedClass.DEF_ResY, b_Full_screen);
                }else
                {
                    UnityEngine.Screen.SetResolution((int)(UserDefinedClass.DEF_ResX_wide_shabl * (float)ResolOfMonitor.height / UserDefinedClass.DEF_ResY), ResolOfMonitor.height, b_Full_screen);
                }
            }else
            {
                // The monitor is narrower than the template. If the height fits, the width is the
                // monitor's and the height is DEF_ResY scaled by monitorWidth /
                // DEF_ResX_wide_shabl. If neither fits, the branches below choose by comparing the
                // two ratios.
                if(ResolOfMonitor.height >= UserDefinedClass.DEF_ResY)
                {
                    UnityEngine.Screen.SetResolution(ResolOfMonitor.width, (int)(UserDefinedClass.DEF_ResY * (float)ResolOfMonitor.width / UserDefinedClass.DEF_ResX_wide_shabl), b_Full_screen);
                }else
                {
                    if(((float)ResolOfMonitor.width / (float)UserDefinedClass.DEF_ResX_wide_shabl) > 
                       ((float)ResolOfMonitor.height / (float)UserDefinedClass.DEF_ResY))
                    {
                        UnityEngine.Screen.SetResolution((int)((float)ResolOfMonitor.width*(float)ResolOfMonitor.height / UserDefinedClass.DEF_ResY), ResolOfMonitor.height, b_Full_screen);
                    }else
                    {
                        UnityEngine.Screen.SetResolution(ResolOfMonitor.width, (int)((float)ResolOfMonitor.height * (float)ResolOfMonitor.width / UserDefinedClass.DEF_ResX_wide_shabl), b_Full_screen);
                    }
                }
            }
        }
    }else
    {
        UnityEngine.Screen.SetResolution(ResolOfMonitor.width, ResolOfMonitor.height, b_Full_screen);
    }
    // Stretches the fade sprite over the main camera view. ObjX is the camera's orthographicSize,
    // raised to the sprite height if smaller, and each scale becomes 2 * target / bounds * current
    // scale + 0.5. Example: size 5, aspect 1.78, bounds 2x2 and scale 1 give x = 2 * 1.78 * 5 / 2
    // + 0.5 = 9.4 and y = 2 * 5 / 2 + 0.5 = 5.5.
    if(ManagerGlobaLFunc.ObjFadeSp != null)
    {
        float ObjX;
        float ObjSizeX = ManagerGlobaLFunc.ObjFadeSp.GetComponent<Renderer>().bounds.size.x;
        float ObjY = ManagerGlobaLFunc.ObjFadeSp.GetComponent<Renderer>().bounds.size.y;
        ObjX = UnityEngine.Camera.main.orthographicSize;
        if(ObjX < ObjY)
        {
            ObjX = ObjY;
        }
        Vector3 ObjV3 = ManagerGlobaLFunc.ObjFadeSp.transform.localScale;
        ObjV3.x = (2.0f * (UnityEngine.Camera.main.aspect * ObjX / ObjSizeX)) * ManagerGlobaLFunc.ObjFadeSp.transform.localScale.x + 0.5f;
        ObjV3.y = (2.0f * (ObjX / ObjY)) * ManagerGlobaLFunc.ObjFadeSp.transform.localScale.y + 0.5f;
        ManagerGlobaLFunc.ObjFadeSp.transform.localScale = ObjV3;
    }
}

public static void MakeTextureFromScreenArea(float startX, float startY, float endX, float endY, GameObject Mesh3dObj)
{
    // Rectangle from the two corners, so (100, 50) to (300, 200) gives x 100, y 50, width 200 and
    // height 150. The interface camera does the capture, and OnCallBackScrTexture receives the
    // resulting texture.
    RectTextureScrCapture = new Rect(startX, startY, endX - startX, endY - startY);
    ManagerGlobaLFunc.PInterfaceCamera.gameObject.GetComponent<interface_camera>().
        StartMakeScreenAreaToTexture(Mesh3dObj, RectTextureScrCapture);
}
public static void OnCallBackScrTexture(Texture2D PTexture, GameObject Obj3d)
{
    // Reading material gives this renderer its own material instance, so only this object shows
    // the captured texture.
    Obj3d.GetComponent<MeshRenderer>().material.mainTexture = PTexture;
}

/// <summary>
/// End of the game.
/// </summary>
public void EndofGame()
{
    // The name is captured before DeletePlayer blanks CurPlayer. Reopening then finds no record,
    // so a fresh player with new save structures is created under the same name.
    string sName = GetCurrentPlayerName();
    DeletePlayer(sName);
    OpenPlayer(sName);
}

} // end of class
