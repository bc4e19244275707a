/*
 * First shared description line of the difficulty menu; the difficulty buttons write their text
 * into it.
 */
using UnityEngine;

public class  text1_dfclt_submenu_mm:MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Awake()
	{
		// Registered in Awake so the buttons' Start, which may already write a description here,
		// finds the reference set.
		MainMenuGlobClass.SetReferenceText1DfcltSubmenuMmObj(this.gameObject);
	}

	void Start () 
	{
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;
		((TextMesh)(gameObject.GetComponent (typeof(TextMesh)))).text = "";
		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}


}
