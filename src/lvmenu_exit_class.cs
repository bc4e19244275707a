/*
 * Returns to the main menu when this sprite is clicked. Its sprite is swapped to a glow image
 * while the pointer is over it and back to the normal image when the pointer leaves.
 */
using UnityEngine;

public class lvmenu_exit_class : MonoBehaviour
{
    private float TimeMDownFireOnce = 0;
    public Sprite reset_push;
    public Sprite reset_glow;
    public Sprite reset_normal;
    private ManagerGlobaLFunc PMClobalFunc;


    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
    }


    void OnMouseDown()
    {
        // Clicks within 0.11 s of the last accepted press are ignored. The timestamp is refreshed
        // even when the multitouch check rejects the press, so a rejected touch also restarts the
        // wait.
        if (TimeMDownFireOnce + 0.11 < Time.time)
        {
            if (GUIUtility.hotControl == 0)     // проверка многокасания - не обрабатывать касания после первого
            {
                ManagerSound.PlaySound("click", 2);
                PMClobalFunc.ExitCurrentSceneAndLoadNext("main_menu", false, true);
            }
            TimeMDownFireOnce = Time.time;
        }
    }


    private void reset_back()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }


    void OnMouseEnter()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = reset_glow;
    }


    void OnMouseExit()
    {
        gameObject.GetComponent<SpriteRenderer>().sprite = reset_normal;
    }

    void Update()
    {

    }

}
