/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits, saves
 * its position, sets its TextMesh from tag man1_graphic_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class man1_graphic_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man1_graphic_cred_submenu_mm");
        // The attribute is read only after a successful read of the tag; otherwise the text
        // becomes empty.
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
        transform.position = CorrectV3 + initial_position;
        // Scale is reset to 1 on every axis, whatever it was before.
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
