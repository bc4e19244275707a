/*
 * Two diary pages each register with ManagerDiary when they start, as page 1 if the object is
 * named ParentDiary_page1 and as page 2 otherwise. Each page makes sure it has an Animator,
 * survives scene loads and then hides itself. ManagerDiary later shows a page and calls
 * StartAnimOneFrameDelay to fire a slide trigger. The end-of-slide handlers either deactivate the
 * page, unlock the mouse and clear F_diary_sliding, or only move the slider pointer. Every handler
 * disables the Animator, so it stays off until the next trigger re-enables it.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class parent_diary_page_class : MonoBehaviour
{
public Vector3 initial_position;
Animator animator_comp;


	void Start()
	{
initial_position = transform.position;


        if(gameObject.name == "ParentDiary_page1")
          ManagerDiary.SetReferenceParentDiary1(gameObject);
        else
          ManagerDiary.SetReferenceParentDiary2(gameObject);

        animator_comp = gameObject.GetComponent<Animator>();

        if(animator_comp == null)
        {
          // When no Animator is present, one is added with the ParentDiary_page1 controller from
          // Resources, whichever page this object is.
          animator_comp = gameObject.AddComponent<Animator>(); 
          RuntimeAnimatorController RuntimeAnimatorController_comp = (RuntimeAnimatorController)Resources.Load
                              ("Animations/Persist/Diary/ParentDiary_page1", typeof(RuntimeAnimatorController));
          animator_comp.runtimeAnimatorController = RuntimeAnimatorController_comp;    
        }

DontDestroyOnLoad(gameObject);
// Registration above happens while the object is still active; from here the page stays hidden
// until ManagerDiary activates it, and DontDestroyOnLoad keeps that stored reference valid across
// scenes.
gameObject.SetActive(false);
	}

public void StartAnimOneFrameDelay(string flag)
{
  StartCoroutine(ProcessStartAnim(flag));
}


IEnumerator ProcessStartAnim(string flag)
{
 
 // Waits one frame and then three more seconds before enabling the Animator, which every end
 // handler below switches off.
 yield return null;
 yield return new WaitForSeconds(3);

 animator_comp.enabled = true;
 animator_comp.SetTrigger(flag); 
}


/// <summary>
/// Finishes a slide by handing the page number back to ManagerDiary, releasing the mouse lock and
/// clearing the sliding flag so another slide can start.
/// </summary>
void OnEndSlideRight()
{
      if(gameObject.name == "ParentDiary_page1")
         ManagerDiary.DeactivatePageAfterSlide(1);
      else
         ManagerDiary.DeactivatePageAfterSlide(2);

   ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);   

   ManagerDiary.F_diary_sliding = false;

   animator_comp.enabled = false;
}


/// <summary>
/// Unlike OnEndSlideRight, this only updates the slider pointer; the mouse lock and F_diary_sliding
/// are left unchanged.
/// </summary>
void OnEndSlideRightFromLeft()
{
      ManagerDiary.UpdateSliderPointer();

   animator_comp.enabled = false;  
}




void OnEndSlideLeft()
{
      if(gameObject.name == "ParentDiary_page1")
         ManagerDiary.DeactivatePageAfterSlide(1);
      else
         ManagerDiary.DeactivatePageAfterSlide(2); 

   ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);   

   ManagerDiary.F_diary_sliding = false;

   animator_comp.enabled = false;  
}


void OnEndSlideLeftFromRight()
{
   ManagerDiary.UpdateSliderPointer();

   animator_comp.enabled = false;  
}


}
