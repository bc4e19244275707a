/*
 * Shows the info table for a shop item: localized captions, the item's title and price, a sprite
 * telling whether the player's money covers the price, and a currency sprite. Start loads the
 * captions once. FillBuyInfoTable is called while an item is hovered and when the purchase dialog
 * opens.
 */
using UnityEngine;

public class info_shop_table_control_class : MonoBehaviour
{
    public SpriteRenderer spRendBuyAccess;
    public SpriteRenderer spRendTypeItemMoney;
    public Sprite sprite_CanBuy;
    public Sprite sprite_CanNotBuy;
    public Sprite sprite_MoneyUsd;
    public Sprite sprite_MoneyCrystall;
    public TextMesh tMesh_TitleOfTitleItem;
    public TextMesh tMesh_TitleItem;
    public TextMesh tMesh_TitleOfPriceItem;
    public TextMesh tMesh_PriceItem;

    void Start()
    {
        // If an XML tag is missing, that caption is left blank.
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_of_title_shop_item");
        if (xml_processing.GetLastXmlOperState())
        {
            tMesh_TitleOfTitleItem.text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tMesh_TitleOfTitleItem.text = "";
        }
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "title_of_price_shop_item");
        if (xml_processing.GetLastXmlOperState())
        {
            tMesh_TitleOfPriceItem.text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            tMesh_TitleOfPriceItem.text = "";
        }
        tMesh_TitleItem.text = "";
        tMesh_PriceItem.text = "";
    }
    public void FillBuyInfoTable(IItemParameters PIItemParameters)
    {
        // Passing null clears only the title and price texts; both sprites keep their last state.
        if (PIItemParameters != null)
        {
            spRendBuyAccess.enabled = true;
            spRendTypeItemMoney.enabled = true;
            tMesh_TitleItem.text = PIItemParameters.getTitleItem();
            tMesh_PriceItem.text = PIItemParameters.GetItemPrice().ToString();
            // The item is affordable when the total is at least the price: a total of 100 against
            // a price of 100 shows sprite_CanBuy, and a total of 99 shows sprite_CanNotBuy.
            if (ManagerMoneyControl.GetTotalValue() >= PIItemParameters.GetItemPrice())
            {
                spRendBuyAccess.sprite = sprite_CanBuy;
            }
            else
            {
                spRendBuyAccess.sprite = sprite_CanNotBuy;
            }
            // Standard items show sprite_MoneyUsd, and every other type shows
            // sprite_MoneyCrystall.
            if (PIItemParameters.GetItemType() == En_type_garden_item.standard)
            {
                spRendTypeItemMoney.sprite = sprite_MoneyUsd;
            }
            else
            {
                spRendTypeItemMoney.sprite = sprite_MoneyCrystall;
            }
        }
        else
        {
            tMesh_TitleItem.text = "";
            tMesh_PriceItem.text = "";
        }
    }

    /// <summary>
    /// Works like the item overload but takes raw values, and it leaves the currency sprite
    /// unchanged.
    /// </summary>
    public void FillBuyInfoTable(string titleItem, int priceItem)
    {
        spRendBuyAccess.enabled = true;
        spRendTypeItemMoney.enabled = true;
        tMesh_TitleItem.text = titleItem;
        tMesh_PriceItem.text = priceItem.ToString();
        if (ManagerMoneyControl.GetTotalValue() >= priceItem)
        {
            spRendBuyAccess.sprite = sprite_CanBuy;
        }
        else
        {
            spRendBuyAccess.sprite = sprite_CanNotBuy;
        }
    }
}
