/*
 * Captures one frame from a camera on request. RequestScrShotTexture raises a flag and sizes the
 * texture to the screen; the next OnPostRender then reads the pixels and raises
 * EventEndCamPostRender with the texture and this camera's object.
 */
using UnityEngine;

public class screen_capture_camera_class : MonoBehaviour
{
	private Texture2D tex_cam;
	private int height_prev;
	private int width_prev;

	private bool b_request;
	
	public bool RequestScrShotTexture()
	{ 
		if(b_request == false)
		{
			b_request = true;
			
			if(tex_cam == null 
			   || height_prev != Screen.height
			   	|| width_prev != Screen.width)
			{
				//type of texture depends of background texture
				tex_cam = new Texture2D(Screen.width,Screen.height,TextureFormat.ARGB32,false);
				height_prev = Screen.height;
				width_prev  = Screen.width;
			}
			return true;
		}
		else
		{
			// A second request made before the pending capture finishes is refused.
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
		tex_cam.ReadPixels(new Rect(0,0,Screen.width,Screen.height),0,0,false);
		tex_cam.Apply ();
		
		screen_capture_control_class.EventEndCamPostRender.Invoke (tex_cam,gameObject);
	}
}
