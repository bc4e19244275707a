/*
 * Registers this object with ManagerDialog, keeps it across scene loads, then hides it.
 */
using UnityEngine;

public class bg_msg_found_class : MonoBehaviour {
	void Start(){
		ManagerDialog.SetReferenceObjBgMsgFound(this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.SetActive(false);
	}
	
}
