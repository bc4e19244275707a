/*
 * Fills this label with the name attribute of the level_win_money tag from the interfaces XML, or
 * blanks it if the read fails, then passes it to ManagerMoneyControl and keeps it across scene
 * loads.
 */
using UnityEngine;


public class text_level_win_class : MonoBehaviour
{
    // Use this for initialization
    void Start()
    {
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "level_win_money");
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
