/*
 * Keeps static hog state in ManagerHog: registration lists for click, fly and shadow objects, gate
 * and particle references, and the active hog implementation. Item components call the Register
 * methods from Awake. GetHogReference with a parent object creates the overlay camera once,
 * attaches or finds the hog component for the chosen type and caches it, and calls with a null
 * parent return that cached object. Clickable items check the cached object and send themselves to
 * the table, while add_inventory_class drags an object with the cursor through ManagerCursor.
 * DeInitHogManager empties the lists and clears the cache.
 */
using System;
using System.Collections.Generic;
using System.Xml;
using UnityEngine;

public static class ManagerHog{
	static public List <GameObject> ListClickObjs;
	static public List <GameObject> ListFlyObjs;
	static public List <GameObject> ListShadowObjs;

	/// <summary>
	/// Cached hog implementation returned for null-parent calls; it stays null until a call with a
	/// parent, and is reset by DeInitHogManager.
	/// </summary>
	static System.Object PObjHogRet = null;
	static public EnHogType CurrentHogType;
	static public GameObject PGate1Close;
	static public GameObject PGate2Close;
	static public GameObject PGate3Close;
	static public bool stateGate1 = false;//False=close   True=open
	static public bool stateGate2 = false;
	static public bool stateGate3 = false;

	static public Vector3 initial_position_Gate1;
	static public Vector3 initial_position_Gate2;
	static public Vector3 initial_position_Gate3;

	static public SpriteRenderer spRendGate1;
	static public SpriteRenderer spRendGate2;
	static public SpriteRenderer spRendGate3;

	static public string pathImageKey1;
	static public string pathImageKey2;
	static public string pathImageKey3;

	static public SpriteRenderer spRendKey2;
	static public SpriteRenderer spRendKey3;

	static public float openGateDistance;//for height;

	static public GameObject ObjHogCamera = null;
	static Camera CameraHog = null;
	static public GameObject ObjHogParticlesMainScene = null;
	static public GameObject ObjParticlesSupplyObject = null;
	static public GameObject ObjParticlesDissappearObject = null;

	static public void SetReferenceParticlesDissappearObject (GameObject gObj){
		ObjParticlesDissappearObject = gObj;
	}
	static public void SetReferenceHogParticlesMainScene (GameObject gObj){
		ObjHogParticlesMainScene = gObj;
	}
	static public void SetReferenceParticlesSupplyObject (GameObject gObj){
		ObjParticlesSupplyObject = gObj;
	}

	static public void SetReferenceGate1 (GameObject gObj)
	{
		PGate1Close = gObj;
		initial_position_Gate1 = gObj.transform.position;
		spRendGate1 = gObj.GetComponent<SpriteRenderer> ();
		// The opening distance is the full height of gate 1's sprite, twice its half-extent; gates
		// 2 and 3 do not change it.
		openGateDistance = 2 * spRendGate1.bounds.extents.y;
	}

	static public void SetReferenceGate2 (GameObject gObj)
	{
		PGate2Close = gObj;
		initial_position_Gate2 = gObj.transform.position;
		spRendGate2 = gObj.GetComponent<SpriteRenderer> ();
	}

	static public void SetReferenceGate3 (GameObject gObj)
	{
		PGate3Close = gObj;
		initial_position_Gate3 = gObj.transform.position;
		spRendGate3 = gObj.GetComponent<SpriteRenderer> ();
	}

	static public void RegisterAsClickHogObject (GameObject regObj)
	{
		// Lists are created on first registration, and the same object can be added more than
		// once.
		if (ListClickObjs == null) {
			ListClickObjs = new List<GameObject> ();
		}
		ListClickObjs.Add (regObj);
	}

	static public void RegisterAsFlyHogObject (GameObject regObj)
	{
		if (ListFlyObjs == null) {
			ListFlyObjs = new List<GameObject> ();
		}
		ListFlyObjs.Add (regObj);
	}

	static public void RegisterAsShadowHogObject (GameObject regObj)
	{
		if (ListShadowObjs == null) {
			ListShadowObjs = new List<GameObject> ();
		}
		ListShadowObjs.Add (regObj);
	}

