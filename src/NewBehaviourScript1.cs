/*
 * Empty behaviour whose Start and Update do nothing.
 */
using UnityEngine;

public class NewBehaviourScript1 : MonoBehaviour
{
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
		
	}
}
