using UnityEngine;

public class help_push_anim_class : MonoBehaviour
{
	ManagerHelp PMHelpFunc;

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpPushAnim (this.gameObject);   
	}

	void OnAnimationEnd(){
		ManagerHelp.PushAnimationEnded ();
	}
}
