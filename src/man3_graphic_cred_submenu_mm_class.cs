/*
 * Shows one localized credits line. Start adds the object to MainMenuGlobClass.ListCredits,
 * records its position, fills its TextMesh from tag man3_graphic_cred_submenu_mm and hides it.
 */
using UnityEngine;

public class man3_graphic_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start () {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        //  Читаем текст из xml-файла:
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "man3_graphic_cred_submenu_mm");
        // The name attribute is used only after the read succeeds; otherwise the text is set to
        // empty.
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
        // Saved (0, 3, 0) with offset (2, 0, 0) gives (2, 3, 0); scale is reset to 1.
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
