/*
 * Destroys its own GameObject when end_animation is called. Start and Update are empty.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_animation_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
	{
	}
	private void end_animation()
	{
		Destroy(gameObject);
	}
	// Update is called once per frame
	void Update ()
	{
	
	}
}
