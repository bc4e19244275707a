/*
 * Profile-menu background. It registers in the profile list and hides itself. Once the menu has
 * opened, it either starts new-profile creation or sets the new- and delete-profile buttons by the
 * stored profile count.
 */
using UnityEngine;

public class BgProfileMenuClass : MonoBehaviour, I3dScaleInitParam {
	
	public Vector3 initial_position;
	ManagerGlobaLFunc PMClobalFunc;

//------------------------------------------------------------	
void Start() {    
	PMClobalFunc = ManagerGlobaLFunc.Instance;
	MainMenuGlobClass.ListProfile.Add(gameObject);
	
	initial_position = transform.position;
	gameObject.SetActive(false);
} 

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}
//------------------------------------------------------------	
public void OnEndOpenRenderMenu() {
	// When a new player must be created, the new-profile button's click handler is invoked through
	// SendMessage.
	if(MainMenuGlobClass.F_need_create_new_player) {
		MainMenuGlobClass.PObjBtnNewProfile.GetComponent<buttonfont_chang_img_behav>().SendMessage("mOnMouseDown");
	} else {
		if(PMClobalFunc.GetPlayersCount() != 0) {
			MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(true);
		} else {
			MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(false);
		}
		// The new-profile button gets false only when the profile count equals the limit.
		if(PMClobalFunc.GetPlayersCount() == MainMenuGlobClass.DEF_count_player_profile) {
			MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(false);
		} else {
			MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(true);
		}
	}
}

}
