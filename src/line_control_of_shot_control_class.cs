/*
 * Spawns shot objects one by one at a fixed interval from one position and direction. It links
 * each shot to this controller and to a list shared by the whole run. OnGranicaLineOfShot sets a
 * stop flag that ends the spawning. OnLastLineShotArrived then moves the collected objects back to
 * their layer and destroys this controller.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class line_control_of_shot_control_class : MonoBehaviour {

	[HideInInspector]
	public int index_lineshot;
	[HideInInspector] public control_effect_clearit8_class Pcontrol_effect_clearit8_class;
	[HideInInspector] List <GameObject> ListIgnoreBallsLineOfShot;
	List <GameObject> ListLine;

	bool b_stop_lineshots;

	void Start ()
	{
		ListIgnoreBallsLineOfShot = new List <GameObject> ();
	}

	public void RunLineOfShot (Vector3 pos_world_ortho_start_v3, Quaternion quat, float interval, Vector3 direct_v3, 
				GameObject objTarget, GameObject objTemplateShot, GameObject ObjTemplateShotHit, bool b_first_kill_last, bool b_kill_target)
	{
		StartCoroutine (ProcessLineShots (pos_world_ortho_start_v3, quat, interval, direct_v3, objTarget, objTemplateShot, ObjTemplateShotHit, b_first_kill_last, b_kill_target));
	}

	IEnumerator ProcessLineShots (Vector3 startPos_v3, Quaternion quatRotation, float interval, Vector3 dir_v3, 
			GameObject objTarget, GameObject objTemplateShot, GameObject ObjTemplateShotHit, bool b_first_kill_last, bool b_kill_target)
	{
		ListLine = new List <GameObject> ();
		while (true)
		{
			// With interval 0.1 and the flag set at 0.35 s, shots spawn at 0, 0.1, 0.2 and 0.3. At
			// 0.4, b_first_kill_last stops the loop before a fifth shot; without it, a fifth shot
			// spawns and is marked last.
			if (b_first_kill_last && b_stop_lineshots)
				break;

			GameObject gObj = (GameObject)GameObject.Instantiate (objTemplateShot, startPos_v3, quatRotation);
			line_of_shot_control_class PLine = gObj.GetComponent<line_of_shot_control_class>();
			PLine.ObjHitLineOfShotTemplate = ObjTemplateShotHit;
			PLine.Pline_control_of_shot_control_class = this;
			PLine.direction_move_v3 = dir_v3;
			PLine.world_ortho_pos_v3 = startPos_v3;
			PLine.objTarget = objTarget;
			PLine.ListOfAllParts = ListLine;
			PLine.index_lineshot = index_lineshot;
			PLine.Pcontrol_effect_clearit8_class = Pcontrol_effect_clearit8_class;
			PLine.b_first_kill_last = b_first_kill_last;
			PLine.b_kill_target = b_kill_target;
			gObj.SetActive (true);
			ListLine.Add (gObj);
			if (!b_first_kill_last && b_stop_lineshots)
			{
				PLine.b_i_am_last = true;
				break;
			}
			yield return new WaitForSeconds (interval);
		}
	}

	public void OnGranicaLineOfShot ()
	{
		b_stop_lineshots = true;
	}

	public void AddToIgnoreItems (GameObject gObj)
	{
		ListIgnoreBallsLineOfShot.Add (gObj);
	}

	public void OnLastLineShotArrived ()
	{
		b_stop_lineshots = false;
		// Entries are taken from the front until the list is empty. Destroyed entries are skipped
		// but still removed, and only objects still on Add2_Main move to Add_Main.
		while (ListIgnoreBallsLineOfShot.Count != 0)
		{
			GameObject tmpGObj = ListIgnoreBallsLineOfShot [0];
			if (tmpGObj != null)
				if (tmpGObj.layer == LayerMask.NameToLayer ("Add2_Main"))
					tmpGObj.layer = LayerMask.NameToLayer ("Add_Main");
			ListIgnoreBallsLineOfShot.RemoveAt (0);
		}
		GameObject.Destroy (gameObject);
	}

} /*** line_control_of_shot_control_class END ***/
