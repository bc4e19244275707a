/*
 * Each frame, logs a debug message when the attached Collider2D's world bounds size no longer
 * matches the size recorded in Start.
 */
using UnityEngine;
using TexturePacker;

public class sc01_test_digit_collider_class : MonoBehaviour {

    Collider2D spRend;

    private Vector3 init_size_v2;
    private Vector3 cur_size_v2;


    // Use this for initialization
    void Start()
    {
        spRend = GetComponent(typeof(Collider2D)) as Collider2D;
        init_size_v2 = spRend.bounds.size;
    }

    // Update is called once per frame
    void Update()
    {
        cur_size_v2 = spRend.bounds.size;

        // Once the size differs, the message repeats every frame for as long as the difference
        // lasts.
        if (cur_size_v2 != init_size_v2) {
            Debug.Log(this.gameObject.name + " collider size changed: init = (" + init_size_v2.ToString()
                + ")currrent = (" + cur_size_v2.ToString() + ")");
        }
    }
}
