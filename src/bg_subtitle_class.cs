/*
 * Stretches the subtitle background horizontally to fill the main orthographic camera's view
 * width, which is 2 × orthographicSize × aspect, then hides it.
 */
using UnityEngine;

public class bg_subtitle_class : MonoBehaviour
{
	// Use this for initialization
	void Start ()
    {
        Vector3 scale;
        float sprite_width = gameObject.GetComponent<SpriteRenderer>().bounds.size.x;
        scale = transform.localScale;
        scale.x = scale.x * (2 * Camera.main.orthographicSize * Camera.main.aspect) / sprite_width;
        transform.localScale = scale;
        this.gameObject.SetActive(false);
	}	
}
