/*
 * Shared base for the search-panel variants and for the gates over the panel. Subclasses keep two
 * parallel lists in which one index pairs a clickable scene object with its panel entry. They find
 * a pair through predicateFindClickIndex after storing the object they want in predicClickObj.
 * Gate state lives in static fields on ManagerHog. ActivateGatesOnHogTable first strips any key
 * sprite left on each gate, then loads the gate images and places each gate closed or lowered.
 * OpenGate and TryDragGate later read and set the same open flags to play the opening animation or
 * the drag animation.
 */
using System.Collections.Generic;
using UnityEngine;

public abstract class HogImplementationClass : MonoBehaviour {
	/// <summary>
	/// Scene objects the player must click. Index i matches index i of ListTextHogObj, and
	/// subclasses add and remove in pairs so both lists keep the same length.
	/// </summary>
	protected List<GameObject> ListClickHogObj;
	/// <summary>
	/// Panel entries (text labels or shadows), paired by index with ListClickHogObj. Entries below
	/// index visibleMaxCount are the ones shown on the panel.
	/// </summary>
	protected List<GameObject> ListTextHogObj;
	/// <summary>
	/// Number of panel slots shown at once. Entries at or beyond this index wait hidden until a
	/// slot frees.
	/// </summary>
	protected int visibleMaxCount;
	/// <summary>
	/// Search target for predicateFindClickIndex, because List.FindIndex passes the predicate only
	/// the element. It must be set right before each FindIndex call.
	/// </summary>
	protected GameObject predicClickObj;

	public abstract void FlyToHogTable(GameObject clickObj, string nameFlyObj);
	public virtual void OpenHog(string cNamesHogObjs, string cNamesRealHogObjs, object[] ArrEnumPos, int visibleAtOnce) {}
	public virtual void ModifyTextNameOnHiddenTable(EnHogTypeModify TypeModify, string nameClickObj) {}
	public abstract List<GameObject> GetNotFoundedHogObjs();
	/// <summary>
	/// The default treats every object as reachable, so a subclass that does not override it
	/// reports all visible entries as not yet found.
	/// </summary>
	public virtual bool IsAssociatedObjectOnHogTable(GameObject gClickObj) {return true;}
	/// <summary>
	/// Compares each list element with predicClickObj through Equals. It is used as the Predicate
	/// argument of FindIndex on either list.
	/// </summary>
	protected bool predicateFindClickIndex(GameObject gObj) {return (Equals(predicClickObj, gObj));}


    // Switch on/off gates hog
    public void ActivateGatesOnHogTable(string pathImageGate1, bool stateGate1, string pathImageGate2, bool stateGate2, string pathImageGate3, bool stateGate3, string pathImageKey1, string pathImageKey2, string pathImageKey3)
    {
        // Removes the key sprite that a correct key drop parents under each gate. Unparenting
        // before DestroyImmediate leaves the gate childless at once, so the next key sprite
        // becomes child 0 again.
        if (ManagerHog.PGate1Close != null && ManagerHog.PGate1Close.transform.childCount != 0)
        {
            Transform childWidget_last_Attached = ManagerHog.PGate1Close.transform.GetChild(0);
            if (childWidget_last_Attached != null)
            {
                childWidget_last_Attached.parent = null;
                DestroyImmediate(childWidget_last_Attached.gameObject);
            }
        }
        if (ManagerHog.PGate2Close != null && ManagerHog.PGate2Close.transform.childCount != 0)
        {
            Transform childWidget_last_Attached = ManagerHog.PGate2Close.transform.GetChild(0);
            if (childWidget_last_Attached != null)
            {
                childWidget_last_Attached.parent = null;
                DestroyImmediate(childWidget_last_Attached.gameObject);
            }
        }
        if (ManagerHog.PGate3Close != null && ManagerHog.PGate3Close.transform.childCount != 0)
        {
            Transform childWidget_last_Attached = ManagerHog.PGate3Close.transform.GetChild(0);
            if (childWidget_last_Attached != null)
            {
                childWidget_last_Attached.parent = null;
                DestroyImmediate(childWidget_last_Attached.gameObject);
            }
        }

        // A key image path is stored only when one is given, so an empty argument keeps the path
        // set by an earlier call.
        if (!string.IsNullOrEmpty(pathImageKey1))
        {
            ManagerHog.pathImageKey1 = pathImageKey1;
        }
        if (!string.IsNullOrEmpty(pathImageKey2))
        {
            ManagerHog.pathImageKey2 = pathImageKey2;
        }
        if (!string.IsNullOrEmpty(pathImageKey3))
        {
            ManagerHog.pathImageKey3 = pathImageKey3;
        }

        Sprite spriteGate;
        Vector3 V3_new_loc_pos_gate;

        // An empty gate path leaves that gate as it was. A path whose sprite fails to load hides
        // the gate instead.
        if (pathImageGate1.Length != 0)
        {
            spriteGate = Resources.Load(pathImageGate1, typeof(Sprite)) as Sprite;
            if (spriteGate != null)
            {
                ManagerHog.PGate1Close.SetActive(true);
                ManagerHog.spRendGate1.sprite = spriteGate;
                // An open gate is placed openGateDistance lower than its start position. For
                // example, with a start y of 1.5 and a distance of 2, an open gate sits at y -0.5
                // and a closed one at 1.5. The open flag is stored only when the sprite loaded.
                V3_new_loc_pos_gate = ManagerHog.initial_position_Gate1;
                if (stateGate1)
                {
                    V3_new_loc_pos_gate.y -= ManagerHog.openGateDistance;
                }
                ManagerHog.PGate1Close.transform.position = V3_new_loc_pos_gate;
                ManagerHog.stateGate1 = stateGate1;
            }
            else
            {
                ManagerHog.PGate1Close.SetActive(false);
            }
        }
        if (pathImageGate2.Length != 0)
        {
            spriteGate = Resources.Load(pathImageGate2, typeof(Sprite)) as Sprite;
            if (spriteGate != null)
            {
                ManagerHog.PGate2Close.SetActive(true);
                ManagerHog.spRendGate2.sprite = spriteGate;
                V3_new_loc_pos_gate = ManagerHog.initial_position_Gate2;
                if (stateGate2)
                {
                    V3_new_loc_pos_gate.y -= ManagerHog.openGateDistance;
                }
                ManagerHog.PGate2Close.transform.position = V3_new_loc_pos_gate;
                ManagerHog.stateGate2 = stateGate2;
            }
            else
            {
                ManagerHog.PGate2Close.SetActive(false);
            }
        }
        if (pathImageGate3.Length != 0)
        {
            spriteGate = Resources.Load(pathImageGate3, typeof(Sprite)) as Sprite;
            if (spriteGate != null)
            {
                ManagerHog.PGate3Close.SetActive(true);
                ManagerHog.spRendGate3.sprite = spriteGate;
                V3_new_loc_pos_gate = ManagerHog.initial_position_Gate3;
                if (stateGate3)
                {
                    V3_new_loc_pos_gate.y -= ManagerHog.openGateDistance;
                }
                ManagerHog.PGate3Close.transform.position = V3_new_loc_pos_gate;
                ManagerHog.stateGate3 = stateGate3;
            }
            else
            {
                ManagerHog.PGate3Close.SetActive(false);
            }

        }
    }

