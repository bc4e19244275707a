/*
 * At Start, fills its TextMesh with the disable_double_game label from the interfaces XML, leaving
 * it empty when the read fails; Update does nothing.
 */
using UnityEngine;

public class text_disable_double_game_class : MonoBehaviour
{
	void Start()
	{
    xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"disable_double_game");

   if(xml_processing.GetLastXmlOperState()) 
    gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");  
   else
    gameObject.GetComponent<TextMesh>().text = "";
	}
	
	void Update()
	{

	}
}
