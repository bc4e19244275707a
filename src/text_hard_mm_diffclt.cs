/*
 * Keeps its Awake position so SetInitialParameters places it at that base plus an offset, with
 * unit scale.
 */
using UnityEngine;

public class  text_hard_mm_diffclt :MonoBehaviour, I3dScaleInitParam{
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
