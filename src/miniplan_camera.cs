/*
 * Runs the plan camera's per-frame alpha fade and reports finished steps to ManagerMiniPlan. After
 * SetStartOpenMiniplan, Update raises the current plan's alpha over 19 frames and then calls
 * AnalysOnOpenMiniplan. After SetStartCloseMiniplan, it lowers the alpha over 11 frames and calls
 * AnalysOnCloseMiniplan. OnOpenMiniplan and OnCloseMiniplan set the animator's end triggers and
 * each report one more step.
 */
using UnityEngine;
using System.Collections;

public class miniplan_camera : MonoBehaviour 
{
	static int def_count_frame_open = 19;
	static int def_count_frame_close = 11;

	/// <summary>
	/// Static, so every instance shares one frame counter, and both start methods reset it.
	/// </summary>
	static int count_oper = 0;

	// flags
	private bool F_opening_miniplan = false;
	private bool F_closing_miniplan = false;
	
	private ManagerGlobaLFunc PMClobalFunc;
	
	private Animator cam_animator;
	
	void Awake()
	{
		// The camera object survives scene loads.
		DontDestroyOnLoad (gameObject);
		
		ManagerGlobaLFunc.InitCameraAspectRatioOnStart( GetComponent<Camera>() );
		
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		PMClobalFunc.InitSettingMiniplanCamera( gameObject.GetComponent<Camera>() );
		
		cam_animator = gameObject.GetComponent<Animator>();
	}

	//====================================================================
	public void SetStartOpenMiniplan()
	{
		F_opening_miniplan = true;
		
		count_oper = 0;
	
		// The mask on ManagerGlobaLFunc's plan camera is zeroed for one frame, then
		// DelayedCameraCullMask restores only the MiniPlan layer.
		ManagerGlobaLFunc.PMiniplanCamera.cullingMask  = 0;

		StartCoroutine(DelayedCameraCullMask());
	}

	IEnumerator DelayedCameraCullMask() 
	{
		yield return null;
		ManagerGlobaLFunc.PMiniplanCamera.cullingMask  = 1 << LayerMask.NameToLayer( "MiniPlan" );
	}

	//====================================================================
	public void SetStartCloseMiniplan()
	{
		F_closing_miniplan = true;
		
		count_oper = 0;
	}
	
	//====================================================================
	void OnOpenMiniplan()
	{
		cam_animator.SetTrigger( "F_end_open_miniplan" );
		
		ManagerMiniPlan.AnalysOnOpenMiniplan();
	}
	
	//====================================================================
	void OnCloseMiniplan()
	{
		cam_animator.SetTrigger( "F_end_close_miniplan" );
		
		ManagerMiniPlan.AnalysOnCloseMiniplan();
	}

	//====================================================================
	public void CallDelayedOnMiniPlanOpened( GameObject ObjBgFrame )
	{
		StartCoroutine( "ProcessDelayedOnMiniPlanOpened", ObjBgFrame );
	}

	IEnumerator ProcessDelayedOnMiniPlanOpened( GameObject ObjBgFrame ) 
	{
		// Waits one frame before the frame object receives OnOpenMiniplan.
		yield return null;
		ObjBgFrame.SendMessage( "OnOpenMiniplan", SendMessageOptions.DontRequireReceiver );
	}
	
	//====================================================================
	void Update()
	{
		// Opening takes precedence: while it runs, a close that has been started waits in the else
		// branch.
		if( F_opening_miniplan ) // if is opening miniplan
		{
			count_oper++;
			
			// For example, frame 1 gives 1/19, about 0.05, and frame 19 gives exactly 1 before
			// reporting.
			ManagerMiniPlan.SetAlphaActiveMp( (float)count_oper / (float)def_count_frame_open ); // smoothly appearance
			
			if( count_oper == def_count_frame_open )
			{
				count_oper = 0;
				
				F_opening_miniplan = false;
				
				ManagerMiniPlan.AnalysOnOpenMiniplan();
				return;
			}
		}
		else if( F_closing_miniplan ) // if is closing miniplan
		{
			count_oper++;
			
			// Frame 1 gives 10/11, about 0.91, and frame 11 gives 0.
			ManagerMiniPlan.SetAlphaActiveMp( (float)(def_count_frame_close - count_oper) / (float)def_count_frame_close ); // smoothly disappearance
			
			if( count_oper == def_count_frame_close )
			{
				count_oper = 0;
				
				F_closing_miniplan = false;
				
				ManagerMiniPlan.AnalysOnCloseMiniplan();
			}
		}
	}
} // end of: public class miniplan_camera : MonoBehaviour 
