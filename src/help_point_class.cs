/*
 * Help hint markers kept across scene loads. Start records the starting z, then registers the
 * object with ManagerHelp in a role chosen by its name. The roles are main point 1, main point 2
 * and additional point 1; any other name becomes additional point 2. The object is then
 * deactivated. OnEndShowHelpHint hides it again one frame later.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class help_point_class : MonoBehaviour
{
	ManagerHelp PMHelpFunc;
	Animator animator_comp;
	/// <summary>
	/// This is captured in Start, before the marker is moved, and is public so other scripts can
	/// read it.
	/// </summary>
	public float initial_position_z;

	private void Start()
	{
		initial_position_z = this.transform.position.z;

		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(this.gameObject);

		if (gameObject.name == "help_point_main1") {
			animator_comp = gameObject.GetComponent<Animator> ();
			PMHelpFunc.setReferenceHelpMainPoint1 (this.gameObject);
		}
		else if (gameObject.name == "help_point_main2") {
            animator_comp = gameObject.GetComponent<Animator> ();
            PMHelpFunc.setReferenceHelpMainPoint2 (this.gameObject);
		}
		else if (gameObject.name == "help_point_additional1") {
			// An additional point without an Animator gets one at runtime, using the controller
			// loaded from Resources. Resources.Load returns null if nothing exists at that path.
			animator_comp = gameObject.GetComponent<Animator> ();
			if (animator_comp == null) {
				animator_comp = gameObject.AddComponent<Animator> ();
				//add necessary runtime controller
				RuntimeAnimatorController animator_controller = Resources.Load ("Animations/Persist/Help/help_point_main1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				animator_comp.runtimeAnimatorController = animator_controller;
			}
			PMHelpFunc.setReferenceHelpAdditionalPoint1 (this.gameObject);
		}
		else {
			// Any object whose name is not one of the three above ends up here.
			animator_comp = gameObject.GetComponent<Animator> ();
            if (animator_comp == null) {
				animator_comp = gameObject.AddComponent<Animator> ();
                //add necessary runtime controller
                RuntimeAnimatorController animator_controller = Resources.Load ("Animations/Persist/Help/help_point_main2", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
				animator_comp.runtimeAnimatorController = animator_controller;
			}
			PMHelpFunc.setReferenceHelpAdditionalPoint2 (this.gameObject);
		}

		this.gameObject.SetActive (false);
	}

	/// <summary>
	/// The coroutine puts off deactivation by one frame, so the object stays active for the rest of
	/// the current frame.
	/// </summary>
	void OnEndShowHelpHint(){
		StartCoroutine (DelayedEndShowHelpHint ());
	}

	IEnumerator DelayedEndShowHelpHint(){
		yield return null;

		this.gameObject.SetActive (false);
	}
}
