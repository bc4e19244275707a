/*
 * Normal-mode name label: its TextMesh text is read from the matching interfaces XML tag or
 * cleared on failure. The object is added to the difficulty list, its start position is kept for
 * offsetting and it starts inactive.
 */
using UnityEngine;

public class  normalname_dfclt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;
		
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"normalname_dfclt_submenu_mm");
		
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
