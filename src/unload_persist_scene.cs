/*
 * A pass-through scene that registers itself on Awake. On its first Update it switches off four
 * global cameras and exits to the scene named in sceneNameAfterPersist. bExit makes that exit
 * happen only once.
 */
using UnityEngine;

public class unload_persist_scene : sceneTemplateClass { 
   private ManagerGlobaLFunc PMClobalFunc;
   private bool bExit;

   void Awake(){ 
       ManagerGlobaLFunc.RegisterSceneOnLoad(this); 
   }
		// Use this for initialization
	void Start () {
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        bExit = false;
	}
	
	// Update is called once per frame
	void Update () {
        if (!bExit) {
            ManagerGlobaLFunc.PInterfaceCamera.enabled = false;
            ManagerGlobaLFunc.PMiniplanCamera.enabled = false;
            ManagerGlobaLFunc.PMapCamera.enabled = false;
            ManagerGlobaLFunc.PDiaryCamera.enabled = false;
            bExit = true;
            PMClobalFunc.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.sceneNameAfterPersist, true, false);
        }
	}

    /// <summary>
    /// Always returns false for this scene.
    /// </summary>
    public override bool HelpHintPressing(){ 
        return false;
    }
}
