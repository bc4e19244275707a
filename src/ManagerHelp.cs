/*
 * Drives the hint button and the hint markers through a static singleton whose scene references
 * are each handed in by a setter before use. Pressing the button hides the idle sprite and its
 * collider, plays the push animation and stores the bool passed in. When the push ends, a false
 * flag runs the shifting fill overlay, while a true flag goes straight to ShiftOverlayEnded, which
 * re-enables the button collider and starts the glow. Hint markers are placed either on a target
 * object or at given coordinates. A random unfound item can be chosen automatically, and
 * CloseAllHelpHint resets and hides every marker.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Lean2DExtrude;

public class ManagerHelp
{
    /// <summary>
    /// Created lazily by Instance; every other field is static, so they are shared no matter which
    /// object calls the setters.
    /// </summary>
    private static ManagerHelp _instance;
    public static GameObject PHelpIdleAnim;
    private static GameObject PHelpShiftFillOverlay;
    private static GameObject PHelpUrovenAnim;
    private static GameObject PHelpFillOverlay;
    private static GameObject PHelpGlowFull;
    private static GameObject PHelpPushAnim;
    public static GameObject PHelpParticleMain;
    private static GameObject PHelpPointMain1;
    private static GameObject PHelpPointMain2;
    private static GameObject PHelpPointAdditional2;
    private static GameObject PHelpPointAdditional1;
    private static ManagerGlobaLFunc PMClobalFunc;
    /// <summary>
    /// Written by PressHelpButton and read by PushAnimationEnded to decide whether the shift
    /// overlay plays or is skipped.
    /// </summary>
    private static bool bFullMoment;


    //внутренняя реализация
    protected ManagerHelp()
    {
    }

    public void setReferenceHelpParticleMain(GameObject gObj)
    {
        PHelpParticleMain = gObj;
    }

    public void setReferenceHelpIdleAnim(GameObject gObj)
    {
        PHelpIdleAnim = gObj;
    }

    /// <summary>
    /// The overlay sprite is switched off on registration; PushAnimationEnded enables its
    /// SpriteRenderer again only when the stored flag is false.
    /// </summary>
    public void setReferenceHelpShiftFillOverlay(GameObject gObj)
    {
        PHelpShiftFillOverlay = gObj;
        ManagerGlobaLFunc.SetVisible(PHelpShiftFillOverlay, false);
    }

    public void setReferenceHelpUrovenAnim(GameObject gObj)
    {
        PHelpUrovenAnim = gObj;
        ManagerGlobaLFunc.SetVisible(PHelpUrovenAnim, false);
    }

    public void setReferenceHelpFillOverlay(GameObject gObj)
    {
        PHelpFillOverlay = gObj;
    }

    public void setReferenceHelpGlowFull(GameObject gObj)
    {
        PHelpGlowFull = gObj;
        ManagerGlobaLFunc.SetVisible(PHelpGlowFull, false);
    }

    public void setReferenceHelpPushAnim(GameObject gObj)
    {
        PHelpPushAnim = gObj;
        ManagerGlobaLFunc.SetVisible(PHelpPushAnim, false);
    }

    public void setReferenceHelpMainPoint1(GameObject gObj)
    {
        PHelpPointMain1 = gObj;
    }

    public void setReferenceHelpMainPoint2(GameObject gObj)
    {
        PHelpPointMain2 = gObj;
    }

    public void setReferenceHelpAdditionalPoint2(GameObject gObj)
    {
        PHelpPointAdditional2 = gObj;
    }

    public void setReferenceHelpAdditionalPoint1(GameObject gObj)
    {
        PHelpPointAdditional1 = gObj;
    }

    //открытый интерфейс
    public static ManagerHelp Instance
    {
        get
        {
            // The first access creates the singleton, caches the global helper and calls
            // GetMaximumCommonInterfHeight(true) once; later accesses return the cached object
            // without repeating that call.
            if (_instance == null)
            {
                _instance = new ManagerHelp();
                PMClobalFunc = ManagerGlobaLFunc.Instance;
                PMClobalFunc.GetMaximumCommonInterfHeight(true);
            }
            return _instance;
        }
    }

    public static void PressHelpButton(bool bfull_momentum)
    {
        // Disabling the idle collider stops further presses until ShiftOverlayEnded turns it back
        // on, so one press sequence cannot overlap another.
        PHelpIdleAnim.GetComponent<SpriteRenderer>().enabled = false;
        PHelpIdleAnim.GetComponent<CircleCollider2D>().enabled = false;
        PHelpPushAnim.GetComponent<SpriteRenderer>().enabled = true;
        PHelpPushAnim.GetComponent<Animator>().SetTrigger("F_start_push_animation");
        bFullMoment = bfull_momentum;
    }

    public static void PushAnimationEnded()
    {
        PHelpIdleAnim.GetComponent<SpriteRenderer>().enabled = true;
        PHelpPushAnim.GetComponent<SpriteRenderer>().enabled = false;
        // Firing the end trigger lets the push animator leave its push state, ready for the next
        // press.
        PHelpPushAnim.GetComponent<Animator>().SetTrigger("F_end_push_animation");
        if (!bFullMoment)
        {
            PHelpShiftFillOverlay.GetComponent<SpriteRenderer>().enabled = true;
            PHelpUrovenAnim.GetComponent<SpriteRenderer>().enabled = true;
            // Both the overlay and the level sprite are enabled first, then the overlay component
            // is handed the level animation object to animate.
            PHelpShiftFillOverlay.GetComponent<help_shift_overlay>().StartShiftUroven(PHelpUrovenAnim);
        }
        else {
            ShiftOverlayEnded();
        }
    }
    /// <summary>
    /// This is the last step of the press sequence, and it is called directly when the flag is
    /// true. Clicks are accepted again here, and the glow starts; GlowFullShowEnded later hides the
    /// glow sprite.
    /// </summary>
    public static void ShiftOverlayEnded()
    {
        PHelpIdleAnim.GetComponent<CircleCollider2D>().enabled = true;
        PHelpShiftFillOverlay.GetComponent<SpriteRenderer>().enabled = false;
        PHelpUrovenAnim.GetComponent<SpriteRenderer>().enabled = false;
        PHelpGlowFull.GetComponent<SpriteRenderer>().enabled = true;
        PHelpGlowFull.GetComponent<help_glow_full_class>().StartShowGlowFull();
    }

    public static void GlowFullShowEnded()
    {
        PHelpGlowFull.GetComponent<SpriteRenderer>().enabled = false;
    }

    /// <summary>
    /// A non-null target wins and the coordinates are ignored. Both main markers share one spot,
    /// and its z always comes from the first marker's help_point_class. For example, a target at
    /// (4, -2, 10) with initial_position_z 7 puts the markers and the particle at (4, -2, 7).
    /// </summary>
    public static void ShowHelpHintMain(GameObject gObjTargHelp, float posXHelp, float posYHelp)
    {
        Vector3 posBuf;

        if (gObjTargHelp != null)
        {
            posBuf = gObjTargHelp.transform.position;
            posBuf.z = PHelpPointMain1.GetComponent<help_point_class>().initial_position_z;
            PHelpPointMain1.transform.position = posBuf;
            PHelpPointMain2.transform.position = posBuf;
        }
        else
        {
            // All three fields are assigned one by one, which is what makes the struct fully
            // assigned in this branch.
            posBuf.x = posXHelp;
            posBuf.y = posYHelp;
            posBuf.z = PHelpPointMain1.GetComponent<help_point_class>().initial_position_z;
            PHelpPointMain1.transform.position = posBuf;
            PHelpPointMain2.transform.position = posBuf;
        }

        // The main markers and the particle are moved to the Interface layer whatever layer the
        // target is on.
        PHelpPointMain1.layer = LayerMask.NameToLayer("Interface");
        PHelpPointMain2.layer = LayerMask.NameToLayer("Interface");
        PHelpParticleMain.layer = LayerMask.NameToLayer("Interface");
        PHelpParticleMain.transform.position = posBuf;
        PHelpParticleMain.SetActive(true);
        // Turning looping off, clearing and then playing restarts a single burst from empty on
        // each call instead of adding to the particles already shown.
        PHelpParticleMain.GetComponent<ParticleSystem>().loop = false;
        PHelpParticleMain.GetComponent<ParticleSystem>().Clear();
        PHelpParticleMain.GetComponent<ParticleSystem>().Play();
        
        PHelpPointMain1.SetActive(true);
        PHelpPointMain1.GetComponent<Animator>().SetTrigger("F_start_anim1");
        PHelpPointMain2.SetActive(true);
        PHelpPointMain2.GetComponent<Animator>().SetTrigger("F_start_anim1");
    }

    /// <summary>
    /// Unlike the main hint, these markers take the target's layer and keep their current layer
    /// when the target is null, and no particle is played.
    /// </summary>
    public static void ShowHelpHintAdditional(GameObject gObjTargHelp, float posXHelp, float posYHelp)
    {
        Vector3 posBuf;

        if (gObjTargHelp != null)
        {
            PHelpPointAdditional1.layer = gObjTargHelp.layer;
            PHelpPointAdditional2.layer = gObjTargHelp.layer;
            posBuf = gObjTargHelp.transform.position;
            posBuf.z = PHelpPointAdditional1.GetComponent<help_point_class>().initial_position_z;
            PHelpPointAdditional1.transform.position = posBuf;
            PHelpPointAdditional2.transform.position = posBuf;
        }
        else
        {
            posBuf.x = posXHelp;
            posBuf.y = posYHelp;
            posBuf.z = PHelpPointAdditional1.GetComponent<help_point_class>().initial_position_z;
            PHelpPointAdditional1.transform.position = posBuf;
            PHelpPointAdditional2.transform.position = posBuf;
        }

        PHelpPointAdditional1.SetActive(true);
        PHelpPointAdditional1.GetComponent<Animator>().SetTrigger("F_start_anim1");
        PHelpPointAdditional2.SetActive(true);
        PHelpPointAdditional2.GetComponent<Animator>().SetTrigger("F_start_anim1");
    }

    /// <summary>
    /// GetNotFoundedHogObjs returns null when nothing qualifies, so both a null and an empty list
    /// give false. Random.Range with ints excludes the upper bound, so with 3 items Num is 0, 1 or
    /// 2. The coordinates passed are unused because the target is never null here.
    /// </summary>
    public static bool AutoShowHelpHintMainInHog()
    {
        System.Int32 Num;
        List<GameObject> ListObjs;
        ListObjs = ((HogImplementationClass)ManagerHog.GetHogReference(EnHogType.any, null)).GetNotFoundedHogObjs();

        if ((ListObjs != null) && (ListObjs.Count != 0))
        {
            Num = UnityEngine.Random.Range(0, ListObjs.Count);
            ShowHelpHintMain(ListObjs[Num], 0, 0);
            return true;
        }
        else
        {
            return false;
        }
    }

    public static void CloseAllHelpHint()
    {
        Animator anim;
        // Only the first main marker is tested; the other three are dereferenced on the assumption
        // they were registered along with it.
        if (PHelpPointMain1 != null)
        {
            anim = PHelpPointMain1.GetComponent<Animator>();
            anim.SetBool("F_start_anim1", false);
            // Each animator has its bool cleared and its playback time rewound before the markers
            // are deactivated.
            anim.playbackTime = 0.0f;
            anim = PHelpPointMain2.GetComponent<Animator>();
            anim.SetBool("F_start_anim1", false);
            anim.playbackTime = 0.0f;
            anim = PHelpPointAdditional1.GetComponent<Animator>();
            anim.SetBool("F_start_anim1", false);
            anim.playbackTime = 0.0f;
            anim = PHelpPointAdditional2.GetComponent<Animator>();
            anim.SetBool("F_start_anim1", false);
            anim.playbackTime = 0.0f;
            PHelpPointMain1.SetActive(false);
            PHelpPointMain2.SetActive(false);
            PHelpPointAdditional1.SetActive(false);
            PHelpPointAdditional2.SetActive(false);
        }
    }
}
