/*
 * A controller that survives scene loads and sets up each new level once it loads. Awake keeps it
 * and its particle prefabs alive and loads the shared orthographic camera controller.
 * OnLevelWasLoaded picks perspective controllers for the scene, adds Animators and camera scripts,
 * refills the shared list of moving cameras and sets culling masks. It then moves the options menu
 * objects to a layer that depends on whether the main menu is active. Sound channels get end
 * callbacks through Invoke and CancelInvoke by channel number, and coroutines fade volumes in
 * steps of 0.05.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using System.Collections;
using TexturePackerLoader;
using System;
using System.Text.RegularExpressions;
using System.IO;

public class sound_play_ctrl : MonoBehaviour {
	public Font font_desc_inv;
	
	/// <summary>
	/// Awake passes each element of these three arrays to DontDestroyOnLoad, so they stay with this
	/// controller across levels.
	/// </summary>
	public GameObject[] BufPfFlyParticleFlyInv;
	public GameObject[] BufPfFlyParticleDoubleFlyInv;
	public GameObject[] BufTargetFlyParticleFlyInv;
	public GameObject PLockTrigger;
	public GameObject PrefObjEffEndOfGame;
	
	
    /// <summary>
    /// Set from the singleton in both Awake and Start, and used for scene exits, loading game state
    /// and saving on quit.
    /// </summary>
    private ManagerGlobaLFunc PMClobalFunc;
	
	/// <summary>
	/// Starts false, so only the first level load runs the one-time main menu initialisation.
	/// </summary>
	private bool b_at_first_init;

    /// <summary>
    /// Loaded once in Awake and given to each orthographic camera that has no Animator yet.
    /// </summary>
    private RuntimeAnimatorController AnimCtrlRes;
    /// <summary>
    /// These three are reloaded on every level load, and a perspective camera gets one of them by
    /// its field of view: 60, 13.9 or 22.4.
    /// </summary>
    private RuntimeAnimatorController AnimCtrlResPersp_60;
    private RuntimeAnimatorController AnimCtrlResPersp_13_9;
    private RuntimeAnimatorController AnimCtrlResPersp_22_4; 

    /// <summary>
    /// Holds the running background-music fade so that onEndPlayingCh0 can stop it; null when no
    /// fade is tracked.
    /// </summary>
    private Coroutine SoftStoppingBgMusicCoroutine;


	void Awake(){
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		GameObject.DontDestroyOnLoad(this.gameObject);
			
		GameObject.DontDestroyOnLoad(GameObject.Find("Text3dDescTemplate"));
		
		// Audio setup is bound to this persistent object, so the sound channels outlive scene
		// changes.
		ManagerSound.InitSettingAudioSystem(this.gameObject);
		
		foreach(GameObject goObj in this.BufPfFlyParticleFlyInv){
	    	GameObject.DontDestroyOnLoad(goObj);
		} 
		foreach(GameObject goObj in this.BufPfFlyParticleDoubleFlyInv){
	    	GameObject.DontDestroyOnLoad(goObj);
	    }
		foreach(GameObject goObj in this.BufTargetFlyParticleFlyInv){
	    	GameObject.DontDestroyOnLoad(goObj);
	    }
	    
		AnimCtrlRes = Resources.Load("Animations/Camera/Animations/Main Camera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		
		UserDefinedClass.InitDictInvNameToImage();

		
		// Covers the main camera of the first scene. On later loads, OnLevelWasLoaded adds these
		// scripts only when the main camera has no Animator yet.
		if(Camera.main.gameObject.GetComponent<main_camera>() == null){
            Camera.main.gameObject.AddComponent<main_camera>();
	   	}
		if(Camera.main.gameObject.GetComponent<blink_active_objs_class>() == null){
            Camera.main.gameObject.AddComponent<blink_active_objs_class>();
	   	}

	   	ManagerDialog.SetReferencePrefObjEffEndOfGame(this.PrefObjEffEndOfGame);
	}

    /// <summary>
    /// Unity calls this after each scene load. Everything below works on cameras and menu objects
    /// of the scene that has just become active.
    /// </summary>
    void OnLevelWasLoaded () { 
        Debug.Log("in OnLevelWasLoaded sound_play_ctrl");
        if (!this.b_at_first_init) {
            this.b_at_first_init = true;
            MainMenuGlobClass.InitMainMenuGlob();
        }

        if (ManagerGlobaLFunc.ListCamerasMovingOnExitScene == null) {
           ManagerGlobaLFunc.ListCamerasMovingOnExitScene = new System.Collections.Generic.List<Camera>();
        }
        // Empties the shared list, after creating it if it was null, so that it holds only the
        // cameras of the new scene.
        ManagerGlobaLFunc.ListCamerasMovingOnExitScene.RemoveRange(0, ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Count);

        string sceneName;
        string st_additional_name;
        Scene thisScene;
        thisScene = SceneManager.GetActiveScene();
        sceneName = thisScene.name;

        // A scene with its own folder under Animations/Camera gets its own controllers. For
        // example, scene "level1" loads
        // "Animations/Camera/level1/Animations_perspective_60/WaterCamera". Any other scene falls
        // back to the shared controllers below.
        if (Resources.Load(@"Animations/Camera/" + sceneName + @"/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) != null) {
            AnimCtrlResPersp_60 = Resources.Load(@"Animations/Camera/" + sceneName + @"/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            AnimCtrlResPersp_13_9 = Resources.Load(@"Animations/Camera/" + sceneName + @"/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            AnimCtrlResPersp_22_4 = Resources.Load(@"Animations/Camera/" + sceneName + @"/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        } else {
            AnimCtrlResPersp_60 = Resources.Load("Animations/Camera/Animations_perspective_60/WaterCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            AnimCtrlResPersp_13_9 = Resources.Load("Animations/Camera/Animations_perspective_13.9/SkyCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
            AnimCtrlResPersp_22_4 = Resources.Load("Animations/Camera/Animations_perspective_22.4/ParticlesCamera", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
        }

        // Cleared first, so it stays null when the new scene has no orthographic "Add_MainCamera".
        ManagerGlobaLFunc.PAddMainCamera = null;
        // Only the named cameras and the main camera are set up and listed, but the extra-layer
        // step at the end of the loop applies to every camera in Camera.allCameras.
        foreach(Camera cam in Camera.allCameras) {
            if (cam.gameObject.name == "WaterCamera" || cam.gameObject.name == "Add_MainCamera" || cam.gameObject.name == "Add2_MainCamera" ||
                    cam.gameObject.name == "SkyCamera" || cam.gameObject.name == "ParticleCamera" || 
                    cam.gameObject.name == "ParticleSceneCamera" || cam.gameObject.name == "CharacterCamera" ||
                    cam.Equals(Camera.main)) {
                // Orthographic cameras get an aspect-ratio setup and the shared controller. The
                // main camera also gets main_camera and blink_active_objs_class, and every other
                // camera gets move_scene_camera. A camera that already has an Animator keeps its
                // components unchanged.
                if (cam.orthographic) {
                    ManagerGlobaLFunc.InitCameraAspectRatioOnStart(cam);

                    if (cam.gameObject.name == "Add_MainCamera") {
                        ManagerGlobaLFunc.PAddMainCamera = cam;
                    }
                    if (cam.gameObject.GetComponent<Animator>() == null) {
                        cam.gameObject.AddComponent<Animator>().runtimeAnimatorController = this.AnimCtrlRes;

                        if (cam.Equals(Camera.main)) {
                            if(cam.gameObject.GetComponent<main_camera>() == null){
                                cam.gameObject.AddComponent<main_camera>();
                            }
                            if(cam.gameObject.GetComponent<blink_active_objs_class>() == null){
                                cam.gameObject.AddComponent<blink_active_objs_class>();
                            }
                        } else {
                            cam.gameObject.AddComponent<move_scene_camera>();
                        }
                    }
                        
                } else if (Mathf.Approximately(cam.fieldOfView, 60f)) {
                    if (cam.gameObject.GetComponent<Animator>() == null) {
                        cam.gameObject.AddComponent<Animator>().runtimeAnimatorController = this.AnimCtrlResPersp_60;
                    }
                } else if (Mathf.Approximately(cam.fieldOfView, 13.9f)) {
                    if (cam.gameObject.GetComponent<Animator>() == null) {
                        cam.gameObject.AddComponent<Animator>().runtimeAnimatorController = this.AnimCtrlResPersp_13_9;
                    }
                } else if (Mathf.Approximately(cam.fieldOfView, 22.4f)) {
                    if (cam.gameObject.GetComponent<Animator>() == null) {
                        cam.gameObject.AddComponent<Animator>().runtimeAnimatorController = this.AnimCtrlResPersp_22_4;
                    } 
                }
                // Each matched camera goes into the shared list, whatever its projection or
                // Animator state.
                ManagerGlobaLFunc.ListCamerasMovingOnExitScene.Add(cam);
            }

            // A non-empty layer name adds that layer's bit. For example, layer index 12 ORs 1 <<
            // 12 = 4096 into the mask.
            st_additional_name = UserDefinedClass.GetAddVisibleLayersForCameras(cam);
            if (!string.IsNullOrEmpty(st_additional_name)){
                 cam.cullingMask |= (1 << LayerMask.NameToLayer(st_additional_name));
            }
        }
        // Removes interface, menu, particle, character and Default layers from the main camera. No
        // layer appears in both this clear and the set that follows, so their order does not
        // change the final mask.
        Camera.main.cullingMask &= ~((1 << LayerMask.NameToLayer("MiniPlan")) | 
                                     (1 << LayerMask.NameToLayer("Interface")) | 
                                     (1 << LayerMask.NameToLayer("Diary")) | 
                                     (1 << LayerMask.NameToLayer("Map")) | 
                                     (1 << LayerMask.NameToLayer("MenuOpt")) | 
                                     (1 << LayerMask.NameToLayer("Particles")) | 
                                     (1 << LayerMask.NameToLayer("RendTexture_camera")) | 
                                     (1 << LayerMask.NameToLayer("Default")) | 
                                     (1 << LayerMask.NameToLayer("Character")) | 
                                     (1 << LayerMask.NameToLayer("AboveInterface")) | 
                                     (1 << LayerMask.NameToLayer("Character2"))
                                    );
        
        Camera.main.cullingMask |= (1 << LayerMask.NameToLayer("Add_Main")) |
                                   (1 << LayerMask.NameToLayer("video_ms1")) |
                                   (1 << LayerMask.NameToLayer("video_ms2")) |
                                   (1 << LayerMask.NameToLayer("video_ms3")) |
                                   (1 << LayerMask.NameToLayer("Ignore Raycast")) |
                                   (1 << LayerMask.NameToLayer("Water")) |
                                   (1 << LayerMask.NameToLayer("UI")) |
                                   (1 << LayerMask.NameToLayer("Sky")) |
                                   (1 << LayerMask.NameToLayer("Add2_Main")) |
                                   (1 << LayerMask.NameToLayer("TransparentFX")) 
                                   ;

        // Mini plans and detail plans are set up only after the camera masks above are in place.
        ManagerMiniPlan.InitMiniPlansOnScenes();
        InventoryGlobFuncClass.InitDetailPlansOnScene();

        // Main menu: if it was reached from the "persist" scene, the saved state is loaded, and
        // the main, interface and miniplan cameras are switched on. Option objects go to the
        // Interface layer with no menu offset, and Btn_opt_mm is hidden and set inactive.
        if (ManagerGlobaLFunc.sceneCurName == "main_menu") {
            if (ManagerGlobaLFunc.scenePrevName == "persist") {
                PMClobalFunc.LoadGameState();
            }
            Camera.main.enabled = true;
            ManagerGlobaLFunc.PInterfaceCamera.enabled = true;
            ManagerGlobaLFunc.PMiniplanCamera.enabled = true;
            MainMenuGlobClass.CorrectionMenuPosV3 = Vector3.zero; 
            foreach(GameObject goObjOpt in MainMenuGlobClass.ListOptions){
                goObjOpt.layer = LayerMask.NameToLayer("Interface");
                if (goObjOpt.name == "Btn_opt_mm") {
                    buttonfont_chang_img_behav PButtonFontChImg = goObjOpt.GetComponent<buttonfont_chang_img_behav>();
                    PButtonFontChImg.SetInActive(false);
                    goObjOpt.GetComponent<SpriteRenderer>().enabled = false;
                    PButtonFontChImg.GetTitleTextObj().GetComponent<MeshRenderer>().enabled = false;
                }
            }
            MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer("Interface");
            MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer("Interface");
            MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer("Interface");
            
        } else {    
            // Any other scene shifts the menu by (4, 0.5, 0), puts the option objects on the
            // MenuOpt layer and shows Btn_opt_mm as active.
            MainMenuGlobClass.CorrectionMenuPosV3 = new Vector3(4, 0.5f, 0);
            foreach(GameObject goObjOpt in MainMenuGlobClass.ListOptions){
                goObjOpt.layer = LayerMask.NameToLayer("MenuOpt");
                if (goObjOpt.name == "Btn_opt_mm") {
                    buttonfont_chang_img_behav PButtonFontChImg = goObjOpt.GetComponent<buttonfont_chang_img_behav>();
                    PButtonFontChImg.SetInActive(true);
                    goObjOpt.GetComponent<SpriteRenderer>().enabled = true;
                    PButtonFontChImg.GetTitleTextObj().GetComponent<MeshRenderer>().enabled = true;
                }
            }
            MainMenuGlobClass.PObjwhite_increment.layer = LayerMask.NameToLayer("MenuOpt");
            MainMenuGlobClass.PObjblack_decrement.layer = LayerMask.NameToLayer("MenuOpt");
            MainMenuGlobClass.PObjwhite_decrement.layer = LayerMask.NameToLayer("MenuOpt");
        }

        // Mouse control is initialised last, after all camera and layer changes for the scene.
        ControlMouseEvents.InitControlMouse(this.PLockTrigger);
    } 

	
	void Start () {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
				
	}


    /// <summary>
    /// Checks once per frame until no mini plan is open, that is, until the number returned is -1.
    /// It then splits the parameter on spaces: "level2 true false" gives the scene name and two
    /// flags. bool.Parse throws on words other than true or false.
    /// </summary>
    IEnumerator ProcessExitCurrentSceneAndLoadNext(string st_param) {
        while ( ManagerMiniPlan.GetOpenedMiniplanNumber() != -1 ) {
           yield return null;
        }

        string[] an_param = Regex.Split(st_param, " ");
        PMClobalFunc.ExitCurrentSceneAndLoadNext(an_param[0], bool.Parse(an_param[1]), bool.Parse(an_param[2]));
    }

	/// <summary>
	/// The end-of-minigame text starts 0.05 seconds after this call.
	/// </summary>
	public void DelayedStartEffectEndOfMinigame(float speed_partic, Vector3 pos_v3){
		StartCoroutine( DelayedStartEffectEndOfMinigameProcess(speed_partic, pos_v3) );
	}
	
	IEnumerator DelayedStartEffectEndOfMinigameProcess(float speed_partic, Vector3 pos_v3){
		yield return new WaitForSeconds(0.05f);
		ManagerDialog.PText3dEndOfMgClass.StartShowEndOfMg(speed_partic, pos_v3);
	}
	
	
    /// <summary>
    /// Schedules onEndPlayingChN after timeLength seconds by method name. Channels 2 to 5, and any
    /// number above 15, schedule nothing. A second call for the same channel adds a second pending
    /// callback.
    /// </summary>
    public void StartPlaying(byte NumCh, float timeLength) {
        switch (NumCh) {
            case 0:                   
                    Invoke("onEndPlayingCh0", timeLength);
                break;
            case 1:                    
                    Invoke("onEndPlayingCh1", timeLength);
                break;
            case 2:               
            case 3:       
            case 4:       
            case 5:       
                break;
            case 6:               
                    Invoke("onEndPlayingCh6", timeLength);
                break;
			case 7:                   
                    Invoke("onEndPlayingCh7", timeLength);
                break;
			case 8:                   
                    Invoke("onEndPlayingCh8", timeLength);
                break;
			case 9:                   
                    Invoke("onEndPlayingCh9", timeLength);
                break;
			case 10:                   
                    Invoke("onEndPlayingCh10", timeLength);
                break;
            case 11:               
                        Invoke("onEndPlayingCh11", timeLength);
                    break;
			case 12:               
                         Invoke("onEndPlayingCh12", timeLength);
                    break;
			case 13:                    
                        Invoke("onEndPlayingCh13", timeLength);
                    break;
            case 14:                   
                        Invoke("onEndPlayingCh14", timeLength);
                    break;
            case 15: ;               
                        Invoke("onEndPlayingCh15", timeLength);
                    break;
        }     
    }


    /// <summary>
    /// Cancels every pending callback for the channel. Only channels 0 and 1 use b_enble_clb to run
    /// the callback at once; other channels ignore it.
    /// </summary>
    public void StopPlaying(byte NumCh, bool b_enble_clb) {
        switch (NumCh) {
            case 0:                   
                    CancelInvoke("onEndPlayingCh0");
                    if (b_enble_clb) onEndPlayingCh0();
                break;
            case 1:                    
                    CancelInvoke("onEndPlayingCh1");
                    if (b_enble_clb) onEndPlayingCh1(); 
                break;
            case 2:               
            case 3:       
            case 4:       
            case 5:       
                break;
            case 6:               
                    CancelInvoke("onEndPlayingCh6");
                break;
			case 7:                   
                    CancelInvoke("onEndPlayingCh7");
                break;
			case 8:                   
                    CancelInvoke("onEndPlayingCh8");
                break;
			case 9:                   
                    CancelInvoke("onEndPlayingCh9");
                break;
			case 10:                   
                    CancelInvoke("onEndPlayingCh10");
                break;
            case 11:               
                        CancelInvoke("onEndPlayingCh11");
                    break;
			case 12:               
                         CancelInvoke("onEndPlayingCh12");
                    break;
			case 13:                    
                        CancelInvoke("onEndPlayingCh13");
                    break;
            case 14:                   
                        CancelInvoke("onEndPlayingCh14");
                    break;
            case 15: ;               
                        CancelInvoke("onEndPlayingCh15");
                    break;
        }     
    }

	
	
	/// <summary>
	/// Stops every coroutine on this component, including both fades, the delayed minigame effect
	/// and the scene-exit wait.
	/// </summary>
	public void StopAllSoftStopping() {
        StopAllCoroutines();
    }

    /// <summary>
    /// A second call overwrites the stored handle, so only the latest fade can be stopped through
    /// it.
    /// </summary>
    public void StartSoftStoppingBgMusic() {
        SoftStoppingBgMusicCoroutine = StartCoroutine(ProcessSoftStoppingBgMusic());
    }

    /// <summary>
    /// Every 0.05 seconds the volume drops by 0.05. From 1.0 it goes 0.95, 0.90 and so on, about
    /// twenty steps or one second, until it is at or below 0.05. Channel 0 is then stopped and the
    /// volume is left at its last lowered value.
    /// </summary>
    IEnumerator ProcessSoftStoppingBgMusic() {
        while (true) {
            yield return new WaitForSeconds(0.05f);
            float fVol = ManagerSound.GetVolumeBgMusic();
            if (fVol > 0.05f) {
                fVol -= 0.05f;
            } else {
                break;
            }
            ManagerSound.SetVolumeBgMusic(fVol);
        }
        ManagerSound.StopSound(0);

    }

	   public void StartSoftStoppingLoopSound(byte num_ch) {
        StartCoroutine(ProcessSoftStoppingSound(num_ch));
    }
    
    /// <summary>
    /// Same stepping as the background fade, but on the loop-sound volume, and it stops the given
    /// channel at the end.
    /// </summary>
    IEnumerator ProcessSoftStoppingSound(byte num_ch) {
        while (true) {
            yield return new WaitForSeconds(0.05f);
            float fVol = ManagerSound.GetVolumeLoopSounds();
            if (fVol > 0.05f) {
                fVol -= 0.05f;
            } else {
                break;
            }
            ManagerSound.SetVolumeLoopSounds(fVol);
        }
        ManagerSound.StopSound(num_ch);

    }
	
    /// <summary>
    /// Stopping the fade here keeps it from lowering the volume further and calling StopSound(0)
    /// after this end of playback has already been handled.
    /// </summary>
    void onEndPlayingCh0() {
		if (SoftStoppingBgMusicCoroutine != null) {
			StopCoroutine( SoftStoppingBgMusicCoroutine );
			SoftStoppingBgMusicCoroutine = null;
		}
		ManagerSound.CallBackEndPlayingBgAudio();
    }

    /// <summary>
    /// Unmutes background and other sounds only when no follow-up dialog is queued.
    /// </summary>
    void onEndPlayingCh1() {
         if(ManagerDialog.NextDlgTagToOpen == null){
               ManagerSound.MuteBgAndAllSoundsExceptDlg(false, 0f);
         }
    }

    /// <summary>
    /// These empty methods exist so that the Invoke and CancelInvoke calls by name for channels 6
    /// to 15 find a target.
    /// </summary>
    void onEndPlayingCh6() {
    }
    void onEndPlayingCh7() {
    }
    void onEndPlayingCh8() {
    }
    void onEndPlayingCh9() {
    }
    void onEndPlayingCh10() {
    }
    void onEndPlayingCh11() {
    }
    void onEndPlayingCh12() {
    }
    void onEndPlayingCh13() {
    }
    void onEndPlayingCh14() {
    }
    void onEndPlayingCh15() {
    }


    /// <summary>
    /// Saves on quit. A NullReferenceException is swallowed so that quitting goes on without a
    /// save.
    /// </summary>
    void OnApplicationQuit(){
        try {
            PMClobalFunc.saveGame();
        } catch (System.NullReferenceException) {
            ;
        }
    }
}
