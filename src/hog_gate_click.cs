/*
 * Registers a gate with ManagerHog at start and routes clicks on it to the classic table. Start
 * adds the gate to the shared buffer list, keeps it across scene loads, stops its animator,
 * registers it by exact name, then deactivates it. A click opens the gate when an
 * IHogClickGateReaction component accepts the cursor's attached object, and otherwise tries to
 * drag it.
 */
using UnityEngine;

public class hog_gate_click : MonoBehaviour {

    private float TimeMDownFireOnce;
    private Animator compAnim;

    // Use this for initialization
    void Start ()
    {
        ManagerGlobaLFunc.ListBufHogObjs.Add(this.gameObject);
        DontDestroyOnLoad(this.gameObject);
        compAnim = this.gameObject.GetComponent<Animator>();
        compAnim.enabled = false;
        if (this.gameObject.name == "GateHogClose_1")
        {
            ManagerHog.SetReferenceGate1(this.gameObject);
        }
        else if (this.gameObject.name == "GateHogClose_2")
        {
            ManagerHog.SetReferenceGate2(this.gameObject);
        }
        else if (this.gameObject.name == "GateHogClose_3")
        {
            ManagerHog.SetReferenceGate3(this.gameObject);
        }

        TimeMDownFireOnce = Time.time;

        this.gameObject.SetActive(false);
    }

    private void OnMouseDown()
    {
        // Clicks within 0.07 s of the last accepted one are dropped: after one at 1.00, a click at
        // 1.05 is ignored and one at 1.08 passes. The timestamp updates even when an IMGUI control
        // holds the mouse.
        if (TimeMDownFireOnce + 0.07 < Time.time)
        {
            if (GUIUtility.hotControl == 0)
            {
                IHogClickGateReaction gateReaction;
                hog_classic hogRef = (hog_classic)ManagerHog.GetHogReference(EnHogType.classic, null);
                gateReaction = GetComponent(typeof(IHogClickGateReaction)) as IHogClickGateReaction;
                if (gateReaction != null)
                {
                    if (gateReaction.HogClickGateReactionOnMouse(gameObject, ManagerCursor.AttachedObjToCursor))
                    {
                        hogRef.OpenGate(gameObject);
                    }
                    else
                    {
                        hogRef.TryDragGate(gameObject);
                    }
                }
                else
                {
                    hogRef.TryDragGate(gameObject);
                }
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    /// <summary>
    /// Both end handlers switch the animator off again, as Start did.
    /// </summary>
    private void OnEndGateOpen()
    {
        compAnim.enabled = false;
    }

    private void OnEndGateDrag()
    {
        compAnim.enabled = false;
    }
}
