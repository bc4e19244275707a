/*
 * Passes OnEndMoneyFall, when it is invoked, on to the bandit controller on the parent object.
 */
using UnityEngine;

public class shop_money_fall_class : MonoBehaviour {
	bandit_control_shop_class Pbandit_control_shop_class;
	// Use this for initialization
	void Start () {
		Pbandit_control_shop_class = transform.parent.GetComponent<bandit_control_shop_class>();
	}
	
	void OnEndMoneyFall () {
		Pbandit_control_shop_class.CallBackMoneyFall();
	}
}
