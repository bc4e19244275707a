/*
 * Opens the minigame's help. A click first stops the strelka by setting its f_rotate to 0. It then
 * shows the pushed sprite for 0.2 s, plays the reset sound, activates help_fon and calls
 * help_begin on its sc01_help_class. Hovering swaps between the glow and normal sprites.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_help_class : MonoBehaviour
{
	// Use this for initialization

	sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	float TimeMDownFireOnce;

    public GameObject help_fon;

    //sprites
    public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;

    public GameObject strelka;

    void Start()
    {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

        Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
    }

    void OnMouseDown()
    {      
        //как предохранитель при нажатии кнопки
        if (TimeMDownFireOnce + 0.11 < Time.time)
        {
			if (GUIUtility.hotControl == 0) {

                // The rotation stays stopped while the help is shown. The close-help button
                // restarts it with start_rotate when game_mode is 2.
                strelka.GetComponent<sc01_strelka_class>().f_rotate = 0;

				this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;

				Invoke ("reset_back", 0.2f);

				ManagerSound.PlaySound("reset", 2);

                help_fon.SetActive(true);
                help_fon.GetComponent<sc01_help_class>().help_begin();
			}
            TimeMDownFireOnce = Time.time;
        }

    }

	void reset_back(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}

	void OnMouseEnter(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}   

    // Update is called once per frame
    void Update()
    {
        
    }
}
