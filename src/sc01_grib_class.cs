/*
 * Holds a board item's place number, type number and light template, and fetches the controller
 * from ObjCtrlMinigame on Start; its other methods are empty.
 */
using UnityEngine;

public class sc01_grib_class : MonoBehaviour
{
    public int grib_place;
    public int grib_type;
    private sc01_control_class Pcntr;
    public GameObject ObjCtrlMinigame;
    public GameObject svet_temp;

    void Start()
    {
        Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
    }

    private void onScalingPackEnd()
    {

    }

    private void Update()
    {

    }
}
