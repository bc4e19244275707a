/*
 * Registers this particle object with ManagerDialog, keeps it across scene loads, then hides it.
 */
using UnityEngine;

public class ParticleMoveEndOfMg_class : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		ManagerDialog.SetReferenceParticleMoveEndOfMg (this.gameObject);
		this.gameObject.SetActive (false);
	}
}
