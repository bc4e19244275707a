/*
 * Moves one inventory item from pickup to storage. StartFlyToInventory locks the map, diary, menu
 * and help buttons, places the item and plays a grow animation with a start particle.
 * onScaleBeforeFlyEnd, which reads what that call stored, times the flight and starts FlyProcess.
 * FlyProcess moves and pulses the item to targetPosition, then either merges it into an item
 * already stored with the same id or turns it into a clickable stored item, and unlocks the
 * buttons. Once stored, clicks open the detail view or attach the item to the cursor; Update drags
 * it or plays the return, MoveProcess slides it to a new slot and DestroyInventoryObject plays a
 * destroy animation.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class inventory_obj_class : MonoBehaviour, IMouseAttaching
{
    /// <summary>
    /// Seconds of flight per world unit of distance: a 10-unit flight lasts about 0.93 s before
    /// kDecreaseFly stretches it.
    /// </summary>
    private const float def_koef_speed_fly=0.09259259f;
    /// <summary>
    /// Added to the cursor's world position while the item is dragged; every AttachToCursor() call
    /// resets it to zero.
    /// </summary>
    [HideInInspector] public Vector3 attached_offset_v3 = Vector3.zero;
    [HideInInspector] public string description;
    [HideInInspector] public string description_mult;
    [HideInInspector] public int waitCount;
    /// <summary>
    /// Stays 0 for a nonzero SubjId and becomes 1 only when an item with SubjId 0 arrives.
    /// </summary>
    [HideInInspector] public int curCount;
    /// <summary>
    /// A nonzero id gets a count label and is checked against a flying item with the same id; 0
    /// takes the single-item path.
    /// </summary>
    [HideInInspector] public  int SubjId;
    [HideInInspector] public  Vector3 targetPosition;
    [HideInInspector]
    public InvObjSaveClass pclassInvObjSave;
    [HideInInspector]
    public GameObject objTextSubjId;

    private Animator animator_cam;

    /// <summary>
    /// Flight length in seconds, fixed in onScaleBeforeFlyEnd before FlyProcess starts.
    /// </summary>
    private float timeFlying;
    private float StartTimeFlying;

    private Vector3 startPosition,startMovePositon,targMovePositon;
    [HideInInspector]
    public Vector3 initial_position;
    /// <summary>
    /// Time of the last accepted click; it is also set on arrival, so clicks in the first 0.07 s
    /// after landing are ignored.
    /// </summary>
    private float TimeMDownFireOnce;
    /// <summary>
    /// Divides the flight time: 1 keeps the normal speed, and any value below 1 makes the flight
    /// longer.
    /// </summary>
    private float kDecreaseFly;

    private const float Def_timeMoving=0.2f;
    private float StartTimeMoving;

    private GameObject particleStartObj,particleFlyObj,particleStopObj;
    private ParticleSystem[] BufParticlesComponentsFlyInvObj;

    // Methods definitions

    public void StartFlyToInventory(string desc, string desc_mult, int count, int id, Vector3 targPos)
    {
        gameObject.tag = "Untagged";
        gameObject.layer = LayerMask.NameToLayer("Interface");

        // The same four objects are unlocked after arrival in FlyProcess, so both lists must stay
        // in step.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);

        // Depths are fixed z values: the item flies at 19, the start particle sits 3 further along
        // z, the fly effect is at 23 and the count label at 18.
        Vector3 CurrCoordTransform = transform.position;
        CurrCoordTransform.z = 19;
        transform.position = CurrCoordTransform;
        description = desc;
        description_mult = desc_mult;
        waitCount = count;
        curCount = 0;
		SubjId = id;
		targetPosition = targPos;	
		
        startPosition = transform.position;
        // Reuses an existing Animator or adds one with the pickup controller from Resources; the
        // F_start_scale trigger starts the grow-before-flight animation.
        animator_cam = base.gameObject.GetComponent<Animator>();
        if (animator_cam == null)
        {
            animator_cam = base.gameObject.AddComponent<Animator>();
            RuntimeAnimatorController bflsas = Resources.Load("Animations/Persist/Inventory/provod_inv", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_cam.runtimeAnimatorController = bflsas;
        }
        animator_cam.SetTrigger("F_start_scale");

        // The start particle is named after this item, so each item gets its own copy; it is
        // destroyed as soon as the flight begins.
        particleStartObj = Instantiate(InventoryGlobFuncClass.ParticleClickOnInvObj) as GameObject;
        particleStartObj.name = (InventoryGlobFuncClass.ParticleClickOnInvObj).name + "_" + gameObject.name;
        particleStartObj.SetActive(true);

        Vector3 particle_coord = transform.position;
        particle_coord.z += 3;
        particleStartObj.transform.position = particle_coord;
        particleStartObj.layer = LayerMask.NameToLayer("Interface");
    }

    /// <summary>
    /// Starts the flight from the targetPosition, SubjId and particleStartObj that
    /// StartFlyToInventory stored, so it must come after that call.
    /// </summary>
    private void onScaleBeforeFlyEnd()
    {
        StartTimeFlying = Time.time;
        base.gameObject.GetComponent<Animator>().enabled = false; // Чтоб не проигрывался ScaleBeforeFly
        kDecreaseFly = 1.0f;
        // A same-id item still in flight slows this one down when 90% of this item's distance to
        // that item's target is less than that item's remaining distance. Example: the other item
        // is 10 units out and this one 5, so 4.5 < 10, kDecreaseFly becomes 0.45 and the flight
        // time grows by 1/0.45.
        if (SubjId != 0)
        {
            var objDec = InventoryGlobFuncClass.GetObjectWithSameIDInInventory(SubjId, gameObject);
            if (InventoryGlobFuncClass.isObjectFlying(objDec))
            {
                Vector3 posDec = objDec.transform.position;
                Vector3 originalPos = objDec.GetComponent<inventory_obj_class>().targetPosition;
                float dist_item = Vector3.Distance(posDec, originalPos);
                float dist_cur_objj = Vector3.Distance(gameObject.transform.position, originalPos);
                    if (dist_cur_objj * 0.9f < dist_item)
                    {
                        kDecreaseFly = ((dist_cur_objj * 0.9f) / dist_item);
                    }
            }
        }
        // Example: 10 units with kDecreaseFly 1 gives 0.926 s. A zero distance gives 0, and
        // FlyProcess then finishes on its first frame.
        timeFlying = def_koef_speed_fly * Vector3.Distance(transform.position, targetPosition) / kDecreaseFly;

        if (particleStartObj != null)
        {
            Destroy(particleStartObj);
            particleStartObj = null;
        }
        // The slot index picks this item's fly effect and its target from parallel buffers on the
        // sound manager; if the usual effect is already active, the double buffer at the same
        // index is used instead.
        int indexInGenericList=InventoryGlobFuncClass.GetIndexPositionInInventory(gameObject.name,GetSubjectId());
        Vector3 PosEffect = transform.position;
        PosEffect.z = 23;
        particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleFlyInv[indexInGenericList];
        if (particleFlyObj.activeSelf)
        {
            particleFlyObj = ManagerSound.PscriptSoundCtrl.BufPfFlyParticleDoubleFlyInv[indexInGenericList];
        }
        // The effect is switched off while it is moved and retargeted, then switched back on once
        // its target, distance and speed are set.
        particleFlyObj.SetActive(false);
        particleFlyObj.transform.position = PosEffect;
        EffectSettings _particleFlyObjSettings = particleFlyObj.GetComponent<EffectSettings>();
        GameObject _particleFlyObjTarget = ManagerSound.PscriptSoundCtrl.BufTargetFlyParticleFlyInv[indexInGenericList];
        Vector3 _particleFlyObjTargetPosition = _particleFlyObjTarget.transform.position;
        _particleFlyObjSettings.Target = _particleFlyObjTarget;
        _particleFlyObjSettings.MoveDistance = Vector3.Distance(PosEffect, _particleFlyObjTargetPosition);
        _particleFlyObjSettings.MoveSpeed = 12.5f;
        particleFlyObj.SetActive(true);

        StartCoroutine(FlyProcess());
    }

    /// <summary>
    /// Runs once per frame until the elapsed time reaches timeFlying; the arrival branch snaps
    /// scale and position, so the last frame never overshoots.
    /// </summary>
    private IEnumerator FlyProcess()
    {
        while (true)
        {
            float currTime = Time.time;
            float fraction = (currTime - StartTimeFlying) / timeFlying;
            Vector3 scale5;
            // Scale rises from 1 to 1.3 over the first half and falls back to 1 over the second; x
            // and y are 1.15 at fraction 0.25 and again at 0.75.
            if (currTime - StartTimeFlying < timeFlying / 2)
            {
                scale5 = Vector3.Lerp(Vector3.one, new Vector3(1.3f, 1.3f, 1.3f), 2 * fraction);
            }
            else
            {
                scale5 = Vector3.Lerp(new Vector3(1.3f, 1.3f, 1f), Vector3.one, 2 * fraction - 1f);
            }

            Vector3 coordFly5;
            if ((currTime - StartTimeFlying) >= timeFlying)
            {
                scale5 = Vector3.one;
                coordFly5 = targetPosition;
                transform.localScale = scale5;
                transform.position = coordFly5;
                particleFlyObj.layer = LayerMask.NameToLayer("Interface");
                InventoryGlobFuncClass.RemoveFromFlyingList(this.gameObject);

                particleStopObj = (GameObject)Instantiate(InventoryGlobFuncClass.ParticleStopOnInvObj);
                particleStopObj.SetActive(true);
                Vector3 effectPos = transform.position;
                effectPos.z++;
                particleStopObj.transform.position = effectPos;

                // Cleanup of both particle objects runs in its own coroutine, so this loop ends
                // without waiting for the effects to stop.
                StartCoroutine(WaitEndPlayingParticles());
                break;
            }
            // MoveTowards with fraction times the full distance gives linear travel: at fraction
            // 0.5 the item is halfway.
            coordFly5 = Vector3.MoveTowards(startPosition, targetPosition, fraction * Vector3.Distance(startPosition, targetPosition));

            transform.localScale = scale5;
            transform.position = coordFly5;

            yield return null;
        }
		 // For a nonzero SubjId the label is made only when IfObjectInInventory finds this item.
		 // DontDestroyOnLoad keeps the label across scene loads, and it is registered in
		 // ListBufInventoryObjs with the items.
		 if (SubjId != 0)
		 {
		     if (InventoryGlobFuncClass.IfObjectInInventory(gameObject.name, 0) != null)
		     {
                 // Создание 3dText над объектом инвентаря
		         GameObject objTextTempSultClass = GameObject.Find("Text3dDescTemplate"); // Для копирования свойсвт 3dText
		         objTextSubjId = Instantiate(objTextTempSultClass) as  GameObject;
		         objTextSubjId.name = gameObject.name + "_text_subjId";
		         objTextSubjId.GetComponent<MeshRenderer>().enabled = true;
		         objTextSubjId.GetComponent<TextMesh>().fontSize = 28;
		         objTextSubjId.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
		         DontDestroyOnLoad(objTextSubjId);
                 objTextSubjId.layer = LayerMask.NameToLayer("Interface");
                 // Определение координаты 
		         Vector3 CoordTextObj = transform.position;
		         CoordTextObj.z = 18; // z для UI
		         // Example: with a renderer 8 units tall the label sits 3 units below the item's
		         // centre.
		         CoordTextObj.y -= 3*GetComponent<Renderer>().bounds.size.y/8; // Отображается между текстом объекта и надписью "В инвентарь помещен x объектов"
		         objTextSubjId.transform.position = CoordTextObj;
		         InventoryGlobFuncClass.IncCountObjWithSubjectId(gameObject);
		         // Занесение создаваемого 3dText объекта в список хранения.
		         ManagerGlobaLFunc.ListBufInventoryObjs.Add(objTextSubjId);
		     }
		 }
		 else
		 {
		     curCount = 1;
		 }

        // If an item with the same id is already stored, this one is merged: the stored item's
        // count goes up, it switches to the plural description and this object is destroyed.
        // Destroy takes effect at the end of the frame, so the lines after it still run.
        GameObject objInvItemWithSameSbjId = InventoryGlobFuncClass.GetObjectWithSameIDInInventory(SubjId, gameObject);
        if (objInvItemWithSameSbjId != null)
        {
            InventoryGlobFuncClass.IncCountObjWithSubjectId(objInvItemWithSameSbjId);
            GameObject.Destroy(gameObject);
            objInvItemWithSameSbjId.GetComponent<description_behav>().SetText(description_mult);
        }
        else
        {
            // Otherwise this item becomes a stored one, with a description, click scaling, cleared
            // drag flags and initial_position as the slot it returns to. Setting TimeMDownFireOnce
            // here starts the 0.07 s click block.
            description_behav pclassDescr = gameObject.AddComponent<description_behav>();
            pclassDescr.InitDescription();
            pclassDescr.SetText(description);
            gameObject.AddComponent<button_scale_behav>().InitMyButton(0.1f, 1.11f);

            isAttached = false;
            comeBack = false;
            initial_position = targetPosition;
            TimeMDownFireOnce = Time.time;
        }
        InventoryGlobFuncClass.UnLockAllInventoryObjects();
        if (objInvItemWithSameSbjId == null)
            ManagerGlobaLFunc.ListBufInventoryObjs.Add(this.gameObject);

        // Releases the four locks taken in StartFlyToInventory.
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
        ManagerGlobaLFunc.OnArriveToInventoryHandler(gameObject.name);
    }

    /// <summary>
    /// Polls once per frame and destroys each particle object once its system stops playing. An
    /// object destroyed in one pass counts only in the next pass, and a reference that is already
    /// null counts at once. particleStartObj is already null once onScaleBeforeFlyEnd has run, so
    /// the loop ends on the first pass that finds particleStopObj gone.
    /// </summary>
    private IEnumerator WaitEndPlayingParticles()
    {
        int all_deleted = 0;
        do
        {
            all_deleted = 0;
            if (particleStartObj != null)
            {
                if (!(particleStartObj.GetComponent<ParticleSystem>().isPlaying))
                {
                    Destroy(particleStartObj);
                    particleStartObj = null;
                }
            }
            else
                ++all_deleted;
            if (particleStopObj != null)
            {
                if (!(particleStopObj.GetComponent<ParticleSystem>().isPlaying))
                {
                    Destroy(particleStopObj);
                    particleStopObj = null;
                }
            }
            else
                ++all_deleted;
            yield return null;
        }
        while (all_deleted < 2);
    }
    public int GetSubjectId()
    {
        return SubjId;
    }

    private void OnMouseDown()
    {
        // Acts only on a click more than 0.07 s after the last accepted one, and only when
        // GUIUtility.hotControl is 0, meaning no IMGUI control holds the mouse. With plusOption
        // set it opens the detail view by id for a nonzero SubjId and by object name for 0;
        // otherwise it picks the item up.
        if (TimeMDownFireOnce + 0.07 < Time.time) // Компенсирует неоднократный вызов.
        {  
            if (UnityEngine.GUIUtility.hotControl == 0)
            {
                if (pclassInvObjSave.plusOption)
                {
                    if (SubjId != 0)
                    {
                        InventoryGlobFuncClass.OpenDetailPlanInvObj("", SubjId, transform.position);
                    }
                    else
                    {
                        InventoryGlobFuncClass.OpenDetailPlanInvObj(gameObject.name, 0, transform.position);
                    }
                }
                else
                {
                    AttachToCursor();
                }
            }
            // Updated even when hotControl blocks the action, so a blocked click still restarts
            // the 0.07 s window.
            TimeMDownFireOnce = Time.time;
        }
    }


    public void ChangeLayerBeforeAttaching(string layerName)
    {
    }

    /// <summary>
    /// AttachToCursor() resets the offset to zero, so the given offset has to be set after that
    /// call.
    /// </summary>
    public void AttachToCursor(Vector2 v2_offset)
    {
        AttachToCursor();
        attached_offset_v3 = new Vector3(v2_offset.x, v2_offset.y, 0f);
    }

    /// <summary>
    /// Only one object hangs on the cursor: a different object already attached is sent back
    /// through the return method of whichever of the three known components it has. The collider
    /// stays off and the count label stays hidden until Update finishes the item's return.
    /// </summary>
    public void AttachToCursor()
    {
        if (ManagerCursor.AttachedObjToCursor != null)
        {
            if (ManagerCursor.AttachedObjToCursor.Equals(gameObject))
            {
                return;
            }
            inventory_obj_class inv_obj_class = ManagerCursor.AttachedObjToCursor.GetComponent<inventory_obj_class>();
            if (inv_obj_class != null)
            {
                inv_obj_class.ComeBackToInitPosition();
            }
            else
            {
                active_object actobj_class = ManagerCursor.AttachedObjToCursor.GetComponent<active_object>();
                if (actobj_class != null)
                {
                    actobj_class.ComeBackToInitPosition();
                }
                else
                {
                    add_inventory_class stolb_class = ManagerCursor.AttachedObjToCursor.GetComponent<add_inventory_class>();
                    if (stolb_class != null)
                    {
                        stolb_class.ComeBackToInitPosition();
                    }
                }
            }
        }
        attached_offset_v3 = Vector3.zero;
        gameObject.GetComponent<BoxCollider2D>().enabled = false;
        ManagerCursor.AttachedObjToCursor = gameObject;
        isAttached = true;
        comeBack = false;
        if (objTextSubjId != null)
        {
            objTextSubjId.SetActive(false);
        }
    }

    /// <summary>
    /// Clears the drag flag without starting a return; with b_full_detach the global cursor slot is
    /// freed as well.
    /// </summary>
    public void DetachFromCursor(bool b_full_detach)
    {
        isAttached = false;
        if (b_full_detach)
        {
            ManagerCursor.AttachedObjToCursor = null;
        }
    }

    public bool IsAttachedToCursor()
    {
        return isAttached;
    }

    private bool isAttached = false;
    private bool comeBack = false;
    private const float def_time_scale_back = 0.2f;
    private float StartCallBackTime = 0;

    /// <summary>
    /// Acts only while attached: the item jumps to initial_position at scale 0.2 and frees the
    /// cursor slot, and Update then grows it back to full size over def_time_scale_back.
    /// </summary>
    public void ComeBackToInitPosition()
    {
        if (isAttached)
        {
            isAttached = false;
            comeBack = true;
            StartCallBackTime = Time.time;
            transform.localScale = new Vector3(0.2f, 0.2f, 1f);
            transform.position = initial_position;
            ManagerCursor.AttachedObjToCursor = null;
        }
    }

    private void Update()
    {
        if (isAttached || comeBack)
        {
            if (isAttached)
            {
                Vector3 input_position = Input.mousePosition;
                // The mouse position is converted through the interface camera, pinned to z 10 and
                // shifted by attached_offset_v3.
                input_position = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(input_position);
                input_position.z = 10f;
                transform.position = input_position + attached_offset_v3;
            }
            else if (comeBack)
            {
                // Example: 0.1 s after the jump, fraction is 0.5 and the scale is 0.6;
                // Vector3.Lerp clamps, so later frames stay at 1.
                float fraction = ((Time.time - StartCallBackTime) / def_time_scale_back);
                transform.localScale = Vector3.Lerp(new Vector3(0.2f, 0.2f, 0.2f), Vector3.one, fraction);
                if (fraction >= 1f)
                {
                    comeBack = false;
                    if (objTextSubjId != null)
                    {
                        objTextSubjId.SetActive(true);
                    }
                }
            }
            
            // Reached on the frame the return finishes: the collider comes back on, and the cursor
            // slot is cleared if it still points at this item.
            if (!(isAttached) && !(comeBack))
            {
                gameObject.GetComponent<BoxCollider2D>().enabled = true;
                if (gameObject.Equals(ManagerCursor.AttachedObjToCursor))
                {
                    ManagerCursor.AttachedObjToCursor = null;
                }
            }
        }
    }

    /// <summary>
    /// The count label is parented to the item for the 0.2 s slide so it moves along, and the
    /// collider stays off until the slide ends.
    /// </summary>
    public void MoveInvObjInsideInventory(Vector3 newPos)
    {
        if (objTextSubjId != null)
        {
            objTextSubjId.transform.parent = this.gameObject.transform;
        }
        targMovePositon = newPos;
        startMovePositon = this.gameObject.transform.position;
        StartTimeMoving = Time.time;
        StartCoroutine(MoveProcess());
        this.gameObject.GetComponent<BoxCollider2D>().enabled = false;
    }

    private IEnumerator MoveProcess()
    {
        while (true)
        {
            // The slide uses the same linear travel as the flight; when it finishes,
            // initial_position becomes the new slot, so a later return goes there.
            float fraction = ((Time.time - StartTimeMoving) / Def_timeMoving);
            Vector3 newPositionOfObj = Vector3.MoveTowards(startMovePositon, targMovePositon, fraction * Vector3.Distance(startMovePositon, targMovePositon));
            this.gameObject.transform.position = newPositionOfObj;
            if (fraction >= 1f)
            {
                this.gameObject.transform.position = targMovePositon;
                initial_position = targMovePositon;
                this.gameObject.GetComponent<BoxCollider2D>().enabled = true;
                if (objTextSubjId != null)
                {
                    objTextSubjId.transform.parent = null;
                }
                break;
            }
            yield return null;
        }
    }

    /// <summary>
    /// pClass is this same component. The old Animator and the count label are destroyed at once,
    /// then a new Animator with the destroy controller gets F_start_scale_destroy; OnScaleDestroy
    /// destroys the whole object.
    /// </summary>
    public void DestroyInventoryObject()
    {
        Animator curanimator = base.gameObject.GetComponent<Animator>();
        if (curanimator != null)
        {
            DestroyImmediate(curanimator);
        }
        var pClass = base.gameObject.GetComponent<inventory_obj_class>();
        if (pClass.objTextSubjId != null)
        {
            DestroyImmediate((pClass.objTextSubjId));
        }
        curanimator = base.gameObject.AddComponent<Animator>();
        RuntimeAnimatorController bflsas = Resources.Load("Animations/Persist/Inventory/invobjScaleDestroy", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        curanimator.runtimeAnimatorController = bflsas;
        curanimator.SetTrigger("F_start_scale_destroy");
    }

    private void OnScaleDestroy()
    {
        Destroy(this.gameObject);
    }
}
