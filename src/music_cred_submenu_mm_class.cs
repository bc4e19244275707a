/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits, saves
 * its position, sets its TextMesh from tag music_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "music_cred_submenu_mm");
        // Success of the read decides between the name attribute and empty text.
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
        // Offset plus saved position: saved (0, -2, 0) with offset (0, 1, 0) gives (0, -1, 0).
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
