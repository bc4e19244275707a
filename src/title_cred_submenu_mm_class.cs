/*
 * Shows the credits title as a TextMesh label whose text is read from the interfaces XML tag, or
 * left blank when that read fails. It joins the credits list, keeps its scene position as the base
 * for later offsets and starts hidden.
 */
using UnityEngine;

public class  title_cred_submenu_mm_class : MonoBehaviour, I3dScaleInitParam {
	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListCredits.Add (this.gameObject);
		initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"title_cred_submenu_mm");

		if (xml_processing.GetLastXmlOperState ()) {
			((TextMesh)(gameObject.GetComponent (typeof(TextMesh)))).text = xml_processing.GetXmlAttrValue ("name");
		} 
		else	
		{		
			((TextMesh)(gameObject.GetComponent (typeof(TextMesh)))).text = "";
		}

		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}
}
