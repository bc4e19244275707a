/*
 * Holds the diary's state and scene objects in static fields and drives everything the diary
 * shows. Scene objects are handed in through the SetReference methods. ReloadDiary rebuilds the
 * page list from the space-separated page ids kept in the global scene state, and OpenDiary and
 * CloseDiary fade the gathered objects in and out. Two page layers work as a pair: the visible one
 * holds the current page, and FillVisiblePage fills the other with the next or previous page,
 * placing its picture, page numbers and word-wrapped text; SlideDiary or a slider click then swaps
 * the two layers. ListVisibleOpenedObjects gathers whatever must fade, so each fill adds its
 * page's objects and each page change removes the outgoing ones.
 */
using System.Collections.Generic;
using UnityEngine;

public static class ManagerDiary
{
    /// <summary>
    /// Number of text rows on each page. SetReferenceRowTextPage1 creates this many rows per layer,
    /// and FillVisiblePage stops wrapping after this many, so words beyond the last row are not
    /// shown.
    /// </summary>
    private static readonly int DEF_count_rows_on_page = 18;
    /// <summary>
    /// Widest a text row may be, in world units, measured from the row's MeshRenderer bounds while
    /// FillVisiblePage adds words to it.
    /// </summary>
    private static readonly float DEF_width_row_wcoord = 3.13f;
    public static readonly int DEF_Max_count_pages = 32;

    private static int CountPages = 0;
    /// <summary>
    /// Index into ListPagesDiary of the page on screen; ReloadDiary sets -1 while the list is
    /// empty. The printed page numbers are derived from it as 2*index+1 and 2*index+2.
    /// </summary>
    public static int NumCurPage = -1;

    /// <summary>
    /// Open and close state flags. ReloadDiary clears opening, opened and sliding but leaves
    /// closing and closed as they are.
    /// </summary>
    public static bool F_diary_opened = false;
    public static bool F_diary_opening = false;
    public static bool F_diary_closing = false;
    public static bool F_diary_closed = true;
    public static bool F_diary_sliding = false;

    /// <summary>
    /// Parents of the two page layers. Each page's content is parented under one of them, so the
    /// page moves and animates as a whole. Only one of them is expected to be active while the
    /// diary is shown, because activeSelf of the first decides which page is current.
    /// </summary>
    private static GameObject ObjParentpage1;
    private static GameObject ObjParentpage2;

    private static GameObject ObjBg1;
    private static GameObject ObjBg2;

    private static GameObject ObjPict1;
    private static GameObject ObjPict2;

    private static GameObject ObjPage1NumberL;
    private static GameObject ObjPage1NumberR;
    private static GameObject ObjPage2NumberR;
    private static GameObject ObjPage2NumberL;
    
    private static GameObject ObjLeftArrow;
    private static GameObject ObjRightArrow;

    /// <summary>
    /// Slider strip, its pointer, and the label (background and text) that shows the page number
    /// under the mouse.
    /// </summary>
    private static GameObject ObjSlider;
    private static GameObject ObjPointerSlider;
    private static GameObject ObjBgDescSlider;
    private static GameObject ObjTextDescSlider;
    /// <summary>
    /// World widths read from SpriteRenderer bounds when the objects are registered; later changes
    /// of size are not picked up.
    /// </summary>
    private static float WidthSlider;
    private static float WidthPointerSlider;
    private static Vector3 InitPositBgDescSlider;
    private static Vector3 InitPositTextDescSlider;
    private static Vector3 InitPositPointerSlider;

    private static SpriteRenderer spRendBgDescSlider;

    private static TextMesh TextMeshDescSlider;
    /// <summary>
    /// Page ids in the order they were collected, kept as strings; each id names the picture
    /// resource and the XML tag of its page.
    /// </summary>
    private static List<string> ListPagesDiary;

    /// <summary>
    /// Pools of text rows, one per page layer, built once by SetReferenceRowTextPage1 and reused
    /// for every page shown.
    /// </summary>
    private static GameObject[] BufRowTextPage1;
    private static GameObject[] BufRowTextPage2;
    /// <summary>
    /// Every object that fades in through OpenDiary and fades out through CloseDiary, so it has to
    /// stay in step with what is on screen.
    /// </summary>
    public static List<GameObject> ListVisibleOpenedObjects = null;
    /// <summary>
    /// Objects that FillVisiblePage placed on each layer, so a page change can remove exactly those
    /// from ListVisibleOpenedObjects.
    /// </summary>
    private static List<GameObject> ListPage1Content = null;
    private static List<GameObject> ListPage2Content = null;

    //-------------------------------------------------------------------
    public static void SetReferenceParentDiary1(GameObject objRef)
    {
        ObjParentpage1 = objRef;
    }

    public static void SetReferenceParentDiary2(GameObject objRef)
    {
        ObjParentpage2 = objRef;
    }

    public static void SetReferenceBgDiary1(GameObject objRef)
    {
        ObjBg1 = objRef;
    }

    public static void SetReferenceBgDiary2(GameObject objRef)
    {
        ObjBg2 = objRef;
    }

