/*
 * Slides the common interface background vertically. StartSwimming records the direction and start
 * time, then restarts SwimCommonInterfProcess, which offsets the object from its Awake position by
 * a fraction of the maximum interface height over DEF_Time_Interface_Move seconds. Sliding in
 * moves from one height below up to the initial position, and sliding out moves down by one
 * height. After the final position is set, every other object in ListBufInterfCommonObjs is
 * unparented.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

// flag [main_menu__interface_main] InterfUpDown_DebF_lastmenu
public class InterfCommonBgClass : MonoBehaviour
{
    ManagerGlobaLFunc PMClobalFunc;

    float startInvTime;

    bool bInVisible;
    Vector3 InitialCoordV3;

    void Awake()
    {
        // The home position is captured once here; every slide offset is measured from it.
        InitialCoordV3 = gameObject.transform.position;


        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingCommonInterface();

    }

    bool bDisableParent;    // flag [move_interface]

    public void StartSwimming(bool toVisible)
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        bInVisible = toVisible;
        startInvTime = Time.time;
        bDisableParent = false;

        // Stopping running coroutines cancels a slide in progress, so the new slide restarts from
        // its own starting offset rather than from the current position.
        StopAllCoroutines();
        StartCoroutine(SwimCommonInterfProcess());
    }


    IEnumerator SwimCommonInterfProcess()
    {
        while (true)
        {

            float lcl_currTimeMoveCoord;

            Vector3 v3rofl = InitialCoordV3;
            // Normalised time: with a 0.5 s move time, 0.25 s elapsed and height 2, t is 0.5 and
            // the y offset is 1 in either direction.
            lcl_currTimeMoveCoord = (Time.time - startInvTime) / ManagerGlobaLFunc.DEF_Time_Interface_Move;

            if (bInVisible)
            {
                if (lcl_currTimeMoveCoord <= 1f)    // process
                {
                    v3rofl.y = v3rofl.y - ((1f - lcl_currTimeMoveCoord) * (PMClobalFunc.GetMaximumCommonInterfHeight(false)));
                    gameObject.transform.position = v3rofl;

                    yield return null;
                }
                else    // last iteration
                {
                    // This uses two steps: the first frame past t = 1 snaps exactly to the target,
                    // and the next frame detaches the children and ends.
                    if (!bDisableParent)
                    {
                        gameObject.transform.position = InitialCoordV3;
                        bDisableParent = true;
                        yield return null;
                    }
                    else
                    {
                        // Detach children
                        foreach (GameObject elm_go in ManagerGlobaLFunc.ListBufInterfCommonObjs)
                        {
                            // Any entry that is this object itself is skipped.
                            if (!elm_go.Equals(this.gameObject))
                            {
                                elm_go.transform.parent = null;
                            }
                        }

                        yield break;
                    }
                }

            }
            else // bInVisible is false
            {
                if (lcl_currTimeMoveCoord <= 1f)    // process
                {
                    v3rofl.y -= lcl_currTimeMoveCoord * (PMClobalFunc.GetMaximumCommonInterfHeight(false));
                    gameObject.transform.position = v3rofl;

                    yield return null;
                }
                else    // last iteration
                {
                    if (bDisableParent)
                    {
                        // Sliding out ends by leaving the loop, and the detach after it matches
                        // the slide-in path.
                        break;   // exit from WHILE
                    }
                    else
                    {
                        v3rofl.y -= PMClobalFunc.GetMaximumCommonInterfHeight(false);
                        gameObject.transform.position = v3rofl;

                        bDisableParent = true;
                        yield return null;
                    }

                }
            }

        }


        // Detach children
        foreach (GameObject elm_go in ManagerGlobaLFunc.ListBufInterfCommonObjs)
        {
            if (!elm_go.Equals(this.gameObject))
            {
                elm_go.transform.parent = null;
            }
        }


    }

}
