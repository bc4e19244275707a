/*
 * The minigame's Next button. Clicks and hovers are ignored while a double game is running or a
 * money flow is in progress. Otherwise a debounced click sets the pushed sprite on the strelka
 * object, plays the reset sound, hides this button and calls next_processing on the controller.
 * Hovering changes the strelka's sprite, not this object's.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_next_class : MonoBehaviour
{
	// Use this for initialization

	sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
    public GameObject strelka;
    float TimeMDownFireOnce;

    //sprites
    public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;

    void Start()
    {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

        Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
    }

    void OnMouseDown()
    {

		if (ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
		{
			return;
		}

		// curP is only there to satisfy the out parameter and is never read.
		bool curP;
		if (ManagerMoneyControl.IsFlowMoneyInProgress(out curP)) //disable inactive
		{
			return;
		}

		//как предохранитель при нажатии кнопки
		if (TimeMDownFireOnce + 0.11 < Time.time)
        {
			if (GUIUtility.hotControl == 0) {
				strelka.GetComponent<SpriteRenderer> ().sprite = reset_push;

				ManagerSound.PlaySound("reset", 2);
				// A deactivated object gets no mouse events, so the button stays inert until
				// something activates it again.
				this.gameObject.SetActive (false);

				Psc01_control_class.next_processing ();
			}
			TimeMDownFireOnce = Time.time;
        }
    }

	void reset_back(){
		strelka.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}

	void OnMouseEnter(){
		bool curP;
		if (ManagerMoneyControl.IsFlowMoneyInProgress(out curP)) //disable inactive
		{
			return;
		}

		if (ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
		{
			return;
		}
		strelka.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit(){
		bool curP;
		if (ManagerMoneyControl.IsFlowMoneyInProgress(out curP)) //disable inactive
		{
			return;
		}
		if (ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game)
		{
			return;
		}
		strelka.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}   

    // Update is called once per frame
    void Update()
    {
        
    }
}
