/*
 * Registers the journal slider's label background with ManagerDiary and records its starting
 * position. It adds an Animator with the BgDiary1 controller if the object lacks one, and keeps
 * the object hidden across scene loads. Its alpha callbacks do nothing.
 */
using UnityEngine;

public class label_bg_slider_diary_class : MonoBehaviour
{
    Animator animator_comp;
    public Vector3 initial_position;

    // Use this for initialization
    void Start()
    {
        // The position is read in Start, before the object is deactivated.
        initial_position = this.transform.position;
        ManagerDiary.SetReferenceBgDescSlider(this.gameObject);
        animator_comp = gameObject.GetComponent<Animator>();
        if (animator_comp == null)
        {
            animator_comp = gameObject.AddComponent<Animator>();
            RuntimeAnimatorController runtimeAnimatorCont = Resources.Load("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            animator_comp.runtimeAnimatorController = runtimeAnimatorCont;
        }
        DontDestroyOnLoad(this.gameObject);

        this.gameObject.SetActive(false);
    }

    void OnEndOfAlphaToOne()
    {
    }

    void OnEndOfAlphaToZero()
    {
    }
}
