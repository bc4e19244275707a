/*
 * Keeps this camera across scene loads, registers it with ManagerRenderMenuClass, then deactivates
 * it.
 */
using UnityEngine;

public class texture_camera : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad (gameObject);
		ManagerRenderMenuClass.SetReferenceTextureCamera(GetComponent<Camera>());
		gameObject.SetActive(false);
	}
}
