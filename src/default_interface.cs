/*
 * Keeps this interface object alive across scene loads once it starts.
 */
using UnityEngine;

public class default_interface : MonoBehaviour {
	void Start(){
		DontDestroyOnLoad(this.gameObject);
	}
}