    public static void SetReferencePict1(GameObject objRef)
    {
        ObjPict1 = objRef;
    }

    public static void SetReferencePict2(GameObject objRef)
    {
        ObjPict2 = objRef;
    }

    public static void SetReferencePage1LNumber(GameObject objRef)
    {
        ObjPage1NumberL = objRef;
    }

    public static void SetReferencePage1RNumber(GameObject objRef)
    {
        ObjPage1NumberR = objRef;
    }

    public static void SetReferencePage2LNumber(GameObject objRef)
    {
        ObjPage2NumberL = objRef;
    }

    public static void SetReferencePage2RNumber(GameObject objRef)
    {
        ObjPage2NumberR = objRef;
    }

    public static void SetReferenceLeftArrow(GameObject objRef)
    {
        ObjLeftArrow = objRef;
    }

    public static void SetReferenceRightArrow(GameObject objRef)
    {
        ObjRightArrow = objRef;
    }

    public static void SetReferenceSlider(GameObject objRef)
    {
        ObjSlider = objRef;
        // UpdateSliderPointer and AnalysMouseOverSlider map the pages onto this world width.
        WidthSlider = objRef.GetComponent<SpriteRenderer>().bounds.size.x;
    }

    public static void SetReferencePointerSlider(GameObject objRef)
    {
        ObjPointerSlider = objRef;
        // The pointer's rest position comes from its component; UpdateSliderPointer offsets only x
        // from it and keeps y and z.
        InitPositPointerSlider = objRef.GetComponent<pointer_slider_diary_class>().initial_position;
        WidthPointerSlider = objRef.GetComponent<SpriteRenderer>().bounds.size.x;
    }

    public static void SetReferenceBgDescSlider(GameObject objRef)
    {
        ObjBgDescSlider = objRef;
        InitPositBgDescSlider = objRef.GetComponent<label_bg_slider_diary_class>().initial_position;
        spRendBgDescSlider = objRef.GetComponent<SpriteRenderer>();
        // The label background starts hidden, and AnalysMouseOverSlider shows it only while the
        // label is enabled.
        spRendBgDescSlider.enabled = false;
    }

    public static void SetReferenceTextDescSlider(GameObject objRef)
    {
        ObjTextDescSlider = objRef;
        InitPositTextDescSlider = objRef.GetComponent<string_text_diary_class>().initial_position;
        TextMeshDescSlider = objRef.GetComponent<TextMesh>();
        TextMeshDescSlider.text = "";
    }

    public static void SetReferenceRowTextPage1(GameObject objRef)
    {
        // Only the first call builds the rows. Later calls do nothing, so the clones made
        // persistent below are not duplicated.
        if (BufRowTextPage1 == null)
        {
            BufRowTextPage1 = new GameObject[DEF_count_rows_on_page];
            // The given object becomes row 1 of page 1, and rows 2 to 18 are clones, so row i sits
            // 0.26*(i-1) below it.
            BufRowTextPage1[0] = objRef;
            BufRowTextPage2 = new GameObject[DEF_count_rows_on_page];
            var tmp_pos_text = objRef.transform.position;
            for (int i = 1; i < DEF_count_rows_on_page; i++)
            {
                // The step comes before the clone here because index 0 already holds the original
                // one row higher.
                tmp_pos_text.y -= 0.26f;
                BufRowTextPage1[i] = GameObject.Instantiate(objRef, tmp_pos_text, Quaternion.identity);
                BufRowTextPage1[i].name = "StringTextDiary1_" + (i + 1).ToString();
                // FillVisiblePage adds the slide offset to initial_position, so each clone must
                // remember its own row height.
                BufRowTextPage1[i].GetComponent<string_text_diary_class>().initial_position = tmp_pos_text;
                // Clones survive scene loads; the original is not marked here.
                GameObject.DontDestroyOnLoad(BufRowTextPage1[i]);
            }
            // All page 2 rows are clones starting at the original's position, so row i of both
            // layers lines up, and only the offset passed to FillVisiblePage moves page 2
            // sideways.
            tmp_pos_text = objRef.transform.position;
            for (int i = 0; i < DEF_count_rows_on_page; i++)
            {
                BufRowTextPage2[i] = GameObject.Instantiate(objRef, tmp_pos_text, Quaternion.identity);
                BufRowTextPage2[i].name = "StringTextDiary2_" + (i + 1).ToString();
                BufRowTextPage2[i].GetComponent<string_text_diary_class>().initial_position = tmp_pos_text;
                GameObject.DontDestroyOnLoad(BufRowTextPage2[i]);
                tmp_pos_text.y -= 0.26f;
            }
        }
    }
    //----------------------------------------------------------

