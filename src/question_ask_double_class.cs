/*
 * At Start, sets the prompt's question text from the double_ask_double_money tag of the interfaces
 * XML, or a single space when the read fails.
 */
using UnityEngine;

public class question_ask_double_class : MonoBehaviour
{
	void Start()
	{

    xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"double_ask_double_money");

   if(xml_processing.GetLastXmlOperState()) 
    GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");  
   else
    GetComponent<TextMesh>().text = " ";
	}
}
