/*
 * A sprite button that turns the minigame's help to its next page. A click first restarts the
 * strelka's rotation if the controller's game_mode is 2. It then plays the reset sound, shows the
 * pushed sprite for 0.2 s and calls next_page on the help object. Hovering swaps in the glow
 * sprite.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_close_help_class : MonoBehaviour
{
	// Use this for initialization

	sc01_help_class Psc01_help_class;
	public GameObject ObjCtrlHelp;
	float TimeMDownFireOnce;

	//sprites

	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;

    public GameObject strelka;
	sc01_control_class Pcntr;

    public GameObject control_obj;

    void Start()
	{
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		Psc01_help_class = ObjCtrlHelp.GetComponent<sc01_help_class> ();
		Pcntr = control_obj.GetComponent<sc01_control_class>();
	}

	void OnMouseDown(){
		//как предохранитель при нажатии кнопки
		if (TimeMDownFireOnce + 0.11 < Time.time) {

			// A nonzero hotControl means an IMGUI control owns the mouse, so the sprite button
			// stays inactive.
			if (GUIUtility.hotControl == 0) {

				if (Pcntr.game_mode == 2) {
					strelka.GetComponent<sc01_strelka_class> ().start_rotate ();
				}				

				ManagerSound.PlaySound("reset", 2);
				this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;

				// reset_back sets the normal sprite, not the glow, so a pointer still over the
				// button sees it unlit until it re-enters.
				Invoke ("reset_back", 0.2f);

				Psc01_help_class

					.next_page();
			};
			TimeMDownFireOnce = Time.time;
		};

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
	void Update () {
		
	}
}
