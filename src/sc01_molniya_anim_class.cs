/*
 * A lightning strip of the minigame. Once flag is 1 it shows for 16 frames of 0.03 s and then
 * destroys its object, as the other one-shot animations do.
 */
using UnityEngine;

public class sc01_molniya_anim_class : MonoBehaviour
{
    public int flag;
    float TimeStart = -1f;

    void Update()
    {
        if (flag == 1)
        {
            if (TimeStart < 0f) TimeStart = Time.time;
            if (Time.time - TimeStart >= 16 * 0.03f) Destroy(gameObject);
        }
    }
}
