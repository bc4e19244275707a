/*
 * Keeps the bottom inventory bar of the game: a found item is loaded as a sprite and checked
 * against the inventory XML. It is then either appended as a new slot or merged into an existing
 * counter slot while it flies in. A static list holds the slots in bar order, and each slot's
 * position comes from its list index, so adding, removing and rebuilding from the saved
 * InvObjSaveClass list all re-index by that order. A second list tracks items still in flight, and
 * nine plus-marker slots follow the same index to show which items can open a detail plan view.
 * InitInventory must run first, since it creates the lists and finds the shared scene objects; the
 * small MonoBehaviours below register or hide helper objects and end the detail-plan opening
 * animation.
 */
using System.Collections.Generic;
using System.Xml;
using UnityEngine;
/// <summary>
/// Static holder of inventory state kept across scenes; most members rely on the lists that
/// InitInventory creates.
/// </summary>
public static class InventoryGlobFuncClass
{
    /// <summary>
    /// Items in bar order: an item's index is its slot, and that slot's x is leftPosInventObj.x
    /// plus index times DEF_width_between_objects.
    /// </summary>
    private static List <GameObject> ListInventoryObj;
    /// <summary>
    /// Items still flying toward the bar; FlyToInventory adds them and RemoveFromFlyingList takes
    /// them out, so an item can be in both lists at once.
    /// </summary>
    private static List <GameObject> ListFlyingInventObj;
    private static ManagerGlobaLFunc PMClobalFunc;
    /// <summary>
    /// Shared helper objects, found once by name in InitInventory and then reused by reference.
    /// </summary>
    public static GameObject ParticleClickOnInvObj;
    public static GameObject ParticleStopOnInvObj;
    public static GameObject ParticleOpenDetailsPlan;
    public static GameObject CrossTextClassicHog;
    public static GameObject AnimObjFlyPlus;
    public static GameObject AnimObjOpenDetailPlanBottom;
    public static GameObject AnimObjOpenDetailPlanUp;
    public static GameObject AnimObjOpenDetailPlanLeft;
    public static GameObject AnimObjOpenDetailPlanRight;
    /// <summary>
    /// Plus markers, one per slot, indexed the same way as ListInventoryObj.
    /// </summary>
    private static GameObject[] ArrayOfPlusOpt;
    /// <summary>
    /// Objects shown for the current detail plan, rebuilt on each open with the background first.
    /// </summary>
    public static List <GameObject> ListDetailOpenedPlanObjs;
    public static GameObject PBg_DetailPlus_plan;
    /// <summary>
    /// Candidate detail plan objects; element 0 is the background added in InitInventory, and
    /// InitDetailPlansOnScene replaces only the elements after it.
    /// </summary>
    private static List <GameObject> ListAllDetailPlanInvObjsOnScene;
    private static btn_map_inv_class Pbtn_map_inv_class;
    /// <summary>
    /// Position of slot 0; its z of 19 is the same depth given to items that start flying from the
    /// mouse position.
    /// </summary>
    private static readonly Vector3 leftPosInventObj = new Vector3(-2.58f, -3.59f, 19.0f);
    private static readonly float DEF_width_between_objects = 0.71f;
    private static readonly int DEF_maxcount_inv_objects = 9;
    /// <summary>
    /// Detail plan state: OpenDetailPlanInvObj sets Opening, and open_plus_anim_class clears it and
    /// sets Opened when the opening animation ends; while either is true, a new open returns early.
    /// </summary>
    public static bool F_DetailPlanOpened = false;
    public static bool F_DetailPlanOpening = false;
    /// <summary>
    /// Finds each shared helper object by name, keeps it across scene loads and hides it.
    /// GameObject.Find only returns active objects, so every named object must exist and be active
    /// in the loaded scene when this runs.
    /// </summary>
    public static void InitInventory(ManagerGlobaLFunc pInstance)
    {
        ListInventoryObj = new List <GameObject>();
        ListFlyingInventObj = new List <GameObject>();

        PMClobalFunc = pInstance;

        ListDetailOpenedPlanObjs = new List <GameObject>();
        ListAllDetailPlanInvObjsOnScene = new List <GameObject>();
        //объект частицы, при обычном нажатии на объект в инвентаре
        ParticleClickOnInvObj = GameObject.Find("PfParticleClickOnInvObj");
        GameObject.DontDestroyOnLoad(ParticleClickOnInvObj);
        ParticleClickOnInvObj.SetActive(false);
        //объект частицы, при двойном нажатии, остановки объекта инвентаря
        ParticleStopOnInvObj = GameObject.Find("PfParticleStopInvObj");
        GameObject.DontDestroyOnLoad(ParticleStopOnInvObj);
        ParticleStopOnInvObj.SetActive(false);
        //___________Все что касается отображения объекта
        //частицы показывающие плюсовую зону объекта
        ParticleOpenDetailsPlan = GameObject.Find("PfParticleOpenPlusPlan");
        GameObject.DontDestroyOnLoad(ParticleOpenDetailsPlan);
        ParticleOpenDetailsPlan.SetActive(false);
        //текст при дабойном клике объекта инвентаря
        CrossTextClassicHog = GameObject.Find("cross_text_classic_hog");
        GameObject.DontDestroyOnLoad(CrossTextClassicHog);
        CrossTextClassicHog.SetActive(false);
        //анимация присутствия плюсового объекта
        AnimObjFlyPlus = GameObject.Find("PlusFlyParticle_inv_anim");
        GameObject.DontDestroyOnLoad(AnimObjFlyPlus);
        AnimObjFlyPlus.SetActive(false);

        // Four opening animations, one per direction; open_plus_anim_class hides all four when the
        // opening ends.
        AnimObjOpenDetailPlanBottom = GameObject.Find("PlusOpenPlan_inv_anim_bottom");
        GameObject.DontDestroyOnLoad(AnimObjOpenDetailPlanBottom);
        AnimObjOpenDetailPlanBottom.SetActive(false);

        AnimObjOpenDetailPlanUp = GameObject.Find("PlusOpenPlan_inv_anim_up");
        GameObject.DontDestroyOnLoad(AnimObjOpenDetailPlanUp);
        AnimObjOpenDetailPlanUp.SetActive(false);

        AnimObjOpenDetailPlanLeft = GameObject.Find("PlusOpenPlan_inv_anim_left");
        GameObject.DontDestroyOnLoad(AnimObjOpenDetailPlanLeft);
        AnimObjOpenDetailPlanLeft.SetActive(false);

        AnimObjOpenDetailPlanRight = GameObject.Find("PlusOpenPlan_inv_anim_right");
        GameObject.DontDestroyOnLoad(AnimObjOpenDetailPlanRight);
        AnimObjOpenDetailPlanRight.SetActive(false);

        //____________________________________________________
        ArrayOfPlusOpt = new GameObject[DEF_maxcount_inv_objects];
        for (int i = 1; i <= DEF_maxcount_inv_objects; i++)
        {
            string tstr = "PlusOption" + i.ToString() + "_inv";
            ArrayOfPlusOpt[i - 1] = GameObject.Find(tstr);
            GameObject.DontDestroyOnLoad(ArrayOfPlusOpt[i - 1]);
            ManagerGlobaLFunc.ListBufInventoryObjs.Add(ArrayOfPlusOpt[i - 1]);
            ArrayOfPlusOpt[i - 1].SetActive(false);
        }
        //________________
        PBg_DetailPlus_plan = GameObject.Find("bg_DetailPlus_plan");
        GameObject.DontDestroyOnLoad(PBg_DetailPlus_plan);
        PBg_DetailPlus_plan.SetActive(false);
        // Stored as element 0 of the candidate list, which InitDetailPlansOnScene keeps when it
        // refreshes the rest.
        ListAllDetailPlanInvObjsOnScene.Add(PBg_DetailPlus_plan);
    }

