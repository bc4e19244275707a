/*
 * Points out clickable objects one at a time by playing the shared sparkle particle registered in
 * ManagerGlobaLFunc over them. A coroutine started in Start walks ListActiveObj, which other code
 * fills, and waits about 1.5 s before each candidate. An object gets the sparkle only if it is
 * active, has an enabled box or polygon collider and carries the tag of the open miniplan.
 * Otherwise the next object is tried without waiting, and destroyed entries are removed. Start and
 * scene loads reset the index and hide the particle.
 */
using System.Collections;

/// <summary>
/// Поиск активных объектов и их мигание
/// </summary>
public class blink_active_objs_class : UnityEngine.MonoBehaviour
{
    /// <summary>
    /// Half of this value, 1.5 s, is the pause before each candidate after a sparkle or at the
    /// start of a pass.
    /// </summary>
    private const float def_time_between_blink = 3.0f; // интервал между морганиями

    /// <summary>
    /// Сбрасывает мигание при загрузке уровня
    /// </summary>
    private void OnLevelWasLoaded()
    {
        // Restarting from zero and stopping the sparkle keeps a half-played effect from carrying
        // over into the new scene.
        index_blink = 0;
        if (this.ListActiveObj == null)
        {
            this.ListActiveObj = new System.Collections.Generic.List<UnityEngine.GameObject>();
        }

        // запрещаем вспышку (если активен Particle) при переходе
        if (ManagerGlobaLFunc.ObjBlinkActObjParticle != null)
        {
            if (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().isPlaying)
            {
                ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Stop();
            }
            // Clear removes particles already emitted, which Stop alone leaves to fade out.
            ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Clear();
            ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
        }
    }

    /// <summary>
    /// перерегистрируем список объектов
    /// </summary>
    private void Start()
    {
        index_blink = 0;
        if (this.ListActiveObj == null)
        {
            this.ListActiveObj = new System.Collections.Generic.List<UnityEngine.GameObject>();
        }
        // запрещаем вспышку (если активен Particle)
        if (ManagerGlobaLFunc.ObjBlinkActObjParticle != null)
        {
            if (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().isPlaying)
            {
                ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Stop();
            }
            ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Clear();
            ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
        }    
        // The coroutine's first step runs right here, so the particle object must already be
        // registered; blink_particle_class registers it in Awake.
        StartCoroutine(ActiveBlinkProcess());
    }

