/*
 * Remembers where it sat at Awake and later repositions to that point plus an offset, scale reset
 * to one.
 */
using UnityEngine;

public class  text_normal_mm_diffclt :MonoBehaviour, I3dScaleInitParam{
	Vector3 initial_position;
	
	void Awake()
	{
		initial_position = this.transform.position;
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}

}
