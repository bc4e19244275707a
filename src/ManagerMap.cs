/*
 * Opens and closes the map scene. OpenMap loads the map scene through the global manager;
 * CloseMap asks the map camera to fade out and load the scene the map was opened from. The flags
 * tell the map's state to the other scripts.
 */
using UnityEngine;

public static class ManagerMap
{
	/// <summary>
	/// How a scene is marked on the map.
	/// </summary>
	public enum En_type_scene_state_map { access_only, access_tasks };

	public static bool F_map_opening = false;
	public static bool F_map_opened = false;
	public static bool F_map_closing = false;

	public static void OpenMap()
	{
		F_map_opening = true;
		ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext("map", true, true);
	}

	public static void CloseMap()
	{
		mapscene_camera mapCam = Object.FindObjectOfType<mapscene_camera>();
		if (mapCam != null) {
			mapCam.StartCloseMap(ManagerGlobaLFunc.scenePrevName);
		}
	}
}
