/*
 * Sets up either journal background page. The object is registered with ManagerDiary as BgDiary1
 * when it has that exact name and as BgDiary2 otherwise, and it is kept hidden across scene loads.
 * OnEndOfAlphaToOne marks the journal opened and narrows the mouse lock. OnEndOfAlphaToZero marks
 * the journal closed, hides and trims the opened-object list, clears the journal text, turns off
 * the journal camera and its interface mask, and then reports the closing.
 */
using UnityEngine;

public class bg_diary_class : MonoBehaviour {

	public Vector3 initial_position;
	Animator animator_comp;

	// Use this for initialization
	void Start () {
		initial_position = this.transform.position;
		// Any object whose name is not exactly "BgDiary1" is registered as the second page.
		if (this.gameObject.name == "BgDiary1") {
			ManagerDiary.SetReferenceBgDiary1 (this.gameObject);
		} else {
			ManagerDiary.SetReferenceBgDiary2 (this.gameObject);
		}
		animator_comp = gameObject.GetComponent<Animator> ();
		if (animator_comp == null) {
			animator_comp = gameObject.AddComponent<Animator> ();
			RuntimeAnimatorController runtimeAnimatorCont = Resources.Load ("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animator_comp.runtimeAnimatorController = runtimeAnimatorCont;
		}
		DontDestroyOnLoad (this.gameObject);

		this.gameObject.SetActive (false);
	}

	void OnEndOfAlphaToOne()
	{
		// Swaps the full mouse lock for one that leaves only the journal's mouse events active.
		ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.except_diary);
		ManagerDiary.F_diary_opening = false;
		ManagerDiary.F_diary_opened = true;
	}

	void OnEndOfAlphaToZero()
	{
		ManagerDiary.F_diary_opened = false;
		ManagerDiary.F_diary_opening = false;
		ManagerDiary.F_diary_closing = false;
		ManagerDiary.F_diary_closed = true;
		ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full);
		foreach (GameObject item in ManagerDiary.ListVisibleOpenedObjects) {
			item.SetActive (false);
		}
		ManagerDiary.DisableAllTextString ();
		ManagerDiary.ListVisibleOpenedObjects.RemoveRange (0, ManagerDiary.ListVisibleOpenedObjects.Count - 1);

		ManagerGlobaLFunc.PDiaryCamera.enabled = false;

        ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.diary);

        ManagerGlobaLFunc.OnDiaryClosedHandler();
    }
}
