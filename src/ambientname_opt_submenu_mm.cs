/*
 * Ambient-sound label for the options menu with text from an interfaces XML tag, blank if the read
 * fails. It joins the options list and is marked DontDestroyOnLoad so it survives scene loads. It
 * keeps its position as the offset base and starts hidden.
 */
using UnityEngine;

public class  ambientname_opt_submenu_mm : MonoBehaviour, I3dScaleInitParam{

	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListOptions.Add (this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		
		initial_position = this.transform.position;
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"ambientname_opt_submenu_mm");
		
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
