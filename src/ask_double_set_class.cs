/*
 * Root of the double-game prompt: it registers itself with ManagerDialog and holds the bound
 * colliders and double-game controller that the other prompt scripts reach. It also maps points
 * seen by the main orthographic camera into CamParticle's perspective view.
 */
using UnityEngine;

public class ask_double_set_class : MonoBehaviour
{
public Camera CamParticle;

public BoxCollider2D collPhyMiddleBound;
public BoxCollider2D collPhyBottomBound;
public BoxCollider2D collPhyMiddleBoundDouble;

public double_game_set_class Pdouble_game_set_class;	


Plane PPlaneEff;



    void Start ()
	{
     ManagerDialog.SetReferenceObjDoubleGameControl(gameObject);
     PPlaneEff = new Plane(Vector3.forward, new Vector3(0.0f,0.0f,0.0f));
	}


    /// <summary>
    /// Converts the world point to a screen point with Camera.main, casts a ray from CamParticle
    /// through that screen point, and returns where the ray meets the plane z = z_persp_pos.
    /// </summary>
    public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
    {
	
    Vector3 mouse_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);

        float dist_vanish;
        // Setup the ray that passes from the camera through the mouse position
        Ray ray_p = CamParticle.ScreenPointToRay(mouse_v3);
        // This plane represents the xy plane at z_persp_pos (position of the object) 
         PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0.0f, 0.0f, z_persp_pos));
        PPlaneEff.Raycast(ray_p, out dist_vanish);

        mouse_v3 =  ray_p.GetPoint(dist_vanish);

	return mouse_v3;
    }

}
