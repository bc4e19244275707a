/*
 * Builds default save states for scenes and hands them to the ManagerGlobaLFunc singleton. On
 * Awake the component registers itself with that manager. FormSetOfSavingScenes adds the names
 * throw_scene, main_menu, shop and scene01. Each InitSaveStruct_ method creates one state object,
 * sets its structName and passes it to AddSaveStructToCurPlayerList. Only the throw_scene and shop
 * states get defaults other than their name.
 */
using UnityEngine;
using System.Collections.Generic;


/// <summary>
/// Class InitSaveSceneStruct - class for init save structs of scenes
/// </summary>
public class InitSaveSceneStruct : MonoBehaviour
{
  ManagerGlobaLFunc PMClobalFunc;


//Методы класса  
  void Awake ()
  {
    // This runs in Awake, so the manager holds this component before any Start method in the same
    // scene load runs.
    PMClobalFunc = ManagerGlobaLFunc.Instance;
    PMClobalFunc.InitSettingSaveSystem (this);
  }


  public void FormSetOfSavingScenes ()
  {
    // For throw_scene, main_menu, shop and scene01, these names match the structName their
    // InitSaveStruct_ method sets.
    PMClobalFunc.AddSceneToSaveSystem ("throw_scene");
    PMClobalFunc.AddSceneToSaveSystem ("main_menu");
    PMClobalFunc.AddSceneToSaveSystem ("shop");
    PMClobalFunc.AddSceneToSaveSystem ("scene01");
  }
  

  /// <summary>
  /// init save struct for throw_scene,
  /// need to in DynamicPreload,
  /// defaults of any save states
  /// </summary>
  public void InitSaveStruct_throw_scene ()
  {
    StructThrowScenes crStruct = new StructThrowScenes ();

    //static values of scene
    crStruct.structName = "throw_scene";
    
    crStruct.sceneName = "video";
    
    //current user values
    crStruct.musicVolume = 0.3f;
    crStruct.soundVolume = 0.3f;
    crStruct.ambientVolume = 0.3f;

    crStruct.soundMuting = false;
    crStruct.musicMuting = false;
    crStruct.ambientMuting = false;

    // All win counters start at 0, and level_2 through level_7 below all start at 1.
    crStruct.levelWin = 0;
    crStruct.doubleWin = 0;
    crStruct.gamingWin = 0;

    crStruct.b_in_double_game = false;
    crStruct.b_enable_double_game = false;

    // The default records whatever screen mode is active when the state is built, not a fixed
    // value.
    if (!Screen.fullScreen)
      crStruct.fullScreen = false;
    else
      crStruct.fullScreen = true;

    crStruct.DifficultMode = 0;

    crStruct.CDiaryNumPages = string.Empty;

    crStruct.level_2 = 1;
    crStruct.level_3 = 1;
    crStruct.level_4 = 1;
    crStruct.level_5 = 1;
    crStruct.level_6 = 1;
    crStruct.level_7 = 1;
    

    // The list starts empty rather than null, so later code can add entries without a null check.
    crStruct.ListInvObjSave = new List<InvObjSaveClass> ();
    

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  /// <summary>
  /// init shop save state
  /// </summary>
  public void InitSaveStruct_shop ()
  {
    StructSave_shop crStruct = new StructSave_shop ();
    
    // The list of bought items starts empty, for the same reason.
    crStruct.ListBoughtItems = new List<string> ();
    
    crStruct.structName = "shop";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_main_menu ()
  {
    StructSave_main_menu crStruct = new StructSave_main_menu ();
    
    crStruct.structName = "main_menu";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene01 ()
  {
    StructSave_scene01 crStruct = new StructSave_scene01 ();
    
    crStruct.structName = "scene01";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene11 ()
  {
    StructSave_scene11 crStruct = new StructSave_scene11 ();
    
    crStruct.structName = "scene11";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene12 ()
  {
    StructSave_scene12 crStruct = new StructSave_scene12 ();
    
    crStruct.structName = "scene12";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene13 ()
  {
    StructSave_scene13 crStruct = new StructSave_scene13 ();
    
    crStruct.structName = "scene13";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene14 ()
  {
    StructSave_scene14 crStruct = new StructSave_scene14 ();
    
    crStruct.structName = "scene14";

    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  

  public void InitSaveStruct_scene15 ()
  {
    StructSave_scene15 crStruct = new StructSave_scene15 ();
    
    crStruct.structName = "scene15";
    PMClobalFunc.AddSaveStructToCurPlayerList (crStruct);
  }
  
} /*** InitSaveSceneStruct END ***/
