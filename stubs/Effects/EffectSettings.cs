/*
 * Stand-in for the particle effect pack's settings components (third-party, not served by any
 * registry): they move their effect toward Target at MoveSpeed and stop after MoveDistance.
 * Nothing is drawn.
 */
using UnityEngine;

public class EffectSettings : MonoBehaviour
{
    public GameObject Target;
    public float MoveDistance;
    public float MoveSpeed;
    float moved;

    void Update()
    {
        if (Target == null || moved >= MoveDistance) return;
        float step = Mathf.Min(MoveSpeed * Time.deltaTime, MoveDistance - moved);
        transform.position = Vector3.MoveTowards(transform.position, Target.transform.position, step);
        moved += step;
    }
}

public class EffectSettings_v1 : EffectSettings
{
}
