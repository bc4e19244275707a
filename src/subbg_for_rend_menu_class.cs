/*
 * When the object named BgOptionsMenu is about to close in any scene other than main_menu, this
 * lifts the all_but_opt_menu lock and unlocks the map, ObjHelpFilling_inv_anim and menu objects,
 * plus the diary button unless the scene name contains "hog".
 */
using UnityEngine;

//имя этого файла указывает только на класс подменю бэкграунд в опциях

public class subbg_for_rend_menu_class : MonoBehaviour
{
	public void OnBeforeClosing()
	{
		string sName = gameObject.name;

		// Any other object name, or the main_menu scene, leaves every lock in place.
		if(sName == "BgOptionsMenu" && ManagerGlobaLFunc.sceneCurName != "main_menu")
		{
					
				ControlMouseEvents.UnLockMouseEvent
									(
				ControlMouseEvents.En_typeLockMouse.all_but_opt_menu
									,null
									);
					ControlMouseEvents.UnLockMouseEvent
									(
						ControlMouseEvents.En_typeLockMouse.singleObj
									,ManagerGlobaLFunc.ObjBtnMap
									);
			if(!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
			{
					ControlMouseEvents.UnLockMouseEvent(
						ControlMouseEvents.En_typeLockMouse.singleObj
						,ManagerGlobaLFunc.ObjBtnDiary
						);
			}
					ControlMouseEvents.UnLockMouseEvent(
					ControlMouseEvents.En_typeLockMouse.singleObj
					,ManagerGlobaLFunc.ObjHelpFilling_inv_anim
					);

					ControlMouseEvents.UnLockMouseEvent(
					ControlMouseEvents.En_typeLockMouse.singleObj
					,ManagerGlobaLFunc.ObjBtnMenu
					);		
		}
	}
}
