/*
 * Fades the delete-profile confirmation background and its two text lines in or out by 0.03 alpha
 * per frame. The fades are driven by the public bOpening and bClosing flags, and bOpened reports a
 * finished fade-in.
 */
using UnityEngine;

public class bg_msg_delete_profile : MonoBehaviour {

	public bool bOpening;
	public bool bClosing;
	public bool bOpened;

	private SpriteRenderer spRend;
	private const float step_alpha = 0.03f;
	
void Start() {   
	MainMenuGlobClass.SetReference_bg_delete_profile(gameObject);
	MainMenuGlobClass.SetReference_text1bg_delete_profile(transform.GetChild(0).gameObject);
	MainMenuGlobClass.SetReference_text2bg_delete_profile(transform.GetChild(1).gameObject);
	gameObject.SetActive(false);
	
	spRend = gameObject.GetComponent<SpriteRenderer>();
}

void Update() {
	// Opening takes precedence if both flags are set.
	if(bOpening) {
		Color Bufcolor = spRend.color;
		// From zero, a fade-in takes about 34 frames; the last step clamps to exactly 1.
		if(Bufcolor.a + step_alpha >= 1f) {
			Bufcolor.a = 1f; spRend.color = Bufcolor;
			// The text lines receive the whole background colour, not only its alpha.
			MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = Bufcolor;
			MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = Bufcolor;
			bOpening = false;
			bOpened = true;
			return;
		}
		Bufcolor.a += step_alpha; spRend.color = Bufcolor;
		MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = Bufcolor;
		MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = Bufcolor;
		return;
	} 
	if(bClosing) {
		Color Bufcolor = spRend.color;
		if(Bufcolor.a <= step_alpha) {
			Bufcolor.a = 0f; spRend.color = Bufcolor;
			MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = Bufcolor;
			MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = Bufcolor;
			bClosing = false;
			bOpened = false;
			return;
		}
		Bufcolor.a -= step_alpha; spRend.color = Bufcolor;
		MainMenuGlobClass.SpTMeshText1BgDeleteProfile.color = Bufcolor;
		MainMenuGlobClass.SpTMeshText2BgDeleteProfile.color = Bufcolor;
	}
}

}
