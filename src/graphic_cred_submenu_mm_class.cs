/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits, saves
 * its position, sets its TextMesh from tag graphic_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class graphic_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "graphic_cred_submenu_mm");
        // The object must carry a TextMesh; a failed read leaves the text empty rather than
        // unchanged.
        if (xml_processing.GetLastXmlOperState()) {
            gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
        } else {
            gameObject.GetComponent<TextMesh>().text = "";
        }
        //  Делаем неактивным объект, пока не получим команду о его активации:
        gameObject.SetActive(false);
    }

    //  из I3dScaleInitParam (public):
    public void SetInitialParameters(Vector3 CorrectV3) {
        // If called before Start, initial_position is still the zero vector, so the object lands
        // exactly at CorrectV3.
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
