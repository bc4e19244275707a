/*
 * Handles a dragged key dropped on one of the three gates over the panel. The key object must be
 * named hog_kluch_1, 2 or 3 to match the gate it lands on. A match adds a key sprite as a child of
 * that gate, releases the key from the cursor and hides it. A mismatch plays a refusal sound and
 * sends the key back. The child sprite added here is the one ActivateGatesOnHogTable removes when
 * the gates are set up again.
 */
using System.Collections.Generic;
using UnityEngine;

public class hog_mouse_react_gate : MonoBehaviour, IHogClickGateReaction
{
    /// <summary>
    /// The last key object accepted on a gate. It is deactivated, not destroyed.
    /// </summary>
    private GameObject AttachedToMouseObj;
    private Sprite spriteKey;

	/// <summary>
	/// Returns true only for the correct key on a known gate. It returns false when nothing is
	/// attached, when the key is wrong, or when the object is not one of the gates. A correct key
	/// still returns true if its image fails to load, but then no sprite is added and the key stays
	/// on the cursor.
	/// </summary>
	public bool HogClickGateReactionOnMouse(GameObject ObjGate, GameObject AttachedObj)
    {
        if (AttachedObj == null)
        {
            return false;
        }
        else
        {
            IMouseAttaching scriptInterface = ManagerGlobaLFunc.GetScriptAttachedInterface();

            if (Equals(ManagerHog.PGate1Close, ObjGate))
            {
                if (AttachedObj.name == "hog_kluch_1")
                {
                    // The key image path comes from ManagerHog and is set by
                    // ActivateGatesOnHogTable. The new child sprite goes on the Interface layer at
                    // the gate's position and then sits at local z -1 under the gate.
                    spriteKey = Resources.Load(ManagerHog.pathImageKey1, typeof(Sprite)) as Sprite;
                    if (spriteKey != null)
                    {
                        GameObject childWidget = new GameObject();
                        SpriteRenderer spRendChild = childWidget.AddComponent<SpriteRenderer>();
                        spRendChild.sprite = spriteKey;
                        childWidget.layer = LayerMask.NameToLayer("Interface");
                        childWidget.transform.position = ManagerHog.PGate1Close.transform.position;
                        childWidget.transform.parent = ManagerHog.PGate1Close.transform;
                        childWidget.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
                        AttachedToMouseObj = AttachedObj;
                        // The key is released from the cursor before it is hidden. The gate itself
                        // is not opened here.
                        scriptInterface.DetachFromCursor(true);
                        AttachedToMouseObj.SetActive(false);
                        ManagerSound.PlaySound("hog_put_key", (int)EnMusicAudioTypes.sound);
                    }
                    return true;
                }
                else
                {
                    // A wrong key goes back to where its drag started, and the call returns false.
                    ManagerSound.PlaySound("hog_put_wrong_key", (int)EnMusicAudioTypes.sound);
                    scriptInterface.ComeBackToInitPosition();
                }
                return false;
            }
            else if (Equals(ManagerHog.PGate2Close, ObjGate))
            {
                if (AttachedObj.name == "hog_kluch_2")
                {
                    spriteKey = Resources.Load(ManagerHog.pathImageKey2, typeof(Sprite)) as Sprite;
                    if (spriteKey != null)
                    {
                        GameObject childWidget = new GameObject();
                        SpriteRenderer spRendChild = childWidget.AddComponent<SpriteRenderer>();
                        spRendChild.sprite = spriteKey;
                        childWidget.layer = LayerMask.NameToLayer("Interface");
                        childWidget.transform.position = ManagerHog.PGate2Close.transform.position;
                        childWidget.transform.parent = ManagerHog.PGate2Close.transform;
                        childWidget.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
                        AttachedToMouseObj = AttachedObj;
                        scriptInterface.DetachFromCursor(true);
                        AttachedToMouseObj.SetActive(false);
                        ManagerSound.PlaySound("hog_put_key", (int)EnMusicAudioTypes.sound);
                    }
                    return true;
                }
                else
                {
                    scriptInterface.ComeBackToInitPosition();
                    ManagerSound.PlaySound("hog_put_wrong_key", (int)EnMusicAudioTypes.sound);
                    return false;
                }
            }
            else if (Equals(ManagerHog.PGate3Close, ObjGate))
            {
                if (AttachedObj.name == "hog_kluch_3")
                {
                    spriteKey = Resources.Load(ManagerHog.pathImageKey3, typeof(Sprite)) as Sprite;
                    if (spriteKey != null)
                    {
                        GameObject childWidget = new GameObject();
                        SpriteRenderer spRendChild = childWidget.AddComponent<SpriteRenderer>();
                        spRendChild.sprite = spriteKey;
                        childWidget.layer = LayerMask.NameToLayer("Interface");
                        childWidget.transform.position = ManagerHog.PGate3Close.transform.position;
                        childWidget.transform.parent = ManagerHog.PGate3Close.transform;
                        childWidget.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
                        AttachedToMouseObj = AttachedObj;
                        scriptInterface.DetachFromCursor(true);
                        AttachedToMouseObj.SetActive(false);
                        ManagerSound.PlaySound("hog_put_key", (int)EnMusicAudioTypes.sound);
                    }
                    return true;
                }
                else
                {
                    ManagerSound.PlaySound("hog_put_wrong_key", (int)EnMusicAudioTypes.sound);
                    scriptInterface.ComeBackToInitPosition();
                }
                return false;
            }
            else // no suitable ObjGate
            {
                return false;
            }
        }
    }

    /// <summary>
    /// Waits one frame, then sets the accepted key's local position to the same (0, 0, -1) offset
    /// used for the gate sprites.
    /// </summary>
    private System.Collections.IEnumerator ChangeLocalPosDelayed()
    {
        yield return null;
        AttachedToMouseObj.transform.localPosition = new Vector3(0.0f, 0.0f, -1.0f);
    }
}
