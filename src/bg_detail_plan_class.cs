/*
 * Fades the objects in InventoryGlobFuncClass.ListDetailOpenedPlanObjs in or out over 0.2 seconds
 * by setting each SpriteRenderer's alpha every frame from a coroutine. AppearCurrentDetailPlan
 * activates the objects and raises alpha from 0 to 1, then clears F_DetailPlanOpening and sets
 * F_DetailPlanOpened. DisappearCurrentDetailPlan lowers alpha from 1 to 0, clears
 * F_DetailPlanOpened, deactivates the objects and releases the mouse locks. Both fades measure
 * elapsed time from the shared startTime, which each public call resets.
 */
using UnityEngine;
using System.Collections;

public class bg_detail_plan_class : MonoBehaviour {
	private const float def_time_appear = 0.2f;
	
	private float startTime = 0.0f;
	
	public void AppearCurrentDetailPlan(){
		
		foreach(GameObject obj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
			obj.SetActive(true);
		}
		startTime = Time.time;
		StartCoroutine(AppearDetailPlanProcess());
	}
	IEnumerator AppearDetailPlanProcess(){
		while(true){
			// Alpha grows with elapsed time over the fade length. For example, 0.1 s after the
			// start gives 0.1 / 0.2 = 0.5. The clamp makes the last frame set exactly 1 and end
			// the loop.
			float coef = (Time.time - startTime)/def_time_appear;
			coef =  (coef > 1.0f) ? 1.0f : coef;
			Color col_temp;
			foreach(GameObject obj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
				col_temp = obj.GetComponent<SpriteRenderer>().color;
				col_temp.a = coef;
				obj.GetComponent<SpriteRenderer>().color = col_temp;
			}
			
			if(coef < 1.0f){
				yield return null;
			}
			else{
				break;
			}
		}
		
		// The flags change only after the fade reaches full opacity, so other code sees the plan
		// as opened only once it is fully visible.
		InventoryGlobFuncClass.F_DetailPlanOpening = false;
		InventoryGlobFuncClass.F_DetailPlanOpened = true;
	}
	
	public void DisappearCurrentDetailPlan(){
		startTime = Time.time;
		StartCoroutine(DisappearDetailPlanProcess());
	}
	IEnumerator DisappearDetailPlanProcess(){
		while(true){
			// Reverse ramp. For example, 0.05 s after the start gives 1 - 0.25 = 0.75, and any
			// value below zero is clamped to 0 so the loop can exit.
			float coef = 1.0f - (Time.time - startTime)/def_time_appear;
			coef =  (coef < 0.0f) ? 0.0f : coef;
			Color col_temp;
			foreach(GameObject obj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
				col_temp = obj.GetComponent<SpriteRenderer>().color;
				col_temp.a = coef;
				obj.GetComponent<SpriteRenderer>().color = col_temp;
			}
			
			if(coef > 0.0f){
				yield return null;
			}
			else{
				break;
			}
		}
		InventoryGlobFuncClass.F_DetailPlanOpened = false;
		foreach(GameObject obj in InventoryGlobFuncClass.ListDetailOpenedPlanObjs){
			obj.SetActive(false);
		}
		// The full and main-scene mouse locks are released only after the objects are hidden, so
		// input stays blocked during the fade-out.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.main_scene, null);
	}
}
