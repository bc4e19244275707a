/*
 * Passes each click to the minigame controller's sc01_shoot_processing. Clicks must be at least
 * 0.11 s apart, and no IMGUI control may hold the mouse.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_shoot_class : MonoBehaviour
{
	// Use this for initialization

	sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	float TimeMDownFireOnce;

    ManagerGlobaLFunc PMClobalFunc;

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
				Psc01_control_class.sc01_shoot_processing ();
			}
            // The timestamp is refreshed even when hotControl blocks the click.
            TimeMDownFireOnce = Time.time;
        }
    }

    // Update is called once per frame
    void Update()
    {
        
    }
}
