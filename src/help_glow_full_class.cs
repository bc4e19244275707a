/*
 * A glow object kept across scenes and registered with ManagerHelp. StartShowGlowFull fires the
 * Animator trigger F_start_animation, and OnAnimationEnd reports to ManagerHelp.GlowFullShowEnded.
 */
using UnityEngine;

public class help_glow_full_class : MonoBehaviour
{
	ManagerHelp PMHelpFunc;

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpGlowFull (this.gameObject);   
	}

	public void StartShowGlowFull(){
		//enable animation
		GetComponent<Animator> ().SetTrigger ("F_start_animation");   
	}

	void OnAnimationEnd(){
		ManagerHelp.GlowFullShowEnded ();
	}
}
