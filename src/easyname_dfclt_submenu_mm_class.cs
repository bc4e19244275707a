/*
 * Puts the easy-mode name from an interfaces XML tag into its TextMesh, using an empty string if
 * the tag cannot be read. It then joins the difficulty list, remembers its position as the offset
 * base and deactivates itself.
 */
using UnityEngine;

public class  easyname_dfclt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"easyname_dfclt_submenu_mm");
		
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
