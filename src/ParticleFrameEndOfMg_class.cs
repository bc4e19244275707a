/*
 * Registers this particle object with ManagerDialog, keeps it across scene loads, then hides it.
 */
using UnityEngine;

public class ParticleFrameEndOfMg_class : MonoBehaviour {
	// Use this for initialization
	void Start () {
		DontDestroyOnLoad (this.gameObject);
		ManagerDialog.SetReferenceParticleFrameEndOfMg (this.gameObject);
		this.gameObject.SetActive (false);
	}
}
