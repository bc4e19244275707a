/*
 * Moves a light from pos_begin to pos_end at 6 units per second, turned to face the way it
 * travels. On arrival it has the minigame controller explode the tile at new_place, the cell it
 * flies to, and destroys itself.
 */
using UnityEngine;

public class sc01_svet_class : MonoBehaviour
{
    public int new_place;
    public GameObject ObjCtrlMinigame;
    public Vector3 pos_begin;
    public Vector3 pos_end;
    public int f_move;

    float startMoveTime;
    float move_time;

    public void start_move()
    {
        move_time = Vector3.Distance(pos_begin, pos_end) / 6.0f;
        startMoveTime = Time.time;
        f_move = 1;
        float angel = Mathf.Atan2(pos_begin.x - pos_end.x, pos_end.y - pos_begin.y) * Mathf.Rad2Deg;
        gameObject.transform.rotation = Quaternion.Euler(0f, 0f, angel);
    }

    void Update()
    {
        if (f_move == 1)
        {
            float koeff = (Time.time - startMoveTime) / move_time;
            if (koeff < 1.0f)
            {
                gameObject.transform.localPosition = Vector3.Lerp(pos_begin, pos_end, koeff);
            } else {
                gameObject.transform.localPosition = pos_end;
                f_move = 0;
                sc01_control_class Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
                Pcntr.sc01_generate_crash_ball(Pcntr.Buf_Index[new_place], new_place);
                Destroy(gameObject);
            }
        }
    }
}
