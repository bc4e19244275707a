/*
 * Keeps its object across scene loads and registers it with ManagerHelp as the help fill overlay.
 */
using UnityEngine;

public class help_fill_overlay : MonoBehaviour
{
	ManagerHelp PMHelpFunc;

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(gameObject);

		PMHelpFunc.setReferenceHelpFillOverlay (this.gameObject);
	}
}
