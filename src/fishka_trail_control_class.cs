/*
 * Moves the sprite to the Trail sorting layer some frames after the object is enabled and has
 * moved; on disable, returns it to Default and clears its SpriteTrail.
 */
using UnityEngine;
using System.Collections;
using Trail2D;

public class fishka_trail_control_class : MonoBehaviour 
{
	int t = 0;
	SpriteTrail PSpriteTrail;
	SpriteRenderer spRend;



	//inicial state
	void Start () 
	{
		PSpriteTrail = GetComponent<SpriteTrail>();
		spRend = GetComponent<SpriteRenderer>();


	}

	public void show_idle_state ()
	{
		spRend.sortingLayerName = "Default";
	}


	void OnEnable ()
	{
		if (spRend == null)
			spRend = GetComponent<SpriteRenderer>();
		StartCoroutine (DelayedSetSLayer ());
	}


	IEnumerator DelayedSetSLayer ()
	{
		// Waits three frames, then polls every frame until the transform reports a change.
		// Deactivating the object stops this coroutine, and OnDisable resets the layer.
		yield return null;
		yield return null;
		yield return null;
		while (true)
		{
			if (transform.hasChanged && spRend != null)
			{
				spRend.sortingLayerName = "Trail";
				break;
			}
			yield return null;
		}
	}


	void OnDisable ()
	{
		spRend.sortingLayerName = "Default";
		if (PSpriteTrail != null)
		{
			PSpriteTrail.RemoveAll();
		}

	}

	void Update () 
	{	t++;
	}


} /*** fishka_trail_control_class END ***/
