/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits, saves
 * its position, fills its TextMesh from tag design_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class design_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "design_cred_submenu_mm");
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
        // Adds the offset to the saved position: saved (1, 2, 0) with offset (0.5, 0, 0) gives
        // (1.5, 2, 0).
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
