/*
 * Delegate types of the ManagerGlobaLFunc handler fields; RegisterSceneOnLoad binds each to the
 * matching method of the loaded scene's sceneTemplateClass.
 */
using UnityEngine;

/// <summary>
/// Has the signature of sceneTemplateClass.HelpHintPressing, which the hidden-object example
/// overrides to return ManagerHelp.AutoShowHelpHintMainInHog().
/// </summary>
public delegate bool _THelpPressingDelegate();
public delegate void _TOnPressingBtnSkipHog();
/// <summary>
/// The handler answers with one of the three En_mg_skip_fill values: leave the skipped minigame's
/// field unfilled, fill it normally or fill it fast.
/// </summary>
public delegate En_mg_skip_fill _TOnPressSkipMinigame(bool atStart);
/// <summary>
/// typeInterf names the sliding panel, which is the hog table, the inventory or the minigame panel.
/// </summary>
public delegate void _TIntefaceEndSwimming(En_typeInterface typeInterf);
public delegate void _TDialogPhrazeChanged(string old_phraze);
/// <summary>
/// prevStopping tells whether the previous background track ended, stopped or soft-stopped.
/// </summary>
public delegate int _TGetNextSpecialBgMusic(En_type_ending_bg prevStopping);
public delegate string _TGetSceneAfterDouble();
public delegate void _TOnEndShowTitleEndMinigame(string textTitle);
public delegate void _TOnEndAskDoubleOrDoubleGame();
public delegate void _TOnEndOpeningAndFadeOutScene();
public delegate void _TOnEndShowEndOfMg(string param);
public delegate void _TOnArriveToInventory(string name_inv);
public delegate void _TOnHelpMinigameClosed();
public delegate void _TOnClosedMenuOptionsOnScene();
public delegate void _TOnOpenMenuOptionsOnScene();
public delegate void _TOnStartOpenHogGate(int num);
public delegate bool _TOnMouseClickHogItem(GameObject hogObj);
public delegate void _TOnTutorialClosed(string btn_name);
public delegate void _TOnDiaryClosed();
public delegate void _TOnSaveGame();
public delegate void _TCallOnSomeEvent(GameObject gObj, object param);
