/*
 * Keeps a lock sprite across scene loads, stretches it once in Start to cover the main camera's
 * orthographic view, then hides and deactivates it.
 */
using UnityEngine;

public class full_lock_class : MonoBehaviour
{

    void Awake()
    {
        DontDestroyOnLoad(this.gameObject);
    }

    void Start()
    {
        float width;
        float height;
        var spriteRenderer = GetComponent<Renderer>();
        // Determine the sprite's width and height relative to the
        // scene. Note that bounds is calculated based on all active
        // renderers attached to that object and its children.
        width = spriteRenderer.bounds.size.x;
        height = spriteRenderer.bounds.size.y;

        // The camera's height is simply is twice its orthographic
        // size on which 2 is the distance from the camera to
        // sprite. Conceptually, the width is the camera's height
        // multiplied by its aspect ratio. We divide the sprite's true,
        // scene size by the camera's.
        float worldScreenHeight;

        worldScreenHeight = Camera.main.orthographicSize;


        var newSpriteScale = transform.localScale;
        // Each factor is the view size divided by the current world size, times the current scale:
        // orthographicSize 5, aspect 16/9 and 2x2 bounds at scale 1 give x = 2*(1.78*5)/2 = 8.89
        // and y = 2*5/2 = 5.
        newSpriteScale.x = (2 * ((Camera.main.aspect * worldScreenHeight) / width)) * transform.localScale.x;
        newSpriteScale.y = (2 * (worldScreenHeight / height)) * transform.localScale.y;

        transform.localScale = newSpriteScale;

        gameObject.GetComponent<SpriteRenderer>().enabled = false;
        gameObject.SetActive(false);
    }

}
