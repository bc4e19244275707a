/*
 * Keeps its object across scene loads and registers it with ManagerHelp through
 * setReferenceHelpUrovenAnim.
 */
using UnityEngine;

public class help_uroven_inv_anim_class : MonoBehaviour
{
	ManagerHelp PMHelpFunc;

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpUrovenAnim (this.gameObject);   
	}
}
