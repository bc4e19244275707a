/*
 * Keeps lists of tagged scene objects, one per mini-plan, and runs each plan's opening and closing
 * as a count of finished steps. InitMiniPlansOnScenes collects and hides the objects tagged
 * Tag_mp1 to Tag_mp6 and finds the plan camera. OpenMiniplan shows one list, picks its largest
 * sprite as the frame, starts the camera, backdrop and fade animations, and locks the mouse. Every
 * finished step calls AnalysOnOpenMiniplan, and opening ends when the count reaches four.
 * CloseMiniPlan and AnalysOnCloseMiniplan mirror this, then hide the objects and set CurNumMp back
 * to -1. SetAlphaActiveMp, called each frame by miniplan_camera, fades whichever plan is current.
 */
using UnityEngine;
using System.Collections.Generic;

public static class ManagerMiniPlan
{
	// List for hold objects, that they show on specify opened miniplan
	static List< List< GameObject > > ListBufMpObjs = new List< List< GameObject > >(); // default constructor

	/// <summary>
	/// Tags Tag_mp1 through Tag_mp6 are scanned, so a plan above this number is never loaded.
	/// </summary>
	static int DEF_MaxMiniplanCount = 6;

	public static Camera CamMiniPlan;

	/// <summary>
	/// bOpening and bClosing stay true from the start of an animated open or close until its step
	/// count reaches four.
	/// </summary>
	public static bool bOpening = false;
	public static bool bClosing = false;

	/// <summary>
	/// Zero-based index into ListBufMpObjs of the plan being shown. It is set when opening starts
	/// and cleared only when closing completes.
	/// </summary>
	private static int CurNumMp = -1; // -1 - no miniplan is opening now or miniplan is closed
	
	// miniplan frame is object with max square faces, and which have SpriteRender component
	public static GameObject mpFrameObj = null;
	
	/// <summary>
	/// Each counter collects completion signals, and four finish the transition. Steps that are
	/// turned off are counted up front so the total still reaches four.
	/// </summary>
	private static int process_opening = 0; // for check process of open miniplan
	private static int process_closing = 0; // for check process of close miniplan
	
	/// <summary>
	/// Both flags are stored at open and read again at close, so closing replays only the
	/// animations that opening used.
	/// </summary>
	private static bool b_move_other_cameras;
	private static bool b_blend_objs_on_open_close;

	static ManagerMiniPlan()
	{
		
	}

	//======================================================================
	public static void InitMiniPlansOnScenes()
	{
		for( int i = 1; i <= DEF_MaxMiniplanCount; ++i )
		{
			GameObject[] tmpArrayObj = GameObject.FindGameObjectsWithTag( "Tag_mp" + i );
			
			// Only tags with objects add a list, so list positions count the plans found, not tag
			// numbers; a tag with no objects shifts every later plan down one index.
			if( tmpArrayObj.Length > 0 ) // if in the scene were founded  mp's objects
			{
				ListBufMpObjs.Add( new List<GameObject>( tmpArrayObj ) );
				
				// hide all objects of this scene
				foreach( GameObject tmpObj in tmpArrayObj )
				{
					// Plan objects stay inactive until OpenMiniplan shows their list.
					tmpObj.SetActive( false );
				}
			} // end if( tmpArrayObj.Length > 0 )
		} // end of: for( int i = 1; i <= 6; ++i )
		
		// defines camera for operation miniplans
		foreach( Camera tmpCamera in Camera.allCameras )
		{
			// Camera.allCameras lists only enabled cameras, so the plan camera must be enabled
			// when this runs. It is then turned off until a plan opens.
			if( tmpCamera.name == "MiniPlanCamera" )
			{
				CamMiniPlan = tmpCamera;
				tmpCamera.enabled = false;
				break;
			}
		}

		CurNumMp = -1;
	}

	//======================================================================
	public static void AddObjToListBufMpObjs(int numPlan, GameObject gObj) // used for adding buffering objects
	{
		// numPlan here is already zero-based, unlike the one-based numbers that OpenMiniplan and
		// GetObjOnMiniplan take.
		ListBufMpObjs[ numPlan ].Add( gObj );
	}

	//======================================================================
	public static void RemoveObjFromListBufMpObjs(int numPlan, GameObject gObj) // used for removing buffering objects
	{
		ListBufMpObjs[ numPlan ].Remove( gObj );
	}

