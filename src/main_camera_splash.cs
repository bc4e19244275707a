/*
 * On the Windows player, a fullscreen start is switched to windowed mode and given two frames to
 * take effect before the manager sets up the game resolution for this camera.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using UnityEngine.EventSystems;

public class main_camera_splash : MonoBehaviour {

	// Use this for initialization
	IEnumerator Start () 
	{
		if(Application.platform == RuntimePlatform.WindowsPlayer)
		{
			if (Screen.fullScreen)
			{
				//чтобы не мылилась картинка, зададим окно вместо фулскрина
				Screen.fullScreenMode = FullScreenMode.Windowed;
				if (Screen.fullScreen==true) Screen.fullScreen = false;
				yield return null;
				yield return null;
			}
		}
		
		//здесь имеем дело с кастомизированной glovalfunc
		ManagerGlobaLFunc.InitGameResolutionOnStart(GetComponent<Camera>(), true, false);
	}
}
