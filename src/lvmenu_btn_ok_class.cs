/*
 * OK button of the continue prompt. A press that passes the same 0.11 s debounce and hotControl
 * check shows the pushed sprite and plays a sound. It then sets game_mode to 0 and asks
 * ManagerGlobaLFunc to leave the current scene and load scene01. Hover switches between the glow
 * and normal sprites, and the label comes from the interfaces XML.
 */
using UnityEngine;

public class lvmenu_btn_ok_class : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    public GameObject text_button_ok;

    public Sprite button_push;
    public Sprite button_glow;
    public Sprite button_normal;

    public int num_button;

    private float TimeMDownFireOnce;

    private void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
        string tempimstr;
        if (xml_processing.GetLastXmlOperState())
        {
            tempimstr = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tempimstr = "";
        }
        text_button_ok.GetComponent<TextMesh>().text = tempimstr;
    }

    private void OnMouseDown()
    {
        if (TimeMDownFireOnce + 0.11f < Time.time)
        {
            if (GUIUtility.hotControl == 0)
            {
                {
                    GetComponent<SpriteRenderer>().sprite = button_push;
                    ManagerSound.PlaySound("reset", 2);
                    Invoke("reset_back", 0.2f);

                    // game_mode is set before the scene change is requested, so it is already in
                    // place when the next scene loads.
                    ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = 0;

                    PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);

                }
            }
            TimeMDownFireOnce = Time.time;
        }
    }

    private void reset_back()
    {
        GetComponent<SpriteRenderer>().sprite = button_normal;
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

    private void Update()
    {
    }
}
