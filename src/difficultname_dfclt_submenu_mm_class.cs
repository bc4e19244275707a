/*
 * Label for the difficulty heading whose text comes from an interfaces XML tag, blank when the
 * read fails. It registers with the difficulty list, records its starting position for
 * SetInitialParameters to offset, and hides itself until the menu opens.
 */
using UnityEngine;

public class  difficultname_dfclt_submenu_mm_class : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;

		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces,"difficultname_dfclt_submenu_mm");
		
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
