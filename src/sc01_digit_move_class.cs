/*
 * Glides its object in local space from pos_begin to pos_end at a constant 2 units per second once
 * start_move is called, with Update interpolating each frame and snapping exactly onto pos_end at
 * the finish.
 */
using UnityEngine;
 
 
public class sc01_digit_move_class : MonoBehaviour
{
    float dist;
    float koeff;
    public int f_move = 0;
    public Vector3 pos_begin;
    public Vector3 pos_end;
    private Vector3 pos_current_v3;
    float startMoveTime;
    float move_distance;
    float move_time;
    
    private void Start()
    {
    }
 
    public void start_move()
    {
        move_distance = Vector3.Distance(pos_begin , pos_end );
        // Speed is 2 units per second: a 6-unit trip takes 3 seconds.
        move_time = move_distance / 2;
        startMoveTime = Time.time;
        f_move = 1;
    }
 
    void Update()
    {
        if (f_move == 1)
        {
            koeff = ((Time.time - startMoveTime) / move_time);
            // Zero distance makes move_time zero, so koeff is infinite or NaN, fails this test,
            // and the move ends on its first frame.
            if (koeff < 1)
            {
                pos_current_v3 = Vector3.Lerp(pos_begin, pos_end, koeff);
                gameObject.transform.localPosition = pos_current_v3;
            }
            else
            {
                pos_current_v3 = pos_end;
                f_move = 0;
                gameObject.transform.localPosition = pos_current_v3;
 
            }
        }
    }
 
}
