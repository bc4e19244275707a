/*
 * Cancel button of the continue prompt. A press shows the pushed sprite, plays a sound and locks
 * all mouse events. After 0.2 s it restores the sprite, turns off trigger_lock and queues a 0.2 s
 * fade for the prompt background, both buttons and their texts. After another 0.2 s it unlocks the
 * mouse, so input is blocked for about 0.4 s in total. On Start, the button label is read from the
 * interfaces XML.
 */
using UnityEngine;

public class lvmenu_btn_no_class : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    public GameObject text_button_cancel;

    public GameObject trigger_lock;

    public GameObject bg_continue;
    public GameObject btn_ok;
    public GameObject btn_no;
    public GameObject text_btn_ok;
    public GameObject text_btn_no;
    public GameObject text_continue_1;
    public GameObject text_continue_2;

    public Sprite button_push;
    public Sprite button_glow;
    public Sprite button_normal;

    public int num_button;

    private float TimeMDownFireOnce;

    private void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
        string tempimstr;
        if (xml_processing.GetLastXmlOperState())
        {
            tempimstr = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tempimstr = "";
        }
        text_button_cancel.GetComponent<TextMesh>().text = tempimstr;
    }

    private void OnMouseDown()
    {
        // Debounce: a press within 0.11 s of the previous one is ignored. The timestamp is updated
        // even when the press is rejected below.
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            // A non-zero GUIUtility.hotControl means an IMGUI control owns the mouse, so the press
            // is ignored.
            if (GUIUtility.hotControl == 0)
            {
                {
                    GetComponent<SpriteRenderer>().sprite = button_push;
                    ManagerSound.PlaySound("reset", 2);
                    Invoke("reset_back", 0.2f);

                    // The full lock stays in place until unlock runs from reset_back, about 0.4 s
                    // after the press.
                    ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
                }
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    private void reset_back()
    {
        GetComponent<SpriteRenderer>().sprite = button_normal;

        trigger_lock.SetActive(false);

        // All seven objects get the same timing. Only bg_continue differs, passing true as its
        // fifth flag.
        ManagerPackOperation.QueueAppearDisappearSprite(bg_continue, 0.2f, 0f, false, false, true, false);
        ManagerPackOperation.QueueAppearDisappearSprite(btn_ok, 0.2f, 0f, false, false, false, false);
        ManagerPackOperation.QueueAppearDisappearSprite(btn_no, 0.2f, 0f, false, false, false, false);
        ManagerPackOperation.QueueAppearDisappearSprite(text_btn_ok, 0.2f, 0f, false, false, false, false);
        ManagerPackOperation.QueueAppearDisappearSprite(text_btn_no, 0.2f, 0f, false, false, false, false);
        ManagerPackOperation.QueueAppearDisappearSprite(text_continue_1, 0.2f, 0f, false, false, false, false);
        ManagerPackOperation.QueueAppearDisappearSprite(text_continue_2, 0.2f, 0f, false, false, false, false);

        // The unlock delay matches the 0.2 s fade, so input stays blocked until the prompt has
        // gone.
        Invoke("unlock", 0.2f);
    }

    private void OnMouseEnter()
    {
        {
            GetComponent<SpriteRenderer>().sprite = button_glow;
        }
    }

    private void OnMouseExit()
    {
        {
            GetComponent<SpriteRenderer>().sprite = button_normal;
        }
    }

    private void unlock()
    {
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
    }

    private void Update()
    {
    }
}
