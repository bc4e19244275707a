/*
 * Keeps its object across scene loads, registers it with ManagerHelp as the main help particle
 * object, and then deactivates it.
 */
using UnityEngine;

public class help_particle_main_class : MonoBehaviour
{
	ManagerHelp PMHelpFunc;

	private void Start()
	{
		PMHelpFunc = ManagerHelp.Instance;
		DontDestroyOnLoad(this.gameObject);

		PMHelpFunc.setReferenceHelpParticleMain (this.gameObject);

		this.gameObject.SetActive (false);
	}

	private void Update()
	{
		
	}
}
