/*
 * Shows a tooltip near the mouse while it is over this exit's 2D collider, and hides it when the
 * mouse leaves. A title appears only after SetXmlTagOfTitle has given a non-empty tag. Enter and
 * exit events are each ignored within 0.07 seconds of the last accepted one, or of Start. A
 * coroutine started in Start also checks the collider bounds every second frame and closes the
 * title if the mouse has left without an exit event.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class show_exit_scene_title_class : MonoBehaviour
{
    public string showLayer = "Interface";
    private string xmlTag = string.Empty;

    private float TimeMEnterFireOnce;
    private float TimeMLeaveFireOnce;
    private bool b_title_active;

    private BoxCollider2D box2dcoll;

    // Use this for initialization
    void Start ()
    {
        TimeMEnterFireOnce = Time.time;
        TimeMLeaveFireOnce = Time.time;
        box2dcoll = GetComponent<BoxCollider2D>();
        StartCoroutine(ProcessExit());
    }

    public void SetXmlTagOfTitle(string tag)
    {
        xmlTag = tag;
    }

    private void OnMouseEnter()
    {
        // Example: if the last accepted enter was at 5.00 s, an enter at 5.05 s is ignored and one
        // at 5.08 s shows the title.
        if (!string.IsNullOrEmpty(xmlTag) && (TimeMEnterFireOnce + 0.07 < Time.time))
        {
            TimeMEnterFireOnce = Time.time;
            b_title_active = true;
            Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
            ManagerDialog.ShowTitleWithEffect(string.Empty, xmlTag, mousePos, this.showLayer);
        }
    }

    private void OnMouseExit()
    {
        if (b_title_active && (TimeMLeaveFireOnce + 0.07 < Time.time))
        {
            b_title_active = false;
            TimeMLeaveFireOnce = Time.time;
            ManagerDialog.CloseTitleWithEffect();
        }
    }

    IEnumerator ProcessExit()
    {
        while (true)
        {
            // Two yields mean the bounds check runs every second frame, not every frame.
            yield return null;
            yield return null;
            if (b_title_active)
            {
                if (box2dcoll != null)
                {
                    Vector3 mousePos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
                    // Giving the mouse point the object's own z lets the bounds test turn on x and
                    // y rather than the camera's depth.
                    mousePos.z = transform.position.z;
                    if (!box2dcoll.bounds.Contains(mousePos))
                    {
                        b_title_active = false;
                        ManagerDialog.CloseTitleWithEffect();
                    }
                }
            }
        }
    }
}
