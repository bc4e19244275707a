/*
 * Registers one of two diary pictures with ManagerDiary, as slot 1 if the object is named
 * PicDiary1 and as slot 2 otherwise. When the object has no Animator, it adds one with the
 * BgDiary1 controller. It then keeps the object across scene loads and deactivates it until
 * ManagerDiary shows it; the two alpha handlers are empty.
 */
using UnityEngine;


public class pict_diary_class : MonoBehaviour
{
public Vector3 initial_position;
Animator animator_comp;

	void Start()
	{
initial_position = transform.position;




        if(gameObject.name == "PicDiary1")
          ManagerDiary.SetReferencePict1(gameObject);
        else
          ManagerDiary.SetReferencePict2(gameObject);

 

        animator_comp = gameObject.GetComponent<Animator>();

        if(animator_comp == null)
        {
          animator_comp = gameObject.AddComponent<Animator>(); 
          RuntimeAnimatorController RuntimeAnimatorController_comp = (RuntimeAnimatorController)Resources.Load
                              ("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController));
          animator_comp.runtimeAnimatorController = RuntimeAnimatorController_comp;    
        }
 
 DontDestroyOnLoad(gameObject);

 // Start runs while the object is still active, so the reference is stored before the picture is
 // hidden.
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
