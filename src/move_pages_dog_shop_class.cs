/*
 * Slides the shop background between page 1 and page 2 by 13.66 units along x, with speed shaped
 * by an animation curve. ShowDogShopPage1 and ShowDogShopPage2 only set a start x, a target and a
 * speed, then raise b_moving. Update then locks mouse input and moves the background each frame;
 * on arrival it unlocks input and re-parents page 2 back to the controller. Page 2 is parented to
 * this object during the slide so the two move together.
 */
using UnityEngine;

public class move_pages_dog_shop_class : MonoBehaviour {
	enum En_state_move { s_idle, s_move };
	public AnimationCurve curveSpeedScreen;
	private float start_speed = 9.0f;
	private En_state_move state;
	public shop_dog_control_class Pshop_dog_control_class;
	public bandit_control_shop_class Pbandit_control_shop_class;
	private const float def_distance_move = 13.66f;
	private Vector3 init_pos_v3, targ_pos_v3;
	private bool b_moving = false, b_closed = false;
	private float start_pos_x;
	
	// Use this for initialization
	void Start () {
		state = En_state_move.s_idle;
		init_pos_v3 = transform.position;		
		// The off-screen start position sits one full slide to the right.
		init_pos_v3.x = def_distance_move;
		b_moving = false;
	}
	
	public void ShowDogShopPage1(float speed) {
		
		// x equal to 0 means page 1 is already shown, so nothing moves.
		if (transform.position.x == 0.0f) { b_closed = false; return; }
		
		if(!b_moving) {
			gameObject.SetActive(true);
			Pshop_dog_control_class.ObjBgPage2.transform.parent = transform;		
			// Coming from the right, the page snaps to the start position and slides left to 0; if
			// it is left of 0 (page 2 showing), it slides right by one distance.
			if(b_closed || transform.position.x > 0.0f)
			{			
				transform.position = init_pos_v3;
				start_pos_x = init_pos_v3.x;
				targ_pos_v3 = init_pos_v3;
				targ_pos_v3.x -= def_distance_move;
				
				b_moving = true;				
			} else 	if (transform.position.x < 0.0f) {
				start_pos_x = transform.position.x;
				targ_pos_v3 = transform.position;
				targ_pos_v3.x += def_distance_move;
				b_moving = true;
			}
			start_speed = speed;
		}		
	}

	public void ShowDogShopPage2(float speed) {

		// Moves only when page 1 is centred and page 2 lies to its right.
		if(!b_closed && Pshop_dog_control_class.ObjBgPage2.transform.position.x > 0.0f && transform.position.x == 0.0f)
		{
			Pshop_dog_control_class.ObjBgPage2.transform.parent = transform;
			Pshop_dog_control_class.ObjBgPage2.SetActive(true);
			
			start_pos_x = transform.position.x;
			targ_pos_v3 = transform.position;
			targ_pos_v3.x -= def_distance_move;
			start_speed = speed;
			b_moving = true;		
		}		
	}
	
	// Update is called once per frame
	void Update () {
		
		float time_koef, speed;
		
		switch(state) {
			case En_state_move.s_idle :
			if (b_moving) {
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
				state = En_state_move.s_move;
			}
			break;
			case En_state_move.s_move :
				// Progress is measured by distance covered, not by time, so the curve is sampled
				// by position: 6.83 units from the start gives 0.5. MoveTowards never overshoots
				// the target.
				time_koef = Mathf.Clamp01(Mathf.Abs(transform.position.x - start_pos_x)/def_distance_move);				
				speed = start_speed * curveSpeedScreen.Evaluate(time_koef);
				transform.position = Vector3.MoveTowards(transform.position, targ_pos_v3, speed * Time.deltaTime);
				
				if(time_koef == 1.0f) {
					state = En_state_move.s_idle;
					b_closed = false;
					b_moving = false;
					Pshop_dog_control_class.ObjBgPage2.transform.parent = Pshop_dog_control_class.transform;
					ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);					
				}
			break;
		}
	}
}