	//====================================================================
	public static void OpenMiniplan( int mpNum, bool b_moving_other_cam, bool b_blend_objs )
	{
		if( ManagerGlobaLFunc.CanOpenInterface( En_maskInterface.miniplan ) )
		{
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.miniplan);

			bOpening = true;

			b_move_other_cameras = b_moving_other_cam;
			b_blend_objs_on_open_close = b_blend_objs;

			// Only one plan can be current, and CurNumMp returns to -1 only when closing
			// completes.
			if( CurNumMp != -1 ) // if is already opened some miniplan
				return; // than opening new miniplan is canceled
			
			Debug.Log("in OpenMiniplan");

			// Mouse input stays fully locked until AnalysOnOpenMiniplan counts the fourth step.
			ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full, null );
			
			// Both counters restart here. For example, with camera moving and blending both off,
			// process_opening is 2 when this method returns, so two more AnalysOnOpenMiniplan
			// calls finish the open.
			process_opening = 0;
			process_closing = 0;

			// Callers pass one-based plan numbers, so plan 1 reads list index 0.
			mpNum--;
			
			CurNumMp = mpNum;
			
			if( mpNum < ListBufMpObjs.Count )
			{
				// The frame is the sprite whose bounds have the largest area. For example, sprites
				// of 4×3 and 10×6 world units give areas 12 and 60, so the second becomes
				// mpFrameObj.
				float squareMax = 0;
				bool isBgCalced = false;
				
				foreach( GameObject tmpObj in ListBufMpObjs[ mpNum ] )
				{
					tmpObj.SetActive( true );
					
					SpriteRenderer componSpriteRnd = tmpObj.GetComponent< SpriteRenderer >();
					if( componSpriteRnd != null ) // if is object with sprite component
					{
						Vector3 minV = componSpriteRnd.bounds.min;
						Vector3 maxV = componSpriteRnd.bounds.max;
						
						float tmpSquareFaceObj = ( maxV.x - minV.x ) * ( maxV.y - minV.y );
						
						// The first sprite found seeds the maximum, so a sprite is chosen even if
						// its area is zero.
						if( false == isBgCalced )
						{
							squareMax = tmpSquareFaceObj;
							isBgCalced = true;
							
							mpFrameObj = tmpObj;
						}
						else if( tmpSquareFaceObj > squareMax )
						{
							mpFrameObj = tmpObj;
							squareMax = tmpSquareFaceObj;
						}
					}
				} // end of: foreach( GameObject tmpObj in ListBufMpObjs[ mpNum ] )

				if( ( ListBufMpObjs[ mpNum ].Count > 0 ) && ( null != mpFrameObj ) )
				{
					// A 2D collider is added only when the frame has none.
					if( null == mpFrameObj.GetComponent< Collider2D >() )
					{
						mpFrameObj.AddComponent< BoxCollider2D >();
					}

					// OnOpenMiniplan reaches the frame one frame later, through miniplan_camera's
					// coroutine.
					CamMiniPlan.gameObject.GetComponent< miniplan_camera >().CallDelayedOnMiniPlanOpened( mpFrameObj );
				}

				CamMiniPlan.enabled = true;
				CamMiniPlan.GetComponent< Animator >().SetTrigger( "F_start_open_miniplan" );
				
				// When other cameras are moved, every camera with an Animator except the plan
				// camera gets the same trigger; otherwise that step is counted as done right away.
				if( true == b_move_other_cameras )
				{
					foreach( Camera tmpCamera in Camera.allCameras )
					{
						Animator tmpAnimator = tmpCamera.GetComponent< Animator >();
						if( ( tmpAnimator != null ) && ( false == object.Equals( CamMiniPlan, tmpCamera ) ) )
						{
							tmpAnimator.SetTrigger( "F_start_open_miniplan" );
						}
					}
				}
				else
				{
					process_opening++; // emulate that not need waiting end of moving other cameras
				}

				if( true == b_blend_objs_on_open_close )
				{
					CamMiniPlan.GetComponent< miniplan_camera >().SetStartOpenMiniplan();
				}
				else
				{
					process_opening++; // emulate that not need waiting end of blending other objects of scene
				}

				// define fade
				ManagerGlobaLFunc.SetFadeRGB( 0.0627f, 0, 0.109f );

				ManagerGlobaLFunc.ObjFadeSp.SetActive( true );
				Vector3 tmpPosFade = ManagerGlobaLFunc.ObjFadeSp.transform.position;
				tmpPosFade.z = 500;
				// PFadeCamera is turned off again only in AnalysOnCloseMiniplan.
				ManagerGlobaLFunc.PFadeCamera.enabled = true;
				ManagerGlobaLFunc.ObjFadeSp.transform.position = tmpPosFade;
				ManagerGlobaLFunc.ObjFadeSp.layer = LayerMask.NameToLayer( "Fade" );
				ManagerGlobaLFunc.ObjFadeSp.GetComponent< Animator >().SetTrigger( "F_start_fade_in_mp" );
			}
		} // end of: if( ManagerGlobaLFunc.CanOpenInterface( En_maskInterface.miniplan ) )
	}

	//====================================================================
	public static int GetOpenedMiniplanNumber()
	{
		// Returns the zero-based index, or -1 when no plan is current. OpenMiniplan takes
		// one-based numbers, so this value is one less than the number used to open the plan.
		return CurNumMp;
	}

	//====================================================================
	public static GameObject GetObjOnMiniplan( int numMp, string nameObj ) // if successfull return object, else return null
	{
		// Uses the same one-based numbering as OpenMiniplan, and returns the first object whose
		// name matches.
		numMp--;
		
		if( numMp < ListBufMpObjs.Count ) // if was founded specified plan
		{
			foreach( GameObject tmpObj in ListBufMpObjs[ numMp ] )
			{
				if( tmpObj.name == nameObj )
				{
					return tmpObj;
				}
			}
		}

		return null;
	}
	
	//====================================================================
	public static GameObject RemoveObjFromMiniplan( int numMp, string nameObj ) // if successfull return object, else return null
	{
		numMp--;
		
		if( numMp < ListBufMpObjs.Count ) // if was founded specified plan
		{
			foreach( GameObject tmpObj in ListBufMpObjs[ numMp ] )
			{
				if( tmpObj.name == nameObj )
				{
					// Returning right after Remove keeps the foreach enumerator from advancing
					// over the changed list, which would throw InvalidOperationException.
					ListBufMpObjs[ numMp ].Remove( tmpObj );
					return tmpObj;
				}
			}
		}
		
		return null;
	}

	//====================================================================
	public static void AnalysOnOpenMiniplan()
	{
		// Counts one finished opening step; the open completes on reaching four.
		process_opening++;

		Debug.Log("in AnalysOnOpenMiniplan " + process_opening.ToString());

		if( process_opening >= 4 )
		{
			process_opening = 0;

			bOpening = false;

			// The full lock is swapped for a main_scene lock, which lasts until CloseMiniPlan
			// removes it.
			ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full, null );
			
			ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.main_scene, null );

			// DontRequireReceiver lets the frame lack a handler without raising an error.
			mpFrameObj.SendMessage( "OnOpenedMiniplan", SendMessageOptions.DontRequireReceiver );
		}
	}

	//==========================================================
	public static void CloseMiniPlan( bool bFastclose )
	{
		// The interface mask and mouse locks switch at once, before any animation runs. The full
		// lock holds until closing completes, and the main_scene lock is removed.
		ManagerGlobaLFunc.SetMaskOpenedInterface( false, En_maskInterface.miniplan ); // open main scene!

		ControlMouseEvents.LockMouseEvent( ControlMouseEvents.En_typeLockMouse.full, null );
		ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.main_scene, null );
		
		if( false == bFastclose )
		{
			process_closing = 0;
			
			bClosing = true;
			
			// Video planes are made alpha-blended first, so the per-frame fade can fade them too.
			SetVideoInTransparentModeBeforeCloseMp();
			
			CamMiniPlan.GetComponent< Animator >().SetTrigger( "F_start_close_miniplan" );

			if( true == b_blend_objs_on_open_close )
			{
				CamMiniPlan.GetComponent< miniplan_camera >().SetStartCloseMiniplan();
			}
			else
			{
				process_closing++; // emulate that not need waiting end of UnBlending other objects of scene
			}

			if( true == b_move_other_cameras )
			{
				foreach( Camera tmpCamera in Camera.allCameras )
				{
					Animator tmpAnimator = tmpCamera.GetComponent< Animator >();
					if( ( tmpAnimator != null ) && ( false == object.Equals( CamMiniPlan, tmpCamera ) ) )
					{
						tmpAnimator.SetTrigger( "F_start_close_miniplan" );
					}
				}
			}
			else
			{
				process_closing++; // emulate that not need waiting end of move other cameras
			}

			ManagerGlobaLFunc.ObjFadeSp.SetActive( true );
			ManagerGlobaLFunc.ObjFadeSp.GetComponent< Animator >().SetTrigger( "F_start_fade_out_mp" );
		} // end of: if( false == bFastclose )
		else
		{
			// Fast close: setting 3 lets the call below reach 4 and finish at once, with no
			// animation or fade.
			process_closing = 3; // emulate be closed all obejcts
			AnalysOnCloseMiniplan();
		}

		Debug.Log("in CloseMiniPlan");
	}

	//====================================================================
	public static void AnalysOnCloseMiniplan()
	{
		// Counts one closing step. At four, the plan is hidden and CurNumMp returns to -1.
		process_closing++;

		Debug.Log("in AnalysOnCloseMiniplan " + process_closing.ToString());

		if( process_closing >= 4 )
		{
			process_closing = 0;
			
			bClosing = false;
			
			ControlMouseEvents.UnLockMouseEvent( ControlMouseEvents.En_typeLockMouse.full, null );
			
			// Sent before the loop below deactivates the plan's objects.
			mpFrameObj.SendMessage( "OnClosedMiniplan", SendMessageOptions.DontRequireReceiver );
			
			foreach( GameObject tmpObj in ListBufMpObjs[ CurNumMp ] )
			{
				tmpObj.SetActive( false );
			}
			
			CamMiniPlan.enabled = false;
			
			ManagerGlobaLFunc.PFadeCamera.enabled = false;
			
			CurNumMp = -1;
		}
	}
	
	//====================================================================
	public static void SetVideoInTransparentModeBeforeCloseMp()
	{
		// Switches each video plane's material to alpha blending, using SrcAlpha/OneMinusSrcAlpha
		// blend factors, no depth writes, the alpha-blend keyword and _Color at half alpha.
		// Renderer.material returns a per-renderer copy, so only these planes change.
		foreach( GameObject tmpObj in ListBufMpObjs[ CurNumMp ] )
		{
			if( ( tmpObj != null ) && ( tmpObj.name.Contains( "VideoPlane_mp__" ) ) )
			{
				tmpObj.GetComponent< Renderer >().material.SetFloat( "_Mode", 3);

				tmpObj.GetComponent< Renderer >().material.SetColor("_Color", new Color(1f, 1f, 1f, 0.5f));
				tmpObj.GetComponent< Renderer >().material.SetInt("_SrcBlend", (int)UnityEngine.Rendering.BlendMode.SrcAlpha);
				tmpObj.GetComponent< Renderer >().material.SetInt("_DstBlend", (int)UnityEngine.Rendering.BlendMode.OneMinusSrcAlpha);
				tmpObj.GetComponent< Renderer >().material.SetInt("_ZWrite", 0);
				tmpObj.GetComponent< Renderer >().material.DisableKeyword("_ALPHATEST_ON");
				tmpObj.GetComponent< Renderer >().material.EnableKeyword("_ALPHABLEND_ON");
				tmpObj.GetComponent< Renderer >().material.DisableKeyword("_ALPHAPREMULTIPLY_ON");
				tmpObj.GetComponent< Renderer >().material.renderQueue = 10000;
			}
		}
	}
	
	//====================================================================
	public static void SetAlphaActiveMp( float alpha )
	{
		if( -1 == CurNumMp ) // if not set
		{
			return;
		}

		// Each object takes the first matching case: video plane by name, then SpriteRenderer,
		// then TextMesh, and only otherwise its active child MeshRenderers.
		foreach( GameObject tmpObj in ListBufMpObjs[ CurNumMp ] )
		{
			if( tmpObj.name.Contains( "VideoPlane_mp__" ) ) // if this is plane with video
			{
				// Video planes get a white color, so only the alpha changes their look.
				tmpObj.GetComponent< Renderer >().material.SetColor("_Color", new Color(1f, 1f, 1f, alpha ));
				continue; // go to next cycle
			}

			SpriteRenderer tmpSp = tmpObj.GetComponent< SpriteRenderer >();
			if( tmpSp != null )
			{
				Color tmpC = tmpSp.color;
				tmpC.a = alpha;
				tmpSp.color = tmpC;
				continue; // go to next cycle
			}

			TextMesh tmpTxtMeshC = tmpObj.GetComponent< TextMesh >();
			if( null != tmpTxtMeshC )
			{
				Color tmpC = tmpTxtMeshC.color;
				tmpC.a = alpha;
				tmpTxtMeshC.color = tmpC;
				continue; // go to next cycle
			}

			// this object not have SpriteRenderer or TextMesh component, so searching MeshRenderer in childrens
			MeshRenderer[] tmpList = tmpObj.GetComponentsInChildren< MeshRenderer >(false);
			foreach( MeshRenderer tmpM in tmpList )
			{
				Color tmpC = tmpM.material.color;
				tmpC.a = alpha;
				tmpM.material.color = tmpC;
			}
		} // end of: foreach( GameObject tmpObj in ListBufMpObjs[ CurNumMp ] )
	} // end of: SetAlphaActiveMp()

	//====================================================================
	public static void DeInitMiniPlansOnScenes()
	{
		// Init appends lists, so this must run before InitMiniPlansOnScenes is called again;
		// otherwise plan numbers would still point at the old lists.
		if( ListBufMpObjs.Count > 0 )
		{
			for( int i = 0; i < ListBufMpObjs.Count; i++ )
			{
				ListBufMpObjs[ i ].RemoveRange(0, ListBufMpObjs[ i ].Count );
			}
			ListBufMpObjs.RemoveRange(0, ListBufMpObjs.Count);
		}
	}
} // end of: public class ManagerMiniPlan
