/*
 * Options button that switches between full screen and windowed display. A click fetches the saved
 * throw_scene record through the ManagerGlobaLFunc instance and flips its fullScreen flag. It then
 * calls SetFullScreenBeforeOpen, which reloads the record, sets the sprite and applies the Screen
 * mode. Finally it passes the flag to InitGameResolutionOnStart. The object joins the options
 * list, survives scene loads and starts hidden.
 */
using UnityEngine;

public class  btn_fullscreen_contol : MonoBehaviour, I3dScaleInitParam{

	public UnityEngine.Sprite 		    sp_TexFullScrOn;
	public UnityEngine.Sprite 		    sp_TexFullScrOff;

	SpriteRenderer 					    sprenderComp;

	ManagerGlobaLFunc 				    PMClobalFunc;

	float                               TimeMDownFireOnce;
	StructThrowScenes 				    PStr_throw_scene;
	
	Vector3 initial_position;

	void Start () 
	{
		MainMenuGlobClass.ListOptions.Add (this.gameObject);
		DontDestroyOnLoad(this.gameObject);
		
		this.gameObject.SetActive (false);
		Vector2 			   PcenterBoundButton;
		PcenterBoundButton.x = 0.5f;
		PcenterBoundButton.y = 0.5f;
		sprenderComp 		= ((SpriteRenderer)(gameObject.GetComponent (typeof(SpriteRenderer))));
		
		// Cached once here; OnMouseDown and SetFullScreenBeforeOpen both call through it.
		PMClobalFunc = (ManagerGlobaLFunc)ManagerGlobaLFunc.Instance;
		((button_scale_behav)(gameObject.GetComponent (typeof(button_scale_behav)))).InitMyButton (0.1f, 1.1f);


		initial_position = this.transform.position;
	}
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		this.transform.position = CorrectV3 + initial_position;
		this.transform.localScale = Vector3.one;
	}
	void OnMouseDown()
	{
		if (Time.time > TimeMDownFireOnce + 0.07) {
			ManagerSound.PlaySound("click_button",2);
			// Fetched again on each click instead of reusing the cached field.
			PStr_throw_scene = (StructThrowScenes)PMClobalFunc.GetSaveSceneStruct ("throw_scene");
			if (PStr_throw_scene.fullScreen) {
				PStr_throw_scene.fullScreen = false;
			}
			else {
				PStr_throw_scene.fullScreen = true;
			}
			
			SetFullScreenBeforeOpen();
			
			// Passes the main camera and false, together with PStr_throw_scene.fullScreen as the
			// last argument.
			ManagerGlobaLFunc.InitGameResolutionOnStart(UnityEngine.Camera.main,false,PStr_throw_scene.fullScreen);
			
			TimeMDownFireOnce = Time.time;
		}
	}
	public void SetFullScreenBeforeOpen()
	{
		PStr_throw_scene = (StructThrowScenes)PMClobalFunc.GetSaveSceneStruct ("throw_scene");
		if (PStr_throw_scene.fullScreen) {
			sprenderComp.sprite = sp_TexFullScrOn;
			// Sets borderless full-screen window mode first, then assigns Screen.fullScreen only
			// when it differs from the wanted state.
			Screen.fullScreenMode = FullScreenMode.FullScreenWindow;
			if(!Screen.fullScreen)
			{
				Screen.fullScreen = true;
			}
		}
		else
		{	
			sprenderComp.sprite = sp_TexFullScrOff;
			// The windowed branch mirrors that order: Windowed mode first, then fullScreen is
			// cleared only if it is still set.
			Screen.fullScreenMode = FullScreenMode.Windowed;
			if(Screen.fullScreen)
			{
				Screen.fullScreen = false;
			}
		}
	}

}
