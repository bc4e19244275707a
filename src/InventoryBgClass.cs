/*
 * Slides the inventory bar up and down between its starting position and a point
 * GetMaximumInventoryHeight lower. StartSwimming sets the direction and restarts
 * SwimInventoryProcess, which interpolates over DEF_Time_Interface_Move seconds and snaps to the
 * end position. On the next frame it detaches the other objects in ListBufInventoryObjs from their
 * parents. Only the showing slide reports completion through IntefaceEndSwimmingHandler.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class InventoryBgClass : MonoBehaviour 
{
    private float startInvTime;
    private bool bInVisible;
    private Vector3 InitialCoordV3;

    private ManagerGlobaLFunc PMClobalFunc;

    private void Awake()
    {
        // The starting position is the fully shown position, and both slides are measured from it.
        InitialCoordV3 = gameObject.transform.position;
        PMClobalFunc= ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingInventory();
    }

    private bool bDisableParent;

    public void StartSwimming(bool toVisible)
    {
        bInVisible = toVisible;
        startInvTime = Time.time;
        bDisableParent = false;
        // Ends any slide in progress, so only one coroutine moves the bar.
        StopAllCoroutines();
        StartCoroutine(SwimInventoryProcess());
    }

    private IEnumerator SwimInventoryProcess()
    {
        while (true)
        {
            Vector3 temp_coord = InitialCoordV3;
            float fraction = ((Time.time - startInvTime) / ManagerGlobaLFunc.DEF_Time_Interface_Move); 
            if (bInVisible)
            {
                if (fraction <= 1)
                {
                    // Showing: the offset shrinks from the full height to 0; with a height of 4
                    // and fraction 0.25 the bar sits 3 units below its start.
                    temp_coord.y -= (1 - fraction) * PMClobalFunc.GetMaximumInventoryHeight();
                    gameObject.transform.position = temp_coord;
                    yield return null;
                }
                else {
                    // bDisableParent marks the frame of the snap, so detaching the items, and for
                    // showing the handler call, happen one frame after the bar reaches its end.
                    if (!(bDisableParent))
                    {
                        gameObject.transform.position = InitialCoordV3;
                        bDisableParent = true;
                        yield return null;
                    }
                    else {
                        foreach (GameObject item in ManagerGlobaLFunc.ListBufInventoryObjs)
                        {
                            if(! (item.Equals(gameObject))){ 
                            item.transform.parent = null;
                            }
                        }
                        ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.inventory);
                        yield break;
                    }
                }
            }
            else
            { 
                if (fraction <= 1)
                {
                    // Hiding: the offset grows from 0 to the full height; this path leaves the
                    // loop and detaches the items afterwards without calling the handler.
                    temp_coord.y-= fraction * PMClobalFunc.GetMaximumInventoryHeight();
                    gameObject.transform.position = temp_coord;
                    yield return null;
                }
                else{
                    if (bDisableParent)
                    {
                        break;
                    }
                    temp_coord.y -= PMClobalFunc.GetMaximumInventoryHeight();
                    gameObject.transform.position = temp_coord;
                    bDisableParent = true;
                    yield return null;
                }
            }
        }
        foreach (GameObject item in ManagerGlobaLFunc.ListBufInventoryObjs)
        {
            if (!(item.Equals(gameObject)))
            {
                item.transform.parent = null;
            }
        }
    }
}
