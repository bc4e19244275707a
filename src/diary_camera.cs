/*
 * Keeps the journal camera across scene loads and, in Awake, has ManagerGlobaLFunc set its aspect
 * ratio and journal settings.
 */
using UnityEngine;

public class diary_camera : MonoBehaviour
{
    private ManagerGlobaLFunc PMClobalFunc;

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);

        PMClobalFunc = ManagerGlobaLFunc.Instance;

        ManagerGlobaLFunc.InitCameraAspectRatioOnStart(this.gameObject.GetComponent<Camera>());
        PMClobalFunc.InitSettingDiaryCamera(this.gameObject.GetComponent<Camera>());
    }
}
