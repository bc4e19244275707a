/*
 * Drives a camera's scene transitions and its animated cursor. Awake fits the camera's aspect
 * ratio. Start resets the main camera's opening and closing triggers, and once per requested
 * opening it fires the opening trigger on every camera in the manager's list. The closing and
 * mini-map notifications act only on the main camera, while the opening notification counts its
 * calls in a static counter that all instances share. SetAnimatedCursor, called from
 * ManagerCursor, runs one coroutine that reads the recorded cursor type and direction on each pass
 * and cycles that animation's frames.
 */
using UnityEngine;
using System.Collections;
using UnityEngine.UI;
using UnityEngine.SceneManagement;

public class main_camera : MonoBehaviour {

	private ManagerGlobaLFunc PMClobalFunc;
	Animator animator_cam;
	/// <summary>
	/// True while an animated cursor should play; the coroutine checks it after every frame wait
	/// and stops once it is false.
	/// </summary>
	private bool F_active_animated_cursor;
	private Coroutine animatedCursorRoutine;

	void Awake() {
		
		F_active_animated_cursor = false;
        //set aspect ratio Camera
        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(GetComponent<Camera>());
		
		StopCoroutine("ActiveBlinkProcess");
	} 

	void Start () 
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;	
		animator_cam = Camera.main.GetComponent<Animator>();

		if (true) 
        {
			animator_cam.ResetTrigger("F_start_show_closing");
			animator_cam.ResetTrigger("F_start_show_opening");
		}
								
		print("in Start main_camera"); 

		// Resets the shared counter for the new scene, so OnScene_opened needs two fresh calls
		// before it finishes the opening.
		ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;

