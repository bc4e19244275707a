/*
 * Registers itself with ManagerDialog, persists across scenes and starts hidden; while active, it
 * follows the pointer 0.3 units above it, keeping its own z.
 */
using UnityEngine;

public class frame_title_effect_class : MonoBehaviour {
	
	void Start () {
		ManagerDialog.SetReferenceFrameEffectTitle(this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		gameObject.SetActive(false);
	}
	
	void Update () {
		
		
		Vector3 newPos = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(Input.mousePosition);
		
		newPos += Camera.main.transform.position;
		
		newPos.z = transform.position.z;
		newPos.y += 0.3f;
		
		transform.position = newPos;
		
		
		
	}
	
	void OnEndDisappear() {
		
		gameObject.SetActive(false);

	}
	
}
