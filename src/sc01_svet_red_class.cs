/*
 * Moves a light effect in a straight line from pos_begin to pos_end at a fixed speed, turned to
 * face the way it travels. Set both positions, then call start_move. Update then moves the
 * object's local position each frame until it arrives. On arrival it asks the minigame controller
 * for a ball of new_color at new_place and destroys itself.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_svet_red_class : MonoBehaviour
{
    public int new_color;
    public int new_place;

    private sc01_control_class Pcntr;
    public GameObject ObjCtrlMinigame;

    private float dist;
    private float koeff;
    public int f_move;

    public Vector3 pos_begin;
    public Vector3 pos_end;

    Vector3 pos_current_v3;

    float startMoveTime;
    float move_distance;
    float move_time;
    float angel;

    // Use this for initialization
    void Start()
    {
        Pcntr = ObjCtrlMinigame.GetComponent<sc01_control_class>();
    }

    public void start_move()
    {
        move_distance = Vector3.Distance(pos_begin, pos_end);
        // The speed is 6 units per second, so a distance of 3 gives a move_time of 0.5 s. If the
        // two points are equal, move_time is 0 and the first Update treats the move as finished.
        move_time = move_distance / 6.0f;
        startMoveTime = Time.time;
        f_move = 1;

        // Atan2(-dx, dy) measures the angle from the up axis. For begin (0,0) and end (1,0) it
        // gives -90 degrees, which turns the sprite's up direction to the right.
        angel = Mathf.Atan2(pos_begin.x - pos_end.x, pos_end.y - pos_begin.y);
        angel = angel * Mathf.Rad2Deg;
        gameObject.transform.rotation = Quaternion.Euler(0f, 0f, angel);
    }

    // Update is called once per frame
    void Update()
    {
        if (f_move == 1)
        {
            koeff = (Time.time - startMoveTime) / move_time;

            if (koeff < 1.0f)
            {
                pos_current_v3 = Vector3.Lerp(pos_begin, pos_end, koeff);
            } else {
                pos_current_v3 = pos_end;

                f_move = 0;
                Pcntr.sc01_generate_new_ball(new_color, new_place);
                Destroy(gameObject);
            }

            // This runs on every moving frame, including the arrival frame, because Destroy takes
            // effect only after the current frame.
            ManagerPackOperation.RemoveFromQueueAppearDisappearPack(gameObject, false);
            gameObject.transform.localPosition = pos_current_v3;
        }
    }
}