	static public System.Object GetHogReference (EnHogType enType, GameObject parentBgObj)
	{
		// A null parent returns the cached object and ignores enType, so a call asking for classic
		// returns a hog_shadow while shadow mode is active.
		if (parentBgObj == null) {
			return PObjHogRet;
		}
		// DeInitHogManager clears this reference, so the next call with a parent builds a new
		// camera object.
		if (ObjHogCamera == null) {
			ObjHogCamera = new GameObject ();
			ObjHogCamera.name = "CameraHog";
			ObjHogCamera.transform.position = new Vector3 (0, 0, -10);
			CameraHog = ObjHogCamera.AddComponent<Camera> ();
			CameraHog.cameraType = CameraType.Game;
			// This camera draws only the AboveInterface layer and clears depth, not colour, so
			// with depth 15 it renders on top of the lower cameras.
			CameraHog.cullingMask = 1 << LayerMask.NameToLayer ("AboveInterface");
			CameraHog.clearFlags = CameraClearFlags.Depth;
			CameraHog.farClipPlane = 1000;
			CameraHog.nearClipPlane = .3f;
			CameraHog.orthographic = true;
			// Orthographic size is half the view height, so the view spans 7.68 world units
			// vertically.
			CameraHog.orthographicSize = 3.84f;
			CameraHog.depth = 15;
		}
		// A type with no case here, such as any, leaves the previously cached object in place.
		switch (enType) {
		case EnHogType.classic:
			{
				CurrentHogType = EnHogType.classic;
				PObjHogRet = parentBgObj.GetComponent<hog_classic> ();
				if (PObjHogRet == null) {
					PObjHogRet = parentBgObj.AddComponent<hog_classic> ();
				}
				break;
			}
		case EnHogType.long_classic:
			{
				CurrentHogType = EnHogType.long_classic;
				PObjHogRet = parentBgObj.GetComponent<hog_long_classic> ();
				if (PObjHogRet == null) {
					PObjHogRet = parentBgObj.AddComponent<hog_long_classic> ();
				}
				break;
			}
		case EnHogType.shadow:
			{
				CurrentHogType = EnHogType.shadow;
				PObjHogRet = parentBgObj.GetComponent<hog_shadow> ();
				if (PObjHogRet == null) {
					PObjHogRet = parentBgObj.AddComponent<hog_shadow> ();
				}
				break;
			}
		}
		stateGate1 = true;
		stateGate2 = true;
		stateGate3 = true;
		return PObjHogRet;
	}

	static public void DeInitHogManager ()
	{
		if (ListClickObjs != null) {
			if (ListClickObjs.Count != 0) {
				// The lists are emptied but kept, so later registrations reuse the same instances.
				ListClickObjs.RemoveRange (0, ListClickObjs.Count);
			}
		}
		if (ListFlyObjs != null) {
			if (ListFlyObjs.Count != 0) {
				ListFlyObjs.RemoveRange (0, ListFlyObjs.Count);
			}
		}
		if (ListShadowObjs != null) {
			if (ListShadowObjs.Count != 0) {
				ListShadowObjs.RemoveRange (0, ListShadowObjs.Count);
			}
		}
		PObjHogRet = null;
		CurrentHogType = EnHogType.any;
		ObjHogCamera = null;
	}
}//-------------------------------------------------------------------------------
public class particle_hog_mainscene_class : MonoBehaviour
{

	// Use this for initialization
	void Start ()
	{
		// The particle object survives scene loads, registers itself and starts hidden until it is
		// shown from elsewhere.
		DontDestroyOnLoad (this.gameObject);

		ManagerHog.SetReferenceHogParticlesMainScene (this.gameObject);
		this.gameObject.SetActive (false);
	}

}//-------------------------------------------------------------------------------
public class standart_click_item : MonoBehaviour
{
	/// <summary>
	/// Time of the last handled click; presses within 0.07 s of it, or of Start, are ignored.
	/// </summary>
	float TimeMDownFireOnce;
	GameObject removingTextObj;
	void Awake ()
	{
		ManagerHog.RegisterAsClickHogObject (this.gameObject);
	}

