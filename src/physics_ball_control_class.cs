/*
 * Drives one ball through a state machine that Update advances each frame. FlyToPosition launches
 * the ball along one axis toward a target. On the first solid hit, OnCollisionEnter2D decides
 * whether the ball bounces near the target or glides there kinematically, and Update then pushes,
 * settles and eases it onto the exact spot. Bouncing balls sit in a static list shared by all
 * instances, so StopAllBounces can freeze them together. JumpOutFromFieldAndDie instead flings the
 * ball off the field under gravity, and a coroutine explodes it three seconds later.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using Trail2D;

public class physics_ball_control_class : MonoBehaviour {
	public enum En_state_ball
	{
		init,
		idle,
		move,
		bounce,
		correction,
		long_correct,
		wait_explosion,
		explosion,
		wait_end_explos,
		get_out,
		get_out_bounce
	}

	/// <summary>
	/// Static, so every ball shares one event. It is raised with the ball's GameObject on a
	/// close-range hit and when a long correction reaches its target.
	/// </summary>
	[HideInInspector]
	public static EventGameObjectArgument EventOnCollission;

	/// <summary>
	/// Raised whenever a ball stops bouncing: on settling in Update, through StopAllBounces, or at
	/// the end of a long correction.
	/// </summary>
	[HideInInspector]
	public static EventGameObjectArgument EventOnEndBounce;

	public bool b_dir_vertical = true;
	public bool b_dir_up_or_right = false;

	public GameObject ObjParticleExplos = null;
	public GameObject ObjParticleExplos2 = null;
	public GameObject ObjParticleExplos3 = null;
	public GameObject ObjParticleExplos4 = null;

	public GameObject ObjParticleTrail = null;

	public PhysicsMaterial2D P_physics_jumping_mat;

	public PhysicsMaterial2D P_physics_small_jumping_mat;

	[HideInInspector]
	public bool b_jump_out_in_progress = false;

	[HideInInspector]
	public En_state_ball state = En_state_ball.init;

	private control_effect_clearit8_class Pcontrol_effect_clearit8_class = null;

	private int number_ParticleExplos = 0;

	/// <summary>
	/// Created by the first ball's Awake and shared by all. A ball joins it on entering bounce and
	/// leaves it on settling or in StopAllBounces.
	/// </summary>
	private static List<physics_ball_control_class> ListBouncingBalls = null;

	private const float def_time_bounce = 0.5f;

	private const float def_speed_correction = 0.4f;
	private const float def_impulse_speed = 13.0f;
	private const float def_force_speed = 8.0f;

	private const float def_speed_alpha_fade = 7.0f;

	private const float def_get_out_speed = 20.0f;

	private Vector3 targetPos_v3 = Vector3.zero;
	private Rigidbody2D rigBod2d = null;

	private ParticleSystem PartSystemExplosion = null;

	private SpriteRenderer spRender = null;
	private Collider2D coll2D = null;

	private int ignore_layer = 2;

	private element_color_control_class Pelement_color_control_class = null;

	private float startBounceTime;

	private void Awake()
	{
		if (EventOnCollission == null)
			EventOnCollission = new EventGameObjectArgument();
		if (EventOnEndBounce == null)
			EventOnEndBounce = new EventGameObjectArgument();
		if (ListBouncingBalls == null)
			ListBouncingBalls = new List<physics_ball_control_class>();
	}

	// Use this for initialization
	void Start () 
	{
		rigBod2d = GetComponent<Rigidbody2D>();

		spRender = GetComponent<SpriteRenderer>();

		// Balls on this layer never collide with each other, and OnCollisionEnter2D also ignores
		// any contact with an object on this layer.
		ignore_layer = LayerMask.NameToLayer("Ignore Raycast");
		Physics2D.IgnoreLayerCollision(ignore_layer, ignore_layer, true);

		coll2D = GetComponent<Collider2D>();
		Pelement_color_control_class = GetComponent<element_color_control_class>();
	}

	// Update is called once per frame
	void Update () 
	{
		switch (state) 
		{
		case En_state_ball.init:
			state = En_state_ball.idle;
			break;
		case En_state_ball.bounce:
			if (!b_dir_vertical)
			{
				if (b_dir_up_or_right)
					rigBod2d.AddForce(Vector2.right * def_force_speed, ForceMode2D.Force);
				else
					rigBod2d.AddForce(Vector2.left * def_force_speed, ForceMode2D.Force);
			}
			else
			{
				if (b_dir_up_or_right)
					rigBod2d.AddForce(Vector2.up * def_force_speed, ForceMode2D.Force);
				else
					rigBod2d.AddForce(Vector2.down * def_force_speed, ForceMode2D.Force);
			}
			{
				// The ball settles only after at least 0.5 s of bouncing and once its speed is
				// below 0.03. The constant force above keeps pressing it toward its stop while it
				// loses speed, and after settling it turns kinematic so correction can move it by
				// hand.
				if ((Time.time - startBounceTime > def_time_bounce) && (rigBod2d.velocity.magnitude < 0.03f))
				{
					rigBod2d.bodyType = RigidbodyType2D.Kinematic;
					rigBod2d.velocity = Vector2.zero;
					state = En_state_ball.correction;
					ListBouncingBalls.Remove(this);
					GetComponent<SpriteRenderer>().sortingLayerName = "Default";

					EventOnEndBounce.Invoke(this.gameObject);
				}
			}
			break;
		case En_state_ball.correction:
			// MoveTowards never overshoots and lands exactly on the target, so the equality check
			// below ends the state. At 0.4 units/s, a ball resting 0.1 units off takes about 0.25
			// s.
			transform.position = Vector3.MoveTowards(transform.position, targetPos_v3, Time.deltaTime * def_speed_correction);
			if (transform.position == targetPos_v3)
			{
				state = En_state_ball.idle;
			}
			break;

		case En_state_ball.long_correct:
			// The far-off case glides at 13 units/s and raises both events on arrival, since it
			// never went through the bounce branch.
			transform.position = Vector3.MoveTowards(transform.position, targetPos_v3, Time.deltaTime * def_impulse_speed);
			if (transform.position == targetPos_v3)
			{
				state = En_state_ball.idle;
				GetComponent<SpriteRenderer>().sortingLayerName = "Default";

				EventOnCollission.Invoke(this.gameObject);
				EventOnEndBounce.Invoke(this.gameObject);
			}
			break;
		case En_state_ball.explosion:
			Color spRCol = spRender.color;
			// Alpha drops by 7 per second, so a fully opaque sprite fades out in about 0.14 s.
			spRCol.a -= def_speed_alpha_fade * Time.deltaTime;
			if (spRCol.a <= 0.0f)
			{
				spRCol.a = 0.0f;
				spRender.color = spRCol;
				state = En_state_ball.wait_end_explos;
			}
			else
			{
				spRender.color = spRCol;
			}
			break;
		case En_state_ball.wait_end_explos:
			if (!PartSystemExplosion.isPlaying)
			{
				Destroy(this.gameObject);
			}
			break;
		case En_state_ball.idle: break;
		case En_state_ball.move: break;
		case En_state_ball.wait_explosion: break;
		}
	}
		
	private void OnCollisionEnter2D(Collision2D collis)
	{
		// Trigger colliders never count as hits.
		if (collis.collider.isTrigger)
		{
			return;
		}
		if (state == En_state_ball.get_out_bounce)
		{
			return;
		}
		// The first solid hit after a jump-out moves the ball to the Sky layer and switches it to
		// get_out_bounce, so every later hit returns early above.
		if (state == En_state_ball.get_out)
		{
			gameObject.layer = LayerMask.NameToLayer("Sky");
			state = En_state_ball.get_out_bounce;
			return;
		}
		if (collis.gameObject.layer == ignore_layer)
		{
			return;
		}
		if (state == En_state_ball.idle || state == En_state_ball.move)
		{
			if (rigBod2d != null && rigBod2d.bodyType == RigidbodyType2D.Dynamic)
			{
				// If the ball is within 0.23 units of its target it bounces in place and is
				// tracked. If it is farther, it stops being simulated and glides there
				// kinematically in long_correct.
				if (Vector3.Distance(transform.position, targetPos_v3) < 0.23f)
				{
					state = En_state_ball.bounce;
					ListBouncingBalls.Add(this);
					startBounceTime = Time.time;
					EventOnCollission.Invoke(this.gameObject);
				}
				else
				{
					rigBod2d.bodyType = RigidbodyType2D.Kinematic;
					rigBod2d.velocity = Vector2.zero;
					state = En_state_ball.long_correct;
				}
			}
		}
	}

	/// <summary>
	/// Can run before Start, so it calls Start to fetch components first. It freezes the axis not
	/// travelled, making the 13-unit impulse move the ball along one line only.
	/// </summary>
	public void FlyToPosition(bool b_vertical_move, bool b_to_up_or_right_move, Vector3 target_pos_v3)
	{
		if (rigBod2d == null)
		{
			 Start();
		}

		rigBod2d.bodyType = RigidbodyType2D.Dynamic;
		b_dir_vertical = b_vertical_move;
		b_dir_up_or_right = b_to_up_or_right_move;

		if (b_dir_vertical) 
		{
			rigBod2d.constraints = RigidbodyConstraints2D.FreezePositionX | RigidbodyConstraints2D.FreezeRotation;
		} 
		else 
		{
			rigBod2d.constraints = RigidbodyConstraints2D.FreezePositionY | RigidbodyConstraints2D.FreezeRotation;
		}

		if (spRender == null)
		{
			spRender = GetComponent<SpriteRenderer>();
		}

		targetPos_v3 = target_pos_v3;

		if (!b_dir_vertical)
		{
			if (b_dir_up_or_right)
				rigBod2d.AddForce(Vector2.right * def_impulse_speed, ForceMode2D.Impulse);
			else
				rigBod2d.AddForce(Vector2.left * def_impulse_speed, ForceMode2D.Impulse);
		}
		else
		{
			if (b_dir_up_or_right)
				rigBod2d.AddForce(Vector2.up * def_impulse_speed, ForceMode2D.Impulse);
			else
				rigBod2d.AddForce(Vector2.down * def_impulse_speed, ForceMode2D.Impulse);
		}

		state = En_state_ball.move;
	}

	/// <summary>
	/// Hands the visual explosion to the shared effect component, passing the ball's current colour
	/// and position, then destroys the ball. It relies on Start having found the colour component.
	/// </summary>
	public void ExploseElement(int num_explos)
	{
		if (Pcontrol_effect_clearit8_class == null)
		{
			Pcontrol_effect_clearit8_class = ManagerGlobaLFunc.ObjEffectClearItDigTheGr.GetComponent<control_effect_clearit8_class>();
		}

		Pcontrol_effect_clearit8_class.ActivateElementExplosion(num_explos, Pelement_color_control_class.GetCurrentColor(), transform.position);

		Destroy(this.gameObject);
		if (ObjParticleTrail != null)
			Destroy(ObjParticleTrail);
	}

	public void JumpOutFromFieldAndDie()
	{
		JumpOutFromFieldAndDie(0);
	}

	public void JumpOutFromFieldAndDie(int param_i)
	{
		// The flag makes repeated calls do nothing once a jump-out has started.
		if (!b_jump_out_in_progress)
		{
			b_jump_out_in_progress = true;
			gameObject.layer = LayerMask.NameToLayer("TransparentFX");
			Vector3 pos_v3 = transform.position;
			pos_v3.z = 100;

			transform.position = pos_v3;

			if (rigBod2d == null)
			{
				Start();
			}

			rigBod2d.bodyType = RigidbodyType2D.Dynamic;
			// The physics material on both collider and body follows the screen mode.
			if (ManagerGlobaLFunc.WideScreenMode) 
			{
				coll2D.sharedMaterial = P_physics_jumping_mat;
				rigBod2d.sharedMaterial = P_physics_jumping_mat;
			} 
			else 
			{
				coll2D.sharedMaterial = P_physics_small_jumping_mat;
				rigBod2d.sharedMaterial = P_physics_small_jumping_mat;
			}
			Destroy(GetComponent<SpriteTrail>());
			rigBod2d.gravityScale = 0.6f;
			spRender.sortingOrder = 1;
			rigBod2d.velocity = Vector2.zero;
			rigBod2d.constraints = RigidbodyConstraints2D.None;
			// The ball is pushed toward the side of the field it is already on: right when x >= 0,
			// left otherwise.
			if (transform.position.x >= 0.0f)
			{
				rigBod2d.AddForce(Vector2.right * def_get_out_speed, ForceMode2D.Impulse);
			}    
			else
			{
				rigBod2d.AddForce(Vector2.left * def_get_out_speed, ForceMode2D.Impulse);
			}
			state = En_state_ball.get_out;

			// The explosion count is always 2, whatever param_i is.
			StartCoroutine(ExploseFallingElement(2));
		}
	}

	/// <summary>
	/// Always takes index 0 and removes it, so the loop ends once the list is empty. Entries whose
	/// objects were destroyed are dropped without any handling. Live balls get the same finishing
	/// steps as the settle branch in Update.
	/// </summary>
	public static void StopAllBounces()
	{
		while (ListBouncingBalls.Count != 0)
		{
			physics_ball_control_class tmp_physics = ListBouncingBalls[0];

			if (tmp_physics == null)
			{
				ListBouncingBalls.Remove(tmp_physics);
				continue;
			}

			GameObject tmp_ObjGame = tmp_physics.gameObject;

			Rigidbody2D tmp_rigbody = tmp_ObjGame.GetComponent<Rigidbody2D>();

			tmp_rigbody.bodyType = RigidbodyType2D.Kinematic;
			tmp_rigbody.velocity = Vector2.zero;

			tmp_physics.state = En_state_ball.correction;
			ListBouncingBalls.Remove(tmp_physics);

			tmp_ObjGame.GetComponent<SpriteRenderer>().sortingLayerName = "Default";

			EventOnEndBounce.Invoke(tmp_ObjGame);
		}
	}

	/// <summary>
	/// Waits three seconds of scaled game time before exploding the ball.
	/// </summary>
	IEnumerator ExploseFallingElement (int num_explos)
	{
		yield return new WaitForSeconds (3.0f);
		ExploseElement(num_explos);
	}
}
