/*
 * Adds a credits background to MainMenuGlobClass.ListCredits, saves its start position and hides
 * it. SetInitialParameters then places it at that position plus the given offset, at unit scale.
 */
using UnityEngine;

public class BgCreditsMenuClass : MonoBehaviour, I3dScaleInitParam {
    //  Частные переменные (private):
    private Vector3 initial_position;

    // Use this for initialization
    void Start() {
        MainMenuGlobClass.ListCredits.Add(gameObject);
        initial_position = transform.position;
        gameObject.SetActive(false);
    }

    //  из I3dScaleInitParam (public):
    public void SetInitialParameters(Vector3 CorrectV3) {
        transform.position = CorrectV3 + initial_position;
        transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
    }
}