    public static void SetReferenceBtnMap(GameObject gObj)
    {
        Pbtn_map_inv_class = gObj.GetComponent<btn_map_inv_class>();
    }

    /// <summary>
    /// Does nothing until SetReferenceBtnMap has supplied an object carrying a btn_map_inv_class
    /// component.
    /// </summary>
    public static void SetBtnMapAndSkipHog(bool asSkipHog)
    {
        if (Pbtn_map_inv_class != null)
        {
            Pbtn_map_inv_class.SetBtnOperateAsSkipHog(asSkipHog);
        }
    }

    /// <summary>
    /// Adds a found item only if its sprite loads from Resources and its name has a tag in the
    /// inventory XML; otherwise nothing happens. A startPos with z equal to -100 means no start
    /// point was given, and the item starts at the mouse position instead.
    /// </summary>
    public static void FlyToInventory(string objName, string imageName, Vector3 startPos)
    {
        //читаем спайт
        Sprite tSprite = Resources.Load("Images/InventoryItems/" + imageName, typeof(Sprite)) as Sprite;
        //если спайт есть, то читаем описание и только потом закидываем объект в инвентарь
        if (tSprite != null)
        {
            //если нет описания в xml файлах, то считаем что данный объект исключительно для игровой условности
            xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, objName);
            if (xml_processing.GetLastXmlOperState())
            {
                // Existing items are locked for mouse input before the new item is created, so the
                // new item is not among those locked here.
                LockAllInventoryObjects();
                //после всех проверок, закидываем объект в инвентарь
                GameObject tempObj = new GameObject();
                GameObject.DontDestroyOnLoad(tempObj);
                inventory_obj_class tInvObjClass = tempObj.AddComponent<inventory_obj_class>();
                tempObj.name = objName;
                tempObj.AddComponent<SpriteRenderer>().sprite = tSprite;
                Vector3 tvPos;
                //если стартовая позиция указана, то летим в указанную позицию
                if (startPos.z != -100.0f) tempObj.transform.position = startPos;
                else
                {
                    //иначе, если стартовая позиция не указана, то летим из того места где произошел щелчок мыши
                    Vector3 mousePos = Input.mousePosition;
                    // The screen point is turned into world space and then moved to z 19, the
                    // bar's depth.
                    Vector3 sourcePos = Camera.main.ScreenToWorldPoint(mousePos);
                    sourcePos.z = 19.0f;
                    tempObj.transform.position = sourcePos;
                }
                // The number of attributes decides the kind: one attribute is only a description;
                // four are description, text for several items, the awaited count and the subject
                // id, in the order GenerateInvObjsFromSaveFile reads them.
                XmlAttributeCollection collectAttr = xml_processing.GetXmlTagAttributes();
                float HalfHeight = tempObj.GetComponent<SpriteRenderer>().bounds.size.y / 2.0f;
                if (collectAttr.Count == 1) //в коллекции содержится только описание, значит простой объект инвентаря
                {
                    // The target is computed before the item joins ListInventoryObj, so it lands
                    // one width past the current last slot.
                    tvPos = GetPositionInInventoryForNewInvObj(0, HalfHeight);
                    ListFlyingInventObj.Add(tempObj);
                    ListInventoryObj.Add(tempObj);
                    tempObj.tag = "Tag_inventory";
                    // The save record is one object held by both the component and the saved list,
                    // so later changes to count or plusOption reach the save without copying.
                    InvObjSaveClass tClass = new InvObjSaveClass();
                    tInvObjClass.pclassInvObjSave = tClass;
                    ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Add(tClass);
                    tClass.name = objName;
                    tClass.textureName = imageName;
                    tClass.count = 1;
                    ManagerSound.PlaySound("take_inv", 2);
                    tInvObjClass.StartFlyToInventory(collectAttr[0].Value, null, 1, 0, tvPos);
                }
                else
                {
                    if (collectAttr.Count == 4) //объект со счетчиком
                    {
                        // A nonzero subject id sends the item to the slot of an earlier item with
                        // that id, or to the end of the bar if there is none.
                        tvPos = GetPositionInInventoryForNewInvObj(int.Parse(collectAttr[3].Value), HalfHeight);
                        ListFlyingInventObj.Add(tempObj);
                        GameObject SameObj = GetObjectWithSameIDInInventory(int.Parse(collectAttr[3].Value), tempObj);
                        if (SameObj == null) //Нет объектов с таким счетчиком, создаем новый объект счетчика.
                        {
                            ListInventoryObj.Add(tempObj);
                            InvObjSaveClass tClass = new InvObjSaveClass();
                            tInvObjClass.pclassInvObjSave = tClass;
                            ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Add(tClass);
                            tClass.name = objName;
                            tClass.textureName = imageName;
                            tClass.count = 1;
                            tClass.plusOption = false;
                        }
                        else
                        {//был найден объект с такой субящей, поэтому увеличиваем счетчик такого объекта
                            // Merging only raises the saved count of the existing slot; the new
                            // object keeps flying but is never added to ListInventoryObj.
                            SameObj.GetComponent<inventory_obj_class>().pclassInvObjSave.count++;
                        }
                        /*Создается впечатление, что объект влетает на инвентарь, после чего объединяется с такими же объектами*/
                        ManagerSound.PlaySound("take_inv", 2);
                        tInvObjClass.StartFlyToInventory(collectAttr[0].Value, collectAttr[1].Value, int.Parse(collectAttr[2].Value), int.Parse(collectAttr[3].Value), tvPos);
                    }
                }
            }
        }
    }

    // находит позицию для случая если объект будет перемещен в инвентарь
    public static Vector3 GetPositionInInventoryForNewInvObj(int subjId, float halfY)
    {
        // Example: with three items in the bar and no matching subject id, x = -2.58 + 3 * 0.71 =
        // -0.45 and y = -3.59 plus half the sprite height. A match still in flight returns its
        // target position rather than its current one, so several items with one id converge on
        // the same point.
        Vector3 tPos = leftPosInventObj;
        //если субъЯйди больше нуля, значит необходимо объект встать в позицию объектов с таким субъйди, если таких небыло, то встает
        //просто в самый конец инвентаря
        if (subjId != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.GetComponent<inventory_obj_class>().GetSubjectId() == subjId)
                {
                    if (isObjectFlying(tObj)) { return tObj.GetComponent<inventory_obj_class>().targetPosition; }
                    else { return tObj.transform.position;    }
                }
            }
        }
        //если объекты со счетчиком не были найдены, то встаем в позицию последнего объекта в инвентаре
        tPos.x += ListInventoryObj.Count * DEF_width_between_objects;
        tPos.y += halfY;
        return tPos;
    }
    //ищет объекты в инвентаре имеющие такой же номер ID(переменная subjId), кроме того объект который указан в sourceObj. Если
    //такой объект был найден, то возвращает его, иначе возвращает NULL
    public static GameObject GetObjectWithSameIDInInventory(int subjId, GameObject sourceObj)
    {
        // Subject id 0 marks an item without a counter and never matches; sourceObj is excluded so
        // a new item does not find itself.
        if (subjId != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if ((tObj.GetComponent<inventory_obj_class>().GetSubjectId() == subjId) && (!object.Equals(tObj, sourceObj))) return tObj;
            }
        }
        return null;
    }
    /*ищет объект в инвентаре с такими именем или SubId, возвращает объект, если в результате поиска, объект не был найден,
    то функция возвращает NULL*/
    public static GameObject IfObjectInInventory(string nameSrcObj, int subId)
    {
        // The name is tried first, and an empty name skips it; if it finds nothing, the subject id
        // is tried, and 0 skips that pass too. The first match in bar order wins.
        if (nameSrcObj.Length != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.name == nameSrcObj) return tObj;
            }
        }
        if (subId != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.GetComponent<inventory_obj_class>().GetSubjectId() == subId) return tObj;
            }
        }
        return null;
    }

    /// <summary>
    /// Same search order as IfObjectInInventory, but returns the slot index, or -1 when nothing
    /// matches; the index restarts at 0 between the name pass and the id pass.
    /// </summary>
    public static int GetIndexPositionInInventory(string nameSrcObj, int subId)
    {
        int i = 0;
        if (nameSrcObj.Length != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.name == nameSrcObj)
                {
                    return i;
                }
                else
                {
                    i++;
                }
            }
        }
        i = 0;

        if (subId != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.GetComponent<inventory_obj_class>().GetSubjectId() == subId)
                {
                    return i;
                }
                else
                {
                    i++;
                }
            }
       }

       return -1;
    }

    //объект в инвенторе с соответствующим SubId, если у него счетчик меньше чем настоящее количество объекта,то увеличивает
    public static void IncCountObjWithSubjectId(GameObject sObj)
    {
        // Raises the shown count by one only while it is below the awaited count, so it stops at
        // the maximum. It then rewrites the text as current/awaited, for example 2/5; the item
        // must already have its counter text object.
        if (sObj == null) return;
        inventory_obj_class tInvObj = sObj.GetComponent<inventory_obj_class>();
        if (tInvObj.waitCount > tInvObj.curCount) tInvObj.curCount++;
        tInvObj.objTextSubjId.GetComponent<TextMesh>().text = tInvObj.curCount.ToString() + "/" + tInvObj.waitCount.ToString();
    }
    //убирает указанный объект gObj, из листа объектов которые летят к инвентарю
    public static void RemoveFromFlyingList(GameObject gObj)
    {
        ListFlyingInventObj.Remove(gObj);

    }
    //проверяет, если указанный объект летит на инвентарь, то возвращается TRUE иначе FALSE
    public static bool isObjectFlying(GameObject sourceObj)
    {
        // Identity match through object.Equals; GetPositionInInventoryForNewInvObj uses it to
        // choose between an item's target and its current position.
        foreach (GameObject tObj in ListFlyingInventObj)
        {
            if (object.Equals(tObj, sourceObj)) return true;
        }
        return false;
    }

    /// <summary>
    /// Id 0 always returns false, since it marks items without a counter.
    /// </summary>
    public static bool isAnyFlyingObjectsWithSubjId(int id)
    {
        if (id != 0)
        {
            foreach (GameObject tObj in ListFlyingInventObj)
            {
                if (tObj.GetComponent<inventory_obj_class>().GetSubjectId() == id) return true;
            }
        }
        return false;
    }


    // если лист объектов которые летят к инвентарю пуст, то возвращается FALSE иначе TRUE
    public static bool isAnyObjectFlying()
    {
        if (ListFlyingInventObj.Count == 0) return false;
        return true;
    }
    //ищет объект с указаным именем или subId, и удаляет его из инвентаря
    //В последней версии дополнительно сдвигаются объектов, если указанный объект был найден, то он возвращается
    public static GameObject RemoveFromInventory(string nameRemObj, int subId)
    {
        // bBarier turns true at the removed item, and every later item moves to the slot given by
        // cnt, which counts the kept items before it. Example: removing B from A, B, C leaves cnt
        // at 1 when C is reached, so C moves to x = -2.58 + 0.71 = -1.87.
        bool bBarier = false;
        int cnt;
        GameObject ResObj = null;
        cnt = 0;

        if (nameRemObj.Length != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.name == nameRemObj)
                {
                    bBarier = true;
                    ResObj = tObj;
                }
                else
                {
                    if (bBarier)
                    {
                        Vector3 pos = tObj.transform.position;
                        pos.x = leftPosInventObj.x + cnt * DEF_width_between_objects;
                        tObj.GetComponent<inventory_obj_class>().MoveInvObjInsideInventory(pos);
                    }
                    cnt++;
                }
            }
        }
        if (subId != 0)
        {
            // The id pass counts slots again from zero and shifts the later items in the same way.
            cnt = 0;
            foreach (GameObject tObj in ListInventoryObj)
            {
                //если такой объект был найден, то убираем его из менеджерского списка найденных объектов в сцене и сдвигаем
                //следующие за ним объекты в инвентарь
                if (tObj.GetComponent<inventory_obj_class>().GetSubjectId() == subId)
                {
                    bBarier = true;
                    ResObj = tObj;
                }
                else
                {
                    //бариэр поднимается, потому все следующие объекты должны сдвинуться на одно позицию в инвентаре
                    if (bBarier)
                    {
                        Vector3 pos = tObj.transform.position;
                        pos.x = leftPosInventObj.x + cnt * DEF_width_between_objects;
                        tObj.GetComponent<inventory_obj_class>().MoveInvObjInsideInventory(pos);
                    }
                    cnt++;
                }
            }
        }
        // The found item is only detached, not destroyed: it leaves the bar list, the manager
        // buffer list along with its counter text, and the save list, and it is returned to the
        // caller.
        if (ResObj != null)
        {
            ListInventoryObj.Remove(ResObj);
            inventory_obj_class tInvObj = ResObj.GetComponent<inventory_obj_class>();
            ManagerGlobaLFunc.ListBufInventoryObjs.Remove(ResObj);
            if (tInvObj.objTextSubjId != null) ManagerGlobaLFunc.ListBufInventoryObjs.Remove(tInvObj.objTextSubjId);
            // The save entry is matched by reference; the loop breaks right after Remove because
            // continuing a foreach over a modified List throws.
            foreach (InvObjSaveClass tInvObjSaveClass in ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave)
            {
                if (tInvObjSaveClass == tInvObj.pclassInvObjSave)
                {
                    ManagerGlobaLFunc.PStrCurThrowScenes.ListInvObjSave.Remove(tInvObjSaveClass);
                    break;
                }
            }
        }
        return ResObj;
    }
    //берет список объектов который расположен в сцене и переносит эти объекты в инвентарь
    public static void GenerateInvObjsFromSaveFile()
    { //убиваем все ранее созданные объекты, но только если таковые имеются
        // Clears the bar first: each existing item and its counter text leave both lists and are
        // destroyed, so rebuilding twice does not duplicate slots.
        while (ListInventoryObj.Count != 0)
        {
            GameObject tempObj = ListInventoryObj[0];
            ListInventoryObj.RemoveAt(0);
            ManagerGlobaLFunc.ListBufInventoryObjs.Remove(tempObj);
            ManagerGlobaLFunc.ListBufInventoryObjs.Remove(tempObj.GetComponent<inventory_obj_class>().objTextSubjId);
            GameObject.Destroy(tempObj.GetComponent<inventory_obj_class>().objTextSubjId);
            GameObject.Destroy(tempObj);
        }
        //отключаем все зоны с доп функциями и включаем только там где это нужно
        for (int i = 0; i < DEF_maxcount_inv_objects; i++) ArrayOfPlusOpt[i].SetActive(false);
        float maxHeight;
        // If the bar is off screen, items are placed lower by the maximum bar height, while
        // initial_position keeps the unshifted point.
        if (PMClobalFunc.IsInventoryInVisibleZone()) maxHeight = 0.0f;
        else maxHeight = PMClobalFunc.GetMaximumInventoryHeight();
        
        StructThrowScenes PCurThrowScenes = ManagerGlobaLFunc.PStrCurThrowScenes;
        int cntPlusOpt = 0;
        // Slots follow the order of the save list; an entry whose sprite or XML tag is missing is
        // skipped without using a slot, so later items and their plus markers move up.
        foreach (InvObjSaveClass tInvObjSave in PCurThrowScenes.ListInvObjSave)
        {
            //читаем спрайт
            Sprite tSprite = Resources.Load("Images/InventoryItems/" + tInvObjSave.textureName, typeof(Sprite)) as Sprite;
            //если спайт есть, то читаем описание и только потом закидываем объект в инвентарь
            if (tSprite != null)
            {
                //если нет описания в xml файлах, то считаем что данный объект исключительно для игровой условности
                xml_processing.ReadTagFromXmlFile(En_typeXml.inventory, tInvObjSave.name);
                if (xml_processing.GetLastXmlOperState())
                {
                    //после всех проверок, закидываем объект в инвентарь
                    GameObject tempObj = new GameObject();
                    GameObject.DontDestroyOnLoad(tempObj);
                    inventory_obj_class tInvObjClass = tempObj.AddComponent<inventory_obj_class>();
                    tempObj.name = tInvObjSave.name;
                    tempObj.AddComponent<SpriteRenderer>().sprite = tSprite;

                    Vector3 tCorVector = leftPosInventObj;
                    tCorVector.x += cntPlusOpt * DEF_width_between_objects;
                    // Example: a sprite 0.6 high with maxHeight 1 gives y = -3.59 + 0.3 - 1 =
                    // -4.29, and initial_position gets y = -3.29.
                    tCorVector.y += tempObj.GetComponent<SpriteRenderer>().bounds.size.y / 2.0f - maxHeight;

                    tempObj.transform.position = tCorVector;
                    tInvObjClass.curCount = 1;
                    tCorVector.y += maxHeight;
                    tInvObjClass.initial_position = tCorVector;
                    tempObj.AddComponent<button_scale_behav>().InitMyButton(0.1f, 1.11f);
                    tempObj.layer = LayerMask.NameToLayer("Interface");
                    //добавляем созданный объект в список для дальнейшего удаления при загрузке любой сцены
                    ManagerGlobaLFunc.ListBufInventoryObjs.Add(tempObj);
                    ListInventoryObj.Add(tempObj);
                    XmlAttributeCollection tMinicollect = xml_processing.GetXmlTagAttributes();
                    tInvObjClass.pclassInvObjSave = tInvObjSave;

                    // Items start as plain items; the four-attribute branch below fills in the
                    // counter fields.
                    tInvObjClass.SubjId = 0;
                    tInvObjClass.description = tMinicollect[0].Value;
                    // A counter item gets a clone of the 3D text template, placed at z 18 instead
                    // of the item's 19 and lowered by three eighths of the sprite height.
                    if (tMinicollect.Count == 4)
                    {
                        GameObject tPref = ManagerGlobaLFunc.PGetText3dTemplateObj;
                        tInvObjClass.objTextSubjId = (GameObject)Object.Instantiate(tPref);
                        tInvObjClass.objTextSubjId.name = tempObj.name + "_text_subjId";
                        tInvObjClass.objTextSubjId.GetComponent<MeshRenderer>().enabled = true;

                        tInvObjClass.objTextSubjId.GetComponent<TextMesh>().fontSize = 28;
                        tInvObjClass.objTextSubjId.GetComponent<TextMesh>().fontStyle = FontStyle.Bold;
                        GameObject.DontDestroyOnLoad(tInvObjClass.objTextSubjId);
                        tInvObjClass.objTextSubjId.layer = LayerMask.NameToLayer("Interface");
                        ManagerGlobaLFunc.ListBufInventoryObjs.Add(tInvObjClass.objTextSubjId);
                        Vector3 tPosTextSubId = tempObj.transform.position;
                        tPosTextSubId.z = 18.0f;
                        tPosTextSubId.y -= 3.0f * tempObj.GetComponent<Renderer>().bounds.size.y / 8.0f;
                        tInvObjClass.objTextSubjId.transform.position = tPosTextSubId;
                        tInvObjClass.description_mult = tMinicollect[1].Value;
                        tInvObjClass.waitCount = int.Parse(tMinicollect[2].Value);
                        tInvObjClass.SubjId = int.Parse(tMinicollect[3].Value);
                        //вызываем функцию увеличения объекта с субйди столько раз сколько считано из файла сохранения
                        tInvObjClass.curCount = 0;
                        for (int n = 0; n < tInvObjSave.count; n++)
                        {
                            IncCountObjWithSubjectId(tempObj);
                        }
                    }
                    description_behav tdescrBehav = tempObj.AddComponent<description_behav>();
                    tdescrBehav.InitDescription();
                    // A count of exactly one uses the single description; any other count,
                    // including zero, uses the text for several items.
                    if (tInvObjClass.curCount==1) tdescrBehav.SetText(tInvObjClass.description);
                    else tdescrBehav.SetText(tInvObjClass.description_mult);

                    if (tInvObjSave.plusOption)
                    {
                        // cntPlusOpt equals this item's slot index, so the marker at that same
                        // index is the one shown.
                        ArrayOfPlusOpt[cntPlusOpt].SetActive(true);
                    }
                    cntPlusOpt++;
                }
            }
        }
    }

    /// <summary>
    /// Looks for the item by name when a name is given and by subject id when the id is nonzero;
    /// each pass stops at its first match and stores the new flag in the save record. The marker at
    /// the counted index animates only when the flag changes: true to false fires the disappear
    /// trigger, and false to true activates the marker and fires the appear trigger.
    /// </summary>
    public static void SetPlusOptions(string nameObj, int subId, bool bsetPlus)
    {
        int cnt = 0;
        if (nameObj.Length != 0)
        {
            foreach (GameObject tObj in ListInventoryObj)
            {
                if (tObj.name == nameObj)
                {
                    bool tMini = tObj.GetComponent<inventory_obj_class>().pclassInvObjSave.plusOption;
                    tObj.GetComponent<inventory_obj_class>().pclassInvObjSave.plusOption = bsetPlus;
                    if (tMini == true && bsetPlus == false)
                        ArrayOfPlusOpt[cnt].GetComponent<Animator>().SetTrigger("f_start_disappear");
                    if ((tMini == false) && (bsetPlus == true))
                    {
                        ArrayOfPlusOpt[cnt].SetActive(true);
                        ArrayOfPlusOpt[cnt].GetComponent<Animator>().SetTrigger("f_start_appear");
                    }
                    break;
                }
                cnt++;
            }
        }
        if (subId != 0)
        {
            cnt = 0;
            foreach (GameObject tObj in ListInventoryObj)
            {
                inventory_obj_class tInvObjClass = tObj.GetComponent<inventory_obj_class>();
                if (tInvObjClass.SubjId == subId)
                {
                    bool tMini = tInvObjClass.pclassInvObjSave.plusOption;
                    tInvObjClass.pclassInvObjSave.plusOption = bsetPlus;
                    if (tMini == true && bsetPlus == false) //если был открыт
                        ArrayOfPlusOpt[cnt].GetComponent<Animator>().SetTrigger("f_start_disappear");
                    if ((tMini == false) && (bsetPlus == true))  //если был закрыт
                    {
                        ArrayOfPlusOpt[cnt].SetActive(true);
                        ArrayOfPlusOpt[cnt].GetComponent<Animator>().SetTrigger("f_start_appear");
                    }
                    break;
                }
                cnt++;
            }
        }
    }

    /// <summary>
    /// Valid indexes are 0 to 8; any other index returns null.
    /// </summary>
    public static GameObject GetPlusOptionsObj(int index)
    {
        if ((index < ArrayOfPlusOpt.Length) && (index >= 0)) return ArrayOfPlusOpt[index];
        else return null;
    }

    /// <summary>
    /// Keeps the background at element 0, replaces the rest with every object tagged Tag_plus_plan,
    /// then hides all of them, the background included. FindGameObjectsWithTag only finds active
    /// objects, so this must run while those objects are still active.
    /// </summary>
    public static void InitDetailPlansOnScene()
    {
        ListAllDetailPlanInvObjsOnScene.RemoveRange(1, ListAllDetailPlanInvObjsOnScene.Count - 1);
        GameObject[] TagsObjs = GameObject.FindGameObjectsWithTag("Tag_plus_plan"); //объекты всех сцен
        ListAllDetailPlanInvObjsOnScene.AddRange(TagsObjs);
        foreach (GameObject tObj in ListAllDetailPlanInvObjsOnScene) tObj.SetActive(false);
    }

    /// <summary>
    /// Collects the objects for the plan and starts the flying plus animation from startPos; the
    /// rest of the opening is left to that animation, and open_plus_anim_class ends it. Only one
    /// plan can be opening or open at a time.
    /// </summary>
    public static void OpenDetailPlanInvObj(string nameObj, int SubId, Vector3 startPos)
    {
        if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.plusplan))
        {
            ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.plusplan);
            if (F_DetailPlanOpened || F_DetailPlanOpening) return;
            // All mouse input stays locked while the plan opens; onAnimationEnd in
            // open_plus_anim_class releases this lock.
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
            F_DetailPlanOpening = true;
            // The list is rebuilt on each open with the background first, then the objects named
            // in a space-separated string, in that order; a name with no matching candidate is
            // skipped.
            ListDetailOpenedPlanObjs.RemoveRange(0, ListDetailOpenedPlanObjs.Count);
            ListDetailOpenedPlanObjs.Add(PBg_DetailPlus_plan);
            if (nameObj.Length != 0)
            {
                string[] tNames = UserDefinedClass.GetObjsForOpenDetailPlanInv(nameObj).Split(' ');
                for (int i = 0; i < tNames.Length; i++)
                {
                    foreach (GameObject tObj in ListAllDetailPlanInvObjsOnScene)
                    {
                        if (tObj.name == tNames[i])
                        {
                            ListDetailOpenedPlanObjs.Add(tObj);
                            break;
                        }
                    }
                }
            }
            else
            {
                // Without a name, every item carrying the subject id adds its own named objects.
                if (SubId != 0)
                {
                    foreach (GameObject tObj in ListInventoryObj)
                    {
                        if (tObj.GetComponent<inventory_obj_class>().SubjId == SubId)
                        {
                            string[] tNames = UserDefinedClass.GetObjsForOpenDetailPlanInv(tObj.name).Split(' ');
                            for (int i = 0; i < tNames.Length; i++)
                            {
                                foreach (GameObject tObjAll in ListAllDetailPlanInvObjsOnScene)
                                {
                                    if (tObjAll.name == tNames[i])
                                    {
                                        ListDetailOpenedPlanObjs.Add(tObjAll);
                                        break;
                                    }
                                }
                            }
                        }
                    }
                }
            }//запускаем анимацию присутствия плюсового объекта
            AnimObjFlyPlus.SetActive(true);
            AnimObjFlyPlus.transform.position = startPos;
            AnimObjFlyPlus.GetComponent<fly_plus_anim_class>().StartFlyToDetailPlan();
        }
    }

    /// <summary>
    /// Locks all mouse input and starts the closing animations of the background and the camera;
    /// the detail plan flags are not changed here.
    /// </summary>
    public static void CloseDetailPlanInvObj()
    {
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.plusplan);
        PBg_DetailPlus_plan.GetComponent<bg_detail_plan_class>().DisappearCurrentDetailPlan();
        Camera.main.GetComponent<Animator>().SetTrigger("F_start_close_plus_plan");
    }

    /// <summary>
    /// Before each test the point's z is set to that sprite's z, because Contains checks all three
    /// axes of the bounds. When the bar background exists, a point outside it returns false at
    /// once; otherwise the items are tested, then the knifeAddInv object.
    /// </summary>
    public static bool IsPointClickOnInventory(Vector3 pointPos)
    {
        GameObject pKnifeObj = null;
        GameObject pInvBg = null;
        foreach (GameObject tObj in ManagerGlobaLFunc.ListBufInventoryObjs)
        {
            if (tObj.name == "inventory_bg_center") pInvBg = tObj;
            if (tObj.name == "knifeAddInv") pKnifeObj = tObj;
        }
        //============
        //если нашли фон, то только проверяем принадлежность клика к нему
        if (pInvBg != null)
        {
            pointPos.z = pInvBg.transform.position.z;
            if (!pInvBg.GetComponent<SpriteRenderer>().bounds.Contains(pointPos)) return false;//и сразу проверяем объекты инвентаря
        }
        foreach (GameObject tObj in ListInventoryObj)
        {
            pointPos.z = tObj.transform.position.z;
            if (tObj.GetComponent<SpriteRenderer>().bounds.Contains(pointPos)) return true;
        }
        if (pKnifeObj != null)
        {
            pointPos.z = pKnifeObj.transform.position.z;
            if (pKnifeObj.GetComponent<SpriteRenderer>().bounds.Contains(pointPos)) return true;
        }
        return false;
    }

    /// <summary>
    /// Locks each item on its own; UnLockAllInventoryObjects releases the same per-item locks for
    /// the items in the bar at that time.
    /// </summary>
    public static void LockAllInventoryObjects()
    {
        foreach (GameObject tObj in ListInventoryObj)
        {
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, tObj);
        }
    }

    public static void UnLockAllInventoryObjects()
    {
        foreach (GameObject tObj in ListInventoryObj)
        {
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, tObj);
        }
    }
}

