/*
 * Fills the search panel with text labels for a list of scene objects, shows the first
 * visibleAtOnce in a three-by-four grid and keeps the rest hidden in order. OpenHog builds the
 * paired click and label lists from two space-separated strings: one holds scene object names, the
 * other the XML records that give each label's text. When a label is found, ReNewLastFindedObj
 * moves the next hidden pair into the freed index and position. IsAssociatedObjectOnHogTable and
 * GetNotFoundedHogObjs report only visible pairs whose label is not covered by an active gate.
 */
using System.Collections.Generic;
using UnityEngine;

public class hog_long_classic : hog_classic
{
    // Основы Принцип : Определяем свободную позицию, берем описание из текущего плана на Hog
    // и передаем ссылку на описание на hog_text_ontable_class (компонент на каждом сущ. текстовом объекте на Hog)

    private ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Earlier list contents are cleared first, so a second call replaces the panel rather than
    /// extending it.
    /// </summary>
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, object[] ArrEnumPos, int visibleAtOnce)
    {
        string[] cArrHogObjsName, cArrFlyHogObjsName;
        GameObject hogTextTemplateObj = GameObject.Find("Text3dDescTemplate"), hog_text_ontable_Obj, findGameObject;
        int i;

        GameObject objWidgets = null;

        PMClobalFunc = ManagerGlobaLFunc.Instance; // Тут не получается через статические методы !!!
        visibleMaxCount = visibleAtOnce;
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
        // Without explicit slots, the first visibleAtOnce values of EnHogTextPos are taken as
        // slots in their declared order.
        if (ArrEnumPos == null)
        {
            i = 0;
            ArrEnumPos = new object[visibleAtOnce];
            foreach (EnHogTextPos eValue in System.Enum.GetValues(typeof(EnHogTextPos)))
            {
                if (i >= visibleAtOnce)
                {
                    break;
                }
                ArrEnumPos[i] = eValue;
                i++;
            }
        }

        // Both strings are split on single spaces. Entry i of the second string names the XML
        // record for the i-th name of the first string that matches a scene object.
        cArrHogObjsName = cNamesHogObjs.Split(' '); // Находим name для всех объектов из передаваемой строки
        cArrFlyHogObjsName = cNamesFlyHogObjs.Split(' '); // Находим name всех объекстов для описания
        if (cArrHogObjsName.Length == 0)
        {
            return;
        }

        PMClobalFunc.ShowUserControls(false, false, true, false);

        objWidgets = GameObject.Find("hog_bg_table");
        // Ищем среди объектов нажатия объекты из переданной строки
        i = 0;
        foreach (string currentNameHogObj in cArrHogObjsName)
        {
            findGameObject = null;
            // Exact, case-sensitive name match against the scene's clickable objects. A name with
            // no match is skipped without advancing i.
            foreach (GameObject findGameObject1 in ManagerHog.ListClickObjs)
            {
                if (string.Equals(currentNameHogObj, findGameObject1.name))
                {
                    findGameObject = findGameObject1;
                    break;
                }
            }
            if (findGameObject != null)
            {
                // The pair is added only when the XML record reads successfully, and its NameOnHog
                // attribute becomes the label text. i still advances after a failed read, so the
                // XML records stay aligned; slots follow the label's list index.
                xml_processing.ReadTagFromXmlFile(En_typeXml.hogs, cArrFlyHogObjsName[i]);
                if (xml_processing.GetLastXmlOperState())
                {
                    ListClickHogObj.Add(findGameObject);

                    string currentDescStr = (xml_processing.GetXmlTagAttributes().GetNamedItem("NameOnHog")).Value;
                    // Добавляем текст попадающий в HGame
                    hog_text_ontable_Obj = Instantiate(hogTextTemplateObj);
                    hog_text_ontable_Obj.name = currentNameHogObj + "OnHogTable";
                    hog_text_ontable_Obj.GetComponent<MeshRenderer>().enabled = true;
                    TextMesh hog_text_ontable_Obj_TextMesh = hog_text_ontable_Obj.GetComponent<TextMesh>();
                    hog_text_ontable_Obj_TextMesh.text = currentDescStr;
                    hog_text_ontable_Obj_TextMesh.characterSize = 0.11f;
                    hog_text_ontable_Obj_TextMesh.fontStyle = FontStyle.Bold;
                    hog_text_ontable_Obj_TextMesh.color = new Color(0.35f, 1.0f, 0.0f, 1.0f);
                    hog_text_ontable_Obj.layer = LayerMask.NameToLayer("Interface");
                    // Добавляем скрипт для каждого текста ManagerHog
                    hog_text_ontable_class currentHogTextScript = hog_text_ontable_Obj.AddComponent<hog_text_ontable_class>();
                    currentHogTextScript.SubjId = 0;
                    currentHogTextScript.text_show = currentDescStr;
                    ListTextHogObj.Add(hog_text_ontable_Obj);
                    ManagerGlobaLFunc.ListBufHogObjs.Add(hog_text_ontable_Obj);

                    // Only labels with index below visibleAtOnce are placed, at 5 less on z than
                    // hog_bg_table. Later labels stay inactive until ReNewLastFindedObj brings
                    // them in.
                    if (ListTextHogObj.Count <= visibleAtOnce)
                    {
                        Vector3 newPlaceThisObj = Vector3.zero;
                        newPlaceThisObj.z = objWidgets.transform.position.z - 5.0f;
                        // Left, middle or right picks the column; top, middle_up, middle_down or
                        // bottom picks the row. For example, middle_middle_down gives x =
                        // -2.259968 + 2.259968 = 0 and y = -2.689024 + 2·(-0.279312) = -3.247648.
                        switch ((EnHogTextPos)ArrEnumPos[ListTextHogObj.Count - 1])
                        {
                            case EnHogTextPos.left_top:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.left_middle_up:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.left_middle_down:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.left_bottom:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;

                            case EnHogTextPos.middle_top:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.middle_middle_up:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.middle_middle_down:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.middle_bottom:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;

                            case EnHogTextPos.right_top:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                break;
                            case EnHogTextPos.right_middle_up:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.right_middle_down:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                break;
                            case EnHogTextPos.right_bottom:
                                newPlaceThisObj.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                newPlaceThisObj.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                break;
                        }
                        hog_text_ontable_Obj.transform.position = newPlaceThisObj;
                    }
                    else
                    {
                        hog_text_ontable_Obj.SetActive(false);
                    }
                }
                i++;
            }
        }
    } // OpenHog()

    /// <summary>
    /// Takes the found label, not its scene object. If hidden pairs remain, the first hidden pair
    /// at index visibleMaxCount is removed and written over the found pair's index. It is then
    /// activated, moved to the found label's position and returned. For example, with 6 visible of
    /// 9 pairs, finding index 2 puts the former index 6 at index 2 and leaves 8 pairs.
    /// </summary>
    public GameObject ReNewLastFindedObj(GameObject findedTextObj)
    {
        int currentIndex = -1;
        GameObject newVisibleScrollTextObj = null, newVisibleScrollClickObj = null;

        predicClickObj = findedTextObj;
        currentIndex = ListTextHogObj.FindIndex(predicateFindClickIndex);

        if (currentIndex != -1)
        {
            if (visibleMaxCount < ListTextHogObj.Count)
            {
                newVisibleScrollTextObj = ListTextHogObj[visibleMaxCount];
                newVisibleScrollClickObj = ListClickHogObj[visibleMaxCount];

                ListTextHogObj.RemoveAt(visibleMaxCount);
                ListClickHogObj.RemoveAt(visibleMaxCount);

                ListTextHogObj[currentIndex] = newVisibleScrollTextObj;
                ListClickHogObj[currentIndex] = newVisibleScrollClickObj;

                newVisibleScrollTextObj.SetActive(true);
                newVisibleScrollTextObj.transform.position = findedTextObj.transform.position;
                return newVisibleScrollTextObj;
            }
            else
            {
                ListTextHogObj.RemoveAt(currentIndex);
                ListClickHogObj.RemoveAt(currentIndex);
            }
        }
        return null;
    }

    /// <summary>
    /// True only for an object whose pair sits in a visible slot and whose label is not inside the
    /// bounds of any active gate sprite. The label point takes the first gate's z before it is
    /// tested against each gate's bounds.
    /// </summary>
    public override bool IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        bool findedValue = false;
        Vector3 curPosObjOnHog;

        predicClickObj = gClickObj;
        int currentIndex = ListClickHogObj.FindIndex(predicateFindClickIndex);

        if (currentIndex >= 0 && currentIndex < visibleMaxCount)
        {
            findedValue = true;
            curPosObjOnHog = ListTextHogObj[currentIndex].transform.position;
            curPosObjOnHog.z = ManagerHog.PGate1Close.transform.position.z;
            // Inactive gates are ignored. Once one gate covers the label, the remaining gates are
            // not checked.
            if (ManagerHog.PGate1Close.activeSelf)
            {
                if (ManagerHog.spRendGate1.bounds.Contains(curPosObjOnHog))
                {
                    findedValue = false;
                }
            }
            if (findedValue)
            {
                if (ManagerHog.PGate2Close.activeSelf)
                {
                    if (ManagerHog.spRendGate2.bounds.Contains(curPosObjOnHog))
                    {
                        findedValue = false;
                    }
                }
                if (findedValue)
                {
                    if (ManagerHog.PGate3Close.activeSelf)
                    {
                        if (ManagerHog.spRendGate3.bounds.Contains(curPosObjOnHog))
                        {
                            findedValue = false;
                        }
                    }
                }

            }
        }
        else
        {
            findedValue = false;
        }

        return findedValue;
    }

    // Выводим объекты которых ищем на левой стороне, возвращаем те которых не нашли (но нашли только те которые ниже ворот)
    public override List<GameObject> GetNotFoundedHogObjs()
    {
        // Returns null, not an empty list, when no pair qualifies. Only the first min(count,
        // visibleMaxCount) pairs are tested, so 9 pairs with 6 visible test indexes 0 to 5.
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
