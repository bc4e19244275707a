/*
 * Runs a purchase confirmation panel that fades in over the clicked shop item and fades out again,
 * and records bought items in the shop save data. ShowAskBuyMenu positions and activates the
 * panel, gathers the sprites and texts to fade, and sets an open request; CloseAskBuyMenu sets a
 * close request. Update turns those requests into moves through the closed, appearing, opened and
 * disappearing states. If the opposite request arrives partway through a fade, the fade reverses
 * from the current alpha. SaveNewBoughtItem keeps the saved string list and the shop owner's
 * integer hash list in step, index for index.
 */
using System;
using UnityEngine;

public class confirm_buy_dialog_shop_class : MonoBehaviour
{
    public GameObject ObjBtnYes;
    public GameObject ObjBtnNo;
    public GameObject ObjTextQuestionAsk;
    public GameObject ObjTextItemAsk;
    public info_shop_table_control_class Pinfo_shop_table_control_class;
    [HideInInspector]
    public GameObject ObjLastClicked;

    /// <summary>
    /// These are the panel's life-cycle states; b_appearing and b_disappering are the requests that
    /// Update acts on during its next frame.
    /// </summary>
    enum En_state_menu { closed, appearing, opened, disappearing };
    En_state_menu state;
    TextMesh tMeshAskBuy;
    TextMesh tMeshItemBuy;
    bool b_appearing;
    bool b_disappering;
    SpriteRenderer spRend;
    SpriteRenderer[] BufSpRends;
    TextMesh[] BufTextMeshs;

    /// <summary>
    /// A full fade lasts this many seconds. interval counts the time elapsed in the current fade
    /// and is mirrored around this value when a fade reverses.
    /// </summary>
    const float def_time_appear = 0.3f;
    float interval;

    // Use this for initialization
    void Start()
    {        
        tMeshAskBuy = ObjTextQuestionAsk.GetComponent<TextMesh>();
        tMeshItemBuy = ObjTextItemAsk.GetComponent<TextMesh>();
        // Loads the localized question text from the interface XML; if the tag is missing, the
        // question is left blank.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "ask_buy_shop_item");
        if (xml_processing.GetLastXmlOperState())
        {
            tMeshAskBuy.text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tMeshAskBuy.text = "";
        }
        // The four slots hold the question, the item name and the captions of the Yes and No
        // buttons; ShowAskBuyMenu fills them.
        BufTextMeshs = new TextMesh[4];
        spRend = GetComponent<SpriteRenderer>();
        state = En_state_menu.closed;
        // The panel starts hidden. ShowAskBuyMenu reactivates it, and Update only runs while it is
        // active.
        this.gameObject.SetActive(false);
    }

