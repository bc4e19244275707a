/*
 * Moves the plus icon in a straight line from its current position to a fixed point over 0.3
 * seconds, then opens the close-up view. On arrival the icon is hidden, the four edge animators of
 * the opening effect are activated and triggered, and the close-up background is shown and starts
 * fading in. The coroutine then either triggers the camera's opening animation or closes the open
 * mini plan.
 */
using UnityEngine;
using System.Collections;

public class fly_plus_anim_class : MonoBehaviour {
	private const float def_time_flying = 0.3f;
	/// <summary>
	/// This is a fixed world position that the icon flies to; it does not depend on where the icon
	/// starts.
	/// </summary>
	Vector3 targV3 = new Vector3(0.0f, -1.0f, 40.0f);
	
	private float startTime = 0.0f;
	private Vector3 startV3;
	
	public void StartFlyToDetailPlan(){
		startTime = Time.time;
		startV3 = this.transform.position;
		StartCoroutine(FlyToDetailPlanProcess());
	}
	IEnumerator FlyToDetailPlanProcess(){
		while(true){
			// The fraction of time elapsed sets the fraction of the distance covered. For example,
			// at 0.15 s the value is 0.5 and the icon sits halfway along the line.
			float coef = (Time.time - startTime)/def_time_flying;
			if(coef < 1.0f){
				this.transform.position = Vector3.MoveTowards(startV3, targV3, coef*Vector3.Distance(startV3, targV3));
			}
			else{
				// On arrival the icon snaps exactly to the target before it is hidden, which
				// avoids overshoot or an early stop.
				this.transform.position = targV3;
				this.gameObject.SetActive(false);
				
				InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.SetActive(true);
				InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.SetActive(true);
				
				InventoryGlobFuncClass.AnimObjOpenDetailPlanBottom.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanUp.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanLeft.GetComponent<Animator>().SetTrigger("F_start_anim");
				InventoryGlobFuncClass.AnimObjOpenDetailPlanRight.GetComponent<Animator>().SetTrigger("F_start_anim");
				
				InventoryGlobFuncClass.PBg_DetailPlus_plan.SetActive(true);
				InventoryGlobFuncClass.PBg_DetailPlus_plan.GetComponent<bg_detail_plan_class>().AppearCurrentDetailPlan();
				
				// A result of -1 means no mini plan is open, so the camera animator plays the
				// opening. Otherwise the open mini plan is closed instead. Both branches end the
				// loop.
				if(ManagerMiniPlan.GetOpenedMiniplanNumber() == -1){
					//make for exit from detail plan
					Camera.main.GetComponent<Animator>().SetTrigger("F_start_open_plus_plan");
					break;
				}
				else{
					ManagerMiniPlan.CloseMiniPlan(false);
					break;
				}
			}
			
			// Runs the loop once per frame until arrival.
			yield return null;
		}
	}
}
