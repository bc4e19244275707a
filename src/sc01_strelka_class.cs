/*
 * The minigame's arrow. While f_rotate is 1 it turns around z; the help sets f_rotate to 0 to
 * stop it, and start_rotate starts it again.
 */
using UnityEngine;

public class sc01_strelka_class : MonoBehaviour
{
    public int f_rotate;
    public float speed_rotate = 90.0f;

    public void start_rotate()
    {
        f_rotate = 1;
    }

    void Update()
    {
        if (f_rotate == 1)
        {
            transform.Rotate(0f, 0f, speed_rotate * Time.deltaTime);
        }
    }
}