	void Start ()
	{
		if (this.gameObject.GetComponent<PolygonCollider2D> () == null) {
			this.gameObject.AddComponent<PolygonCollider2D> ();
		}
		// If the first object found with this name is a different one, it is hidden so the name
		// resolves to this item.
		GameObject xxx = GameObject.Find (this.gameObject.name);
		if (!(this.gameObject.Equals (xxx))) {
			xxx.SetActive (false);
		}
		TimeMDownFireOnce = Time.time;
		if (this.gameObject.GetComponent<Animator> () == null) {
			Animator xaa = this.gameObject.AddComponent<Animator> ();
			RuntimeAnimatorController srac = Resources.Load ("Animations/Hog/click_hog_scale", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			xaa.runtimeAnimatorController = srac;
		}
	}

	void OnMouseDown ()
	{
		if (TimeMDownFireOnce + 0.07 < Time.time) {
			// A hotControl of zero means no IMGUI control currently owns the mouse.
			if (GUIUtility.hotControl == 0) {
				if (ManagerGlobaLFunc.OnMouseClickHogItemHandler (this.gameObject))
				{
					HogImplementationClass HogClassPar = (HogImplementationClass)ManagerHog.GetHogReference (EnHogType.classic, null);
					if (HogClassPar.IsAssociatedObjectOnHogTable (this.gameObject)) {
						// An optional IHogClickReaction on the item can refuse the pickup by
						// returning false, and then nothing flies.
						var xaa = this.GetComponent (typeof(IHogClickReaction)) as IHogClickReaction;
						Vector3 NewPosition;
						if (xaa != null) {
							if (xaa.HogClickObjReactionOnMouse (this.gameObject)) {
								NewPosition = this.transform.position;
								// Moving the item 5 units toward the camera draws it in front of
								// the scene while it flies.
								NewPosition.z -= 5;
								this.transform.position = NewPosition;
								HogClassPar.FlyToHogTable (this.gameObject, this.gameObject.name);
								ManagerSound.PlaySound ("take_hog", 2);
							}
						}
						else{
							NewPosition = this.transform.position;
							NewPosition.z -= 5;
							this.transform.position = NewPosition;
							ManagerSound.PlaySound ("take_hog", 2);
							HogClassPar.FlyToHogTable (this.gameObject, this.gameObject.name);
						}
					}
				}
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	void onScaleClickEnd ()
	{
		// Hides the item; the name matches a handler for the end of the click scale animation.
		this.gameObject.SetActive (false);
	}
}//-------------------------------------------------------------------------------

public class standart_hog_item : MonoBehaviour
{
	void Awake ()
	{
		ManagerHog.RegisterAsFlyHogObject (this.gameObject);
	}

}//-------------------------------------------------------------------------------

public class standart_shadow_item : MonoBehaviour
{
	void Awake ()
	{
		ManagerHog.RegisterAsShadowHogObject (this.gameObject);
		// Shadows register first and then start hidden, so ManagerHog still holds inactive
		// shadows.
		this.gameObject.SetActive (false);
	}
}//-------------------------------------------------------------------------------
/// <summary>
/// Object dragged with the cursor: it rotates while attached, and on return it jumps to its start
/// point and grows back from a small scale.
/// </summary>
public class add_inventory_class : MonoBehaviour, IMouseAttaching
{
	bool isAttached = false;
	bool comeBack = false;
	public Vector3 initial_position = Vector3.zero;

	[HideInInspector]
	public Vector3 attached_offset_v3 = Vector3.zero;
	Camera PInterfaceCamera;
	/// <summary>
	/// Used both as the 0.2 s scale-back duration and as the 0.2 starting scale.
	/// </summary>
	const float def_time_scale_back = 0.2f;
	float StartCallBackTime;
	float StartRotateTime;
	float PrevFrameRotateTime;
	float TimeMDownFireOnce;
	const float def_rot_speed = 0.25f;


	void Awake ()
	{

		isAttached = false;
		comeBack = false;
		initial_position = this.transform.position;

	}

	void Start ()
	{
		this.gameObject.AddComponent<button_scale_behav> ().InitMyButton (0.1f, 1.11f);
		TimeMDownFireOnce = Time.time;
		DontDestroyOnLoad (this.gameObject);
		description_behav xscrDB = this.gameObject.AddComponent<description_behav> ();
		xscrDB.InitDescription ();
		// The description comes from the first attribute of the "knifeAddInv" inventory tag, or is
		// empty when reading fails.
		xml_processing.ReadTagFromXmlFile (En_typeXml.inventory, "knifeAddInv");
		if (xml_processing.GetLastXmlOperState ()) {
			XmlAttributeCollection xaCol = xml_processing.GetXmlTagAttributes ();
			xscrDB.SetText (xaCol [0].Value);
		} else {
			xscrDB.SetText ("");
		}
	}

	void OnMouseDown ()
	{
		if (TimeMDownFireOnce + 0.07 < Time.time) {
			if (GUIUtility.hotControl == 0) {
				AttachToCursor ();
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	public void ChangeLayerBeforeAttaching (string layerName)
	{
	}

	public void AttachToCursor (Vector2 v2_offset)
	{
		AttachToCursor ();
		// The offset is set after the call, because AttachToCursor resets it to zero.
		this.attached_offset_v3 = new Vector3 (v2_offset.x, v2_offset.y, 0f);
	}

	public void AttachToCursor ()
	{
		// Another attached object is sent home first, checked as inventory_obj_class, then
		// active_object, then add_inventory_class; reattaching this one returns at once.
		if (ManagerCursor.AttachedObjToCursor != null) {
			if (ManagerCursor.AttachedObjToCursor.Equals (this.gameObject)) {
				return;
			}
			inventory_obj_class InvPrevAttached = ManagerCursor.AttachedObjToCursor.GetComponent<inventory_obj_class> ();
			if (InvPrevAttached != null) {
				InvPrevAttached.ComeBackToInitPosition ();
			} else {
				active_object ActObjPrevAttached = ManagerCursor.AttachedObjToCursor.GetComponent<active_object> ();
				if (ActObjPrevAttached != null) {
					ActObjPrevAttached.ComeBackToInitPosition ();
				}
				else{
					add_inventory_class AddInvPrevAttached = ManagerCursor.AttachedObjToCursor.GetComponent<add_inventory_class> ();
					if (AddInvPrevAttached != null) {
						AddInvPrevAttached.ComeBackToInitPosition ();
					}
				}
			}
		}
		this.attached_offset_v3 = Vector3.zero;
		PInterfaceCamera = GameObject.Find ("InterfaceCamera").GetComponent<Camera> ();
		// The collider stays off while dragged and is turned back on in Update once the scale-back
		// completes.
		this.gameObject.GetComponent<BoxCollider2D> ().enabled = false;
		ManagerCursor.AttachedObjToCursor = this.gameObject;
		isAttached = true;
		comeBack = false;
		StartRotateTime = Time.time;
		PrevFrameRotateTime = Time.time;
	}

	public void DetachFromCursor (bool b_full_detach)
	{
		isAttached = false;
		if (b_full_detach) {
			// A partial detach stops following the cursor but leaves this object registered in
			// ManagerCursor.
			ManagerCursor.AttachedObjToCursor = null;
		}

	}

	public bool IsAttachedToCursor ()
	{
		return isAttached;
	}

	public void ComeBackToInitPosition ()
	{
		// This acts only while attached: rotation resets, the object jumps home at scale 0.2 and
		// Update grows it back.
		if (isAttached) {
			transform.rotation = Quaternion.identity;
			isAttached = false;
			comeBack = true;
			StartCallBackTime = Time.time;
			this.transform.localScale = new Vector3 (def_time_scale_back, def_time_scale_back, 1);
			this.transform.position = initial_position;
			ManagerCursor.AttachedObjToCursor = null;
		}
	}

	void Update ()
	{
		Vector3 MousePointer;
		Quaternion quat_end = Quaternion.Euler (0, 0, 220);
		if (isAttached || comeBack) {
			if (isAttached) {
				MousePointer = Input.mousePosition;
				// The z of 10 gives ScreenToWorldPoint the depth in front of the interface camera.
				MousePointer.z = 10;
				MousePointer = PInterfaceCamera.ScreenToWorldPoint (MousePointer);
				this.transform.position = MousePointer + attached_offset_v3;
				if (PrevFrameRotateTime - StartRotateTime < def_rot_speed) {
					// The 220° turn spans 0.25 s, so a 1/60 s frame turns about 14.7°; rotation
					// stops once 0.25 s has been stepped.
					float step = (Time.time - PrevFrameRotateTime) / def_rot_speed * 220f;
					PrevFrameRotateTime = Time.time;
					transform.rotation = Quaternion.RotateTowards(transform.rotation, quat_end, step);
				}
			}
			else{
				if (comeBack) {
					float fraction = (Time.time - StartCallBackTime) / def_time_scale_back;
					// Scale moves from 0.2 to 1 over 0.2 s, e.g. 0.6 at fraction 0.5.
					transform.localScale = Vector3.Lerp(new Vector3(def_time_scale_back, def_time_scale_back, def_time_scale_back), Vector3.one, fraction);
					if (fraction >= 1.0f) {
						comeBack = false;
					}
				}
			}
			// This runs on the frame the scale-back finishes, since the outer check needs a flag
			// set on entry; it re-enables clicks and clears the cursor slot if it still holds this object.
			if (!isAttached && !comeBack) {
				this.gameObject.GetComponent<BoxCollider2D> ().enabled = true;
				if (ManagerCursor.AttachedObjToCursor == this.gameObject) {
					ManagerCursor.AttachedObjToCursor = null;
				}
			}
		}
	}
}//-------------------------------------------------------------------------------
