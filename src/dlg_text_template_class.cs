/*
 * Registers this object as the dialog text template, keeps it across scene loads, then hides it.
 */
using UnityEngine;

public class dlg_text_template_class : MonoBehaviour {
	void Start()
	{
		ManagerDialog.SetReferenceTextDialog(this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		this.gameObject.SetActive(false);
	}
}
