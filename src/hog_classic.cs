/*
 * Builds and runs the classic hidden-object table. OpenHog fills two lists that are kept
 * index-aligned: ListClickHogObj[i] is a clickable item and ListTextHogObj[i] is its text label.
 * It reads each label's text from XML and lays the first labels out on a 3-column by 4-row grid.
 * Items that share a nonzero MultipleSbj_Id share one label, which shows a count. FlyToHogTable
 * sends a particle from a clicked item to its label, and ModifyTextNameOnHiddenTable counts down,
 * recolors or crosses out that label. IsAssociatedObjectOnHogTable treats an item as available
 * only if its label lies under no active closed gate, and GetNotFoundedHogObjs collects those
 * items that are still active and clickable.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lean2DExtrude;
using System.Xml;

public class hog_classic : HogImplementationClass
{
    /// <summary>
    /// Fetched from ManagerGlobaLFunc.Instance at the start of OpenHog and used there to switch
    /// user controls around the build.
    /// </summary>
    private ManagerGlobaLFunc PMClobalFunc;

    /// <summary>
    /// Depends on the lists built by OpenHog; if clickObj is not a table item, idx is -1 and
    /// nothing happens.
    /// </summary>
    public override void FlyToHogTable(GameObject clickObj, string nameFlyObj)
    {
        GameObject Dummy_target;
        GameObject AnimObj;
        Int32 idx;
        Vector3 pos;
        EffectSettings_v1 es;
        // predicClickObj is set to the clicked object right before FindIndex runs with the
        // inherited predicateFindClickIndex, the same order IsAssociatedObjectOnHogTable uses.
        predicClickObj = clickObj;
        idx = ListClickHogObj.FindIndex(predicateFindClickIndex);

        if (idx != -1)
        {
            // An empty object is placed at the label's position, 3 units higher in z, to serve as
            // the particle's target. It has no parent yet, so setting its local position equals
            // setting its world position.
            Dummy_target = new GameObject();
            Dummy_target.name = "target_dummy_" + ListTextHogObj[idx].name;
            pos = ListTextHogObj[idx].transform.position;
            pos.z = pos.z + 3;
            Dummy_target.transform.position = pos;
            Dummy_target.layer = ListTextHogObj[idx].layer;
            Dummy_target.transform.localPosition = pos;

            // The particle starts at the clicked item with z raised by 30; an item at (1, 2, 0)
            // gives a start of (1, 2, 30). MoveDistance is the straight-line distance from there
            // to the dummy.
            AnimObj=(UnityEngine.GameObject)MonoBehaviour.Instantiate(InventoryGlobFuncClass.ParticleOpenDetailsPlan);
            AnimObj.name = "particle_" + ListTextHogObj[idx].name;
            AnimObj.SetActive(true);
            pos = clickObj.transform.position;
            pos.z = pos.z + 30;
            AnimObj.transform.position = pos;
            es = AnimObj.GetComponent<EffectSettings_v1>();
            es.Target = Dummy_target;
            es.MoveDistance = Vector3.Distance(Dummy_target.transform.position, pos);
            es.MoveSpeed = 150;

            // The dummy is parented only after the distance is measured, so it keeps its world
            // position and then follows the label.
            Dummy_target.transform.parent = ListTextHogObj[idx].transform;

            // The animated object is looked up by nameFlyObj, and only the first match is used.
            // Its collider is switched off, which stops further clicks. In either case the table
            // item drops out of GetNotFoundedHogObjs: it loses its own collider when it is the fly
            // object, and it is deactivated otherwise.
            foreach (GameObject GObjF in ManagerHog.ListFlyObjs)
            {
                if (GObjF.name == nameFlyObj)
                {
                    GObjF.GetComponent<PolygonCollider2D>().enabled = false;

                    // When the fly object is a different object from the table item, the item is
                    // hidden and the fly object is shown at its own position with z lowered by 5.
                    if (GObjF != ListClickHogObj[idx])
                    {
                        ListClickHogObj[idx].SetActive(false);
                        pos = GObjF.transform.position;
                        pos.z = pos.z - 5;
                        GObjF.transform.position = pos;
                        GObjF.SetActive(true);
                    }

                    GObjF.GetComponent<Animator>().SetTrigger("F_start_scale");
                    break;
                }
            }
        }
    }

    /// <summary>
    /// The label is found by item name. Because the two lists are parallel, the index of the first
    /// item with that name also selects its label; an unknown name changes nothing.
    /// </summary>
    public override void ModifyTextNameOnHiddenTable(EnHogTypeModify TypeModify, string nameClickObj)
    {
        Int32 Num;
        Vector3 PosZ;
        Boolean FDetectedInfoObj=false;
        GameObject Obj;
        GameObject ObjPar;
        SpriteRenderer srend;
        float BufXScale;
        float BufYScale;
        Vector3 v_scale;
        MeshRenderer compMRend;
        hog_text_ontable_class compInfo;
        TextMesh compTextMesh;

        for (Num = 0; Num < ListClickHogObj.Count; Num++)
        {
            if (ListClickHogObj[Num].name == nameClickObj)
            {
                FDetectedInfoObj = true;
                break;
            }
        }

        if (FDetectedInfoObj)
        {
            Obj = ListTextHogObj[Num];
            compInfo = Obj.GetComponent<hog_text_ontable_class>();
            compTextMesh = Obj.GetComponent<TextMesh>();
            compMRend = Obj.GetComponent<MeshRenderer>();

            switch (TypeModify)
            {
                case EnHogTypeModify.cross_out:
                    {
                        // A label that is already fully counted ignores further cross_out calls,
                        // so countCurrent never exceeds countWaiting.
                        if (compInfo.countCurrent >= compInfo.countWaiting)
                        {
                            break;
                        }

                        compInfo.countCurrent++;
                        // Num now holds how many are still to find. With countWaiting 3, the
                        // clicks give 2 ("name x 2"), then 1 (plain name), then 0, which recolors
                        // the label and crosses it out.
                        Num = compInfo.countWaiting - compInfo.countCurrent;
                        if (Num > 1)
                        {
                            compTextMesh.text = compInfo.text_show + " x " + Num.ToString();
                        }
                        else
                        {
                            compTextMesh.text = compInfo.text_show;
                        }

                        if (Num == 0)
                        {
                            compTextMesh.color = compInfo.endColor;
                            // The cross sprite is registered in the shared buffer list alongside
                            // the labels and tagged Tag_hog like them.
                            ObjPar = (GameObject)MonoBehaviour.Instantiate(InventoryGlobFuncClass.CrossTextClassicHog);
                            ManagerGlobaLFunc.ListBufHogObjs.Add(ObjPar);
                            ObjPar.SetActive(true);
                            srend = ObjPar.GetComponent<SpriteRenderer>();
                            // The scale is the ratio of the label's size to the cross sprite's
                            // size, divided by this object's own scale. For example, text 2.0
                            // wide, a cross 0.5 wide and a scale of 1 give x scale 4, so the cross
                            // spans the text.
                            BufXScale = compMRend.bounds.size.x / srend.bounds.size.x / transform.localScale.x;
                            BufYScale = compMRend.bounds.size.y / srend.bounds.size.y / transform.localScale.y;
                            v_scale = ObjPar.transform.localScale;
                            v_scale.x = BufXScale;
                            v_scale.y = BufYScale;
                            ObjPar.transform.localScale = v_scale;
                            PosZ = Obj.transform.position;
                            // The cross keeps the label's x and y and sits one unit lower in z.
                            PosZ.z = PosZ.z - 1;
                            ObjPar.transform.position = PosZ;
                            ObjPar.tag = "Tag_hog";
                        }
                    }
                    break;
                // Both the normal and complex modes recolor the label and record the mode in
                // typeModify; the normal green matches the colour labels get when they are
                // created.
                case EnHogTypeModify.normal:
                    {
                        compTextMesh.color = new Color(0.35F, 1.0F, 0.0F, 1.0F);
                        compInfo.typeModify = EnHogTypeModify.normal;
                    }
                    break;
                case EnHogTypeModify.complex:
                    {
                        compTextMesh.color = new Color(1.0F, 1.0F, 0.3F);
                        compInfo.typeModify = EnHogTypeModify.complex;
                    }
                    break;
                default:
                    break;
            }
        }
    }

    /// <summary>
    /// Takes space-separated item names and fly names matched by position, optional grid positions,
    /// and the number of labels to show at once. Each call rebuilds the table from scratch.
    /// </summary>
    public override void OpenHog(string cNamesHogObjs, string cNamesFlyHogObjs, System.Object[] ArrEnumPos, Int32 visibleAtOnce)
    {
        string[] FindObjName;
        string[] FlyObjName;
        GameObject[] FindObjAssoc;
        Int32 Num;
        Int32 Num2;
        
        GameObject Object3dBaseText;
        GameObject MasterText;
        string NameOnSubject;
        bool FDetectedInfoObj;

        GameObject SectOpenBackGr = null;
        Int32 SubjId;
        XmlAttributeCollection Attrs;
        PMClobalFunc = ManagerGlobaLFunc.Instance;

        Object3dBaseText = GameObject.Find("Text3dDescTemplate");


        // Both lists are reused across calls and emptied here, which keeps the index pairing of
        // item and label starting from zero. Old label objects are not destroyed by this method.
        if (ListClickHogObj == null)
        {
            ListClickHogObj = new List<GameObject>();
        }
        else
        {
            if (ListClickHogObj.Count != 0)
            {
                ListClickHogObj.RemoveRange(0, ListClickHogObj.Count);
            }
        }

        if (ListTextHogObj == null)
        {
            ListTextHogObj = new List<GameObject>();
        }
        else
        {
            if (ListTextHogObj.Count != 0)
            {
                ListTextHogObj.RemoveRange(0, ListTextHogObj.Count);
            }
        }

        visibleMaxCount = visibleAtOnce;
        // Without explicit positions, the first visibleAtOnce values of EnHogTextPos are taken in
        // order of their underlying values. If visibleAtOnce exceeds the enum's count, the
        // remaining entries stay null.
        if (ArrEnumPos == null)
        {
            Num = 0;
            ArrEnumPos = new System.Object[visibleAtOnce];
            
            foreach (EnHogTextPos item in Enum.GetValues(typeof(EnHogTextPos)))
            {
                if (Num >= visibleAtOnce)
                {
                    break;
                }
                
                ArrEnumPos[Num] = item;
                Num++;
            }
        }

        // Splitting on single spaces means a doubled space yields an empty name, which matches no
        // item and is skipped.
        FindObjName = cNamesHogObjs.Split(' ');
        FlyObjName = cNamesFlyHogObjs.Split(' ');
        if (FindObjName.Length == 0)
        {
            return;
        }

        PMClobalFunc.ShowUserControls(false, false, true, false);
        SectOpenBackGr = GameObject.Find("hog_bg_table");
        // Num counts every name, including skipped ones, so it indexes FlyObjName and ArrEnumPos
        // by position. cNamesFlyHogObjs must therefore hold at least as many names as
        // cNamesHogObjs.
        Num = 0;
        foreach (string NameFly in FindObjName)
        {
            FindObjAssoc = null;
            foreach (GameObject gO in ManagerHog.ListClickObjs)
            {
                if (String.Equals(NameFly, gO.name))
                {
                    FindObjAssoc = new GameObject[1];
                    FindObjAssoc[0] = gO;
                    break;
                }
            }

            // Names missing from ManagerHog.ListClickObjs, or whose XML tag read fails, get no
            // entry in either list. Their grid slot is still consumed, because Num advances
            // anyway.
            if (((FindObjAssoc != null) && (FindObjAssoc.Length != 0)) && (FindObjAssoc[0] != null))
            {
                xml_processing.ReadTagFromXmlFile(En_typeXml.hogs, FlyObjName[Num]);

                if (xml_processing.GetLastXmlOperState())
                {
                    //Поместили объект в хранилище объектов, находящихся в таблице хога
                    ListClickHogObj.Add(FindObjAssoc[0]);
                    
                    Attrs = xml_processing.GetXmlTagAttributes();
                    NameOnSubject = Attrs.GetNamedItem("NameOnHog").Value;
                    // With more than one attribute, MultipleSbj_Id must exist and parse as an
                    // integer. With a single attribute the id is 0, and the item gets its own
                    // label.
                    if (Attrs.Count > 1)
                    {
                        SubjId = Int32.Parse(Attrs.GetNamedItem("MultipleSbj_Id").Value);
                    }
                    else
                    {
                        SubjId = 0;
                    }

                    if (SubjId != 0)
                    {
                        hog_text_ontable_class compTextInfo;
                        FDetectedInfoObj = false;
                        // A matching group label has its count raised and its text rewritten, and
                        // the same label object is appended again so that ListTextHogObj stays
                        // aligned with ListClickHogObj. The break right after the Add is needed,
                        // because continuing a foreach over a list that was just modified throws.
                        foreach (GameObject par2TextObj in ListTextHogObj)
                        {
                            compTextInfo = par2TextObj.GetComponent<hog_text_ontable_class>();
                            if (compTextInfo.SubjId == SubjId)
                            {
                                compTextInfo.countWaiting++;
                                par2TextObj.GetComponent<TextMesh>().text = NameOnSubject + " x " + compTextInfo.countWaiting.ToString();
                                ListTextHogObj.Add(par2TextObj);
                                FDetectedInfoObj = true;
                                break;
                            }
                        }

                        // The first item of a group creates the label and stores its SubjId so
                        // later members of the group can find it.
                        if (!FDetectedInfoObj)
                        {
                            MasterText = MonoBehaviour.Instantiate(Object3dBaseText);
                            MasterText.name = NameFly + "OnHogTable";
                            MasterText.GetComponent<MeshRenderer>().enabled = true;
                            TextMesh txtmesh = MasterText.GetComponent<TextMesh>();
                            txtmesh.text = NameOnSubject;
                            txtmesh.characterSize = 0.11F;
                            txtmesh.fontStyle = FontStyle.Bold;
                            txtmesh.color = new Color(0.35F, 1.0F, 0.0F, 1.0F);
                            MasterText.layer = LayerMask.NameToLayer("Interface");

                            hog_text_ontable_class compInfo = MasterText.AddComponent<hog_text_ontable_class>();
                            compInfo.SubjId = SubjId;
                            compInfo.text_show = NameOnSubject;

                            ListTextHogObj.Add(MasterText);

                            ManagerGlobaLFunc.ListBufHogObjs.Add(MasterText);

                            // A label gets a grid slot only if its name position is below
                            // visibleAtOnce; later ones are created inactive. With visibleAtOnce 4
                            // and 6 names, the last two labels start hidden.
                            if (Num < visibleAtOnce)
                            {
                                Vector3 pos = UnityEngine.Vector3.zero;
                                // Labels sit 5 units below the table background in z.
                                pos.z = SectOpenBackGr.transform.position.z - 5.0F;

                                // Columns add 0, 1 or 2 x steps and rows add 0 to 3 y steps from
                                // the top-left anchor; middle_middle_down, for example, gives (X +
                                // stepX, Y + 2·stepY). An unmatched value leaves x and y at 0.
                                switch ((EnHogTextPos)ArrEnumPos[Num])
                                {
                                    case EnHogTextPos.left_top:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.left_middle_up:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.left_middle_down:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.left_bottom:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.middle_top:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.middle_middle_up:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.middle_middle_down:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.middle_bottom:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.right_top:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                        break;
                                    case EnHogTextPos.right_middle_up:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.right_middle_down:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    case EnHogTextPos.right_bottom:
                                        pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                        pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                        break;
                                    default:
                                        break;
                                }

                                MasterText.transform.position = pos;
                            }
                            else
                            {
                                MasterText.SetActive(false);
                            }
                        }
                    }
                    else
                    {
                        // A single item always gets its own label with SubjId 0 and the Tag_hog
                        // tag.
                        MasterText = MonoBehaviour.Instantiate(Object3dBaseText);
                        MasterText.name = NameFly + "OnHogTable";
                        MasterText.GetComponent<MeshRenderer>().enabled = true;
                        TextMesh txtmesh = MasterText.GetComponent<TextMesh>();
                        txtmesh.text = NameOnSubject;
                        txtmesh.characterSize = 0.11F;
                        txtmesh.fontStyle = FontStyle.Bold;
                        txtmesh.color = new Color(0.35F, 1.0F, 0.0F, 1.0F);
                        MasterText.layer = LayerMask.NameToLayer("Interface");
                        MasterText.tag = "Tag_hog";

                        hog_text_ontable_class compInfo = MasterText.AddComponent<hog_text_ontable_class>();
                        compInfo.text_show = NameOnSubject;
                        compInfo.SubjId = 0;

                        ListTextHogObj.Add(MasterText);

                        ManagerGlobaLFunc.ListBufHogObjs.Add(MasterText);

                        if (Num < visibleAtOnce)
                        {
                            Vector3 pos = UnityEngine.Vector3.zero;
                            pos.z = SectOpenBackGr.transform.position.z - 5.0F;

                            switch ((EnHogTextPos)ArrEnumPos[Num])
                            {
                                case EnHogTextPos.left_top:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.left_middle_up:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.left_middle_down:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.left_bottom:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.middle_top:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.middle_middle_up:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.middle_middle_down:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.middle_bottom:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.right_top:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table;
                                    break;
                                case EnHogTextPos.right_middle_up:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.right_middle_down:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 2 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                case EnHogTextPos.right_bottom:
                                    pos.x = DEF_X_Center_MostLeft_Object_In_Table + 2 * DEF_Step_X_hidden_inv_table;
                                    pos.y = DEF_Y_Center_MostLeft_Object_In_Table + 3 * DEF_Step_Y_hidden_inv_table;
                                    break;
                                default:
                                    break;
                            }

                            MasterText.transform.position = pos;
                        }
                        else
                        {
                            MasterText.SetActive(false);
                        }
                    }
                }
            }

            Num++;
        }

        // Collisions are disabled for every pair of list entries once each, so 4 entries make 6
        // calls. Each label must carry a Collider2D, taken from the template.
        for (Num = 0; Num < ListTextHogObj.Count - 1; Num++)
        {
            for (Num2 = Num + 1; Num2 < ListTextHogObj.Count; Num2++)
            {
                Physics2D.IgnoreCollision(ListTextHogObj[Num].GetComponent<Collider2D>(), ListTextHogObj[Num2].GetComponent<Collider2D>());
            }
        }

        // After the build, the same control call is repeated with the third flag cleared.
        PMClobalFunc.ShowUserControls(false, false, false, false);
    }

    /// <summary>
    /// Returns true only for a table item whose label position falls inside none of the closed
    /// gates that are currently active; inactive gates are ignored.
    /// </summary>
    public override Boolean IsAssociatedObjectOnHogTable(GameObject gClickObj)
    {
        Boolean res=false;
        Vector3 pos;

        predicClickObj = gClickObj;
        Int32 Index = ListClickHogObj.FindIndex(base.predicateFindClickIndex);
        if (Index >= 0)
        {
            res = true;

            //Проверка по координатам двери, спрятан объект или нет
            pos = ListTextHogObj[Index].transform.position;
            // The point takes gate 1's depth so that the 3D bounds test compares only x and y.
            // Gates 2 and 3 are tested with that same z, so a label at (2, 3, -5) with gate 1 at z
            // 1 is tested as (2, 3, 1).
            pos.z = ManagerHog.PGate1Close.transform.position.z;
            //проверка на нахождение в двери1
            if (ManagerHog.PGate1Close.activeSelf)
            {
                if (ManagerHog.spRendGate1.bounds.Contains(pos))
                {
                    res = false;
                }
            }

            //проверка пройденных проверок на дверь1 и если продолжаем проверку, то  на нахождение в двери2
            if (res)
            {
                if (ManagerHog.PGate2Close.activeSelf)
                {
                    if (ManagerHog.spRendGate2.bounds.Contains(pos))
                    {
                        res = false;
                    }
                }


                // A gate is consulted only while res is still true, so the first gate that covers
                // the label decides the result.
                if (res)
                {
                    //последняя проверка, осталась дверь3 для последней проверки, если она не пройдена, то считаем, что объект на виду у игрока
                    if (ManagerHog.PGate3Close.activeSelf)
                    {
                        if (ManagerHog.spRendGate3.bounds.Contains(pos))
                        {
                            res = false;
                        }
                    }
                }
            }
        }
        else
        {
            res = false;
        }

        return res;
    }

    /// <summary>
    /// Returns null rather than an empty list when nothing qualifies. OpenHog must have run first
    /// so that ListClickHogObj exists.
    /// </summary>
    public override List<GameObject> GetNotFoundedHogObjs()
    {
        List<GameObject> Res=null;
        if (ListClickHogObj.Count != 0)
        {
            foreach (GameObject objHog in ListClickHogObj)
            {
                if (IsAssociatedObjectOnHogTable(objHog))
                {
                    // An item counts as unfound only if it is visible on the table, still active,
                    // and its collider is still enabled; the last two rule out items already
                    // handled by FlyToHogTable.
                    if (objHog.activeSelf)
                    {
                        if (objHog.GetComponent<PolygonCollider2D>().enabled)
                        {
                            if (Res == null)
                            {
                                Res = new List<GameObject>();
                            }

                            Res.Add(objHog);
                        }
                    }
                }
            }
        }

        return Res;
    }
}
