/*
 * Sets its TextMesh to the name attribute of the interface XML tag double_double_money, or to an
 * empty string if reading fails.
 */
using UnityEngine;



public class text_double_money_double_class : MonoBehaviour
{

    void Start()
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "double_double_money");
        if (xml_processing.GetLastXmlOperState())
        {
            gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            gameObject.GetComponent<TextMesh>().text = "";
        }
    }

}