/// <summary>
/// Persistent menu camera: it sets its aspect ratio and menu settings once in Awake, then turns
/// itself off.
/// </summary>
public class menu_camera : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    void Awake()
    {
        // DontDestroyOnLoad comes before SetActive(false), so the camera survives scene loads
        // while inactive.
        DontDestroyOnLoad(gameObject);
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
        //инитим настройки камеры меню
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.InitSettingMenuCamera(gameObject.GetComponent<Camera>());
        //потом выключаем, ибо не нужна
        gameObject.SetActive(false);
    }

}

// Используется как часть анимации, открытия объекта PlusOption. В своем основном предназначении, как уменьшаемый контейнер
//мы здесь только обрабатываем особый случай, когда проигрыватель событий анимации запускает событие конца анимации
public class open_plus_anim_class : MonoBehaviour
{
    /// <summary>
    /// Runs as an animation event when the opening animation ends. It marks the plan as open, hides
    /// the four directional opening animations, and swaps the full mouse lock set in
    /// OpenDetailPlanInvObj for a lock of type main_scene.
    /// </summary>
    private void onAnimationEnd()
    {
        InventoryGlobFuncClass.F_DetailPlanOpened = true; //сообщает что детальная плановая активна
        InventoryGlobFuncClass.F_DetailPlanOpening = false; //детальная плановая больше не открывается
        InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.SetActive(false);
        InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.SetActive(false);
        ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
    }
}

