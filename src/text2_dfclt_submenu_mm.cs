/*
 * Second shared description line of the difficulty menu, filled by whichever difficulty button is
 * selected.
 */
using UnityEngine;

public class  text2_dfclt_submenu_mm : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;
	
	void Awake()
	{
		// Set in Awake because the difficulty buttons' Start can write to this object before its
		// own Start has run.
		MainMenuGlobClass.SetReferenceText2DfcltSubmenuMmObj (this.gameObject);
	}
	
	void Start () 
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;
		((TextMesh)(gameObject.GetComponent (typeof(TextMesh)))).text = "";
		MainMenuGlobClass.SetReferenceText2DfcltSubmenuMmObj (this.gameObject);
		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}

}
