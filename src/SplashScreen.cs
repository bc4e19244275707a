/*
 * Shows splash logos full screen and then loads the persist scene with the main menu as its
 * target. The sprite is scaled to fill the orthographic main camera. OnEndShowLogo, also reached
 * by a click, loads "Images/SplashScreen/logo" plus an index that starts at 2 and rises by one per
 * logo. The first index with no sprite ends the sequence.
 */
using UnityEngine;
using System.Collections;

public class SplashScreen : MonoBehaviour {
	
	private byte IndexSplash;
	private Animator animctrl;
	private float TimeMDownFireOnce;
	private Sprite texture;
    private bool F_loading_persist_scene; 

	void Start () {
		Debug.Log("in Start width =" + Screen.width + " height = " + Screen.height);
		float cameraHeight;

        float spriteWidth = gameObject.GetComponent<Renderer>().bounds.size.x;   
        float spriteHeight = gameObject.GetComponent<Renderer>().bounds.size.y;   
        
        cameraHeight = Camera.main.orthographicSize;
        Vector3 scale = transform.localScale;
        // Visible width is 2 × aspect × orthographicSize. For example, size 5 at 16:9 gives 17.78,
        // so a sprite 8.89 wide has its x scale doubled.
        scale.x = 2f * (Camera.main.aspect * cameraHeight / spriteWidth) * transform.localScale.x;
        scale.y = 2f * (cameraHeight / spriteHeight) * transform.localScale.y;
        transform.localScale = scale;

        BoxCollider2D coll2d = gameObject.GetComponent<BoxCollider2D>();
        Debug.Log("in Start coll2d.size = " + coll2d.size);
        // The collider is resized after scaling, so clicks land anywhere on the enlarged sprite.
        coll2d.size = new Vector2(gameObject.GetComponent<Renderer>().bounds.size.x, gameObject.GetComponent<Renderer>().bounds.size.y);
        Debug.Log("in Start after coll2d.size = " + coll2d.size);
		IndexSplash = 2;
		animctrl = GetComponent<Animator>();
		animctrl.SetTrigger("F_start_show_logo");	
		TimeMDownFireOnce = Time.time; 
        ManagerGlobaLFunc.FormSavePath();
	}

	void OnEndShowLogo() {
		StartCoroutine(AnalysChangeLogo());
	}

    IEnumerator AnalysChangeLogo() {
		yield return new WaitForEndOfFrame();
            string logo;

            logo = "Images/SplashScreen/logo" + IndexSplash;
            texture = Resources.Load(logo, typeof(Sprite)) as Sprite;

            if (texture != null) {
                Debug.Log("Texturewidth = " + texture.bounds.extents.x + " Textureheight = " + texture.bounds.extents.y);

                // The scale is computed from the bounds of the sprite still shown, before the new
                // sprite is assigned.
                float texWidth = GetComponent<Renderer>().bounds.size.x;
                float texHeight = GetComponent<Renderer>().bounds.size.y;

                float cameraHeight = Camera.main.orthographicSize;
                Vector3 scale = transform.localScale;
                scale.x = 2f * (Camera.main.aspect * cameraHeight / texWidth) * transform.localScale.x;
                scale.y = 2f * (cameraHeight / texHeight) * transform.localScale.y;
                transform.localScale = scale;

                IndexSplash++;
                gameObject.GetComponent<SpriteRenderer>().sprite = texture;
                animctrl.SetTrigger("F_start_show_logo");
                // The renderer stays hidden over three frame ends while the animation restarts,
                // and is then shown again.
                gameObject.GetComponent<SpriteRenderer>().enabled = false;

                yield return new WaitForEndOfFrame();
                yield return new WaitForEndOfFrame();
                yield return new WaitForEndOfFrame();

                gameObject.GetComponent<SpriteRenderer>().enabled = true;
            } else {
                LoadMainMenuAfterSplash();
            }
	}
	
	void OnMouseDown() {
		// Clicks within 0.09 seconds of the start or of the last accepted click are ignored. Each
		// accepted click skips to the next logo.
		if(TimeMDownFireOnce + 0.09 < Time.time) {
            Debug.Log("in OnMouseDown");
			OnEndShowLogo();
			TimeMDownFireOnce = Time.time;	
		}
	}

	private void LoadMainMenuAfterSplash() {
        Debug.Log("in LoadMainMenuAfterSplash");
        // The flag lets repeated clicks at the end request the persist load only once.
        if (!F_loading_persist_scene) {
            F_loading_persist_scene = true;
            ManagerGlobaLFunc.LoadPersistScene("persist", "main_menu");
        }
    }
}