public class particle_apply_object_class : MonoBehaviour
{
    /// <summary>
    /// Registers its object with ManagerHog as the particle supply object, keeps it across scenes
    /// and hides it.
    /// </summary>
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        ManagerHog.SetReferenceParticlesSupplyObject(gameObject);
        gameObject.SetActive(false);
    }
}

// обрабатывает объект частицы исчезания для управления событиями Animation, а также для инициализации переменных
public class particle_disappear_object_class : MonoBehaviour
{
    /// <summary>
    /// Same pattern for the disappear particle: it registers with ManagerHog, survives scene loads
    /// and starts hidden.
    /// </summary>
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        ManagerHog.SetReferenceParticlesDissappearObject(gameObject);
        gameObject.SetActive(false);
    }
}

public class show_plus_sign_class : MonoBehaviour
{
    /// <summary>
    /// Animation event: hides the object once its disappear animation ends.
    /// </summary>
    private void onDisappearEnd()
    {
        gameObject.SetActive(false);//выключаем объект через неактивность по истичению анимации
    }
}

//скрипт размещается на двух объектах анимации нахождения искомого объекта. Используется только для использования предварительной инициализации
//всего одной переменной, сообщения
public class title_text_msg_found_class : MonoBehaviour
{
    /// <summary>
    /// Takes the caption from the name attribute of the title_msg_found tag in the interface XML;
    /// if the tag is missing, the existing text stays.
    /// </summary>
    void Start()
    {
        DontDestroyOnLoad(gameObject);
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_msg_found");
        if (xml_processing.GetLastXmlOperState())
        {
            gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
    }
}


//для главного меню, скрипт содержиться только на одном элементе black_decrement
public class black_decrement_menuClass : MonoBehaviour,I3dScaleInitParam
{
    private Vector3 initial_position;
    /// <summary>
    /// Registers in Awake, which runs before Start deactivates the object.
    /// </summary>
    void Awake()
    {
        MainMenuGlobClass.SetReferenceBlackDecrement(gameObject);
    }

    void Start()
    {
        // The position at Start is kept as the base that SetInitialParameters offsets.
        initial_position = transform.position;
        DontDestroyOnLoad(gameObject);
        gameObject.SetActive(false);
    }
	
    /// <summary>
    /// Example: a base of (0, 0, 5) and a correction of (1, 2, 0) place the object at (1, 2, 5);
    /// scale is reset to one on each call.
    /// </summary>
    public void SetInitialParameters(Vector3 CorrectV3)
    {
        transform.position = CorrectV3 + initial_position;
        transform.localScale = Vector3.one;
    }
}
