/*
 * Registers the diary slider's pointer with ManagerDiary and gives it an Animator with the
 * BgDiary1 controller when it has none. It then keeps the object across scene loads and hides it
 * until ManagerDiary activates it. The two alpha event handlers do nothing.
 */
using UnityEngine;


public class pointer_slider_diary_class : MonoBehaviour
{
public Vector3 initial_position;
Animator animator_comp;

	void Start()
	{
// Recorded before the object is hidden, so this public field holds its scene placement.
initial_position = transform.position;
   
        ManagerDiary.SetReferencePointerSlider(gameObject);
     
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

// Injected to animation(s) as an event - mark of END OF INITIAL TRANSPARENCE ANIMATION from ZERO to ONE
void OnEndOfAlphaToOne()
{
}

// Injected to animation(s) as an event - mark of END OF CLOSING BOOK ANIMATION TO TRANSPARENCE FROM ONE TO ZERO
void OnEndOfAlphaToZero()
{
}
	

}