    public void ShowAskBuyMenu(GameObject Objclicked)
    {
        // Clicking the item the panel already belongs to does nothing. ObjLastClicked is cleared
        // only when a fade-out finishes, so after that the same item can reopen the panel.
        if(!object.Equals(ObjLastClicked, Objclicked))
        {            
            ObjBtnYes.SetActive(true);
            ObjBtnNo.SetActive(true);
            // The buttons are made children first so that the child search below finds their
            // renderers; the true argument makes inactive renderers count as well.
            ObjBtnYes.transform.parent = this.transform;
            ObjBtnNo.transform.parent = this.transform;
            BufSpRends = this.GetComponentsInChildren<SpriteRenderer>(true);            
            BufTextMeshs[0] = tMeshAskBuy;
            BufTextMeshs[1] = tMeshItemBuy;
            // The first child of each button is expected to carry that button's caption TextMesh.
            BufTextMeshs[2] = ObjBtnYes.transform.GetChild(0).GetComponent<TextMesh>();
            BufTextMeshs[3] = ObjBtnNo.transform.GetChild(0).GetComponent<TextMesh>();
            ObjLastClicked = Objclicked;
            // Moves the panel onto the item in x and y but keeps the panel's own depth.
            Vector3 pos = Objclicked.transform.position;
            pos.z = this.gameObject.transform.position.z;
            this.gameObject.transform.position = pos;
            this.gameObject.SetActive(true);
            // Reads the title that the hover logic has already put in the info table for this
            // item, then appends a question mark.
            tMeshItemBuy.text = Pinfo_shop_table_control_class.tMesh_TitleItem.text + "?";
            b_appearing = true;
            Pinfo_shop_table_control_class.FillBuyInfoTable(Objclicked.GetComponent<IItemParameters>());
        }
    }
    /// <summary>
    /// route to close ask_buy_menu
    /// </summary>
    public void CloseAskBuyMenu()
    {
        if (!b_disappering && state != En_state_menu.closed)
        {
            b_disappering = true;
        }
    }
    /// <summary>
    /// A pending open request counts as open. This blocks hover and click handling in the same
    /// frame, before Update has started the fade.
    /// </summary>
    public bool IsAskBuyMenuOpened()
    {
        if (state == En_state_menu.appearing || state == En_state_menu.opened || b_appearing)
        {
            return true;
        }
        return false;
    }
	// Update is called once per frame
	void Update ()
    {
        Color newcolor = Color.white;
        switch (state)
        {
            case En_state_menu.closed:
                {
                    // Starts the fade-in from full transparency with the timer at zero.
                    if (b_appearing)
                    {                        
                        interval = 0;                                                 
                        newcolor.a = 0;
                        spRend.color = newcolor;
                        foreach (SpriteRenderer sr in BufSpRends)
                        {
                            sr.color = newcolor;
                        }
                        foreach (TextMesh tm in BufTextMeshs)
                        {
                            tm.color = newcolor;
                        }
                        state = En_state_menu.appearing;
                    }
                    else
                        if(b_disappering)
                        {
                            // A close request that arrives while the panel is closed cancels any
                            // pending open request.
                            b_appearing = false;
                        }
                    break;
                }
            case En_state_menu.appearing:
                {
                    interval += Time.deltaTime;
                    // Clamp01 makes sc reach exactly 1 once interval passes 0.3 s, and the
                    // equality test below relies on that.
                    float sc = Mathf.Clamp01(interval / def_time_appear);                  
                    newcolor.a = sc;
                    spRend.color = newcolor;
                    foreach (SpriteRenderer sr in BufSpRends)
                    {
                        sr.color = newcolor;
                    }
                    foreach (TextMesh tm in BufTextMeshs)
                    {
                        tm.color = newcolor;
                    }
                    if (sc == 1)
                    {
                        // Once the panel is fully visible, the buttons are detached from its
                        // transform.
                        ObjBtnYes.transform.parent = null;
                        ObjBtnNo.transform.parent = null;
                        state = En_state_menu.opened;
                        b_appearing = false;
                    }
                    else
                        if(b_disappering)
                        {
                            // Mirrors the timer so the fade-out starts at the current alpha. For
                            // example, 0.1 s into the fade-in the alpha is 0.33; the timer becomes
                            // 0.2 s, and 1 - 0.2/0.3 gives 0.33 again.
                            interval = def_time_appear - interval;
                            state = En_state_menu.disappearing;
                            b_disappering = false;
                            // The buttons are reattached so they fade together with the panel
                            // again.
                            ObjBtnYes.transform.parent = this.transform;
                            ObjBtnNo.transform.parent = this.transform;
                        }
                    break;
                }
            case En_state_menu.opened:
                {                    
                    if(b_disappering)
                    {
                        b_disappering = false;
                        // A fade-out from the fully opened state starts at alpha 1.
                        interval = 0;
                        state = En_state_menu.disappearing;
                        ObjBtnYes.transform.parent = this.transform;
                        ObjBtnNo.transform.parent = this.transform;
                    }
                    break;
                }
            case En_state_menu.disappearing:
                {
                    interval += Time.deltaTime;
                    float sc = Mathf.Clamp01(interval / def_time_appear);                    
                    newcolor.a = 1 - sc;
                    spRend.color = newcolor;
                    foreach (SpriteRenderer sr in BufSpRends)
                    {
                        sr.color = newcolor;
                    }
                    foreach (TextMesh tm in BufTextMeshs)
                    {
                        tm.color = newcolor;
                    }
                    if (sc == 1)
                    {                       
                        state = En_state_menu.closed;
                        // Deactivating the panel stops Update until the next ShowAskBuyMenu, and
                        // clearing ObjLastClicked lets any item open the panel again.
                        this.gameObject.SetActive(false);
                        ObjLastClicked = null;
                    }
                    else
                        if(b_appearing)
                        {
                            // An open request during a fade-out reverses it into a fade-in from
                            // the current alpha, using the same timer mirroring as the opposite
                            // case.
                            b_appearing = false;
                            interval = def_time_appear - interval;
                            state = En_state_menu.appearing;
                        }
                    break;
                }
        }
	}

    /// <summary>
    /// function record new bought item into shop save structure
    /// </summary>
    /// <param name="PI_ItParameters">
    /// link on interface with parameters new bought item
    /// </param>
    /// <param name="hash_place">
    /// placing item by hashcode on shop scene
    /// </param>
    public void SaveNewBoughtItem(IItemParameters PI_ItParameters, int hash_place)
    {
        bool found = false;
        int hashCode = 0;
        int i = 0;
        // The shop owner component is taken from the root of the item's hierarchy. Its integer
        // list mirrors the saved string list, index for index.
        shop_dog_control_class pshop_dog_control_class = PI_ItParameters.getGO().transform.root.GetComponent<shop_dog_control_class>();
        hashCode = PI_ItParameters.getHashCodeOfName();

        // A linear search for the item's name hash; on a match, i keeps that index for the
        // overwrite below.
        for (i = 0; i < pshop_dog_control_class.ListBoughtItemsInInt.Count; i++)
        {
            if (pshop_dog_control_class.ListBoughtItemsInInt[i] == hashCode)
            {
                found = true;
                break;
            }
        }
        // Because && binds tighter, this reads !found || (hash_place != 0 && found): a new item is
        // always recorded, and a known item is recorded only when a placement is given.
        if (!found || hash_place != 0 && found)
        {
            String hashCodeWithIndex;
            // For example, hash 1234 with placement 0 is saved as "1234", and with placement 7 as
            // "1234_7".
            if (hash_place == 0)
            {
                hashCodeWithIndex = hashCode.ToString();
            }
            else
            {
                hashCodeWithIndex = hashCode.ToString() + "_" + hash_place.ToString();
            }
            if (found)
            {
                // Replaces the existing entry instead of adding a duplicate. Only the string
                // changes, since the integer hash is already in its list.
                UserDefinedClass.PStructSave_shop.ListBoughtItems[i] = hashCodeWithIndex;
            }
            else
            {
                UserDefinedClass.PStructSave_shop.ListBoughtItems.Add(hashCodeWithIndex);
                pshop_dog_control_class.ListBoughtItemsInInt.Add(hashCode);
            }
        }
    }    
}
