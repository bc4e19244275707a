/*
 * The diary's page slider registers with ManagerDiary, adds an Animator with the BgDiary1
 * controller when it lacks one, persists across scenes and starts hidden. While ManagerDiary
 * reports the diary open, hovering and leaving reach ManagerDiary.AnalysMouseOverSlider with the
 * second flag false. Clicks reach it with both flags true.
 */
using UnityEngine;


public class slider_diary_class : MonoBehaviour
{

Animator animator_comp;
float TimeMDownFireOnce = 0;

	void Start()
	{
        ManagerDiary.SetReferenceSlider(gameObject);
        animator_comp = gameObject.GetComponent<Animator>();

        if(animator_comp == null)
        {
          animator_comp = gameObject.AddComponent<Animator>(); 
          RuntimeAnimatorController RuntimeAnimatorController_comp = (RuntimeAnimatorController)Resources.Load
                              ("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController));
          animator_comp.runtimeAnimatorController = RuntimeAnimatorController_comp;    
        }

 DontDestroyOnLoad(gameObject);
gameObject.SetActive(false);
	}


void OnMouseOver()
{
    
    if(ManagerDiary.F_diary_opened)
    {
     ManagerDiary.AnalysMouseOverSlider(true,false);
    }
    
}

void OnMouseExit()
{
      if(ManagerDiary.F_diary_opened)
      {
       ManagerDiary.AnalysMouseOverSlider(false,false);
      }    
}

// Injected to animation(s) as an event - mark of END OF INITIAL TRANSPARENCE ANIMATION from ZERO to ONE
void OnEndOfAlphaToOne()
{
}

// Injected to animation(s) as an event - mark of END OF CLOSING BOOK ANIMATION TO TRANSPARENCE FROM ONE TO ZERO
void OnEndOfAlphaToZero()
{
}


void OnMouseDown()   
{
   // Clicks less than 0.05 s after the last accepted one are dropped: with the last at 10.00 s, a
   // click at 10.03 s is ignored and one at 10.06 s passes; the timestamp is updated even when the
   // inner check fails.
   if(TimeMDownFireOnce + 0.05f < Time.time)
   {

    // A hotControl of zero means no IMGUI control owns the mouse, so a click taken by a GUI
    // element is not also treated as a slider click.
    if(GUIUtility.hotControl == 0 && ManagerDiary.F_diary_opened)
    {      
       ManagerDiary.AnalysMouseOverSlider(true,true);
    }

    TimeMDownFireOnce = Time.time;

   }
   
}


}
