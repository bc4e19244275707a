/*
 * A purchasable shop item that shows an outline sprite until hovered, then fades in its colored
 * sprite and child sprites. When the cursor leaves, it fades back to the outline.
 * garden_shop_control_class sets the hover flag from outside, and Update runs a four-state fade
 * driven by it, reversing partway through without a jump in alpha. Clicking an affordable,
 * unbought item asks the confirmation dialog to open, and ShowBoughtView switches the item to the
 * colored view for good. Through IItemParameters it also supplies its title, price, type and name
 * hash.
 */
using System;
using UnityEngine;

public class item_garden_shop_class : MonoBehaviour, IItemParameters
{
    public En_type_garden_item typeItem;
    public int priceItem;    
    [HideInInspector]
    public string title_xml_tag;    
    public Sprite SpColor;
    public Sprite SpKontur;
    /// <summary>
    /// Once this is true, Update no longer reacts to hovering and the colored view stays.
    /// </summary>
    bool b_item_bought;
    bool b_mouse_over_it;

    /// <summary>
    /// s_disappeared shows the outline at full alpha and s_appeared shows the colored view at full
    /// alpha; the other two states are the fades between them.
    /// </summary>
    enum EnState { s_appear, s_appeared, s_disappear, s_disappeared };
    
    string titleItem;
    float interval;
    SpriteRenderer spRend;
    SpriteRenderer[] BufChildSpRend;
    /// <summary>
    /// A full fade lasts this many seconds.
    /// </summary>
    const float def_time_appear = 0.4f;
    EnState state;
    garden_shop_control_class Pgarden_shop_control_class;
    void Start()
    {
        // An item already marked bought before Start begins in the colored state; any other item
        // begins in the outline state.
        if(b_item_bought)
        {
            state = EnState.s_appeared;
        }
        else
        {
            state = EnState.s_disappeared;
        }
        int i;
        int num_childs = this.transform.childCount;
        if (num_childs != 0)
        {
            BufChildSpRend = new SpriteRenderer[num_childs];
            for(i = 0; i < num_childs; i++)
            {
                // Every child must carry a SpriteRenderer. The children of an unbought item stay
                // hidden until it is bought.
                BufChildSpRend[i] = this.transform.GetChild(i).GetComponent<SpriteRenderer>();
                if(!b_item_bought)
                {
                    BufChildSpRend[i].gameObject.SetActive(false);
                }                
            }
        }
        spRend = GetComponent<SpriteRenderer>();       
        if(!b_item_bought)
        {
            spRend.sprite = SpKontur;
        }
        // The localized title is looked up by the object's name plus "_title_tag", so renaming the
        // object changes the tag.
        title_xml_tag = this.gameObject.name + "_title_tag";
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, title_xml_tag);
        if (xml_processing.GetLastXmlOperState())
        {
            titleItem = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            titleItem = "";
        }
        // The parent must hold a garden_shop_control_class, which gives access to the dialog and
        // the effect template.
        Pgarden_shop_control_class = transform.parent.GetComponent<garden_shop_control_class>();
    }
    public int GetItemPrice()
    {
        return priceItem;
    }
    public void ShowBoughtView()
    {
        // Only the first call has an effect; it reactivates all children and colors them fully.
        if (!b_item_bought)
        {
            b_item_bought = true;
            state = EnState.s_appeared;
            spRend.sprite = SpColor;
            spRend.color = Color.white;
            if (BufChildSpRend != null)
            {
                for (int i = 0; i < BufChildSpRend.Length; i++)
                {
                    BufChildSpRend[i].gameObject.SetActive(true);
                    BufChildSpRend[i].color = Color.white;
                }
            }
        }
    }
    /// <summary>
    /// The hash of the object's name serves as the item's key in the saved bought lists, so
    /// renaming the object changes the key.
    /// </summary>
    public int getHashCodeOfName()
    {
        return this.gameObject.name.GetHashCode();
    }
    public String getTitleItem()
    {
        return titleItem;
    }
    public En_type_garden_item GetItemType()
    {
        return typeItem;
    }
    public bool IsBought()
    {
        return b_item_bought;
    }
    public void SetMouseOverIt(bool b_m_over)
    {
        b_mouse_over_it = b_m_over;                
    }
    public bool IsMouseOverIt()
    {
        return b_mouse_over_it;
    }
    public Vector3 GetItemPosition()
    {
        return transform.position;
    }
    public void StartBuyEffect()
    {
        // Places the effect at this item's screen position, at the template's depth, using the
        // particle camera projection.
        Vector3 pos = Pgarden_shop_control_class.ConvertOrthoWorldToPerspCoord(transform.position, Pgarden_shop_control_class.ObjBuyEffectTemplate.transform.position.z);
        GameObject Obj = Instantiate(Pgarden_shop_control_class.ObjBuyEffectTemplate, pos, Quaternion.identity);
        // The clone is activated explicitly, so it is visible even if the template object is kept
        // inactive.
        Obj.SetActive(true);
    }

    public void ShowBoughtAtStart()
    {
    }

    public GameObject getGO()
    {
        return gameObject;
    }

	void Update () 
	{
        switch (state)
        {
            case EnState.s_disappeared:
                {
                    if (!b_item_bought)
                    {
                        Color newcolor = Color.white;
                        // On hover, switches to the colored sprite at alpha 0 and starts fading it
                        // in.
                        if (b_mouse_over_it)
                        {
                            newcolor.a = 0;
                            spRend.color = newcolor;
                            if (BufChildSpRend != null)
                            {
                                foreach (SpriteRenderer sr in BufChildSpRend)
                                {
                                    sr.color = newcolor;
                                }
                            }
                            interval = 0;
                            spRend.sprite = SpColor;
                            state = EnState.s_appear;
                        }
                    }
                    break;
                }
            case EnState.s_appear:
                {
                    interval += Time.deltaTime;
                    // sc is the fraction of the fade completed; Clamp01 makes it reach exactly 1.
                    float sc = Mathf.Clamp01(interval / def_time_appear);
                    Color newcolor = Color.white;
                    if (b_mouse_over_it)
                    {
                        newcolor.a = sc;
                        spRend.color = newcolor;
                        if (BufChildSpRend != null)
                        {
                            foreach (SpriteRenderer sr in BufChildSpRend)
                            {
                                sr.color = newcolor;
                            }
                        }
                        if (sc == 1)
                        {                            
                            state = EnState.s_appeared;
                        }
                    }
                    else
                    {
                        // Mirrors the timer so the fade-out continues from the current alpha. At
                        // sc 0.25 (0.1 s in), the timer becomes 0.3 s, and 1 - 0.3/0.4 gives 0.25
                        // again.
                        interval = def_time_appear * (1 - sc);
                        state = EnState.s_disappear;
                    }
                    break;
                }
            case EnState.s_disappear:
                {
                    interval += Time.deltaTime;
                    float sc = Mathf.Clamp01(interval / def_time_appear);
                    Color newcolor = Color.white;
                    if (!b_mouse_over_it)
                    {
                        newcolor.a = 1 - sc;
                        spRend.color = newcolor;
                        if (BufChildSpRend != null)
                        {
                            foreach (SpriteRenderer sr in BufChildSpRend)
                            {
                                sr.color = newcolor;
                            }
                        }
                        if (sc == 1)
                        {
                            // When the fade-out ends, the outline sprite is shown at full alpha.
                            spRend.sprite = SpKontur;
                            newcolor.a = 1;
                            spRend.color = newcolor;
                            if (BufChildSpRend != null)
                            {
                                foreach (SpriteRenderer sr in BufChildSpRend)
                                {
                                    sr.color = newcolor;
                                }
                            }
                            state = EnState.s_disappeared;
                        }
                    }
                    else
                    {
                        // If hover returns partway through a fade-out, the item switches back to
                        // the colored sprite and fades in from the current alpha.
                        spRend.sprite = SpColor;
                        interval = def_time_appear * (1 - sc);
                        state = EnState.s_appear;
                    }
                    break;
                }
            case EnState.s_appeared:
                {
                    // A bought item stays in this state for good.
                    if (!b_item_bought)
                    {
                        Color newcolor = Color.white;
                        if (!b_mouse_over_it)
                        {
                            // When the cursor leaves, the fade-out restarts from full alpha.
                            newcolor.a = 1;
                            spRend.color = newcolor;
                            if (BufChildSpRend != null)
                            {
                                foreach (SpriteRenderer sr in BufChildSpRend)
                                {
                                    sr.color = newcolor;
                                }
                            }
                            interval = 0;
                            state = EnState.s_disappear;
                        }
                    }
                    break;
                }
        }
	}
    void OnMouseDown()
    {
        // A click opens the dialog only for an affordable, unbought item, and only while the
        // dialog is not already open. OnMouseDown needs a collider on this object.
        if (ManagerMoneyControl.GetTotalValue() >= priceItem)
        {
            if (!b_item_bought)
            {
                if (!Pgarden_shop_control_class.Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
                {
                    Pgarden_shop_control_class.Pconfirm_buy_dialog_shop_class.ShowAskBuyMenu(this.gameObject);
                }
            }
        }
    }
}
