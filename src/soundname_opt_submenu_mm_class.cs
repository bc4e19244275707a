/*
 * Options-submenu caption. On Start it joins the options list, persists across scenes, and takes
 * its translated text from the interface XML tag soundname_opt_submenu_mm, left blank if the read
 * fails. Then it hides itself.
 */
using UnityEngine;

public class soundname_opt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {

	private Vector3 initial_position;

void Start() {   
	MainMenuGlobClass.ListOptions.Add(gameObject);
	DontDestroyOnLoad(gameObject);
	
	initial_position = transform.position;
	xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "soundname_opt_submenu_mm");
	if(xml_processing.GetLastXmlOperState()) {
		gameObject.GetComponent<TextMesh>().text = xml_processing.GetXmlAttrValue("name");
	} else {
		gameObject.GetComponent<TextMesh>().text = "";
	}
	gameObject.SetActive(false);
}

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}

}