    // Сдвинуть открывающиеся ворота
    public void OpenGate(GameObject PObjGate)
    {
        // Acts only on a closed gate. The flag turns true as the animation starts, so a repeated
        // call while it plays starts nothing more. The gate number, 1 to 3, goes to
        // OnStartOpenHogGateHandler.
        if (Equals(PObjGate, ManagerHog.PGate1Close))
        {
            if (!ManagerHog.stateGate1)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(1);
                Animator animator = ManagerHog.PGate1Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_open");
                ManagerHog.stateGate1 = true;
                ManagerSound.PlaySound("open_gate", (int)EnMusicAudioTypes.sound);
            }
        }
        else if (Equals(PObjGate, ManagerHog.PGate2Close))
        {
            if (!ManagerHog.stateGate2)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(2);
                Animator animator = ManagerHog.PGate2Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_open");
                ManagerHog.stateGate2 = true;
                ManagerSound.PlaySound("open_gate", (int)EnMusicAudioTypes.sound);
            }
        }
        else if (Equals(PObjGate, ManagerHog.PGate3Close))
        {
            if (!ManagerHog.stateGate3)
            {
                ManagerGlobaLFunc.OnStartOpenHogGateHandler(3);
                Animator animator = ManagerHog.PGate3Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_open");
                ManagerHog.stateGate3 = true;
                ManagerSound.PlaySound("open_gate", (int)EnMusicAudioTypes.sound);
            }
        }
    }

    // Показ анимации опускания ворот
    public void TryDragGate(GameObject PObjGate)
    {
        // Plays the drag animation and sound on a closed gate without changing its open flag, so
        // it can run any number of times. An open gate or any other object does nothing.
        if (Equals(PObjGate, ManagerHog.PGate1Close))
        {
            if (!ManagerHog.stateGate1)
            {
                Animator animator = ManagerHog.PGate1Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_drag");
                ManagerSound.PlaySound("drag_gate", (int)EnMusicAudioTypes.sound);
            }
        }
        else if (Equals(PObjGate, ManagerHog.PGate2Close))
        {
            if (!ManagerHog.stateGate2)
            {
                Animator animator = ManagerHog.PGate2Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_drag");
                ManagerSound.PlaySound("drag_gate", (int)EnMusicAudioTypes.sound);
            }
        }
        else if (Equals(PObjGate, ManagerHog.PGate3Close))
        {
            if (!ManagerHog.stateGate3)
            {
                Animator animator = ManagerHog.PGate3Close.GetComponent<Animator>();
                animator.enabled = true;
                animator.SetTrigger("F_start_drag");
                ManagerSound.PlaySound("drag_gate", (int)EnMusicAudioTypes.sound);
            }
        }
    }

    // Common readonly values to help the subclass
    protected readonly float DEF_X_Center_MostLeft_Object_In_Table = -2.259968f;
    /// <summary>
    /// Together with the X origin above, these set the three-column, four-row text grid of
    /// hog_long_classic. Column k sits at x = -2.259968 + k·2.259968 and row r at y = -2.689024 +
    /// r·(-0.279312), so rows step down by about 0.28.
    /// </summary>
    protected readonly float DEF_Y_Center_MostLeft_Object_In_Table = -2.689024f;
    protected readonly float DEF_Step_X_hidden_inv_table = 2.259968f;
    protected readonly float DEF_Step_Y_hidden_inv_table = -0.279312f;
}
