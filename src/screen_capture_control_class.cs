/*
 * Builds one screenshot sprite from several cameras. RequestScreenShotAsSprite sets up every
 * camera tagged Tag_ScrShotCam plus this one, and OnCamTexReady layers each camera's texture into
 * textureResult as it arrives, either through EventEndCamPostRender or by a direct call. The first
 * texture to arrive is copied as the base and later ones are alpha-blended over it, so arrival
 * order sets the stacking. When no awaited cameras remain, EventEndScrShot fires with the finished
 * sprite. Awake creates both static events, so it must run before any script subscribes.
 */
using UnityEngine;
using UnityEngine.Events;
using System.Collections.Generic; 

[System.Serializable]
public class EventSpriteArgument : UnityEvent<Sprite>{}

[System.Serializable]
public class EventTexAndGObjArgument : UnityEvent<Texture2D,GameObject>{}

public class screen_capture_control_class : MonoBehaviour
{
	private Texture2D textureResult;
	private Texture2D tex_mcam;
	private int height_prev;
	private int width_prev;
	
	private bool b_request;
	private bool b_no_one_tex_yet;

	private List<GameObject> ListObjCam;

	[HideInInspector]
	public static EventSpriteArgument EventEndScrShot;
	[HideInInspector]
	public static EventTexAndGObjArgument EventEndCamPostRender;

	void Awake()
	{
		EventEndScrShot = new EventSpriteArgument ();
		EventEndCamPostRender =	new EventTexAndGObjArgument ();
	}

	void Start ()
	{
		//type of texture depends of background texture
		textureResult = new Texture2D(Screen.width,Screen.height,TextureFormat.ARGB32,false);
		tex_mcam 	  = new Texture2D(Screen.width,Screen.height,TextureFormat.ARGB32,false);
		height_prev   = Screen.height;
		width_prev    = Screen.width;

		ListObjCam = new List<GameObject>();
		
		EventEndCamPostRender.AddListener(OnCamTexReady);
	}

	public bool RequestScreenShotAsSprite()
	{ 
		if(b_request == false)
		{
			b_request = true;
			// False means no texture has arrived yet for this request, so the next one is copied
			// rather than blended.
			b_no_one_tex_yet = false;
			
			
			//cameras for back head bunny render & head mask render of bunny
			GameObject[] BufObjCam = GameObject.FindGameObjectsWithTag("Tag_ScrShotCam");
			ListObjCam.AddRange(BufObjCam);
			
			if(height_prev != Screen.height
			   || width_prev != Screen.width
			   	)
			{
				//type of texture depends of background texture
				textureResult = new Texture2D(Screen.width,Screen.height,TextureFormat.ARGB32,false);
				tex_mcam 	  = new Texture2D(Screen.width,Screen.height,TextureFormat.ARGB32,false);
				height_prev   = Screen.height;
				width_prev    = Screen.width;
			}

			screen_capture_camera_class TSscript;
			// The loop iterates a copy so that cameras refusing the request can be removed from
			// ListObjCam inside it; a refusing camera already has a capture pending and is not
			// waited on.
			foreach(GameObject TOcam in ListObjCam.ToArray())
			{
				TSscript = TOcam.GetComponent<screen_capture_camera_class>();
				
				if(TSscript == null)
				{
					TSscript = TOcam.AddComponent<screen_capture_camera_class>();
				}
				
				if(TSscript.RequestScrShotTexture()==false)
				{
					ListObjCam.Remove(TOcam);
				}
			}
			// This camera's own capture is awaited too; it arrives through OnPostRender rather
			// than through the event.
			ListObjCam.Add(gameObject);
			return true;
		}
		else
		{
			return false;
		}
	}
	
	void OnPostRender()
	{
		if(b_request == true)
		{
			b_request = false;
			GetScreenShotAsTexture();
		}
	}
	
	private void GetScreenShotAsTexture()
	{
		tex_mcam.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0,false);
		tex_mcam.Apply ();
		
		OnCamTexReady (tex_mcam,gameObject);
	}

	private void OnCamTexReady(Texture2D tex,GameObject ObjCam)
	{
		Sprite TSsprite = null;
		
		bool b_ok = false;
		int i = 0;

		// Only a camera that is still awaited is consumed; a texture from a camera not in the
		// list, or one delivered twice, is ignored.
		while(i < ListObjCam.Count && b_ok == false)
		{
			if(System.Object.Equals(ListObjCam[i],ObjCam))
			{
				ListObjCam.RemoveAt(i);
				b_ok = true;
			}
			else
			{
				i++;
			}
		}

		if(b_ok == true)// removed successfuly
		{
			//copy textures
			if(b_no_one_tex_yet == false)
			{
				b_no_one_tex_yet = true;
				// Both textures are screen-sized ARGB32, and CopyTexture needs matching size and
				// format.
				Graphics.CopyTexture(tex, textureResult);
			}
			else
			{
				Color[] T1 = textureResult.GetPixels();
				Color[] T2 = tex.GetPixels();

				float iK;
				for(i = 0;i < T1.Length;i++)
				{
					// Source alpha is the blend weight. Alpha 0 keeps the base pixel, 1 replaces
					// it, and 0.5 averages the two: base red over source blue at 0.5 gives RGB
					// (0.5, 0, 0.5).
					iK = T2[i].a;
					if(iK != 0)
					{
						T1[i] = Color.Lerp(T1[i],T2[i],iK);
					}
				}

				textureResult.SetPixels(T1);
				textureResult.Apply();
			}
			
			
			if(ListObjCam.Count == 0)
			{
				TSsprite = Sprite.Create(textureResult,new Rect(0,0,textureResult.width,textureResult.height),new Vector2(.5f,.5f),100); //100 - local size units per pixel
				EventEndScrShot.Invoke(TSsprite);
			}
		}
	}

}
