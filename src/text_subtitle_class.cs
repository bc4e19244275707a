/*
 * Fades a subtitle's TextMesh in or out linearly over a given duration. StartFadeIn and
 * StartFadeOut set the starting alpha, the start time and a direction flag. Update then ramps the
 * alpha by the elapsed Time.time until the duration is reached.
 */
using UnityEngine;

public class text_subtitle_class : MonoBehaviour
{
    #region private_fields
    bool F_start_fade_in;
    bool F_start_fade_out;
    TextMesh compTextMesh;
    float startTime;
    float durationTime;
    #endregion public_fields

    void Start()
    {        
        compTextMesh = gameObject.GetComponent<TextMesh>();
        // The object is hidden at start, so a caller must activate it for Update to run the fade.
        // The StartFadeIn and StartFadeOut methods rely on the TextMesh cached here.
        this.gameObject.SetActive(false);
    }
    /// <summary>
    /// Start subtitle fade in 
    /// </summary>
    /// <param name="duration">
    /// duration of fade in process
    /// </param>
    public void StartFadeIn(float duration)
    {
        F_start_fade_in = true;
        F_start_fade_out = false;
        durationTime = duration;
        // Each new call restarts the timing and overrides any fade in progress, whichever
        // direction it was going.
        startTime = Time.time;
        Color newcolor = compTextMesh.color;
        newcolor.a = 0.0f;
        compTextMesh.color = newcolor;
    }
    /// <summary>
    /// Start subtitle fade out
    /// </summary>
    /// <param name="duration">
    /// duration of fade out process
    /// </param>
    public void StartFadeOut(float duration)
    {
        F_start_fade_in = false;
        F_start_fade_out = true;
        durationTime = duration;
        startTime = Time.time;
        Color newcolor = compTextMesh.color;
        newcolor.a = 1.0f;
        compTextMesh.color = newcolor;
    }
    void Update ()
    {
        if (F_start_fade_in)
        {
            Color newcolor = compTextMesh.color;
            float pass_time = Time.time - startTime;
            // For example, a duration of 2 with 0.5 s elapsed gives alpha 0.25. A duration of 0 or
            // less skips the division and sets the final alpha at once.
            if (pass_time < durationTime)
            {
                newcolor.a = pass_time / durationTime;
            }
            else
            {
                newcolor.a = 1.0f;
                F_start_fade_in = false;
            }
            compTextMesh.color = newcolor;
        }
        else
            if (F_start_fade_out)
            {
                Color newcolor = compTextMesh.color;
                float pass_time = Time.time - startTime;
                if (pass_time < durationTime)
                {
                    // Mirrors the fade-in ramp, going from 1 down to 0.
                    newcolor.a = 1 - (pass_time / durationTime);
                }
                else
                {
                    newcolor.a = 0.0f;
                    F_start_fade_out = false;
                }
                compTextMesh.color = newcolor;
            }
    }
}
