/*
 * Sets its TextMesh to the name attribute of the interface XML tag dealer_card, or to an empty
 * string if reading fails.
 */
using UnityEngine;



public class text_dealer_double_class : MonoBehaviour
{

    void Start()
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "dealer_card");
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
