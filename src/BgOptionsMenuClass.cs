/*
 * Background of the options menu that survives scene loads and starts hidden after joining the
 * options list.
 */
using UnityEngine;

public class  BgOptionsMenuClass : MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;

	void Start ()
	{
		MainMenuGlobClass.ListOptions.Add (this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		initial_position = this.transform.position;
		this.gameObject.SetActive (false);
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}
	/// <summary>
	/// Returns the position captured in Start, the base that SetInitialParameters offsets.
	/// </summary>
	public Vector3 GetRenderInitialPosition()
	{
		return initial_position;
	}
	/// <summary>
	/// Forwards the end of the close animation to the scene's options-closed handler.
	/// </summary>
	public void OnEndCloseRenderMenu()
	{
		ManagerGlobaLFunc.OnClosedMenuOptionsOnSceneHandler ();
	}

}
