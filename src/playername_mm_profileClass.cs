/*
 * The name text of a player profile slot. It holds the Animator that player_mm_profileClass
 * triggers when the slot appears, and slides 0.55 units up or down with its slot.
 */
using UnityEngine;

public class playername_mm_profileClass : MonoBehaviour
{
	public Animator animatorComp;
	public Vector3 initial_position;

	private const float Def_time_move_player_name = 0.3f;
	private int F_change_position = 0;
	private float TimeStartChangePos;

	void Awake()
	{
		animatorComp = this.gameObject.GetComponent<Animator>();
		if (null == animatorComp) {
			animatorComp = this.gameObject.AddComponent<Animator>();
		}
		initial_position = this.transform.position;
	}

	/// <summary>
	/// Direction 1 slides up and 2 down; jump moves at once.
	/// </summary>
	public void SetChangeStateAndPosition(int direction, bool jump, bool disappear)
	{
		if (jump) {
			Vector3 buf_pos = initial_position;
			buf_pos.y += (1 == direction) ? 0.55f : -0.55f;
			this.transform.position = buf_pos;
			initial_position = buf_pos;
		} else {
			F_change_position = direction;
			TimeStartChangePos = Time.time;
		}
	}

	void Update()
	{
		if (0 != F_change_position) {
			Vector3 last_vector = initial_position;
			last_vector.y += (1 == F_change_position) ? 0.55f : -0.55f;
			float progress = (Time.time - TimeStartChangePos) / Def_time_move_player_name;
			transform.position = Vector3.Lerp(initial_position, last_vector, progress);
			if (progress >= 1.0f) {
				F_change_position = 0;
				transform.position = last_vector;
				initial_position = last_vector;
			}
		}
	}
}
