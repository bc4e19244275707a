/*
 * Provides the components behind the hog list: shadow entries and text entries on the table, and
 * the background panel that carries them. Each entry adds its own trigger collider and Rigidbody2D
 * and waits for a colliding object named "particle_" plus its own name. On that hit it fires the
 * "F_start_scale" animator trigger and starts colour fades timed from a shared startTime. Entries
 * reach the active hog object through ManagerHog.GetHogReference with a null parent, and buffered
 * objects are collected in ManagerGlobaLFunc.ListBufHogObjs. The panel later unparents those
 * buffered objects when its slide finishes.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;

/// <summary>
/// Shadow silhouette on the list table that vanishes when its flying item arrives, and can slide
/// sideways to a new x position.
/// </summary>
public class hog_shadow_ontable_class : MonoBehaviour
{
	PolygonCollider2D boxCol2d;
	Rigidbody2D rigBody2d;
	Animator compAnim;
	public bool isMoving;
	public Vector3 newpositionV3;

	private const float speed_move = 0.21f;
	private float startTimeMove;

	void Awake ()
	{
		// Registering in Awake puts this entry into ManagerHog.ListShadowObjs before any Start
		// runs, so the list is complete when the hog logic starts.
		ManagerHog.RegisterAsShadowHogObject (this.gameObject);
	}

	void Start ()
	{
		// The collider is a trigger, so overlaps are reported through OnTriggerEnter2D and nothing
		// is pushed.
		boxCol2d = this.gameObject.AddComponent<PolygonCollider2D> ();
		boxCol2d.isTrigger = true;

		// 2D trigger callbacks need a Rigidbody2D on at least one of the two objects, so one is
		// reused or added here; zero gravity keeps it from falling.
		rigBody2d = this.gameObject.GetComponent<Rigidbody2D> ();
		if (rigBody2d == null) {
			rigBody2d = this.gameObject.AddComponent<Rigidbody2D> ();
		}
		rigBody2d.mass = 0;
		rigBody2d.gravityScale = 0;
		rigBody2d.angularDrag = 0;

		compAnim = this.gameObject.GetComponent<Animator> ();
		if (compAnim == null) {
			compAnim = this.gameObject.AddComponent<Animator> ();
			// The shadow controller is loaded only when the Animator was created here; an Animator
			// already on the object keeps its own controller.
			compAnim.runtimeAnimatorController = Resources.Load ("Images/Interface/Animation/l07_hog_krab_shadow", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		// Only the matching fly object counts, e.g. entry "crab" accepts "particle_crab".
		if (other.gameObject.name == "particle_" + this.gameObject.name) {
			// Disabling the particle's collider stops the same particle from triggering this entry
			// a second time.
			other.gameObject.GetComponent<Collider2D> ().enabled = false;
			compAnim.SetTrigger ("F_start_scale");
			((hog_shadow)ManagerHog.GetHogReference (EnHogType.classic, null)).ReNewLastFindedObj (this.gameObject);
		}
	}

	void OnScaleDecrease ()
	{
		StopCoroutine (MoveToNewPositionProcess ());
		// Deactivating the GameObject also halts any coroutine still running on it.
		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// The target is rewritten on every call, and a running coroutine reads it each frame, so a
	/// call during a move redirects it without starting a second coroutine.
	/// </summary>
	public void StartMoveToNewPosition (float newposX)
	{
		newpositionV3 = this.transform.position;
		newpositionV3.x = newposX;
		if (!isMoving) {
			isMoving = true;
			startTimeMove = Time.time;
			StartCoroutine (MoveToNewPositionProcess ());
		}
	}

	IEnumerator MoveToNewPositionProcess ()
	{
		while (true) {
			// This is elapsed seconds, not a fraction, so the step grows over time: after 1 s each
			// frame may move 0.21 units, and after 2 s it may move 0.42.
			float distCovered = (Time.time - startTimeMove);
			transform.position = Vector3.MoveTowards (transform.position, newpositionV3, distCovered * speed_move);
			// Only x is compared, because the target copies the current y and z when the move
			// starts.
			if (Mathf.Approximately (transform.position.x, newpositionV3.x)) {
				isMoving = false;
				break;
			}
			yield return null;
		}
	}

}//-------------------------------------------------------------------------------
/// <summary>
/// List text entry that counts collected copies, flashes, and is then either crossed out or
/// replaced by another entry.
/// </summary>
public class hog_text_ontable_class : MonoBehaviour
{
	public int SubjId;
	public int countCurrent;
	/// <summary>
	/// Copies that must be found before the entry counts as done; the default is one.
	/// </summary>
	public int countWaiting = 1;
	public string text_show;
	public EnHogTypeModify typeModify;

	Rigidbody2D rigBody2d;
	BoxCollider2D boxCol2d;
	TextMesh comptextMesh;
	float startTime;
	const float DEF_time_change_color = 0.2f;
	readonly Color actColor = new Color (1f, 0f, 0f, 1f);
	public readonly Color endColor = new Color (0.5f, 0.5f, 0.5f, 1f);
	Color startColor;
	Color endColor_int;
	Animator compAnim;

	GameObject crossingObject;
	Color crossColor;
	SpriteRenderer compCrossSpriteRend;


	GameObject renewTextObj;
	TextMesh compRenewTextMesh;

	/// <summary>
	/// Set in long_classic mode when no replacement text comes back, so the decrease fade hides
	/// this entry when it ends.
	/// </summary>
	bool disableAfterDecrease;

	Color endColorRenew_int, startColorRenew_int;

	// Use this for initialization
	void Start ()
	{
		boxCol2d = this.gameObject.AddComponent<BoxCollider2D> ();
		boxCol2d.isTrigger = true;

		rigBody2d = this.gameObject.GetComponent<Rigidbody2D> ();
		if (rigBody2d == null) {
			rigBody2d = this.gameObject.AddComponent<Rigidbody2D> ();
		}
		rigBody2d.mass = 0;
		rigBody2d.gravityScale = 0;
		rigBody2d.angularDrag = 0;

		comptextMesh = this.gameObject.GetComponent<TextMesh> ();
		compAnim = this.gameObject.GetComponent<Animator> ();
		if (compAnim == null) {
			compAnim = this.gameObject.AddComponent<Animator> ();
			compAnim.runtimeAnimatorController = Resources.Load ("Images/Interface/Animation/Text3dDescTemplate", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		}
	}

	void OnTriggerEnter2D (Collider2D other)
	{
		if (other.gameObject.name == "particle_" + this.gameObject.name) {
			countCurrent++;
			// With countWaiting 3, the first hit leaves 2 and shows "text x 2", and the second hit
			// leaves 1 and shows the plain text.
			int countRemaining = countWaiting - countCurrent;
			if (countRemaining > 1) {
				comptextMesh.text = text_show + " x " + countRemaining.ToString ();
			} else {
				comptextMesh.text = text_show;
			}
			other.gameObject.GetComponent<Collider2D> ().enabled = false;
			compAnim.SetTrigger ("F_start_scale");
			startTime = Time.time;
			// Any other typeModify value keeps the previous startColor.
			if (typeModify == EnHogTypeModify.classic) {
				startColor = new Color (0.35f, 1f, 0f, 1f);
			} else if (typeModify == EnHogTypeModify.complex) {
				startColor = new Color (1f, 1f, 0.3f);
			}

			StartCoroutine (ChangeColorIncreaseProcess ());
		}
	}

	void OnScaleIncrease ()
	{
		// Restarting the timer makes the decrease fade, and the renew fade, run over their own 0.2
		// s.
		startTime = Time.time;
		// The first child is detached and hidden, so it does not follow the entry or stay visible.
		if (this.transform.childCount != 0) {
			Transform childTr = this.transform.GetChild (0);
			childTr.parent = null;
			childTr.gameObject.SetActive (false);
		}
		EnHogType curHog = ManagerHog.CurrentHogType;
		switch (curHog) {
		case EnHogType.classic:
			{
				Vector3 scaleV3;
				float iObjWidth, iObjHeight;
				// Only the last copy spawns a cross-out and fades to grey; earlier copies fade
				// back to startColor.
				if (countCurrent >= countWaiting) {
					endColor_int = endColor;
					crossingObject = Instantiate (InventoryGlobFuncClass.CrossTextClassicHog);
					// Buffering the cross lets the background panel unparent it together with the
					// other table objects.
					ManagerGlobaLFunc.ListBufHogObjs.Add (crossingObject);
					crossingObject.SetActive (true);
					compCrossSpriteRend = crossingObject.GetComponent<SpriteRenderer> ();
					MeshRenderer xmeshRend = this.gameObject.GetComponent<MeshRenderer> ();
					// Scale is the ratio of text size to cross size, divided by this entry's
					// scale: text 2 wide, cross 1 wide and localScale.x 0.5 give 4.
					iObjWidth = (xmeshRend.bounds.size.x / compCrossSpriteRend.bounds.size.x) / this.transform.localScale.x;
					iObjHeight = (xmeshRend.bounds.size.y / compCrossSpriteRend.bounds.size.y) / this.transform.localScale.y;
					scaleV3 = crossingObject.transform.localScale;
					scaleV3.x = iObjWidth;
					scaleV3.y = iObjHeight;
					crossingObject.transform.localScale = scaleV3;
					crossColor = compCrossSpriteRend.color;
					// The cross starts fully transparent, and ChangeColorDecreaseProcess fades it
					// to white.
					crossColor.a = 0;

					var pos = this.transform.position;
					// Lowering z by one places the cross nearer the camera, in front of the text.
					pos.z--;
					crossingObject.transform.position = pos;
					crossingObject.tag = "Tag_hog";
				} else {
					endColor_int = startColor;
				}
				StartCoroutine (ChangeColorDecreaseProcess ());
				break;
			}
		case EnHogType.long_classic:
			{
				// The classic argument is ignored because the parent is null; the cast expects the
				// cached object to be a hog_long_classic.
				hog_long_classic comp = (hog_long_classic)ManagerHog.GetHogReference (EnHogType.classic, null);
				renewTextObj = comp.ReNewLastFindedObj (this.gameObject);
				endColor_int = endColor;
				// The grey end colour is given zero alpha, so the entry fades out instead of
				// staying grey.
				endColor_int.a = 0;
				StartCoroutine (ChangeColorDecreaseProcess ());

				if (renewTextObj != null) {
					compRenewTextMesh = renewTextObj.GetComponent<TextMesh> ();
					endColorRenew_int = compRenewTextMesh.color;
					startColorRenew_int = endColorRenew_int;
					// The replacement text starts transparent at its own colour and fades in over
					// the same interval in which this entry fades out.
					startColorRenew_int.a = 0;
					compRenewTextMesh.color = startColorRenew_int;

					StartCoroutine (ChangeColorRenewProcess ());
				} else {
					disableAfterDecrease = true;
				}

				break;
			}
		}

	}

	/// <summary>
	/// The fade fraction is elapsed time over 0.2 s, e.g. after 0.1 s the colour is halfway from
	/// startColor to red.
	/// </summary>
	IEnumerator ChangeColorIncreaseProcess ()
	{
		while (true) {
			float distCovered = (Time.time - startTime) / DEF_time_change_color;
			if (distCovered < 1f) {
				comptextMesh.color = Color.Lerp (startColor, actColor, distCovered);
			} else {
				comptextMesh.color = actColor;
				break;
			}
			yield return null;
		}
	}

	IEnumerator ChangeColorDecreaseProcess ()
	{
		while (true) {
			float distCovered = (Time.time - startTime) / DEF_time_change_color;
			if (distCovered < 1f) {
				comptextMesh.color = Color.Lerp (actColor, endColor_int, distCovered);
				if (compCrossSpriteRend != null) {
					compCrossSpriteRend.color = Color.Lerp (crossColor, Color.white, distCovered);
				}
			} else {
				comptextMesh.color = endColor_int;
				if (compCrossSpriteRend != null) {
					compCrossSpriteRend.color = Color.white;
				}
				break;
			}
			yield return null;
		}

		// The flag is cleared before hiding, so a reactivated entry does not hide itself again.
		if (disableAfterDecrease) {
			disableAfterDecrease = false;
			gameObject.SetActive (false);
		}
	}

	IEnumerator ChangeColorRenewProcess ()
	{
		while (true) {
			float distCovered = (Time.time - startTime) / DEF_time_change_color;
			if (distCovered < 1f) {
				compRenewTextMesh.color = Color.Lerp (startColorRenew_int, endColorRenew_int, distCovered);
			} else {
				compRenewTextMesh.color = endColorRenew_int;
				// When the replacement is fully visible, this entry is hidden and the replacement
				// takes its place.
				this.gameObject.SetActive (false);
				break;
			}
			yield return null;
		}
	}
}//-------------------------------------------------------------------------------

/// <summary>
/// Background of the list panel that slides up into view or down out of view by the table height,
/// and persists across scenes.
/// </summary>
public class HogBgClass : MonoBehaviour
{

	float startHogTime;
	bool bInVisible;
	Vector3 InitialCoordV3;
	ManagerGlobaLFunc PMClobalFunc;
	bool bDisableParent;

	void Awake ()
	{
		InitialCoordV3 = this.gameObject.transform.position;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		PMClobalFunc.InitSettingHog ();
		// The panel adds itself to the buffer list that it later walks, and skips itself there.
		ManagerGlobaLFunc.ListBufHogObjs.Add (this.gameObject);
		DontDestroyOnLoad (this.gameObject);
	}

	public void StartSwimming (bool toVisible)
	{
		bInVisible = toVisible;
		startHogTime = Time.time;
		bDisableParent = false;
		// Stopping the current slide lets a reversed call take over from mid-motion.
		StopAllCoroutines ();
		StartCoroutine (SwimHogProcess ());
	}

	IEnumerator SwimHogProcess ()
	{
		while (true) {
			Vector3 parentCoordV3 = InitialCoordV3;
			float distCovered = (Time.time - startHogTime) / ManagerGlobaLFunc.DEF_Time_Interface_Move;
			if (bInVisible) {
				//LookFor
				if (distCovered <= 1f) {
					// While showing, the offset shrinks from the full table height to zero, e.g.
					// at fraction 0.25 the panel sits 0.75 of the height below its start point.
					parentCoordV3.y -= (1 - distCovered) * PMClobalFunc.GetMaximumHogTableHeight ();
					this.gameObject.transform.position = parentCoordV3;
					yield return null;
				} else {
					// The first frame past the end snaps to the exact position; the next frame
					// unparents the buffered objects and reports the end.
					if (!bDisableParent) {
						this.gameObject.transform.position = InitialCoordV3;
						bDisableParent = true;
						yield return null;
					} else {
						foreach (GameObject child in ManagerGlobaLFunc.ListBufHogObjs) {
							if (!(child.Equals (this.gameObject))) {
								child.transform.parent = null;
							}
						}
						// Only the showing direction notifies ManagerGlobaLFunc that the slide has
						// ended.
						ManagerGlobaLFunc.IntefaceEndSwimmingHandler (En_typeInterface.hog);
						yield break;
					}
				}
			} else {
				//HoldOut
				if (distCovered <= 1f) {
					parentCoordV3.y -= distCovered * PMClobalFunc.GetMaximumHogTableHeight ();
					this.gameObject.transform.position = parentCoordV3;
					yield return null;
				} else {
					if (!bDisableParent) {
						parentCoordV3.y -= PMClobalFunc.GetMaximumHogTableHeight ();
						this.gameObject.transform.position = parentCoordV3;
						bDisableParent = true;
						yield return null;
					} else {
						break;
					}
				}
			}
		}
		// The hiding direction exits here after the snap frame, and also unparents every buffered
		// object except the panel.
		foreach (GameObject child in ManagerGlobaLFunc.ListBufHogObjs) {
			if (!(child.Equals (this.gameObject))) {
				child.transform.parent = null;
			}
		}
	}

}//-------------------------------------------------------------------------------
