/*
 * Drives the persistent interface camera: each frame it routes a left click to the first open
 * panel in a fixed priority order and closes that panel when the click lands outside it. The order
 * is in-game submenu, pending dialog, detail plan, minigame help, diary, then miniplan. A right
 * click sends the attached interface item back, and the same frame also advances active pack
 * animations and hides spent help particles. GamePlayMoneyProcess runs for the object's lifetime,
 * folding intermediate gaming wins into the gaming-win counter and starting or extending a
 * gaming_win to level_win flow. FlowMoneyProcess, started by StartFlowMoney, moves
 * StepTickFlowMoney per tick between the two visible counters until the source runs out.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using UnityEngine.SceneManagement;

public class interface_camera : MonoBehaviour
{
    ManagerGlobaLFunc PMClobalFunc;
    /// <summary>
    /// Pending screen captures keyed by their target object; each object holds at most one rect,
    /// and a newer request replaces the older one.
    /// </summary>
    Dictionary<GameObject, Rect> DictScrToTexture;   // flag [interface_camera] StartMakeScreenAreaToTexture

    ManagerHelp PMHelpFunc;

    //------------------------------------------------
    void Awake()
    {
        // Keeps this camera and its running coroutines alive across scene loads; the aspect ratio
        // is applied before the global settings are initialised with the same camera.
        DontDestroyOnLoad(gameObject);
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());

        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingInterfaceCamera(gameObject.GetComponent<Camera>());


        PMHelpFunc = ManagerHelp.Instance;

        DictScrToTexture = new Dictionary<GameObject, Rect>();

    }
    //---------------------------------------------------------------------

    //=================================================
    #region IMAGE_SCREEN_CAPTURE_TO_TEXTURE
    // flag [interface_camera] StartMakeScreenAreaToTexture
    public void StartMakeScreenAreaToTexture(GameObject Mesh3dObj, Rect scrArea)    
    {
        // Removing before adding replaces an existing entry, since Dictionary.Add throws
        // ArgumentException on a duplicate key.
        if (DictScrToTexture.ContainsKey(Mesh3dObj))
            DictScrToTexture.Remove(Mesh3dObj);
        DictScrToTexture.Add(Mesh3dObj, scrArea);

    }
    void Start()
    {
        // Started once; the coroutine loops forever and checks for pending gaming wins once per
        // frame.
        StartCoroutine(GamePlayMoneyProcess());
    }
    void ScreenAreaToTextureProcess(GameObject Obj3d, Rect scrArea)
    {
        Texture2D pTxtScHelp = null;
        Int32 aa;

        // Anti-aliasing is saved and switched off only around the pixel read, then restored, so
        // the global quality setting ends up unchanged.
        aa = QualitySettings.antiAliasing;
        QualitySettings.antiAliasing = 0;

        // Width and height are rounded, so a 100.4 x 50.6 area gives a 100 x 51 texture;
        // ReadPixels copies that area of the active render target to the texture's origin, and
        // Apply uploads it without mipmaps.
        pTxtScHelp = new Texture2D(Mathf.RoundToInt(scrArea.width), Mathf.RoundToInt(scrArea.height), TextureFormat.ARGB32, false);
        pTxtScHelp.ReadPixels(scrArea, 0, 0, false);
        pTxtScHelp.Apply();

        QualitySettings.antiAliasing = aa;

        // The finished texture is handed to the global callback together with the object it was
        // captured for.
        ManagerGlobaLFunc.OnCallBackScrTexture(pTxtScHelp, Obj3d);

    }
    #endregion
    //=================================================
    //---------------------------------------------------------------------
    void Update()
    {
        Vector3 v3a;
        RaycastHit2D hit_a = new RaycastHit2D();
        SpriteRenderer spr_rend_bg = null;

        int layerMaskCommInterf;

        // ------------------------------------------------
        if (!ManagerGlobaLFunc.F_deactivate_right_mouse_click && ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 1))
        {
            IMouseAttaching pInterfAttached = ManagerGlobaLFunc.GetScriptAttachedInterface();

            if (pInterfAttached != null)
            {
                pInterfAttached.ComeBackToInitPosition();
            }
        }

        // ------------------------------------------------
        // any event
        if (ControlMouseEvents.GetMouseButtonState(ControlMouseEvents.En_typeStateMouseButton.down, 0))
        {


            // Because this is an else-if chain, only one panel is handled per click; an open
            // submenu blocks every later check, even in main_menu, where its own branch does
            // nothing.
            if (MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty)
            {
                // Only for not main menu
                if (ManagerGlobaLFunc.sceneCurName != "main_menu")
                {

                    // point
                    v3a = Camera.main.ScreenToWorldPoint(Input.mousePosition);

                    if (ManagerRenderMenuClass.bgMenuObj != null)
                    {
                        spr_rend_bg = ManagerRenderMenuClass.bgMenuObj.GetComponent<SpriteRenderer>();

                        // load bottom subMenu in game
                        if (spr_rend_bg != null)
                        {
                            // The point takes the sprite's z so that Bounds.Contains effectively
                            // tests only x and y.
                            v3a.z = spr_rend_bg.bounds.center.z;
                            if (!spr_rend_bg.bounds.Contains(v3a))
                            {
                                // The background gets its closing hook first, and then the submenu
                                // state is set to empty.
                                ManagerRenderMenuClass.bgMenuObj.GetComponent<subbg_for_rend_menu_class>().OnBeforeClosing();
                                MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.empty);
                            }
                        }

                    }

                }// load present SubMenu in game

            }// CurOpenSubMenu != En_typeSubMenu.empty
            else if (!ManagerDialog.F_opening && !ManagerDialog.F_closing && ManagerDialog.F_opened)  // need to open next dialog
            {
                // When a dialog is fully open and neither opening nor closing, any click opens the
                // dialog tagged as next.
                ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
            }
            else if (InventoryGlobFuncClass.F_DetailPlanOpened)
            {
                // Unlike the submenu branch, this uses this camera rather than Camera.main; the
                // plan closes only if the click misses both the plan sprite and the inventory.
                v3a = GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
                v3a.z = InventoryGlobFuncClass.PBg_DetailPlus_plan.transform.position.z;

                if (!InventoryGlobFuncClass.PBg_DetailPlus_plan.GetComponent<SpriteRenderer>().bounds.Contains(v3a) &&
                    !InventoryGlobFuncClass.IsPointClickOnInventory(v3a))
                {
                    InventoryGlobFuncClass.CloseDetailPlanInvObj();
                }
            }
            else if (ManagerMinigame.F_mg_help_opened && !ManagerMinigame.F_mg_help_closing)
            {
                // Help and diary take raw screen coordinates; the diary ignores clicks while it is
                // closing or sliding.
                if (!ManagerMinigame.IfClickOnOpenMgHelp(Input.mousePosition))
                {
                    ManagerMinigame.CloseMgHelp();
                }
            }

            else if (ManagerDiary.F_diary_opened && !ManagerDiary.F_diary_closing && !ManagerDiary.F_diary_sliding)
            {
                if (!ManagerDiary.IfClickOnOpenDiary(Input.mousePosition))
                {
                    ManagerDiary.CloseDiary();
                }
            }

            else if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1 && ManagerMiniPlan.mpFrameObj != null)
            {
                // The miniplan closes only when three things hold: the click is outside the frame
                // collider, the interface camera's ray hits nothing on the Interface layer, and no
                // inventory object is flying.
                v3a = this.gameObject.GetComponent<Camera>().ScreenToWorldPoint(Input.mousePosition);
                v3a.z = ManagerMiniPlan.mpFrameObj.transform.position.z;

                if (!ManagerMiniPlan.mpFrameObj.GetComponent<Collider2D>().bounds.Contains(v3a))
                {
                    layerMaskCommInterf = 1 << LayerMask.NameToLayer("Interface");
                    hit_a = Physics2D.GetRayIntersection(ManagerGlobaLFunc.PInterfaceCamera.ScreenPointToRay(Input.mousePosition),
                                                                        Mathf.Infinity, layerMaskCommInterf);

                    if (hit_a.transform == null && !InventoryGlobFuncClass.isAnyObjectFlying())
                        ManagerMiniPlan.CloseMiniPlan(false);
                }
            }


            // Runs on every left click, whichever branch above was taken.
            ManagerDialog.OnClickCloseRejection();
        }




        // pack operations
        if (ManagerPackOperation.F_pack_scale_active)
        {
            // Each pack effect runs on its own flag, so several can advance in the same frame.
            ManagerPackOperation.ScalingPackObjects();
        }
        if (ManagerPackOperation.F_pack_alpha_active)
        {
            ManagerPackOperation.DisappearAppearPackObjects();
        }
        if (ManagerPackOperation.F_pack_pulse_active)
        {
            ManagerPackOperation.PulsePackObjects();
        }
        if (ManagerPackOperation.F_pack_ripple_active)
        {
            ManagerPackOperation.RipplePackObjects();
        }

        // auto deactivate particles
        if (ManagerHelp.PHelpParticleMain != null)
        {
            // Once IsAlive reports no live particles, the help particle object is deactivated
            // until it is used again.
            if (ManagerHelp.PHelpParticleMain.activeSelf)
            {
                if (!ManagerHelp.PHelpParticleMain.GetComponent<ParticleSystem>().IsAlive())
                {
                    ManagerHelp.PHelpParticleMain.SetActive(false);
                }
            }
        }
    }
    //-------------------------------------------------------------------------
    // flow icons UpDown process
    public void StartFlowMoney()
    {
        // Each call starts a separate coroutine instance.
        StartCoroutine(FlowMoneyProcess());
    }

    IEnumerator FlowMoneyProcess()
    {
        while (true)
        {
            // check a ending of flow
            if (ManagerMoneyControl.ValueMoneyVisibleFrom <= ManagerMoneyControl.StepTickFlowMoney)
            {
                ManagerMoneyControl.b_flow_ending = true;

                ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.ValueMoneyVisibleFrom;
                ManagerMoneyControl.ValueMoneyVisibleFrom = 0;
                ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
                ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();

                // b_flow_ending is set before this pause of three default tick lengths, and
                // OnEndFlowMoney is called after it.
                yield return new WaitForSeconds(3.0f * ManagerMoneyControl.Def_TimeOneTickFlowMoney);

                ManagerMoneyControl.OnEndFlowMoney();
                yield break;
            }

            // update both fields
            ManagerMoneyControl.ValueMoneyVisibleTo += ManagerMoneyControl.StepTickFlowMoney;
            ManagerMoneyControl.ValueMoneyVisibleFrom -= ManagerMoneyControl.StepTickFlowMoney;
            ManagerMoneyControl.CurrentSourceFromTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleFrom.ToString();
            ManagerMoneyControl.CurrentSourceToTextMesh.text = ManagerMoneyControl.ValueMoneyVisibleTo.ToString();


            // waiting "OneTickFlowMoney"
            yield return new WaitForSeconds(ManagerMoneyControl.curTimeOneTickFlowMoney);

            En_SourceMoneyFlow fromSourceType, toSourceType;

            // Flow endpoints are queried after every tick; the tick sound plays only while the
            // destination is total.
            ManagerMoneyControl.GetFlowMoneyInfo(out fromSourceType, out toSourceType);
            if (toSourceType == En_SourceMoneyFlow.total)
            {
                ManagerSound.PlaySound("double_tick", 2);
            }
        }


    }




    //-------------------------
    IEnumerator GamePlayMoneyProcess()
    {
        while (true)
        {

            // A nonzero intermediate win is handled in one of three ways. If a flow is running,
            // its out flag is false and it goes gaming_win to level_win, the amount joins that
            // flow. If a flow is running otherwise, the amount stays pending and is retried next
            // frame. If no flow is running, it is applied and a new flow starts.
            int lcl_second_int = ManagerMoneyControl.GetIntermediateGamingWinValue();
            if (lcl_second_int != 0)
            {
                bool lb_res;
                if (ManagerMoneyControl.IsFlowMoneyInProgress(out lb_res))
                {
                    if (!lb_res)
                    {
                        En_SourceMoneyFlow source_from, source_to;
                        ManagerMoneyControl.GetFlowMoneyInfo(out source_from, out source_to);

                        if (source_from == En_SourceMoneyFlow.gaming_win && source_to == En_SourceMoneyFlow.level_win)  // condition processed
                        {
                            ManagerMoneyControl.UpdateCurrentMoneyFlow(lcl_second_int);
                            ManagerMoneyControl.ChangeGamingWinValue(lcl_second_int);
                            ManagerMoneyControl.RefreshVisibleGamingWinValue();
                            // Clearing the intermediate value stops the same amount being applied
                            // again on the next frame.
                            ManagerMoneyControl.SetIntermediateGamingWinValue(0);
                        }
                    }
                }
                else
                {
                    ManagerMoneyControl.ChangeGamingWinValue(lcl_second_int);
                    ManagerMoneyControl.RefreshVisibleGamingWinValue();
                    ManagerMoneyControl.SetIntermediateGamingWinValue(0);
                    ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.gaming_win, En_SourceMoneyFlow.level_win, null, null);
                }



            } // if(lcl_second_int != 0)


            yield return null;
        } // while (true)

    }



}
