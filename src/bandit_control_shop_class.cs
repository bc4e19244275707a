/*
 * Switches the shopkeeper between idle, welcome and money-falling poses by toggling child objects,
 * so that exactly one hand and at most one mouth are active at a time.
 */
using UnityEngine;
using System.Collections;

public class bandit_control_shop_class : MonoBehaviour
{
	public GameObject ObjHand_idle;
	public GameObject ObjHand_wellcome; 

	public GameObject ObjMouth_wellcome;
	public GameObject ObjMouth_smileteeths;

	public GameObject ObjMoneyFall;

	void Start ()
	{}


	public void CallBackMoneyFall()
	{
		StartCoroutine(DisableMoneyFallProcess());
	}

	/// <summary>
	/// SetIdle and SetWellcome leave ObjMoneyFall as it is; only this coroutine hides it, two
	/// frames after CallBackMoneyFall.
	/// </summary>
	private IEnumerator DisableMoneyFallProcess()
	{
		yield return null;
		yield return null;
		ObjMoneyFall.SetActive(false);
	}


	public void SetIdle()
	{
		ObjHand_idle.SetActive(true);
		ObjHand_wellcome.SetActive(false);

		ObjMouth_wellcome.SetActive(false);
		ObjMouth_smileteeths.SetActive(false);
	}

	public void SetWellcome()
	{
		ObjHand_idle.SetActive(false);
		ObjHand_wellcome.SetActive(true);
		
		ObjMouth_wellcome.SetActive(true);
		ObjMouth_smileteeths.SetActive(false);
	}
	
	public void SetMoneyFalling()
	{
		ObjHand_idle.SetActive(false);
		ObjHand_wellcome.SetActive(true);
		
		ObjMouth_wellcome.SetActive(false);
		ObjMouth_smileteeths.SetActive(true);

		ObjMoneyFall.SetActive(true);
	}

}//class bandit_control_shop_class
