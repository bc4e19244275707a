/*
 * Registers this object with ManagerMoneyControl as the level-win background and keeps it across
 * scene loads.
 */
using UnityEngine;

public class bg_level_win_class : MonoBehaviour 
{
	//====================================================
	void Start() 
	{
		ManagerMoneyControl.SetReferenceLevelWinBgObj( gameObject );  // set reference
		
		// don't destroy on load next level
		DontDestroyOnLoad( gameObject );
	}
}
