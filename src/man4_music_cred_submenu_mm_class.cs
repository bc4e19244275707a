/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits, saves
 * its position, fills its TextMesh from tag man4_music_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class man4_music_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man4_music_cred_submenu_mm");
        // A failed read leaves empty text; the object needs a TextMesh component.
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
        // Before Start, initial_position is the zero vector, so the result is CorrectV3 itself;
        // afterwards, for example, saved (1, 1, 0) plus (1, 0, 0) gives (2, 1, 0).
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