		if (ManagerGlobaLFunc.bStartCameraOpenEffect)
		{
			ManagerGlobaLFunc.bStartCameraOpenEffect = false; // reset flag just once
			print("in Start main_camera F_start_show_opening"); 
			// Every camera in the shared list plays its opening animation, not just this one;
			// clearing the flag first keeps any other instance's Start from firing the triggers
			// again.
			foreach (Camera cam in ManagerGlobaLFunc.ListCamerasMovingOnExitScene)
			{
				cam.GetComponent<Animator>().SetTrigger("F_start_show_opening");
			}
		}
        print("main_camera in end of Start"); 
    }

	void OnScene_closed()
	{
		print("in scene_closed");
		// Only the main camera starts the scene switch, so the next scene is loaded once even when
		// several cameras get this call.
		if (gameObject.GetComponent<Camera>()==Camera.main)
		{
			PMClobalFunc.ExitCurrentSceneAndLoadNext(PMClobalFunc.sceneNextName, true, false);			
		}				
	}

	void OnScene_opened()
	{
		// The first call moves the static counter from 0 to 1 and does nothing; the second moves
		// it to 2, passes the check, resets it and starts the delayed finish.
		ManagerGlobaLFunc.chain_open_scene_cam_plus_fade++;
		if (ManagerGlobaLFunc.chain_open_scene_cam_plus_fade > 1) 
		{
			// обнулим счетчик, ибо это конец ожидания двойного вызова
			ManagerGlobaLFunc.chain_open_scene_cam_plus_fade = 0;
			StartCoroutine("DelayedOnScene_opened");
		}
	}

	IEnumerator DelayedOnScene_opened()
	{
		for(int i = 0; i < 2; i++)
		{
			yield return null;
		}
		//поставим на место, если блокировал
		if (ControlMouseEvents.isFullLocking()) {
			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
		}
		// The fade object goes back to the Default layer and is deactivated before the manager is
		// told that opening and fade have both ended.
		ManagerGlobaLFunc.ObjFadeSp.layer = LayerMask.NameToLayer("Default");
		ManagerGlobaLFunc.ObjFadeSp.SetActive(false);
		print("in scene_opened");
		ManagerGlobaLFunc.OnEndOpeningAndFadeOutSceneHandler();
	}

	void OnMiniplan_opened()
	{
		if (gameObject.GetComponent<Camera>()==Camera.main)
		{
			ManagerMiniPlan.AnalysOnOpenMiniplan();
		}
	}

	void OnMiniplan_closed()
	{
		if (gameObject.GetComponent<Camera>()==Camera.main)
		{
			ManagerMiniPlan.AnalysOnCloseMiniplan();
		}
	}
	
	public void SetAnimatedCursor(bool activate)
	{
		if(gameObject.GetComponent<Camera>()!=Camera.main) return;
		// A coroutine starts only on a change from false to true, so repeated true calls add no
		// loops; false only clears the flag, and the running loop ends at its next check.
		if(activate && !F_active_animated_cursor)
		{
			F_active_animated_cursor = activate;
			if(animatedCursorRoutine != null) StopCoroutine(animatedCursorRoutine);
			animatedCursorRoutine = StartCoroutine(AnimatedCursorProcessing());
		}
		else
		{
			F_active_animated_cursor = activate;
		}
	}
	
	/// <summary>
	/// Each pass sets breset to true and only an animated branch clears it, so choosing a static
	/// cursor type ends the loop on the next pass.
	/// </summary>
	IEnumerator AnimatedCursorProcessing()
	{
		Vector2 hotSpot = Vector2.zero;
		bool breset = false;
		while(F_active_animated_cursor && !breset)
		{
			breset = true;
			if(ManagerCursor.GetCursorType()==ManagerCursor.En_typeCursor.gear_anim)
			{
				breset = false;
				// Shows the current frame, advances the index and wraps to 0 after the last frame;
				// the wait is koefSpeed hundredths of a second, so the 4 set by ManagerCursor
				// gives 0.04 s per frame.
				Cursor.SetCursor(ManagerCursor.CursorGear_anim.ListCursorT2d[ManagerCursor.CursorGear_anim.CurFrame], hotSpot, CursorMode.Auto);
				ManagerCursor.CursorGear_anim.CurFrame++;
				if(ManagerCursor.CursorGear_anim.CurFrame == ManagerCursor.CursorGear_anim.ListCursorT2d.Count) ManagerCursor.CursorGear_anim.CurFrame = 0;
				yield return new WaitForSeconds(ManagerCursor.CursorGear_anim.koefSpeed*0.01f);
				if(!F_active_animated_cursor) break;
			}
			else if(ManagerCursor.GetCursorType()==ManagerCursor.En_typeCursor.take_anim)
			{
				breset = false;
				Cursor.SetCursor(ManagerCursor.CursorTake_anim.ListCursorT2d[ManagerCursor.CursorTake_anim.CurFrame], hotSpot, CursorMode.Auto);
				ManagerCursor.CursorTake_anim.CurFrame++;
				if(ManagerCursor.CursorTake_anim.CurFrame == ManagerCursor.CursorTake_anim.ListCursorT2d.Count) ManagerCursor.CursorTake_anim.CurFrame = 0;
				yield return new WaitForSeconds(ManagerCursor.CursorTake_anim.koefSpeed*0.01f);
				if(!F_active_animated_cursor) break;
			}
			else if(ManagerCursor.GetCursorType()==ManagerCursor.En_typeCursor.exit_anim)
			{
				breset = false;
				switch(ManagerCursor.GetCursorDirection())
				{
					case ManagerCursor.En_directionCursor.up:
						Cursor.SetCursor(ManagerCursor.CursorExitUp_anim.ListCursorT2d[ManagerCursor.CursorExitUp_anim.CurFrame], hotSpot, CursorMode.Auto);
						ManagerCursor.CursorExitUp_anim.CurFrame++;
						if(ManagerCursor.CursorExitUp_anim.CurFrame == ManagerCursor.CursorExitUp_anim.ListCursorT2d.Count) ManagerCursor.CursorExitUp_anim.CurFrame = 0;
						yield return new WaitForSeconds(ManagerCursor.CursorExitUp_anim.koefSpeed*0.01f);
						// Inside the switch, break only leaves the switch, and the while condition
						// then sees the cleared flag and stops; continue goes straight to the next
						// pass, which re-reads the direction.
						if(!F_active_animated_cursor) break;
						continue;
					case ManagerCursor.En_directionCursor.down:
						Cursor.SetCursor(ManagerCursor.CursorExitDown_anim.ListCursorT2d[ManagerCursor.CursorExitDown_anim.CurFrame], hotSpot, CursorMode.Auto);
						ManagerCursor.CursorExitDown_anim.CurFrame++;
						if(ManagerCursor.CursorExitDown_anim.CurFrame == ManagerCursor.CursorExitDown_anim.ListCursorT2d.Count) ManagerCursor.CursorExitDown_anim.CurFrame = 0;
						yield return new WaitForSeconds(ManagerCursor.CursorExitDown_anim.koefSpeed*0.01f);
						if(!F_active_animated_cursor) break;
						continue;
					case ManagerCursor.En_directionCursor.left:
						Cursor.SetCursor(ManagerCursor.CursorExitLeft_anim.ListCursorT2d[ManagerCursor.CursorExitLeft_anim.CurFrame], hotSpot, CursorMode.Auto);
						ManagerCursor.CursorExitLeft_anim.CurFrame++;
						if(ManagerCursor.CursorExitLeft_anim.CurFrame == ManagerCursor.CursorExitLeft_anim.ListCursorT2d.Count) ManagerCursor.CursorExitLeft_anim.CurFrame = 0;
						yield return new WaitForSeconds(ManagerCursor.CursorExitLeft_anim.koefSpeed*0.01f);
						if(!F_active_animated_cursor) break;
						continue;
					case ManagerCursor.En_directionCursor.right:
						Cursor.SetCursor(ManagerCursor.CursorExitRight_anim.ListCursorT2d[ManagerCursor.CursorExitRight_anim.CurFrame], hotSpot, CursorMode.Auto);
						ManagerCursor.CursorExitRight_anim.CurFrame++;
						if(ManagerCursor.CursorExitRight_anim.CurFrame == ManagerCursor.CursorExitRight_anim.ListCursorT2d.Count) ManagerCursor.CursorExitRight_anim.CurFrame = 0;
						yield return new WaitForSeconds(ManagerCursor.CursorExitRight_anim.koefSpeed*0.01f);
						if(!F_active_animated_cursor) break;
						continue;
				}
			}
		}
	}
}
