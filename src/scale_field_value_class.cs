/*
 * Makes its transform pulse by adding sin(speed_scale·t)·amplitude_scale uniformly to a base
 * scale. For example, speed 8 and amplitude 0.1 swing a scale of 1 between 0.9 and 1.1 about every
 * 0.79 s.
 */
using UnityEngine;


public class scale_field_value_class : MonoBehaviour, IScaleFieldValue
{
    public float speed_scale = 8;
    public float amplitude_scale = 0.1f;

    Vector3 init_scale_v3 = Vector3.one;
    Vector3 start_scale_v3 = Vector3.one;
    private bool b_process_scale = false;
    private bool b_fast_stop;
    private bool b_slow_stop;

    private float startTime;


    // for slow stop
    private float prev_sin_ang;

    void Awake()
    {
        init_scale_v3 = transform.localScale;
    }

    void Start()
    {
        
    }

    void Update()
    {
        if (b_process_scale)
        {
            // Time advances only while pulsing, so a restart that is not from the initial scale
            // continues the wave where it left off.
            startTime += Time.deltaTime;
            float cur_sin_value = Mathf.Sin(speed_scale * startTime);

            // A slow stop waits until the sine changes sign or hits zero, which is where the
            // offset is near zero, so snapping back to the base scale makes no visible jump.
            if (b_slow_stop && (cur_sin_value*prev_sin_ang <= 0))
            {
                transform.localScale = start_scale_v3;
                b_process_scale = false;
                b_slow_stop = false;
            }
            else
            {
                // only scale
                transform.localScale = start_scale_v3 + Vector3.one * amplitude_scale * cur_sin_value;
            }

            prev_sin_ang = cur_sin_value;
        }    
    }







    public void SetScaleParameters(float speed, float amplitude)
    {
        speed_scale = speed;
        amplitude_scale = amplitude;
    }

    public void SetInitScale(Vector3 init_sc_v3)
    {
        init_scale_v3 = init_sc_v3;
    }

    public void StartScale(bool b_from_init_scale)
    {
        // Calls made while a pulse is running are ignored, and the base scale is not changed.
        if (!b_process_scale)
        {
            b_process_scale = true;

            if (b_from_init_scale)
            {
                start_scale_v3 = init_scale_v3;
                startTime = 0;
            }
            else
            {
                start_scale_v3 = transform.localScale;
            }
        }
    }

    public void StopScale(bool b_immediatly, bool b_jump_to_init_scale)
    {
        b_fast_stop = b_immediatly;
        b_slow_stop = !b_immediatly;

        // An immediate stop freezes the current scale unless jumping back to the initial scale is
        // requested.
        if (b_immediatly)
        {
            b_process_scale = false;

            if (b_jump_to_init_scale)
            {
                transform.localScale = init_scale_v3;
            }
        }

    }
}
