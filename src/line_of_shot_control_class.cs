/*
 * Runs one particle shot line on the play field. Each particle collision goes through
 * OnParticleCollision. A ball in the shot's row or column and ahead of it is knocked off the field
 * through AnalysReactionOnCollision. A border object named "granica" stops the shot at its edge.
 * Either way a clone of the hit template is spawned and handed to the effect controller. The flags
 * b_i_am_last and b_first_kill_last decide whether this shot reports the final arrival to the line
 * controller. Update then clears every particle in ListOfAllParts on the next frame, or destroys
 * this object once death_time has run out.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class line_of_shot_control_class : MonoBehaviour {
	/// <summary>
	/// Cloned at each hit point; its z also sets the perspective depth for every
	/// ortho-to-perspective conversion here.
	/// </summary>
	[HideInInspector] public GameObject ObjHitLineOfShotTemplate;
	[HideInInspector] public bool b_i_am_last;
	[HideInInspector] public int index_lineshot;
	[HideInInspector] public line_control_of_shot_control_class Pline_control_of_shot_control_class;
	[HideInInspector] public Vector3 direction_move_v3;
	[HideInInspector] public Vector3 world_ortho_pos_v3;
	[HideInInspector] public GameObject objTarget;
	/// <summary>
	/// Destroyed in full by Update on the frame after b_delete_all_paricles is set.
	/// </summary>
	[HideInInspector] public List<GameObject> ListOfAllParts;
	[HideInInspector] public control_effect_clearit8_class Pcontrol_effect_clearit8_class;
	[HideInInspector] public bool b_first_kill_last;
	[HideInInspector] public bool b_kill_target;
	/// <summary>
	/// Set by collision handling and consumed, then reset, by the next Update.
	/// </summary>
	bool b_delete_all_paricles;
	/// <summary>
	/// Lifetime in seconds, counted down only while no particle clearing is pending.
	/// </summary>
	float death_time=5.0f;

	void Start () {
	
	}
	/// <summary>
	/// Any collider that matches neither name rule, or a ball that fails the row and direction
	/// tests, leaves b_activate_hit false, and the shot object is destroyed at the end.
	/// </summary>
	void OnParticleCollision(GameObject other){
		GameObject obj_hit;
		Vector3 hit_pos=Vector3.zero;
		bool b_activate_hit=false;
		if(other.name.Contains("3d_element")){
			// A nonzero x component selects horizontal travel; any other direction is treated as
			// vertical.
			if(direction_move_v3.x!=0.0f){
				// The ball must lie within 0.2 units of the shot's row.
				if(Mathf.Abs(world_ortho_pos_v3.y-other.transform.position.y)<0.2f){
					if(direction_move_v3.x>0.0f){
						// The ball must be ahead of the shot, with 0.1 units of slack: a shot at
						// x=1.0 moving right still hits a ball at x=0.95, since -0.05 > -0.1.
						if((other.transform.position.x-world_ortho_pos_v3.x)>-0.1f){
	
							// The last argument is the knock-out direction code: 3 for right, 4
							// for left, 1 for up and 2 for down.
							hit_pos=AnalysReactionOnCollision(other.transform.parent.gameObject,out b_activate_hit,3);
						}
					}
					else{
						if((world_ortho_pos_v3.x-other.transform.position.x)>-0.1f){
							
							hit_pos=AnalysReactionOnCollision(other.transform.parent.gameObject,out b_activate_hit,4);
						}
					}
				}
				// A passed-over ball is moved from layer Add_Main to Add2_Main and registered with
				// the line controller as ignored.
				if(!b_activate_hit){
					if(other.layer==LayerMask.NameToLayer("Add_Main")){
						other.layer=LayerMask.NameToLayer("Add2_Main");
						Pline_control_of_shot_control_class.AddToIgnoreItems(other);
					}
				}
			}
			else{
				if(Mathf.Abs(world_ortho_pos_v3.x-other.transform.position.x)<0.2f){
					if(direction_move_v3.y>0.0f){
						if((other.transform.position.y-world_ortho_pos_v3.y)>-0.1f){
							
							hit_pos=AnalysReactionOnCollision(other.transform.parent.gameObject,out b_activate_hit,1);
						}
					}
					else{
						if((world_ortho_pos_v3.y-other.transform.position.y)>-0.1f){
							
							hit_pos=AnalysReactionOnCollision(other.transform.parent.gameObject,out b_activate_hit,2);
						}
					}
				}
				if(!b_activate_hit){
					if(other.layer==LayerMask.NameToLayer("Add_Main")){
						other.layer=LayerMask.NameToLayer("Add2_Main");
						Pline_control_of_shot_control_class.AddToIgnoreItems(other);
					}
				}
			}
		}
		else if(other.name.Contains("granica")){
			// The hit point starts at the shot's position and is snapped onto the border line: y
			// for up and down borders, x for the others.
			hit_pos=transform.position;
			if(other.name.Contains("up")||other.name.Contains("down")){
				hit_pos.y=other.transform.position.y;
			}
			else{
				hit_pos.x=other.transform.position.x;
			}
			// A first-kill-last shot ends the whole line here and schedules particle clearing;
			// other shots end only themselves, and report arrival only if they are last.
			if(b_first_kill_last){
				b_delete_all_paricles=true;
				b_activate_hit=true;
				hit_pos=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(hit_pos,ObjHitLineOfShotTemplate.transform.position.z);
				control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
				Pline_control_of_shot_control_class.OnLastLineShotArrived();
			}
			else{
				hit_pos=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(hit_pos,ObjHitLineOfShotTemplate.transform.position.z);
				Pline_control_of_shot_control_class.OnGranicaLineOfShot();
				b_activate_hit=true;
				if(b_i_am_last){
					control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
					Pline_control_of_shot_control_class.OnLastLineShotArrived();
				}
			}
		}

		if(b_activate_hit){
			obj_hit=Instantiate(ObjHitLineOfShotTemplate,hit_pos,Quaternion.identity);
			obj_hit.SetActive(true);
			Pcontrol_effect_clearit8_class.OnHitStartLineOfShot(obj_hit);
		}
		else{
			Destroy(gameObject);
		}

	}

	/// <summary>
	/// Returns the perspective hit position. Every path inside sets b_activate_hit to true. With no
	/// target, the ball is always knocked out. With a target, every other ball is knocked out. The
	/// target itself is knocked out only when b_kill_target is set and this shot is first-kill-last
	/// or last. In every other case the target hit is reported as a border stop.
	/// </summary>
	Vector3 AnalysReactionOnCollision(GameObject obj_collis_other,out bool b_activate_hit,int param){
		Vector3 hit_pos2=Vector3.zero;
		physics_ball_control_class obj_phys;
		b_activate_hit=false;
		obj_phys=null;
		if(objTarget!=null){
			// Compares whether the struck object is the target itself.
			if(!object.Equals(objTarget,obj_collis_other)){
				obj_phys=obj_collis_other.GetComponent<physics_ball_control_class>();
				if(obj_phys!=null){
					obj_phys.JumpOutFromFieldAndDie(param);
				}
				b_activate_hit=true;
				hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
				control_effect_clearit8_class.EventItemDestroyedByShot.Invoke(obj_collis_other);
			}
			else{
				if(b_kill_target){
					// First-kill-last also schedules clearing of all particles, unlike the plain
					// last-shot branch below.
					if(b_first_kill_last){
						obj_phys=obj_collis_other.GetComponent<physics_ball_control_class>();
						if(obj_phys!=null){
							obj_phys.JumpOutFromFieldAndDie(param);
						}
						b_delete_all_paricles=true;
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventItemDestroyedByShot.Invoke(obj_collis_other);
						control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}
					else if(b_i_am_last){
						obj_phys=obj_collis_other.GetComponent<physics_ball_control_class>();
						if(obj_phys!=null){
							obj_phys.JumpOutFromFieldAndDie(param);
						}
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventItemDestroyedByShot.Invoke(obj_collis_other);
						control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}
					else{
						Pline_control_of_shot_control_class.OnGranicaLineOfShot();
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
					}
				}
				else{
					if(b_first_kill_last){
						b_delete_all_paricles=true;
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}
					else if(b_i_am_last){
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
						control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);
						Pline_control_of_shot_control_class.OnLastLineShotArrived();
					}
					else{
						Pline_control_of_shot_control_class.OnGranicaLineOfShot();
						b_activate_hit=true;
						hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);

					}
				}
			}
		}
		else{
			obj_phys=obj_collis_other.GetComponent<physics_ball_control_class>();
			if(obj_phys!=null){
				obj_phys.JumpOutFromFieldAndDie(param);
			}
			b_activate_hit=true;
			hit_pos2=control_effect_clearit8_class.ConvertWorldOrthoToWorldPersp(obj_collis_other.transform.position,ObjHitLineOfShotTemplate.transform.position.z);
			control_effect_clearit8_class.EventItemDestroyedByShot.Invoke(obj_collis_other);
		}

		return hit_pos2;
	}
	
	void Update () {
		if(b_delete_all_paricles){
			// Reports the last shot again on the clearing frame, as the collision handler already
			// did.
			control_effect_clearit8_class.EventLastShotFly.Invoke(index_lineshot);

			// Removes from the front and destroys each particle until the list is empty; the
			// emptied list is then handed to the effect controller.
			while(ListOfAllParts.Count!=0){
				GameObject obj_x=ListOfAllParts[0];
				ListOfAllParts.RemoveAt(0);
				Destroy(obj_x);
			}
			Pcontrol_effect_clearit8_class.RemoveListOfPartAnyLine(ListOfAllParts);
			b_delete_all_paricles=false;
		}
		else{
			// The countdown pauses on clearing frames, so the object lives for 5 seconds of frames
			// without clearing.
			death_time-=Time.deltaTime;
			if(death_time<=0.0f){
				Destroy(gameObject);
			}
		}
	}
}
