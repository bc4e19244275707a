/*
 * Registers with ManagerDialog and starts hidden; when it disappears, it hides and hands the
 * end-of-minigame 3D text to a global handler.
 */
using UnityEngine;
using UnityEngine.UI;

public class FrameEndOfMg_class : MonoBehaviour {
	
	void Start () {

		DontDestroyOnLoad(this.gameObject);
		
		ManagerDialog.SetReferenceFrameEndOfMg(this.gameObject);
		gameObject.SetActive(false);
	}
	
	void OnEndDisappear() {
		gameObject.SetActive(false);
		ManagerGlobaLFunc.OnEndShowTitleEndMinigameHandler.Invoke(
			ManagerDialog.PText3dEndOfMgObj.GetComponent<TextMesh>().text);
	}
	
}
