/*
 * Panel object for the music slider group: it joins the options list, persists across scenes,
 * hides itself, and is repositioned through SetInitialParameters.
 */
using UnityEngine;

public class subbg_music_sliders : MonoBehaviour, I3dScaleInitParam {

	private Vector3 initial_position;

void Start() {   
	MainMenuGlobClass.ListOptions.Add(gameObject);
	DontDestroyOnLoad(gameObject);
	
	initial_position = transform.position;
	gameObject.SetActive(false);
}

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}

}
