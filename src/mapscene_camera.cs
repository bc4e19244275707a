/*
 * Runs the map screen's camera. Start computes pan limits from the background sprite and the
 * camera's view, places the position marker and the camera, spawns location icons, then starts a
 * spot-filter fade-in. Update pans the camera every frame, from keyboard axes and, while the left
 * button is held, from mouse movement, clamped to those limits. StartCloseMap runs the reverse
 * fade, turns on the map camera and hands the next scene load to the global manager. The map_scene
 * mouse lock is taken in Start and released when the fade-in ends, then taken again for the close.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.RegularExpressions;
using UnityEngine;

using Debug = UnityEngine.Debug;

public class mapscene_camera : MonoBehaviour {

	public GameObject ObjBg;
	public GameObject ObjAccessAndTaskOnScene;
	public GameObject ObjAccessOnlyScene;
	public GameObject ObjIamHere;

	//--------------------------------- Processed Scene & Script-- ---------------
	private int test_index;

	/// <summary>
	/// Fallback limits for the camera centre; Start overwrites all four from the background bounds
	/// before the first Update.
	/// </summary>
	private float def_min_x_scroll_bound = -3.41f;
	private float def_max_x_scroll_bound = 3.41f;
	private float def_min_y_scroll_bound = -6.4f;
	private float def_max_y_scroll_bound = 6.4f;
	private float def_speed_kbd_scroll = 7f;
	private float def_speed_mouse_drag = 13f;
	/// <summary>
	/// True from the frame the left mouse button goes down until the frame it goes up; only then
	/// does mouse movement pan the map.
	/// </summary>
	private bool b_mouse_btn_drag;

	private ManagerGlobaLFunc PMClobalFunc;
	private Bounds bgBounds;
	// Use this for initialization
	void Start () {	
		// The full lock is released and the map_scene lock is set, so input stays blocked during
		// the fade-in until ProcessOpenMap releases it.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full,null);	
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene,null);		
		b_mouse_btn_drag = false;

		ManagerGlobaLFunc.PMapCamera.enabled = false; 
		ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
		PMClobalFunc = ManagerGlobaLFunc.Instance;


		Vector2 vBegMap;
		// Half the view height is orthographicSize, and half the view width is orthographicSize
		// times aspect.
		float f_orthographicSize_main_camera = Camera.main.orthographicSize, f_aspect = Camera.main.orthographicSize * Camera.main.aspect;

		bgBounds = ObjBg.GetComponent<SpriteRenderer>().bounds;
		// The limits keep the view inside the background. Example: background x from -10 to 10,
		// orthographicSize 5 and aspect 1.6 give a half-width of 8, so the camera x stays within
		// -2 to 2.
		def_min_x_scroll_bound = bgBounds.min.x + f_aspect;
		def_max_x_scroll_bound = bgBounds.max.x - f_aspect;
		def_min_y_scroll_bound = bgBounds.min.y + f_orthographicSize_main_camera;
		def_max_y_scroll_bound = bgBounds.max.y - f_orthographicSize_main_camera;

		vBegMap = UserDefinedClass.GetStartMapPosition(ManagerGlobaLFunc.scenePrevName);
		// The marker goes to the unclamped start point of the previous scene, so it can sit near
		// the map's edge while the camera stops at the limit.
		Vector3 vec3Coord = ObjIamHere.transform.position;
		vec3Coord.x = vBegMap.x;
		vec3Coord.y=vBegMap.y;
		ObjIamHere.transform.position = vec3Coord;
		vBegMap.x = Mathf.Clamp(vBegMap.x, def_min_x_scroll_bound, def_max_x_scroll_bound);
		vBegMap.y = Mathf.Clamp(vBegMap.y, def_min_y_scroll_bound, def_max_y_scroll_bound);

		vec3Coord = transform.position;
		vec3Coord.x = vBegMap.x;
		vec3Coord.y = vBegMap.y;
		transform.position = vec3Coord;

		// Icons share the start-point x and y of their scene but sit 5 units below the
		// background's z.
		vec3Coord.z = ObjBg.transform.position.z - 5.0f;
		for (int ii = 1; ii <= UserDefinedClass.DEF_Scenes_Count; ii++) {
			GameObject PObjSp =  null;
			// Format D2 pads to two digits, so scene 3 becomes "scene03".
			String strNameScene = "scene" + ii.ToString("D2");
			vBegMap = UserDefinedClass.GetStartMapPosition(strNameScene);
			vec3Coord.x = vBegMap.x;
			vec3Coord.y=vBegMap.y;
			// The state string may hold several space-separated tokens, and each one is handled on
			// its own, so one scene can get more than one icon; an empty state gives no icon.
			foreach (String strTypeState in UserDefinedClass.GetSceneStateOnMap(strNameScene).Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries)) {
				// Enum.Parse throws if a token doesn't match an enum member name. Values other
				// than access_only and access_tasks leave PObjSp null, and no icon is made.
				ManagerMap.En_type_scene_state_map  typeStateMap = (ManagerMap.En_type_scene_state_map) Enum.Parse(typeof(ManagerMap.En_type_scene_state_map), strTypeState);
				PObjSp = null; 
				switch (typeStateMap) {
					case ManagerMap.En_type_scene_state_map.access_only : 
					PObjSp = UnityEngine.Object.Instantiate(ObjAccessOnlyScene) as GameObject;
					PObjSp.name = "icon_" + strNameScene;
					PObjSp.transform.position = vec3Coord;	
					break;

					case ManagerMap.En_type_scene_state_map.access_tasks : 
					PObjSp = UnityEngine.Object.Instantiate(ObjAccessAndTaskOnScene) as GameObject;
					PObjSp.name = "icon_" + strNameScene;
					PObjSp.transform.position = vec3Coord;
					break;
				}

				// Each icon's title component is drawn on the Default layer, with its text keyed
				// by the scene name.
				if (PObjSp != null){
					
					show_exit_scene_title_class PClassComp = PObjSp.GetComponent<show_exit_scene_title_class>();
					PClassComp.showLayer  = "Default";
					PClassComp.SetXmlTagOfTitle(strNameScene);
				}
			}
		}
		// The templates are hidden only after cloning, so the clones keep the active state the
		// templates had when they were copied.
		ObjAccessAndTaskOnScene.SetActive(false);
		ObjAccessOnlyScene.SetActive(false); 
		EndOpenMap();
    }
	
	void Update () {
    float fPrepValueX = 0, fPrepValueY = 0;
	float fOrtoPosX=0, fOrtoPosY=0;
	
		if (Input.GetMouseButtonDown(0)) {
			b_mouse_btn_drag = true;
		}else if (Input.GetMouseButtonUp(0))
			b_mouse_btn_drag = false;

		fOrtoPosX = transform.position.x;
		fOrtoPosY = transform.position.y;
        
	//--- input from Keyboard ----
		fPrepValueX = Input.GetAxis("Horizontal");
		if (fPrepValueX != 0) {
			// Movement scales with Time.deltaTime, so speed is 7 units per second at full axis
			// input, whatever the frame rate.
			fOrtoPosX = transform.position.x + (def_speed_kbd_scroll * Time.deltaTime * fPrepValueX);
			fOrtoPosX = Mathf.Clamp(fOrtoPosX, def_min_x_scroll_bound, def_max_x_scroll_bound);
		}
	
		fPrepValueY = Input.GetAxis("Vertical");
		if (fPrepValueY != 0) {
			fOrtoPosY = transform.position.y + (def_speed_kbd_scroll * Time.deltaTime * fPrepValueY);
			fOrtoPosY = Mathf.Clamp(fOrtoPosY, def_min_y_scroll_bound, def_max_y_scroll_bound);
		}

		//--- input from Mouse (DRAG) ----
		if (b_mouse_btn_drag) {
			fPrepValueX = Input.GetAxis("Mouse X");
			if (fPrepValueX != 0)
			{ 
				// The mouse delta is subtracted, so the map follows the cursor. The value starts
				// from the keyboard result of this frame, so both inputs add up.
				fOrtoPosX = fOrtoPosX - (def_speed_mouse_drag * Time.deltaTime * fPrepValueX);
				fOrtoPosX = Mathf.Clamp(fOrtoPosX, def_min_x_scroll_bound, def_max_x_scroll_bound);			
			}
			
			fPrepValueY = Input.GetAxis("Mouse Y");
			if (fPrepValueY != 0) 
			{
				fOrtoPosY = fOrtoPosY - (def_speed_mouse_drag * Time.deltaTime * fPrepValueY);
				fOrtoPosY = Mathf.Clamp(fOrtoPosY, def_min_y_scroll_bound, def_max_y_scroll_bound);
			}
		}
		
		// The transform is written only when a coordinate changed, and z is kept.
		if (fOrtoPosX != transform.position.x || fOrtoPosY != transform.position.y) {		
			this.transform.position = new Vector3 (fOrtoPosX, fOrtoPosY, transform.position.z);
		}
	
	}

	public void EndOpenMap(){
		StartCoroutine (ProcessOpenMap ());
		return;
	}

	IEnumerator ProcessOpenMap() {
		CameraFilterPack_FX_Spot.ChangeRadius = 0.05f;
		// The radius grows by 0.05 every 0.03 s, from 0.05 until it reaches 0.65: about 12 steps,
		// or roughly 0.36 s.
		while (CameraFilterPack_FX_Spot.ChangeRadius < 0.65) {
			CameraFilterPack_FX_Spot.ChangeRadius += 0.05f;
			yield return new WaitForSeconds (0.03f);
		}

		yield return null;
		// After one more frame the filter is switched off, the opened flags are set, and the lock
		// taken in Start is released.
		this.GetComponent<CameraFilterPack_FX_Spot> ().enabled = false;
		ManagerMap.F_map_opening = false;
		ManagerMap.F_map_opened = true;
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene,null);	
	}

	public void StartCloseMap(string sc_loading) {

		if (test_index != 0) {
			test_index++;
		}

		test_index++;
		// The closing flag is set and input is locked before the fade starts, so clicks during the
		// fade-out are blocked.
		ManagerMap.F_map_closing = true;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.map_scene,null);	
		StartCoroutine (ProcessCloseMap (sc_loading));
		return;
	}

	IEnumerator ProcessCloseMap(string sc_load) {

		GetComponent<CameraFilterPack_FX_Spot>().enabled = true;
		CameraFilterPack_FX_Spot.ChangeRadius = 0.66f;

		// The radius starts at 0.66 and falls by 0.05 after each 0.03 s wait. It reaches about
		// -0.04 after 14 steps, roughly 0.42 s.
		while (CameraFilterPack_FX_Spot.ChangeRadius > 0f) {
			yield return new WaitForSeconds (0.03f);
			CameraFilterPack_FX_Spot.ChangeRadius -= 0.05f;
		}

		// The map camera is enabled with a solid colour clear, and a frame passes before the
		// opened flag and interface mask are cleared and the next scene starts loading with
		// sc_load; it opens with the scene's opening effect, whose end releases the full lock that
		// the return from the map takes.
		ManagerGlobaLFunc.PMapCamera.clearFlags = CameraClearFlags.Color;
		ManagerGlobaLFunc.PMapCamera.enabled = true;

		yield return null;

		ManagerMap.F_map_opened = false;
		ManagerGlobaLFunc.SetMaskOpenedInterface (false, En_maskInterface.map);
		PMClobalFunc.ExitCurrentSceneAndLoadNext (sc_load, true,false);	
	}
}
