/*
 * Plays a horizontal or vertical scale animation through the Animator; Start disables it until
 * StartVibration, and StopVibration disables it again.
 */
using UnityEngine;

public class element_vibration_class : MonoBehaviour 
{
	Animator compAnim;
	
	void Start () 
	{
		compAnim = GetComponent<Animator>();
		compAnim.enabled = false;
	}
	
	void Update () 
	{
	}

	public void StartVibration (bool b_horizont)
	{
		if (!compAnim.enabled)
			compAnim.enabled = true;
		if (b_horizont)
			compAnim.SetTrigger("F_scale_horizontal");
		else
			compAnim.SetTrigger("F_scale_vertical");
	}

	public void StopVibration ()
	{
		compAnim.enabled = false;
	}

} /*** element_vibration_class END ***/
