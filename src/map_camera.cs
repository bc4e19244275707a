/*
 * The persistent map camera. When the scene the map returns to has opened, EndClosingMap ends
 * the map's closing state.
 */
using UnityEngine;

public class map_camera : MonoBehaviour
{
	public void EndClosingMap()
	{
		ManagerMap.F_map_closing = false;
	}
}
