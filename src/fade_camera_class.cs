/*
 * Hands this object's Camera to ManagerGlobaLFunc as the fade camera, keeps the object across
 * scene loads and starts with the camera disabled.
 */
using UnityEngine;

public class fade_camera_class : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;
    // Use this for initialization
    void Start()
    {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        PMClobalFunc.SetReferenceFadeCamera(this.gameObject.GetComponent<Camera>());
        DontDestroyOnLoad(this.gameObject);
        GetComponent<UnityEngine.Camera>().enabled = false;
    }
}
