/*
 * Fills the search panel with shadow silhouettes in one row, sends a particle effect from a
 * clicked object to its shadow, and closes the gap when a shadow is found. OpenHog pairs each
 * named scene object with the object of the same name plus _shadow and shows the first
 * visibleAtOnce shadows left to right. FlyToHogTable aims at the shadow's current position, or at
 * its destination if it is still sliding. ReNewLastFindedObj drops the found pair, brings the next
 * hidden shadow into the last slot and slides the others left. IsAssociatedObjectOnHogTable is not
 * overridden, so every visible pair counts as not found.
 */
using System.Collections.Generic;
using UnityEngine;

public class hog_shadow : HogImplementationClass
{
    ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Row layout: slot i sits at x = -2.97984 + 0.85·i and y = -3.15, so slot 3 is at x =
    /// -0.42984.
    /// </summary>
    private const float def_X_most_left_pos_shadow_in_hog_table = -2.97984f; // X center
    private const float def_Y_pos_shadow_in_hog_table = -3.15f;

    private const float def_X_step_between_shadows_in_hog_table = 0.85f;

    // Перебираем переданную строку по очереди находим объекты-нажатия и потом объекты-тени на сцене, добавляем их в Hog и рисуем
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, object[] ArrEnumPos, int visibleAtOnce) // открыть список нажатий-теней
    {
        string[] cArrHogObjsName;
        GameObject findObj, findShadowObj;
        int i;

        GameObject objWidgets = null;

        // ShowUserControls is called with only the third flag on before the lists are built and
        // with all flags off at the end.
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.ShowUserControls(false, false, true, false);

        visibleMaxCount = visibleAtOnce;
        // Lists from an earlier call are cleared, so the panel is rebuilt from scratch.
        if (ListClickHogObj == null)
        {
            ListClickHogObj = new List<GameObject>();
        }
        else if (ListClickHogObj.Count != 0)
        {
            ListClickHogObj.RemoveRange(0, ListClickHogObj.Count); // Очищаем
        }
        if (ListTextHogObj == null)
        {
            ListTextHogObj = new List<GameObject>();
        }
        else if (ListTextHogObj.Count != 0)
        {
            ListTextHogObj.RemoveRange(0, ListTextHogObj.Count); // Очищаем
        }

        cArrHogObjsName = cNamesHogObjs.Split(' '); // Находим name для всех объектов из передаваемой строки
        if (cArrHogObjsName.Length == 0)
        {
            return;
        }
        PMClobalFunc.ShowUserControls(false, false, true, false);

        objWidgets = GameObject.Find("hog_bg_table");
        // Ищем среди объектов нажатия объекты из переданной строки
        i = 0;
        // A pair is added only when both the click object and its _shadow object exist. i advances
        // for every found click object, even one without a shadow, so a missing shadow leaves its
        // slot position empty.
        foreach (string currentNameHogObj in cArrHogObjsName)
        {
            findObj = null;
            foreach (GameObject findObj1 in ManagerHog.ListClickObjs)
            {
                if (string.Equals(currentNameHogObj, findObj1.name))
                {
                    findObj = findObj1;
                    break;
                }
            }
            if (findObj != null) // найден на сцене объект
            {
                findShadowObj = null;
                foreach (GameObject findShadowObj1 in ManagerHog.ListShadowObjs)
                {
                    if (string.Equals(currentNameHogObj + "_shadow", findShadowObj1.name))
                    {
                        findShadowObj = findShadowObj1;
                        break;
                    }
                }
                if (findShadowObj != null)
                {
                    ListClickHogObj.Add(findObj);
                    ListTextHogObj.Add(findShadowObj);
                    ManagerGlobaLFunc.ListBufHogObjs.Add(findShadowObj); // Добавляем объект в общий список для удаления

                    // The shadow moves to the Interface layer and gets a hog_shadow_ontable_class
                    // component, which FlyToHogTable and ReNewLastFindedObj use to read and start
                    // its slide.
                    findShadowObj.layer = LayerMask.NameToLayer("Interface");
                    findShadowObj.AddComponent<hog_shadow_ontable_class>(); // Добавляем скрипт для каждой тени ManagerHog

                    // Shadows with i below visibleAtOnce are placed in their slot at 5 less on z
                    // than hog_bg_table and shown. Later shadows are hidden.
                    if (i < visibleAtOnce)
                    {
                        Vector3 newPlaceThisObj = Vector3.zero;
                        newPlaceThisObj.x = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * i;
                        newPlaceThisObj.y = def_Y_pos_shadow_in_hog_table;
                        newPlaceThisObj.z = objWidgets.transform.position.z - 5.0f;
                        findShadowObj.transform.position = newPlaceThisObj;
                        findShadowObj.SetActive(true);
                    }
                    else
                    {
                        findShadowObj.SetActive(false);
                    }

                }
                i++;
            }
        }
        PMClobalFunc.ShowUserControls(false, false, false, false);
    } // OpenHog

    // Вывод на Hog объекта
    public override void FlyToHogTable(GameObject clickObj, string nameFlyObj)
    {
        // Does nothing when the clicked object is not in the list.
        predicClickObj = clickObj;
        int currentIndex = ListClickHogObj.FindIndex(predicateFindClickIndex);

        if (currentIndex != -1)
        {
            Vector3 currentPosShadowObjV3;
            hog_shadow_ontable_class currentShadowHogScript;

            // создаем на сущ. объекте цели "цель" 
            GameObject index1TargetDummy = new GameObject();
            // An empty target object is made at the shadow and named after it. If the shadow is
            // sliding, its destination newpositionV3 is used so the effect lands where the shadow
            // will stop. The target's z is raised by 3.
            index1TargetDummy.name = "target_dummy_" + ListTextHogObj[currentIndex].name; // Назваем по тени например по "mop" "target_dummy_mop_shadow"
            
            currentShadowHogScript = ListTextHogObj[currentIndex].GetComponent<hog_shadow_ontable_class>();
            if (!currentShadowHogScript.isMoving) // Если стоим на месте берем текущую позицию тени
            {
                currentPosShadowObjV3 = ListTextHogObj[currentIndex].transform.position;
            }
            else // Если текущая тень en route берем ее "новое" место, которую она спустя некоторое время займет
            {
                currentPosShadowObjV3 = currentShadowHogScript.newpositionV3;
            }
            currentPosShadowObjV3.z += 3.0f; // чтобы не перекрывалось объектами в Hog
            index1TargetDummy.transform.position = currentPosShadowObjV3;
            index1TargetDummy.layer = (ListTextHogObj[currentIndex]).layer; // Устанавливаем слой как у тени
            index1TargetDummy.transform.localPosition = currentPosShadowObjV3;

            // The effect is a copy of ParticleOpenDetailsPlan, started at the clicked object with
            // z raised by 30. EffectSettings_v1 gets the target, the start-to-target distance and
            // a speed of 150.
            GameObject indexEffObj = GameObject.Instantiate(InventoryGlobFuncClass.ParticleOpenDetailsPlan); // Создаем копию объекта
            indexEffObj.name = "particle_" + ListTextHogObj[currentIndex].name;
            indexEffObj.transform.localScale = Vector3.one;
            indexEffObj.SetActive(true);

            currentPosShadowObjV3 = clickObj.transform.position; // устанавливаем на позици нажатого объекта
            currentPosShadowObjV3.z += 30.0f;
            indexEffObj.transform.position = currentPosShadowObjV3; // Update position Flying object

            EffectSettings_v1 SetScript = indexEffObj.GetComponent<EffectSettings_v1>();
            SetScript.Target = index1TargetDummy; // задаем новую цель
            SetScript.MoveDistance = Vector3.Distance(index1TargetDummy.transform.position, currentPosShadowObjV3); // дистанция между объектом и целью
            SetScript.MoveSpeed = 150.0f;

            // Parenting the target to the shadow keeps its world position and makes it follow any
            // later slide of the shadow.
            index1TargetDummy.transform.parent = ListTextHogObj[currentIndex].transform;

            // Disabling the collider stops the same object from being clicked again while its
            // scale animation plays.
            clickObj.GetComponent<PolygonCollider2D>().enabled = false;
            clickObj.GetComponent<Animator>().SetTrigger("F_start_scale"); // Запускаем анимацию
        }
    }

    /// <summary>
    /// Removes the found pair first. If at least visibleMaxCount pairs remain, the pair now at
    /// index visibleMaxCount-1 is the one that was first hidden; it goes to the last slot, plays
    /// its appear animation and is returned. For example, with 5 visible and 7 pairs, finding index
    /// 1 leaves 6, and the former index 5, now index 4, goes to x = -2.97984 + 0.85·4 = 0.42016.
    /// </summary>
    public GameObject ReNewLastFindedObj(GameObject findedTextObj) // така же как и для длинного список
    {
        int currentIndex;
        float currentNewXPosFly;
        GameObject returnObj = null;

        predicClickObj = findedTextObj;

        currentIndex = ListTextHogObj.FindIndex(predicateFindClickIndex);

        if (currentIndex != -1) // Если надено позиция по которой нажатый объект на Hog
        {
            ListTextHogObj.RemoveAt(currentIndex); // Убираем предметы 1 и 2 из списков
            ListClickHogObj.RemoveAt(currentIndex);

            if (visibleMaxCount <= ListTextHogObj.Count) // В списках остались еще объекты,  есть будет, что отобразить
            {
                Vector3 updateXYPosFlyObj = Vector3.zero; // Создаем координаты для предмета 3 
                updateXYPosFlyObj.x = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * (visibleMaxCount - 1);
                updateXYPosFlyObj.y = def_Y_pos_shadow_in_hog_table;
                // Its z is taken from the found shadow.
                updateXYPosFlyObj.z = findedTextObj.transform.position.z;

                returnObj = ListTextHogObj[visibleMaxCount - 1]; // предмет 3 установлен на ту же позицию что и предмет 1
                returnObj.transform.position = updateXYPosFlyObj;
                returnObj.SetActive(true); // включаем объект с диактивированного положения, и потом его анимация сделает его видимым
                returnObj.GetComponent<Animator>().SetTrigger("F_start_scale_appear"); // Запускаем анимацию

                // Each earlier visible shadow that sits more than 0.2125, a quarter of the 0.85
                // step, to the right of its slot starts sliding there. Shadows already in place
                // are left alone.
                for (int i = 0; i < visibleMaxCount - 1; i++)
                {
                    currentNewXPosFly = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * i;
                    if (ListTextHogObj[i].transform.position.x > 0.2125f + currentNewXPosFly) // присваиваем новую позицию для тех объектов которые не находятся левее на позиции
                    {
                        ListTextHogObj[i].GetComponent<hog_shadow_ontable_class>().StartMoveToNewPosition(currentNewXPosFly); // назначаем (всем) предметам новое положение закрываем предмет
                    }
                }

            }
            else // Если осталось меньше обектов чем помещается на Hog
            {
                // With fewer pairs than slots, no shadow comes in. The remaining shadows slide
                // left the same way, and null is returned.
                for (int i = 0; i < ListTextHogObj.Count; i++)
                {
                    currentNewXPosFly = def_X_most_left_pos_shadow_in_hog_table + def_X_step_between_shadows_in_hog_table * i;
                    if (ListTextHogObj[i].transform.position.x > 0.2125f + currentNewXPosFly) // присваиваем новую позицию для тех объектов которые не находятся левее на позиции
                    {
                        ListTextHogObj[i].GetComponent<hog_shadow_ontable_class>().StartMoveToNewPosition(currentNewXPosFly); // назначаем (всем) предметам новое положение закрываем предмет
                    }
                }
            }
        }
        return returnObj;
    }

    // Выводим объекты которых ищем на левой стороне, возвращаем те которых не нашли
    public override List<GameObject> GetNotFoundedHogObjs()
    {
        // Without an override of IsAssociatedObjectOnHogTable, this returns every visible click
        // object, or null when the list is empty.
        List<GameObject> notFoundedObj = null;
        if (ListClickHogObj.Count != 0)
        {
            int iEnd;
            if (ListClickHogObj.Count > visibleMaxCount)
            {
                iEnd = visibleMaxCount;
            }
            else
            {
                iEnd = ListClickHogObj.Count;
            }

            for (int i = 0; i < iEnd; i++)
            {
                if (IsAssociatedObjectOnHogTable(ListClickHogObj[i]))
                {
                    if (notFoundedObj == null)
                    {
                        notFoundedObj = new List<GameObject>();
                    }
                    notFoundedObj.Add(ListClickHogObj[i]);
                }
            }


        }
        return notFoundedObj;
    }

}