    public static void ReloadDiary()
    {
        // The list is emptied in place rather than replaced, so the same list object is kept
        // across reloads.
        if (ListPagesDiary == null)
        {
            ListPagesDiary = new List<string>();
        } else if (ListPagesDiary.Count != 0)
        {
            ListPagesDiary.RemoveRange(0, ListPagesDiary.Count);
        }

        NumCurPage = -1;

        F_diary_opening = false;
        F_diary_opened = false;
        F_diary_sliding = false;

        // The trimmed string is written back, so AddNewPageToDiary appends to a string with no
        // stray outer spaces.
        ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages.Trim();
        string[] numPage;
        string _numPage = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages;
        // With no saved pages the list stays empty and NumCurPage stays -1.
        if (string.IsNullOrEmpty(_numPage))
        {
            return;
        }
        // Ids are separated by single spaces. For example, "3 7 12" gives pages 3, 7 and 12, and
        // the last one becomes current with NumCurPage 2.
        numPage = _numPage.Split(' ');
        ListPagesDiary.AddRange(numPage);
        if (numPage.Length != 0)
        {
            NumCurPage = numPage.Length - 1;
        }
    }

    /// <summary>
    /// Activates all rows of both layers (2 x 18) and blanks their text.
    /// </summary>
    public static void EnableAndEmptyAllTextString()
    {
        for (int i = 0; i < DEF_count_rows_on_page; i++)
        {
            BufRowTextPage1[i].SetActive(true);
            BufRowTextPage1[i].GetComponent<TextMesh>().text = string.Empty;
            BufRowTextPage2[i].SetActive(true);
            BufRowTextPage2[i].GetComponent<TextMesh>().text = string.Empty;
        }
    }

    public static void DisableAllTextString()
    {
        for (int i = 0; i < DEF_count_rows_on_page; i++)
        {
            BufRowTextPage1[i].SetActive(false);
            BufRowTextPage2[i].SetActive(false);
        }
    }

    /// <summary>
    /// Hides a page layer and blanks the text rows it held. The rows are found among its content by
    /// the clone names given in SetReferenceRowTextPage1, and other content keeps its text. An
    /// argument of 1 means the first layer; any other value means the second.
    /// </summary>
    public static void DeactivatePageAfterSlide(int NumPage)
    {
        if (NumPage == 1)
        {
            ObjParentpage1.SetActive(false);
            if (ListPage1Content != null)
            {
                foreach (var item in ListPage1Content)
                {
                    if (item.name.Contains("StringTextDiary"))
                        item.GetComponent<TextMesh>().text = "";
                }
            }
        } else
        {
            ObjParentpage2.SetActive(false);
            if (ListPage2Content != null)
            {
                foreach (var item in ListPage2Content)
                {
                    if (item.name.Contains("StringTextDiary"))
                        item.GetComponent<TextMesh>().text = "";
                }
            }
        }
    }

    //------------------- Открытие дневника ------------------------------------------------
    //--------------------------------------------------------------------------------------
    public static void OpenDiary()
    {
        // OpenDiary needs at least one page in ListPagesDiary and NumCurPage inside it, because
        // FillVisiblePage indexes the list with it.
        F_diary_opening = true;
        F_diary_closed = false;

        // These lists are reused between openings, and emptying them drops objects left from the
        // previous session before this one fills them.
        if (ListVisibleOpenedObjects == null)
        {
            ListVisibleOpenedObjects = new List<GameObject>();
        } else {
            ListVisibleOpenedObjects.RemoveRange(0, ListVisibleOpenedObjects.Count);
        }

        if (ListPage1Content == null)
        {
            ListPage1Content = new List<GameObject>();
        } else {
            ListPage1Content.RemoveRange(0, ListPage1Content.Count);
        }

        ListVisibleOpenedObjects.Add(ObjLeftArrow);
        ObjLeftArrow.SetActive(true);
        // The left arrow gets false only on the first page and the right arrow false only on the
        // last, the same rule SlideDiary and AnalysMouseOverSlider apply after a page change.
        if(NumCurPage == 0)
        {
            ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
        } else
        {
            ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
        }
        ListVisibleOpenedObjects.Add(ObjRightArrow);
        ObjRightArrow.SetActive(true);
        if (NumCurPage < ListPagesDiary.Count - 1)
        {
            ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
        } else
        {
            ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
        }

        ListVisibleOpenedObjects.Add(ObjSlider);
        ObjSlider.SetActive(true);

        ListVisibleOpenedObjects.Add(ObjPointerSlider);
        ObjPointerSlider.SetActive(true);

        ListVisibleOpenedObjects.Add(ObjBgDescSlider);
        ObjBgDescSlider.SetActive(true);

        ListVisibleOpenedObjects.Add(ObjTextDescSlider);
        ObjTextDescSlider.SetActive(true);

        // The diary always opens on the first layer at its rest position. This call also adds that
        // page's objects to ListVisibleOpenedObjects for the fade below.
        FillVisiblePage(1, Vector3.zero);

        // Input stays fully locked while the diary fades in.
        ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);

        // Objects with a SpriteRenderer fade through their Animator and all others through
        // string_text_diary_class, so every object added to the list needs one of the two.
        foreach (var item in ListVisibleOpenedObjects)
        {
            if (item.GetComponent<SpriteRenderer>() != null)
            {
                item.GetComponent<Animator>().SetTrigger("F_start_alpha_to_one");
            } else
            {
                item.GetComponent<string_text_diary_class>().StartToAlphaOne();
            }
        }

