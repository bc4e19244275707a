/*
 * Background of the difficulty menu: it joins the difficulty list, keeps its scene position as the
 * base for later offsets and hides itself.
 */
using UnityEngine;

public class  BgDifficultMenuClass : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Start ()
	{
		
		MainMenuGlobClass.ListDifficult.Add (this.gameObject);
		initial_position = this.transform.position;
		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}

}
