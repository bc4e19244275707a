/*
 * Tracks nested mouse locks in static counters, one per lock type, and enacts them by placing one
 * shared trigger object, set by InitControlMouse, centred on the main camera on a chosen layer and
 * depth. Locks and unlocks of a type must be paired: each lock call re-centres the trigger,
 * counted locks set its layer and z according to which higher-priority locks are already open, and
 * each unlock rebuilds the trigger for the highest counted lock left, or deactivates it when none
 * remain. Per-object locks re-layer objects or toggle their colliders, and the tutorial helpers
 * apply them to active objects not named as exceptions.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ControlMouseEvents
{
    /// <summary>
    /// Priority, highest first, as GetLockUpperOrEqualPriority tests it: full, all_but_opt_menu,
    /// all_but_plus_inv, except_dialog, except_diary, main_scene, exit_scene. The declaration order
    /// differs, so the numeric values carry no priority. singleObj, btn_diary_map and map_scene
    /// have no counter and act directly on objects or on the trigger.
    /// </summary>
    public enum En_typeLockMouse
    {
        full = 0, main_scene, all_but_plus_inv, singleObj, exit_scene, all_but_opt_menu, btn_diary_map, except_diary, except_dialog, map_scene,
    }
    /// <summary>
    /// Selects between Input.GetMouseButtonDown and Input.GetMouseButtonUp in GetMouseButtonState.
    /// </summary>
    public enum En_typeStateMouseButton
    {
        down = 0, up
    }

    /// <summary>
    /// Objects locked by LockObjectsForTutorial, kept so UnLockObjectsForTutorial undoes exactly
    /// those; created on the first tutorial lock.
    /// </summary>
    static List<GameObject> ListAllObjForUnLock;
    /// <summary>
    /// The one shared blocking object that every counted lock type moves, re-layers and activates;
    /// it stays null until InitControlMouse, and LockMouseEvent dereferences it on every call.
    /// </summary>
    static GameObject FullLockTrigger = null;
    /// <summary>
    /// Each counter holds how many locks of its type are open: LockMouseEvent adds one and
    /// UnLockMouseEvent subtracts one but stops at zero, so a surplus unlock is ignored and a
    /// nested lock of one type is released only when every matching unlock has run.
    /// </summary>
    static int CountLockFull = 0;
    static int CountLockDiary = 0; //  for unlock dialogs
    static int CountLockMainSc = 0;
    static int CountLockForPlusInvent = 0; // блокировка на основном сценернаи с повышенным приоритетом
    static int CountLockExitScene = 0;
    static int CountLockForOptMenu = 0;

    static int CountLockForDialog = 0;  // слой собсно для диалогов

    /// <summary>
    /// Diary and map buttons, found by name on the first btn_diary_map call and cached;
    /// GameObject.Find only sees active objects, so both must exist and be active at that moment.
    /// </summary>
    static GameObject ObjInvBtnDiary = null;
    static GameObject ObjInvBtnMap = null;

    /// <summary>
    /// Only the first non-null trigger is accepted, and the counters are zeroed only while none is
    /// set, so later calls change nothing. A null argument leaves the trigger unset, so a later
    /// call can still set it.
    /// </summary>
    public static void InitControlMouse(GameObject LockTrigger)
    {
        if (FullLockTrigger == null)
        {
            FullLockTrigger = LockTrigger;
            CountLockFull = 0;
            CountLockDiary = 0;
            CountLockMainSc = 0;
            CountLockForPlusInvent = 0;
            CountLockExitScene = 0;
            CountLockForOptMenu = 0;
            CountLockForDialog = 0;
        }
    }

    /// <summary>
    /// True while at least one exit_scene lock is open; locking that type changes only the counter,
    /// not the trigger.
    /// </summary>
    public static bool IsLockExitScene()
    {
        if (CountLockExitScene == 0) return false; // не заблокирован
        else return true;
    }


    // не пользуйтесь этим вы5ражением в update , а только в "Start() и нажатия мыши иначе, раз за раз
    public static bool GetMouseButtonState(En_typeStateMouseButton stateBtn, int btn_num)
    {
        // Only CountLockFull is checked: while any full lock is open both button states read
        // false, and no other lock type changes this result.
        if (CountLockFull == 0)
        {
            if (stateBtn == En_typeStateMouseButton.down) return Input.GetMouseButtonDown(btn_num);
            else return Input.GetMouseButtonUp(btn_num);
        }
        else return false;
    }

    /// <summary>
    /// Same test as the gate in GetMouseButtonState; the fade sprite uses it to release a full lock
    /// only if one is open.
    /// </summary>
    public static bool isFullLocking()
    {
        if (CountLockFull == 0) return false;
        else return true;
    }

    /// <summary>
    /// True if a lock of the given type or of any higher priority is open. Each case tests its own
    /// counter plus every counter above it, so the cases nest; e.g. with only CountLockForDialog at
    /// 1, except_dialog, except_diary, main_scene and exit_scene give true while full,
    /// all_but_opt_menu and all_but_plus_inv give false. Types without a counter fall through to
    /// false.
    /// </summary>
    static bool GetLockUpperOrEqualPriority(En_typeLockMouse typeLock)
    {
        switch (typeLock)
        {
            case En_typeLockMouse.full:   // ниже лочи не дадут приоритетноые собственным, лочаться полностью
                if (CountLockFull != 0) return true;  // & разлочиться не смогут
                return false;
            // все кроме опций игры (напр для тузора используется)
            case En_typeLockMouse.all_but_opt_menu:   // лочит напрямую игровые события кроме основных игровых --> более высокая приоритерность
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0)) return true;  // & разлочиться не смогут
                return false;
            //  все кроме лока для повыш И, дневника и диалогов
            case En_typeLockMouse.all_but_plus_inv:   // та же вещь --> ниже какие события лочатся --> менее приоритет
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) ||
                  (CountLockForPlusInvent != 0)) return true;
                return false;
            //  - обычн диалоги не лочат, лочат диалоги из мини-планов , лочат сложные  действ игрока (delay manip) и смена сцен
            case En_typeLockMouse.except_dialog:   // та же вещь --> ниже какие события лочатся --> менее приоритет
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForPlusInvent != 0) ||
                  (CountLockForDialog != 0)) return true;
                return false;
            //  - дневник лочит у себя еще обычные диалоги --> тоже не должен лочить
            case En_typeLockMouse.except_diary:   // та же вещь --> ниже какие события лочатся --> менее приоритет
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForPlusInvent != 0) ||
                  (CountLockForDialog != 0) || (CountLockDiary != 0)) return true;
                return false;
            // лочит напрямую у себя в меню
            case En_typeLockMouse.main_scene:   // та же вещь --> ниже какие события лочатся --> менее приоритет
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForDialog != 0) ||
                  (CountLockDiary != 0) || (CountLockForPlusInvent != 0) || (CountLockMainSc != 0)) return true;
                return false;
            // зкрытие цены на "закрытие окна", тоже обычн лочит дневник и диалоги
            case En_typeLockMouse.exit_scene:
                if ((CountLockFull != 0) || (CountLockForOptMenu != 0) || (CountLockForDialog != 0) ||
                  (CountLockDiary != 0) || (CountLockForPlusInvent != 0) || (CountLockMainSc != 0) ||
                  (CountLockExitScene != 0)) return true;
                return false;
        }
        return false;
    }

    /// <summary>
    /// except_objnames lists, space-separated, the names of objects to leave clickable; every other
    /// active object on the Default layer, or carrying an enabled Collider2D, gets a singleObj lock
    /// and is remembered for UnLockObjectsForTutorial.
    /// </summary>
    public static void LockObjectsForTutorial(string except_objnames)
    {
        string[] except_names = null;

        // A repeat call first undoes the previous tutorial lock, so tutorial locks replace each
        // other instead of stacking.
        if (ListAllObjForUnLock == null) ListAllObjForUnLock = new List<GameObject>();
        else UnLockObjectsForTutorial();       // почистим список сначала
        // иногда make many times in plan до конца обработки успевамт - флаг out_menu  на критическую секцию заюзам

        // добавляем еще мини-план
        except_objnames = except_objnames + " " + FullLockTrigger.name;

        // The trigger's name is appended after a space, so it stands as its own entry whether or
        // not the list ended in one: "Btn_a" and a trigger named "Lock" split into "Btn_a" and "Lock".
        except_objnames = except_objnames.Trim();
        if (!string.IsNullOrEmpty(except_objnames)) except_names = except_objnames.Split(new char[] { ' ' }, System.StringSplitOptions.RemoveEmptyEntries);


        // FindObjectsOfType returns only active objects, so inactive ones are neither locked now
        // nor touched by the unlock.
        GameObject[] arrObjAll = UnityEngine.Object.FindObjectsOfType(typeof(GameObject)) as GameObject[];
        bool flag_except;

        foreach (GameObject obj in arrObjAll)
        {
            flag_except = false;

            if (except_names != null && except_names.Length != 0)  // шф - искомый объект нах в списке исключений - тогда жто можно
            {
                foreach (var name in except_names)
                {
                    // Names must match exactly, case included; one match ends the search for this
                    // object.
                    if (obj.name == name)
                    {
                        flag_except = true;
                        break;
                    }
                }
            }


            if (!flag_except)  // остальные залочиваем
            {
                // Default-layer objects are locked whether or not they have a collider, and
                // continue keeps them from being added a second time below.
                if (obj.layer == LayerMask.NameToLayer("Default"))
                {
                    ListAllObjForUnLock.Add(obj);  // временно для разлочки выньчем как элемент
                    LockMouseEvent(En_typeLockMouse.singleObj, obj);
                    continue;
                }
                Collider2D colider;
                colider = obj.GetComponent<Collider2D>();
                // Objects on other layers qualify only with an enabled Collider2D; the singleObj
                // lock then disables that collider on the MiniPlan and Interface layers and leaves
                // objects on any other layer unchanged, though they are still listed.
                if (colider != null && colider.enabled)
                {

                        ListAllObjForUnLock.Add(obj);
                        LockMouseEvent(En_typeLockMouse.singleObj, obj);
                    
                }
            }
        }
    }

    /// <summary>
    /// Drains the list from the front, undoing each singleObj lock, and leaves it empty for the
    /// next tutorial lock. An object destroyed since locking compares equal to null under Unity's
    /// overloaded ==, so its unlock is skipped.
    /// </summary>
    public static void UnLockObjectsForTutorial()
    {
        if (ListAllObjForUnLock != null && ListAllObjForUnLock.Count != 0)
        {
            while (ListAllObjForUnLock.Count != 0)
            {
                GameObject temp_obj;
                temp_obj = ListAllObjForUnLock[0];
                ListAllObjForUnLock.Remove(temp_obj);
                UnLockMouseEvent(En_typeLockMouse.singleObj, temp_obj);
            }
        }
    }

    /// <summary>
    /// Opens one lock of typeLock and returns the new count for full, all_but_opt_menu,
    /// all_but_plus_inv, except_dialog, except_diary and main_scene, and 1 for map_scene,
    /// singleObj, exit_scene and btn_diary_map. gObj is read only by singleObj.
    /// </summary>
    public static int LockMouseEvent(En_typeLockMouse typeLock, GameObject gObj = null)
    {
        int count_lock = 1;
        Vector3 v3t;

        // каждый раз прикрепляем для уверенности
        v3t = FullLockTrigger.transform.position; v3t.x = Camera.main.transform.position.x; v3t.y = Camera.main.transform.position.y;
        // Every call, of any type, re-centres the trigger on the main camera in x and y and keeps
        // its z, so the trigger follows a camera that moved since the last lock; UnLockMouseEvent
        // never re-centres.
        FullLockTrigger.transform.position = v3t;
        ////////////////////////////////////

        switch (typeLock)
        {
            // Puts the trigger on the Add_Main layer at z 13 and activates it but counts nothing;
            // its unlock returns 0 and rebuilds the trigger from the counters alone.
            case En_typeLockMouse.map_scene:
                FullLockTrigger.layer = LayerMask.NameToLayer("Add_Main");
                FullLockTrigger.SetActive(true);
                v3t = FullLockTrigger.transform.position; v3t.z = 13.0f; // добавляем расстоность чтобы лочить 
                FullLockTrigger.transform.position = v3t;                                          // даже противоположные стороны (дневник)
                count_lock = 1;
                break;

            // The Interface layer and activation are applied on every full lock, the z of 13 only
            // on the first, while CountLockFull is still 0; from the increment on,
            // GetMouseButtonState reports no clicks.
            case En_typeLockMouse.full:
                FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                FullLockTrigger.SetActive(true);
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    v3t = FullLockTrigger.transform.position; v3t.z = 13.0f; // добавляем расстоность чтобы лочить 
                    FullLockTrigger.transform.position = v3t;                                          // даже противоположные стороны (дневник)
                }
                CountLockFull++;
                count_lock = CountLockFull;
                Debug.Log("full LockMouseEvent");
                break;

            case En_typeLockMouse.all_but_opt_menu:

                // The Interface layer is set only when neither a full nor an earlier opt-menu lock
                // is open, whereas z 30 and activation are applied on every call.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");  // может "Add_Main" можно прямо встать, но --> 
                }
                v3t = FullLockTrigger.transform.position; v3t.z = 30.0f;  // опции игры  откроем след дней
                FullLockTrigger.transform.position = v3t;
                FullLockTrigger.SetActive(true);
                CountLockForOptMenu++;
                count_lock = CountLockForOptMenu;

                break;

            case En_typeLockMouse.all_but_plus_inv:

                // When a full or opt-menu lock is already open the trigger is left entirely as it
                // is, activation included; the count still rises so the matching unlock stays
                // paired.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.SetActive(true);
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 42.0f;   // на основном сценарии по z = 0 всегд нах - 
                    FullLockTrigger.transform.position = v3t;          // просdf меньше чем блочим значит  если повышк прижата - ничего не происходит
                }
                CountLockForPlusInvent++;
                count_lock = CountLockForPlusInvent;
                break;

            //  - обычн диалоги не лочат, лочат диалоги из мини-планов , лочат сложные  действ игрока и смена сцен
            case En_typeLockMouse.except_dialog:
                // Layer and z 51 are applied only when no lock of this or higher priority is open;
                // activation happens on every call.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 51.0f;   // на основном сценарии по z = 0 всегд нах - 
                    FullLockTrigger.transform.position = v3t;
                }
                FullLockTrigger.SetActive(true);
                CountLockForDialog++;
                count_lock = CountLockForDialog;

                break;
            //  - дневник лочит у себя еще обычные диалоги --> тоже не должен лочить
            case En_typeLockMouse.except_diary:

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    // An open mini-plan, signalled by GetOpenedMiniplanNumber returning something
                    // other than -1, puts the trigger on the MiniPlan layer, otherwise on Default;
                    // z is 0 either way.
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f; // сильно  главный сценарий нажимается  в плане дней
                    FullLockTrigger.transform.position = v3t;
                }
                FullLockTrigger.SetActive(true);
                CountLockDiary++;
                count_lock = CountLockDiary;
                break;

            // - сам себя тоже лочит
            case En_typeLockMouse.main_scene:

                // Default layer at z 0, applied only when no lock from main_scene upward is open,
                // a second main_scene lock included.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f; // ставим на уровень сцены чтобы лочила основной
                    FullLockTrigger.transform.position = v3t;
                }

                FullLockTrigger.SetActive(true);
                CountLockMainSc++;
                count_lock = CountLockMainSc;

                break;
            // просто сложные действия игрока --> лочат все кроме коснновых повышенного приоритета
            // ниже - ничего не делает --  для того чтобы устанавл 
            case En_typeLockMouse.singleObj:
                if (gObj != null) // для оптимизации и пропуска - leanTwien таких заведомо ненайждет --> стоит раньше
                {
                    // Objects on Default move to layer 2; MiniPlan and Interface objects keep
                    // their layer and lose their Collider2D; other layers are left alone. The
                    // trigger is not touched apart from the re-centring above.
                    if (gObj.layer == LayerMask.NameToLayer("Default"))
                    {
                        // LayerMaskToLayerNum(4) is 2: the probe bit goes 1, 2, 4, taking two
                        // shifts.
                        gObj.layer = LayerMaskToLayerNum(4);
                    }
                    else if ((gObj.layer == LayerMask.NameToLayer("MiniPlan")) || (gObj.layer == LayerMask.NameToLayer("Interface")))
                    {
                        Collider2D colider;
                        colider = gObj.GetComponent<Collider2D>();
                        if (colider != null) colider.enabled = false;
                    }
                }
                break;

            // ким (ничего не отличает - ла и дневник лочится - тоже знт всё равно) - считаем - пользователь сделал всверь то что хотел дальше окно будет закрыто
            case En_typeLockMouse.exit_scene:
                // Only the counter changes; the trigger keeps its state.
                CountLockExitScene++;

                break;

            case En_typeLockMouse.btn_diary_map:  //  блочим левую кнопку чтобы во время эффекта анимации из залочки в окно

                // Looked up once and cached; lock passes false to SetInActive and the matching
                // unlock passes true.
                if (ObjInvBtnDiary == null) ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
                if (ObjInvBtnMap == null) ObjInvBtnMap = GameObject.Find("Btn_map_inv");

                ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
                ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(false);
                break;
        }


        return (count_lock);
    }

    /// <summary>
    /// Closes one lock of typeLock and returns what is left for full, all_but_opt_menu,
    /// all_but_plus_inv and main_scene, 0 for map_scene and 1 for every other type. Counted types
    /// decrement first, then rebuild the trigger from whatever is still open; with nothing open the
    /// counters stay at zero.
    /// </summary>
    public static int UnLockMouseEvent(En_typeLockMouse typeLock, GameObject gObj = null)
    {
        int count_lock = 1;
        Vector3 v3t;

        switch (typeLock)
        {
            case En_typeLockMouse.map_scene:
                // The else-if chain finds the highest counted lock still open by testing upward:
                // with none open (exit_scene locks do not count) the trigger is deactivated; only
                // main_scene gives Default at z 0; a diary lock gives MiniPlan or Default at z 0;
                // a dialog lock gives Interface at z 51; a plus-inventory lock Interface at z 42;
                // an opt-menu lock Interface at z 30; a full lock leaves the trigger unchanged.
                // E.g. with only CountLockForDialog at 1 the first three tests fail and the fourth
                // sets z 51.
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 51.0f;  // как до лвла повыш инвент
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");  // может можно прямо встать, но-->
                    v3t = FullLockTrigger.transform.position; v3t.z = 42.0f; // опции игры  откроем след дней
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 30.0f;
                    FullLockTrigger.transform.position = v3t;
                }

                count_lock = 0;  // карты не лочит --  но считает как разлоченную для того чтобы спокойно закрыться   
                break;

            case En_typeLockMouse.full:
                // After the decrement the same chain runs as for map_scene; while another full
                // lock is open every test fails and the trigger stays as it is.
                if (CountLockFull != 0) CountLockFull--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 51.0f;  // как до лвла повыш инвент
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");  // может можно прямо встать, но-->
                    v3t = FullLockTrigger.transform.position; v3t.z = 42.0f; // опции игры  откроем след дней
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.full))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 30.0f;
                    FullLockTrigger.transform.position = v3t;
                }

                count_lock = CountLockFull;
                Debug.Log("full UnLockMouseEvent");

                break;

            case En_typeLockMouse.all_but_opt_menu:
                // Same chain without the full test: a remaining opt-menu or full lock leaves the
                // trigger unchanged, and a plus-inventory lock restores it to Interface at z 42.
                if (CountLockForOptMenu != 0) CountLockForOptMenu--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 51.0f;  // как до лвла повыш инвент
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_opt_menu))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");  // может можно прямо встать, но-->
                    v3t = FullLockTrigger.transform.position; v3t.z = 42.0f; // опции игры  откроем след дней
                    FullLockTrigger.transform.position = v3t;
                }

                count_lock = CountLockForOptMenu;

                break;

            case En_typeLockMouse.all_but_plus_inv:
                // The chain stops at the plus-inventory level: a remaining plus-inventory,
                // opt-menu or full lock leaves the trigger unchanged.
                if (CountLockForPlusInvent != 0) CountLockForPlusInvent--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.all_but_plus_inv))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Interface");
                    v3t = FullLockTrigger.transform.position; v3t.z = 51.0f;  // как до лвла повыш инвент
                    FullLockTrigger.transform.position = v3t;
                }
                count_lock = CountLockForPlusInvent;

                break;

            case En_typeLockMouse.except_dialog:
                // The chain stops at the diary level, so any dialog-or-higher lock still open
                // leaves the trigger unchanged; the result stays 1.
                if (CountLockForDialog != 0) CountLockForDialog--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_dialog))
                {
                    if (ManagerMiniPlan.GetOpenedMiniplanNumber() != -1)
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("MiniPlan");
                    }
                    else
                    {
                        FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    }
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                break;

            case En_typeLockMouse.except_diary:
                // Only two outcomes: deactivate when nothing counted remains, or Default at z 0
                // when main_scene is the only lock left; otherwise no change, and the result stays
                // 1.
                if (CountLockDiary != 0) CountLockDiary--;

                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }
                else if (!GetLockUpperOrEqualPriority(En_typeLockMouse.except_diary))
                {
                    FullLockTrigger.layer = LayerMask.NameToLayer("Default");
                    v3t = FullLockTrigger.transform.position; v3t.z = 0.0f;
                    FullLockTrigger.transform.position = v3t;
                }
                break;

            case En_typeLockMouse.main_scene:
                // The trigger is deactivated only when no counted lock remains; otherwise it is
                // left as it is.
                if (CountLockMainSc != 0) CountLockMainSc--;
                if (!GetLockUpperOrEqualPriority(En_typeLockMouse.main_scene))
                {
                    FullLockTrigger.SetActive(false);
                }

                count_lock = CountLockMainSc;

                break;

            // просто сложные действия игрока --> лочат все кроме коснновых повышенного приоритета
            case En_typeLockMouse.singleObj:
                if (gObj != null)   //  для оптимизации и пропуска - leanTwien таких заведомо ненайждет --> стоит раньше
                {
                    // Undoes the lock by the current layer, not by a stored original: layer 2
                    // returns to Default, MiniPlan and Interface objects get their Collider2D
                    // re-enabled. Changing a locked object's layer in between changes what this
                    // restores.
                    if (gObj.layer == LayerMaskToLayerNum(4))
                    {
                        //если верхний слой - переотдадим в основной
                        gObj.layer = LayerMask.NameToLayer("Default");
                    }
                    else if ((gObj.layer == LayerMask.NameToLayer("MiniPlan")) || (gObj.layer == LayerMask.NameToLayer("Interface")))
                    {
                        Collider2D colider;
                        colider = gObj.GetComponent<Collider2D>();
                        if (colider != null) colider.enabled = true;
                    }
                }

                break;

            // смена окна --  нельзя чтобы нажималась тертью кнопка до ее появления  
            case En_typeLockMouse.exit_scene:
                // Decrements with a floor of zero; the trigger is not touched.
                if (CountLockExitScene != 0) CountLockExitScene--;

                break;

            case En_typeLockMouse.btn_diary_map:

                // Same lookup and cache as the lock case.
                if (ObjInvBtnDiary == null) ObjInvBtnDiary = GameObject.Find("Btn_diary_inv");
                if (ObjInvBtnMap == null) ObjInvBtnMap = GameObject.Find("Btn_map_inv");

                ObjInvBtnDiary.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                ObjInvBtnMap.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
                break;

        }



        return (count_lock);
    }

    /// <summary>
    /// Turns a one-bit mask into its layer index by shifting a probe bit left from 1 until it
    /// equals lmask and counting the shifts: 4 gives 2, 1 gives 0. lmask must have exactly one bit
    /// set.
    /// </summary>
    static int LayerMaskToLayerNum(int lmask)
    {
        int ncount = 0;
        int lmask_count = 1;
        while (lmask != lmask_count)
        {
            lmask_count <<= 1;
            ncount++;
        }

        return (ncount);
    }
}