    /// <summary>
    /// Сам процесс запуска блеска для каждого компонента механизма
    /// </summary>
    /// <returns></returns>
    public IEnumerator ActiveBlinkProcess()
    {
        bool b_again = false;
        float startblinkTime = UnityEngine.Time.time;

        while (true)
        {
            // Switches the particle off once it has finished, even if the sparkle that started it
            // was cut short.
            if (ManagerGlobaLFunc.ObjBlinkActObjParticle.activeSelf)
            {
                // если частицы уже отыграли, выключаем объект
                if ((ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().IsAlive() == false))
                {
                    ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
                }
            }

            // An empty list is polled every frame.
            if (ListActiveObj.Count == 0)
            {
                // если список пуст, просто ждем
                yield return null;
            }
            else
            {
                // увеличиваем индекс блестящего объекта
                index_blink++;
                // проверяем не вышли за границу масива
                if (index_blink >= ListActiveObj.Count)
                {
                    // если да, возвращаемся в начало
                    index_blink = 0;
                    // Wrapping around clears the skip flag, so each new pass begins with the
                    // pause.
                    b_again = false;
                }
                // ждем основную временную задержку
                if (b_again == false)
                {
                    // ждем
                    yield return new UnityEngine.WaitForSeconds(def_time_between_blink / 2.0f);
                }
                else
                {
                    // When b_again is set, the previous candidate was skipped, so this one is
                    // tried without the pause.
                    b_again = false;
                }
                // если объект существует
                UnityEngine.GameObject CurrObj = ListActiveObj[index_blink];
                if (CurrObj != null)
                {
                    // если он активен
                    if (CurrObj.activeSelf)
                    {
                        // получаем коллайдеры
                        UnityEngine.BoxCollider2D box2d = CurrObj.GetComponent<UnityEngine.BoxCollider2D>();
                        UnityEngine.PolygonCollider2D polygoncoll = CurrObj.GetComponent<UnityEngine.PolygonCollider2D>();
                        // если коллаидер хоть одни есть
                        if ((box2d != null && box2d.enabled) || (polygoncoll != null && polygoncoll.enabled))
                        {
                            // получаем тег
                            string tag;
                            if (ManagerMiniPlan.GetOpenedMiniplanNumber() > -1)
                            {
                                // Open miniplan 0 gives Tag_mp1 and miniplan 1 gives Tag_mp2; with
                                // none open (-1), only Untagged objects qualify.
                                tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
                            }
                            else
                            {
                                tag = "Untagged";
                            }
                            // если тег объекта совпадает с тегом открытой миниигры
                            if (tag == CurrObj.tag)
                            {
                                // получаем позицию
                                UnityEngine.Vector3 obj_positin = CurrObj.transform.position;
                                // The sparkle sits 4 units lower on z than the object.
                                obj_positin.z -= 4.0f;
                                // запоминаем слой, на котором находится объект
                                if (ManagerMiniPlan.GetOpenedMiniplanNumber() > -1)
                                {
                                    // The particle's layer follows the view showing the object:
                                    // MiniPlan when a miniplan is open, Add_Main when the
                                    // additional main camera is enabled and drawn above the main
                                    // camera, and Default otherwise.
                                    ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = UnityEngine.LayerMask.NameToLayer("MiniPlan");
                                }
                                // если открыта доп. миниигра, игровой объект тоже берется из миниигры (действие осуществляется после возврата в основную миниигру)
                                else if (ManagerGlobaLFunc.PAddMainCamera != null && ManagerGlobaLFunc.PAddMainCamera.enabled == true && ManagerGlobaLFunc.PAddMainCamera.depth > UnityEngine.Camera.main.depth)
                                {
                                    ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = UnityEngine.LayerMask.NameToLayer("Add_Main");
                                }
                                // если главная представленная миниигра, то слой обычный
                                else
                                {
                                    ManagerGlobaLFunc.ObjBlinkActObjParticle.layer = UnityEngine.LayerMask.NameToLayer("Default");
                                }
                                // позиционируем на активный объект
                                ManagerGlobaLFunc.ObjBlinkActObjParticle.transform.position = obj_positin;
                                // отладка: сообщаем когда запускаем блеск на объекте, разница во времени между зонами мигания
                                UnityEngine.Debug.Log("Blink on " + CurrObj.name + " index = " + index_blink.ToString() + " deltatime = " + (UnityEngine.Time.time - startblinkTime).ToString());
                                // startblinkTime serves only the delta printed in the log line.
                                startblinkTime = UnityEngine.Time.time;
                                // разрешаем отбражение
                                ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(true);
                                // Calling Clear before Play drops leftovers, so each sparkle
                                // starts fresh.
                                ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Clear();
                                // включаем блеск и ожидаем пока не отыграет
                                ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().Play();
                                // The first loop waits until the system reports live particles and
                                // the second waits until they are gone, so the next pause starts
                                // only after this sparkle ends.
                                while(ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().IsAlive() == false)
                                {
                                    yield return null;
                                }
                                while (ManagerGlobaLFunc.ObjBlinkActObjParticle.GetComponent<UnityEngine.ParticleSystem>().IsAlive())
                                {
                                    yield return null;
                                }
                                // деактивируем во время игры объект
                                ManagerGlobaLFunc.ObjBlinkActObjParticle.SetActive(false);
                            } // end current tag = tag cur object
                            else
                            {
                                b_again = true;
                            }
                        } // end coll
                        else
                        {
                            // Objects without an enabled collider count as not clickable and are
                            // skipped.
                            b_again = true;
                        }
                    } // end active
                    else
                    {
                        b_again = true;
                    }
                }
                else
                {
                    // After RemoveAt, the next entry slides into this index and is passed over by
                    // the coming increment until the next pass.
                    b_again = true;
                    // иначе удаляем из списка такой объект
                    ListActiveObj.RemoveAt(index_blink);
                }
            }
        }
    }

    /// <summary>
    /// Список объектов для мигания
    /// </summary>
    [UnityEngine.HideInInspector]
    public System.Collections.Generic.List<UnityEngine.GameObject> ListActiveObj;

    /// <summary>
    /// This is the position in ListActiveObj of the current candidate. It may be left equal to
    /// Count after a removal, which the next increment wraps to zero.
    /// </summary>
    private int index_blink;    // мигающий в данный момент

    private bool b_wait_start_particle;
    private bool b_wait_end_particle;
}
