/*
 * The persistent map camera. It registers itself with the global manager; when the scene the map
 * returns to has opened, EndClosingMap ends the map's closing state.
 */
using UnityEngine;

public class map_camera : MonoBehaviour
{
	void Awake()
	{
		DontDestroyOnLoad(gameObject);
		ManagerGlobaLFunc.Instance.InitSettingMapCamera(GetComponent<Camera>());
	}

	public void EndClosingMap()
	{
		ManagerMap.F_map_closing = false;
	}
}
