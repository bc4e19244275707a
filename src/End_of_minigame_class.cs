/*
 * Plays the end-of-minigame sequence as a three-stage state machine driven by Update. First a
 * full-screen backdrop fades to a translucent reddish tint. Then the object flies from startPos_v3
 * to targetPos1_v3 and on to targetPos2_v3, with its trail and particle children switched on. At
 * the end it places and activates the fireworks child, re-attaches the detached backdrop and
 * steam, and five seconds later reports event 11 to the scene's sceneTemplateClass. Start expects
 * five children in a fixed order: trail, particles, fireworks, steam, backdrop.
 */
using UnityEngine;

public class end_of_minigame_class : MonoBehaviour {

    public Vector3 startPos_v3 = new Vector3(-1.7f, 1.5f, 50);
    public Vector3 targetPos1_v3 = new Vector3(0f, -2.5f, 50);
    public Vector3 targetPos2_v3 = new Vector3(3, 3, 50);

    private Color targColor = new Color(0.484375f, 0.25f, 0.25f, 0.7421875f);
    private Color startColor = new Color(0.484375f, 0.25f, 0.25f, 0f);

    private const float def_appear_bg_time = 0.4f;
    private const float def_fly_time_targ1 = 0.8f;
    private const float def_fly_time_targ2 = 1.1f;

    sceneTemplateClass PsceneTemplateClass;
    bool b_appear_bg_mg_end;
    bool b_fly_to_first_targ1;
    bool b_fly_to_first_targ2;
    float cur_flying_time;

    GameObject ObjTrailRay;
    GameObject ObjParticleRay;
    GameObject ObjFireWorks;
    ParticleSystem PParticleSystemSteam;
    GameObject ObjBgMgEnd;
    GameObject ObjSteam;

    SpriteRenderer spRendBgEndMg;

    float angle_rot;

    // Start is called before the first frame update
    void Start()
    {

        Vector3 newSize_v3;
        Vector3 scale_v3 = Vector3.one;

        b_appear_bg_mg_end = true;
        b_fly_to_first_targ1 = false;
        b_fly_to_first_targ2 = false;

        transform.position = startPos_v3;

        ObjTrailRay = transform.GetChild(0).gameObject;
        ObjParticleRay = transform.GetChild(1).gameObject;
        ObjFireWorks = transform.GetChild(2).gameObject;
        ObjSteam = transform.GetChild(3).gameObject;
        ObjBgMgEnd = transform.GetChild(4).gameObject;

        // The steam and backdrop are detached so they stay put while this object flies; they are
        // re-attached when the flight ends.
        ObjSteam.transform.parent = null;

        newSize_v3 = startPos_v3;
        newSize_v3.x = 0;
        newSize_v3.y = 0;
        newSize_v3.z += 2;
        ObjSteam.transform.position = newSize_v3;

        PParticleSystemSteam = ObjSteam.GetComponent<ParticleSystem>();
        // Pre-simulates two seconds so the steam is already spread out on the first frame.
        PParticleSystemSteam.Simulate(2f);
        PParticleSystemSteam.Play();
        

        spRendBgEndMg = ObjBgMgEnd.GetComponent<SpriteRenderer>();

        // Scales the backdrop to fill the main orthographic camera's view, e.g. orthographicSize
        // 5, aspect 1.6 and sprite extents 1 by 1 give a scale of 8 by 5.
        scale_v3.y = Camera.main.orthographicSize / spRendBgEndMg.bounds.extents.y;
        scale_v3.x = Camera.main.orthographicSize * Camera.main.aspect / spRendBgEndMg.bounds.extents.x;
        ObjBgMgEnd.transform.localScale = scale_v3;

        spRendBgEndMg.color = startColor;

        cur_flying_time = 0;

        ObjBgMgEnd.transform.parent = null;

        newSize_v3 = Vector3.zero;
        newSize_v3.z = ObjBgMgEnd.transform.position.z;
        ObjBgMgEnd.transform.position = newSize_v3;

        PsceneTemplateClass = FindObjectOfType<sceneTemplateClass>();

        transform.position = startPos_v3;


    }

    // Update is called once per frame
    void Update()
    {

        // One timer is shared by all stages, and it is reset only after the first flight.
        cur_flying_time += Time.deltaTime;


        if (b_appear_bg_mg_end) {

            float t = cur_flying_time / def_appear_bg_time;

            spRendBgEndMg.color = Color.Lerp(startColor, targColor, t);

            // Color.Lerp clamps t, so a frame that overshoots still ends on targColor.
            if (t >= 1) {
                b_appear_bg_mg_end = false;
                b_fly_to_first_targ1 = true;

                ObjTrailRay.SetActive(true);
                ObjParticleRay.SetActive(true);

            }

            return;
        }


        if (b_fly_to_first_targ1) {

            // Clamping lets t become exactly 1, which the equality check below depends on.
            float t = Mathf.Clamp01(cur_flying_time / def_fly_time_targ1);

            transform.position = Vector3.LerpUnclamped(startPos_v3, targetPos1_v3, t);

            if (t == 1) {
                b_fly_to_first_targ1 = false;
                b_fly_to_first_targ2 = true;

                cur_flying_time = 0;

            }

            return;
        }


        if (b_fly_to_first_targ2) {

            float t = Mathf.Clamp01(cur_flying_time / def_fly_time_targ2);

            transform.position = Vector3.LerpUnclamped(targetPos1_v3, targetPos2_v3, t);

            if (t == 1) {
                b_fly_to_first_targ2 = false;

                Vector3 pos = startPos_v3;
                pos.x = 0;
                pos.y = 2;
                pos.z += 1;
                ObjFireWorks.transform.position = pos;
                ObjFireWorks.SetActive(true);

                // From here on, the backdrop and steam move with this object and are destroyed
                // along with it.
                ObjBgMgEnd.transform.parent = transform;
                ObjSteam.transform.parent = transform;

                // All stage flags are now false, so later Update calls only advance the timer.
                Invoke("CloseEndOfMinigame", 5.0f);

            }

            return;
        }



    }

    void CloseEndOfMinigame() {
        // Nothing happens if Start found no sceneTemplateClass.
        if (PsceneTemplateClass != null) PsceneTemplateClass.OnSomeEvents(this.gameObject, 11);
    }

}