        // The pointer is placed after the page is filled, so it matches NumCurPage.
        UpdateSliderPointer();
        ManagerSound.PlaySound("open_diary", 2);
    }
    //--------------------------------------------------------------------------------------
    private static void FillVisiblePage(int showOnPage, Vector3 v3_add)
    {
        string curPageDiary = string.Empty;
        int iTmp;
        int l_iTmp1;
        TextMesh CurTextMesh;
        string bufForStr;
        string bufSolidStr;

        // The picture's resource path is built from the page id; for example, id "7" loads
        // Images/DiaryPages/diary_pic_7 from Resources.
        string name_file = "Images/DiaryPages/diary_pic_" + ListPagesDiary[NumCurPage];
        Sprite loadedSprite;
        Color tmpColor;
        //------------ Задний фон------------------
        if (showOnPage == 1)
        {
            ObjParentpage1.SetActive(true);
            // Each object goes to its own initial_position plus v3_add, so one offset shifts the
            // whole page, such as a background width that starts a slide just off one side.
            ObjParentpage1.transform.position = v3_add + ObjParentpage1.GetComponent<parent_diary_page_class>().initial_position;
            ObjBg1.SetActive(true);
            ListPage1Content.Add(ObjBg1);
            ObjBg1.transform.position = ObjBg1.GetComponent<bg_diary_class>().initial_position + v3_add;
            ObjBg1.transform.parent = ObjParentpage1.transform;
            // The colour is reset to opaque white so the page shows fully even if an earlier fade
            // lowered its alpha.
            ObjBg1.GetComponent<SpriteRenderer>().color = Color.white;
            //------------ Картинка------------------
            ObjPict1.SetActive(true);
            ListPage1Content.Add(ObjPict1);
            ObjPict1.transform.position = ObjPict1.GetComponent<pict_diary_class>().initial_position + v3_add;
            ObjPict1.transform.parent = ObjParentpage1.transform;
            ObjPict1.GetComponent<SpriteRenderer>().color = Color.white;

            // If no sprite is found, the layer keeps the picture it showed before.
            loadedSprite = Resources.Load(name_file, typeof(Sprite)) as Sprite;
            if (loadedSprite != null)
            {
                ObjPict1.GetComponent<SpriteRenderer>().sprite = loadedSprite;
            }
            //----------------- Номер страницы-------------------
            ObjPage1NumberL.SetActive(true);
            // Each diary entry stands for two printed pages: NumCurPage 3 shows 7 on the left and
            // 8 on the right.
            ObjPage1NumberL.GetComponent<TextMesh>().text = (2 * NumCurPage + 1).ToString();
            ListPage1Content.Add(ObjPage1NumberL);
            ObjPage1NumberL.transform.position = ObjPage1NumberL.GetComponent<string_text_diary_class>().initial_position + v3_add;
            ObjPage1NumberL.transform.parent = ObjParentpage1.transform;
            // The text colour is kept and only alpha is forced to 1, so the number is fully
            // visible at once.
            tmpColor = ObjPage1NumberL.GetComponent<TextMesh>().color;
            tmpColor.a = 1.0f;
            ObjPage1NumberL.GetComponent<TextMesh>().color = tmpColor;

            ObjPage1NumberR.SetActive(true);
            ObjPage1NumberR.GetComponent<TextMesh>().text = (2 * NumCurPage + 2).ToString();
            ListPage1Content.Add(ObjPage1NumberR);
            ObjPage1NumberR.transform.position = ObjPage1NumberR.GetComponent<string_text_diary_class>().initial_position + v3_add;
            ObjPage1NumberR.transform.parent = ObjParentpage1.transform;
            tmpColor = ObjPage1NumberR.GetComponent<TextMesh>().color;
            tmpColor.a = 1.0f;
            ObjPage1NumberR.GetComponent<TextMesh>().color = tmpColor;
        }
        else
        {
            // The second layer mirrors the first with its own objects. SlideDiary fills it while
            // the first layer is still on screen.
            ObjParentpage2.SetActive(true);
            ObjParentpage2.transform.position = v3_add + ObjParentpage2.GetComponent<parent_diary_page_class>().initial_position;
            ObjBg2.SetActive(true);
            ListPage2Content.Add(ObjBg2);
            ObjBg2.transform.position = ObjBg2.GetComponent<bg_diary_class>().initial_position + v3_add;
            ObjBg2.transform.parent = ObjParentpage2.transform;
            ObjBg2.GetComponent<SpriteRenderer>().color = Color.white;
            //------------ Картинка------------------
            ObjPict2.SetActive(true);
            ListPage2Content.Add(ObjPict2);
            ObjPict2.transform.position = ObjPict2.GetComponent<pict_diary_class>().initial_position + v3_add;
            ObjPict2.transform.parent = ObjParentpage2.transform;
            ObjPict2.GetComponent<SpriteRenderer>().color = Color.white;

            loadedSprite = Resources.Load(name_file, typeof(Sprite)) as Sprite;
            if (loadedSprite != null)
            {
                ObjPict2.GetComponent<SpriteRenderer>().sprite = loadedSprite;
            }
            //----------------- Номер страницы-------------------
            ObjPage2NumberL.SetActive(true);
            ObjPage2NumberL.GetComponent<TextMesh>().text = (2 * NumCurPage + 1).ToString();
            ListPage2Content.Add(ObjPage2NumberL);
            ObjPage2NumberL.transform.position = ObjPage2NumberL.GetComponent<string_text_diary_class>().initial_position + v3_add;
            ObjPage2NumberL.transform.parent = ObjParentpage2.transform;
            tmpColor = ObjPage2NumberL.GetComponent<TextMesh>().color;
            tmpColor.a = 1.0f;
            ObjPage2NumberL.GetComponent<TextMesh>().color = tmpColor;

            ObjPage2NumberR.SetActive(true);
            ObjPage2NumberR.GetComponent<TextMesh>().text = (2 * NumCurPage + 2).ToString();
            ListPage2Content.Add(ObjPage2NumberR);
            ObjPage2NumberR.transform.position = ObjPage2NumberR.GetComponent<string_text_diary_class>().initial_position + v3_add;
            ObjPage2NumberR.transform.parent = ObjParentpage2.transform;
            tmpColor = ObjPage2NumberR.GetComponent<TextMesh>().color;
            tmpColor.a = 1.0f;
            ObjPage2NumberR.GetComponent<TextMesh>().color = tmpColor;
        }
        //---------------------------------------------------
        xml_processing.ReadTagFromXmlFile(En_typeXml.diary, "Page" + ListPagesDiary[NumCurPage]);
        if (xml_processing.GetLastXmlOperState())
        {
            curPageDiary = xml_processing.GetXmlAttrValue("Text");
        }
        // Greedy word wrap: each row takes words while its rendered width stays under
        // DEF_width_row_wcoord. For example, if "a b" is 2.9 wide and "a b c" is 3.3, the row
        // keeps "a b" and the next row starts at "c".
        string[] ArrStrSplit = curPageDiary.Split(' ');
        iTmp = 0;
        l_iTmp1 = 0;
        do
        {
            //------------------------------------------------
            if (showOnPage == 1)
            {
                // The row is chosen by iTmp in the pool of the layer being filled.
                CurTextMesh = BufRowTextPage1[iTmp].GetComponent<TextMesh>();
            } else
            {
                CurTextMesh = BufRowTextPage2[iTmp].GetComponent<TextMesh>();
            }
            CurTextMesh.text = string.Empty;
            bufForStr = string.Empty;
            bufSolidStr = string.Empty;
            int vTmp;
            // vTmp keeps its value after the loop: it is either the index of the word that
            // overflowed or the word count when all fit. It then becomes the start of the next
            // row.
            for (vTmp = l_iTmp1; vTmp < ArrStrSplit.Length; vTmp++)
            {
                if (string.IsNullOrEmpty(bufForStr))
                {
                    bufForStr = ArrStrSplit[vTmp];
                } else
                {
                    bufForStr = bufForStr + " " + ArrStrSplit[vTmp];
                }
                // The candidate text is assigned before measuring, because the bounds come from
                // the row's rendered mesh.
                CurTextMesh.text = bufForStr;
                Bounds bounds;
                if (showOnPage == 1)
                {
                    bounds = BufRowTextPage1[iTmp].GetComponent<MeshRenderer>().bounds;
                } else
                {
                    bounds = BufRowTextPage2[iTmp].GetComponent<MeshRenderer>().bounds;
                }
                if (bounds.size.x < DEF_width_row_wcoord)
                {
                    bufSolidStr = bufForStr;
                } else
                {
                    // The row rolls back to the last text that fit, and the word at vTmp is left
                    // for the next row.
                    CurTextMesh.text = bufSolidStr;
                    break;
                }
            }
            //---------------------------------------
            if (showOnPage == 1)
            {
                // Each used row is positioned, made opaque and added to the page content; rows
                // past the last used one are not touched.
                ListPage1Content.Add(BufRowTextPage1[iTmp]);
                BufRowTextPage1[iTmp].transform.position = BufRowTextPage1[iTmp].GetComponent<string_text_diary_class>().initial_position + v3_add;
                BufRowTextPage1[iTmp].transform.parent = ObjParentpage1.transform;
                Color tmpC;
                tmpC = BufRowTextPage1[iTmp].GetComponent<TextMesh>().color;
                tmpC.a = 1.0f;
                BufRowTextPage1[iTmp].GetComponent<TextMesh>().color = tmpC;
            } else
            {
                BufRowTextPage2[iTmp].transform.position = BufRowTextPage2[iTmp].GetComponent<string_text_diary_class>().initial_position + v3_add;
                ListPage2Content.Add(BufRowTextPage2[iTmp]);
                BufRowTextPage2[iTmp].transform.parent = ObjParentpage2.transform;
                Color tmpC;
                tmpC = BufRowTextPage2[iTmp].GetComponent<TextMesh>().color;
                tmpC.a = 1.0f;
                BufRowTextPage2[iTmp].GetComponent<TextMesh>().color = tmpC;
            }
            // The next row resumes at the first word this row did not take.
            l_iTmp1 = vTmp;

            iTmp++;
        } while (iTmp < DEF_count_rows_on_page && l_iTmp1 < ArrStrSplit.Length);
        // The page's objects join the fade list so that CloseDiary fades them too.
        if (showOnPage == 1)
        {
            ListVisibleOpenedObjects.AddRange(ListPage1Content);
        } else
        {
            ListVisibleOpenedObjects.AddRange(ListPage2Content);
        }
    }
    //-------------------------------------------------------------------------------------------
    public static void AddNewPageToDiary(int numAddPage)
    {
        // Ids are compared as strings, in the same form ReloadDiary stores. ListPagesDiary must
        // already exist, so ReloadDiary has to run first.
        string strAdd = numAddPage.ToString();

        foreach (var item in ListPagesDiary)
        {
            // A page that is already present is ignored: no sound plays and the page does not
            // change.
            if (string.Compare(strAdd, item) == 0)
            {
                return;
            }
        }
        ListPagesDiary.Add(strAdd);
        // The new page becomes current and is also appended to the saved string. Trim removes the
        // leading space when that string was empty, so "" becomes "5" and "3" becomes "3 5".
        NumCurPage = ListPagesDiary.Count - 1;
        ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages += " " + strAdd;
        ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages = ManagerGlobaLFunc.PStrCurThrowScenes.CDiaryNumPages.Trim();
        ManagerSound.PlaySound("add_new_diary_page", 2);
    }
    //--------------------------- Листание дневника  - страницу повернули ---------------------------
    //------------------------------------------------------------------------------------------------
    public static void SlideDiary(bool direction)
    {
        // Going past the last page forward, or the first page backward, does nothing.
        if (direction) //-true - вправо (далее) 
        {
            if (NumCurPage < ListPagesDiary.Count - 1)
            {
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                F_diary_sliding = true;
                // Moving forward always leaves a previous page, so the left arrow gets true; the
                // right arrow changes only if the new page is the last.
                ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
                // The active layer holds the page on screen, and the other layer receives the new
                // page before both animate, so the layers swap roles on every slide.
                if (ObjParentpage1.activeSelf)
                {
                    if (ListPage2Content == null)
                    {
                        ListPage2Content = new List<GameObject>();
                    }
                    else
                    {
                        ListPage2Content.RemoveRange(0, ListPage2Content.Count);
                    }
                    // The outgoing page leaves the fade list now, and FillVisiblePage adds the
                    // incoming page's objects.
                    foreach (var item in ListPage1Content)
                    {
                        ListVisibleOpenedObjects.Remove(item);
                    }
                    NumCurPage++;
                    Vector3 vTmp = Vector3.zero;
                    // The incoming page starts one background width to the right, so width 3.5
                    // puts it at its rest x+3.5. The triggers then slide the old page out to the
                    // left and the new one in.
                    vTmp.x = ObjBg2.GetComponent<SpriteRenderer>().bounds.size.x;
                    FillVisiblePage(2, vTmp);
                    // The Animators are enabled before the triggers are set, because a disabled
                    // Animator does not evaluate.
                    ObjParentpage1.GetComponent<Animator>().enabled = true;
                    ObjParentpage2.GetComponent<Animator>().enabled = true;
                    ObjParentpage1.GetComponent<Animator>().SetTrigger("F_slide_to_left");
                    ObjParentpage2.GetComponent<Animator>().SetTrigger("F_slide_to_left_from_right");
                }
                else
                {
                    // The first layer is about to receive the new page, so its old content list is
                    // emptied. OpenDiary has already created it.
                    ListPage1Content.RemoveRange(0, ListPage1Content.Count);
                    foreach (var item in ListPage2Content)
                    {
                        ListVisibleOpenedObjects.Remove(item);
                    }
                    NumCurPage++;
                    Vector3 vTmp = Vector3.zero;
                    vTmp.x = ObjBg1.GetComponent<SpriteRenderer>().bounds.size.x;
                    FillVisiblePage(1, vTmp);
                    ObjParentpage1.GetComponent<Animator>().enabled = true;
                    ObjParentpage2.GetComponent<Animator>().enabled = true;
                    ObjParentpage1.GetComponent<Animator>().SetTrigger("F_slide_to_left_from_right");
                    ObjParentpage2.GetComponent<Animator>().SetTrigger("F_slide_to_left");
                }
                // The right arrow gets false once the last page is reached.
                if (NumCurPage == ListPagesDiary.Count - 1)
                {
                    ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
                }
                ManagerSound.PlaySound("slide_next_diary_page", 2);
            }
        }
        else // false - влево (предыдущая) 
        {
            if(NumCurPage > 0)
            {
                ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
                F_diary_sliding = true;
                // Moving backward always leaves a next page, so the right arrow gets true.
                ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
                if (ObjParentpage1.activeSelf)
                {
                    if (ListPage2Content == null)
                    {
                        ListPage2Content = new List<GameObject>();
                    } else {
                        ListPage2Content.RemoveRange(0, ListPage2Content.Count);
                    }
                    foreach (var item in ListPage1Content)
                    {
                        ListVisibleOpenedObjects.Remove(item);
                    }
                    NumCurPage--;
                    Vector3 vTmp = Vector3.zero;
                    // Going backward, the incoming page starts one background width to the left
                    // (negative x) and slides in to the right.
                    vTmp.x -= ObjBg2.GetComponent<SpriteRenderer>().bounds.size.x;
                    FillVisiblePage(2, vTmp);
                    ObjParentpage1.GetComponent<Animator>().enabled = true;
                    ObjParentpage2.GetComponent<Animator>().enabled = true;
                    ObjParentpage1.GetComponent<Animator>().SetTrigger("F_slide_to_right");
                    ObjParentpage2.GetComponent<Animator>().SetTrigger("F_slide_to_right_from_left");
                }
                else
                {
                    ListPage1Content.RemoveRange(0, ListPage1Content.Count);
                    foreach (var item in ListPage2Content)
                    {
                        ListVisibleOpenedObjects.Remove(item);
                    }
                    NumCurPage--;
                    Vector3 vTmp = Vector3.zero;
                    vTmp.x -= ObjBg1.GetComponent<SpriteRenderer>().bounds.size.x;
                    FillVisiblePage(1, vTmp);
                    ObjParentpage1.GetComponent<Animator>().enabled = true;
                    ObjParentpage2.GetComponent<Animator>().enabled = true;
                    ObjParentpage1.GetComponent<Animator>().SetTrigger("F_slide_to_right_from_left");
                    ObjParentpage2.GetComponent<Animator>().SetTrigger("F_slide_to_right");
                }
                // The left arrow gets false once the first page is reached.
                if (NumCurPage == 0)
                {
                    ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
                }
                ManagerSound.PlaySound("slide_next_diary_page", 2);
            }
        }
    }

    public static void JumpDiaryToPage(int jumpPage)
    {
        // Shows page jumpPage on the first layer with no animation. Nothing checks that jumpPage
        // is a valid index into ListPagesDiary, and the arrows and slider pointer are not updated
        // here.
        foreach (var item in ListPage2Content)
        {
            ListVisibleOpenedObjects.Remove(item);
        }
        foreach (var item in ListPage1Content)
        {
            ListVisibleOpenedObjects.Remove(item);
        }
        ListPage1Content.RemoveRange(0, ListPage1Content.Count);

        // FillVisiblePage reads the page id at this index.
        NumCurPage = jumpPage;
        FillVisiblePage(1, Vector3.zero);

        ObjParentpage1.transform.position = ObjParentpage1.GetComponent<bg_diary_class>().initial_position;

        ManagerSound.PlaySound("slide_next_diary_page", 2);
    }

    public static void CloseDiary()
    {
        // Fades out every object in the list; with an empty list only the flag changes. OpenDiary
        // must already have created the list.
        F_diary_closing = true;
        if (ListVisibleOpenedObjects.Count != 0)
        {
            // The except_diary lock is swapped for a full lock while the fade runs.
            ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_diary);
            ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
            foreach (var item in ListVisibleOpenedObjects)
            {
                if (item.GetComponent<SpriteRenderer>() != null)
                {
                    item.GetComponent<Animator>().SetTrigger("F_start_alpha_to_zero");
                }
                else
                {
                    item.GetComponent<string_text_diary_class>().StartToAlphaZero();
                }
            }
            ManagerSound.PlaySound("close_diary", 2);
        }
    }

    public static bool IfClickOnOpenDiary(Vector3 mPos)
    {
        // The screen point is turned into world coordinates through the interface camera. Its z is
        // then overwritten, because Bounds.Contains tests all three axes and flat sprite bounds
        // hold only points at the sprite's own depth.
        Vector3 click_mouse_v3 = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mPos);
        click_mouse_v3.z = ObjLeftArrow.transform.position.z;
        Bounds bounds = ObjBg1.GetComponent<SpriteRenderer>().bounds;
        Bounds bounds2 = ObjBg2.GetComponent<SpriteRenderer>().bounds;
        Bounds bounds3 = ObjLeftArrow.GetComponent<SpriteRenderer>().bounds;
        Bounds bounds4 = ObjRightArrow.GetComponent<SpriteRenderer>().bounds;
        Bounds bounds5 = ObjSlider.GetComponent<SpriteRenderer>().bounds;
        bool retF1;
        bool retF2;
        bool retF3;
        bool retF4;
        if (ObjParentpage1.activeSelf)
        {
            // The arrows are tested at the left arrow's depth; the background of the active layer
            // and the slider are tested at the slider's depth.
            retF2 = bounds3.Contains(click_mouse_v3);
            retF3 = bounds4.Contains(click_mouse_v3);
            click_mouse_v3.z = ObjSlider.transform.position.z;
            retF1 = bounds.Contains(click_mouse_v3);
            retF4 = bounds5.Contains(click_mouse_v3);
            // Returns true when the click lands on the active page background, either arrow or the
            // slider.
            if (retF1 | retF2 | retF3 | retF4)
            {
                return true;
            }
        } else
        {
            retF2 = bounds3.Contains(click_mouse_v3);
            retF3 = bounds4.Contains(click_mouse_v3);
            click_mouse_v3.z = ObjSlider.transform.position.z;
            retF1 = bounds2.Contains(click_mouse_v3);
            retF4 = bounds5.Contains(click_mouse_v3);
            if (retF1 | retF2 | retF3 | retF4)
            {
                return true;
            }
        }
        return false;
    }

    public static void AnalysMouseOverSlider(bool b_enableText, bool b_mouse_click)
    {
        // Called with false, it hides the label. Called with true, the label follows the mouse,
        // and a click jumps to the page under it.
        if (b_enableText == false)
        {
            spRendBgDescSlider.enabled = false;
            TextMeshDescSlider.text = "";
        }
        else
        {
            if (ListPagesDiary.Count != 0)
            {
                Vector3 mouse_point = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
                Vector3 curr_pos;
                float tmpF;
                //---------------------------------------------------------------------------------
                tmpF = ObjSlider.transform.InverseTransformPoint(mouse_point).x + WidthSlider/2.0f;
                // The slider is split into equal parts, one per page, numbered from 1. With width
                // 4, 8 pages and the mouse 1.4 from the left edge, ceil(1.4/4*8) = ceil(2.8) = 3.
                int curr_numPage = Mathf.CeilToInt( tmpF / WidthSlider * ListPagesDiary.Count );

                // The label keeps its rest y and z and follows only the mouse x.
                curr_pos = InitPositBgDescSlider;
                curr_pos.x = mouse_point.x;
                spRendBgDescSlider.enabled = true;
                ObjBgDescSlider.transform.position = curr_pos;
                TextMeshDescSlider.text = curr_numPage.ToString();
                curr_pos = InitPositTextDescSlider;
                curr_pos.x = mouse_point.x;
                ObjTextDescSlider.transform.position = curr_pos;
                //---------------------------------------------------------------------------------
                if (b_mouse_click && NumCurPage != (curr_numPage - 1) )
                {
                    NumCurPage = curr_numPage - 1;
                    //-------------------------------------------------------
                    if (NumCurPage == 0)
                    {
                        ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
                    }
                    else
                    {
                        ObjLeftArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
                    }
                    if (NumCurPage == ListPagesDiary.Count-1)
                    {
                        ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(false);
                    }
                    else
                    {
                        ObjRightArrow.GetComponent<button_chang_img_behav>().SetInActive(true);
                    }
                    //-------------------------------------------------------
                    UpdateSliderPointer();
                    // The new page is drawn on the hidden layer at rest position, and the shown
                    // layer is hidden at once, with no slide animation; this swaps which layer is
                    // active.
                    if (ObjParentpage1.activeSelf)
                    {
                        if (ListPage2Content == null)
                        {
                            ListPage2Content = new List<GameObject>();
                        }
                        else
                        {
                            ListPage2Content.RemoveRange(0, ListPage2Content.Count);
                        }
                        foreach (var item in ListPage1Content)
                        {
                            ListVisibleOpenedObjects.Remove(item);
                        }
                        FillVisiblePage(2, Vector3.zero);
                        DeactivatePageAfterSlide(1);
                    }
                    else
                    {
                        if (ListPage1Content == null)
                        {
                            ListPage1Content = new List<GameObject>();
                        }
                        else
                        {
                            ListPage1Content.RemoveRange(0, ListPage1Content.Count);
                        }
                        foreach (var item in ListPage2Content)
                        {
                            ListVisibleOpenedObjects.Remove(item);
                        }
                        FillVisiblePage(1, Vector3.zero);
                        DeactivatePageAfterSlide(2);
                    }
                }
            }
        }
    }

    /// <summary>
    /// Places the pointer for NumCurPage. The first page puts the pointer's left edge on the
    /// slider's left edge, and the last page puts its right edge on the slider's right edge. A
    /// one-page diary takes the first branch.
    /// </summary>
    public static void UpdateSliderPointer()
    {
        Vector3 FinPos = InitPositPointerSlider;
        if (NumCurPage == 0)
        {
            FinPos.x = FinPos.x - WidthSlider / 2.0f + WidthPointerSlider / 2.0f;
        } else if (NumCurPage == ListPagesDiary.Count - 1)
        {
            FinPos.x = FinPos.x + WidthSlider / 2.0f - WidthPointerSlider / 2.0f;
        } else
        {
            // Middle pages use the left-aligned position plus (W/count)*N + 0.5. With W 4, a
            // pointer of 0.4, 8 pages and index 3, that gives -2+0.2+(0.5*3+0.5) = +0.2 from the
            // rest x.
            FinPos.x = FinPos.x - WidthSlider / 2.0f + WidthPointerSlider / 2.0f +
                ((WidthSlider / ListPagesDiary.Count) * NumCurPage + 0.5f);
        }
        ObjPointerSlider.transform.position = FinPos;
    }
}
