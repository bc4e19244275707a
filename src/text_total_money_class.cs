/*
 * Labels the total money with the name attribute of the total_money tag from the interfaces XML,
 * blank if the read fails, and hands the object to ManagerMoneyControl, kept across scene loads.
 */
using UnityEngine;


public class text_total_money_class : MonoBehaviour
{
    void Start()
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "total_money");
        if (xml_processing.GetLastXmlOperState())
        {
            gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            gameObject.GetComponent<TextMesh>().text = "";
        }

        ManagerMoneyControl.SetReferenceMoneyTextTotalObj(gameObject);
        DontDestroyOnLoad(gameObject);
    }    
}
