/*
 * Scales the object so its renderer covers the main orthographic camera's whole view, 2 ×
 * orthographicSize high and that height times aspect wide, then hides it until it is shown.
 */
using UnityEngine;

public class fade_video_class : MonoBehaviour
{
    void Start()
    {        
        float sprite_width = GetComponent<Renderer>().bounds.size.x;
        float sprite_heigh = GetComponent<Renderer>().bounds.size.y;
        float proport = Camera.main.orthographicSize;
        Vector3 scale = transform.localScale;
        scale.x = 2 * (Camera.main.aspect * proport / sprite_width) * transform.localScale.x;
        scale.y = 2 * (proport / sprite_heigh) * transform.localScale.y;
        transform.localScale = scale;
        this.gameObject.SetActive(false);
    }
}
