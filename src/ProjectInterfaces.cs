/*
 * Interfaces that the managers call on the components they find: menu objects placed when a
 * render menu opens, gate reactions, shop items, objects held by the cursor, profile entries,
 * save records and scaling money fields.
 */
using UnityEngine;

/// <summary>
/// A menu object that places itself by the given offset when its menu opens.
/// </summary>
public interface I3dScaleInitParam
{
    void SetInitialParameters(Vector3 CorrectV3);
}

/// <summary>
/// A gate's answer to a click; true opens it.
/// </summary>
public interface IHogClickGateReaction
{
    bool HogClickGateReactionOnMouse(GameObject ObjGate, GameObject AttachedObj);
}

/// <summary>
/// A shop item that can be shown and bought.
/// </summary>
public interface IItemParameters
{
    int GetItemPrice();
    void ShowBoughtView();
    void StartBuyEffect();
    string getTitleItem();
    En_type_garden_item GetItemType();
    GameObject getGO();
    int getHashCodeOfName();
}

/// <summary>
/// An object that the cursor can carry.
/// </summary>
public interface IMouseAttaching
{
    void DetachFromCursor(bool b_full_detach);
    void ComeBackToInitPosition();
}

/// <summary>
/// A player entry of the profile menu.
/// </summary>
public interface IPlayerProfileMove
{
    string GetPlayerName();
    bool GetSelectedPlayerState();
    void SetSelectedPlayerState(bool state);
}

/// <summary>
/// A save record found by the name of its scene.
/// </summary>
public interface ISaveScenes
{
    string GetStructSceneName();
}

/// <summary>
/// A money field that pulses while money flows through it.
/// </summary>
public interface IScaleFieldValue
{
    void StartScale(bool b_from_init_scale);
    void StopScale(bool b_immediatly, bool b_jump_to_init_scale);
}

/// <summary>
/// A hidden item's answer to a click; false refuses the pickup.
/// </summary>
public interface IHogClickReaction
{
    bool HogClickObjReactionOnMouse(GameObject HogObj);
}
