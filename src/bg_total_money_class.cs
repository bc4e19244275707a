/*
 * Registers this object with ManagerMoneyControl as the total-money background and keeps it across
 * scene loads.
 */
using UnityEngine;

public class bg_total_money_class : MonoBehaviour 
{
	//====================================================
	void Start() 
	{
		ManagerMoneyControl.SetReferenceMoneyBgTotalObj( gameObject );  // set reference

		// don't destroy on load next level
		DontDestroyOnLoad( gameObject );
	}
}
