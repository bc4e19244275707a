/*
 * Spawns particle and lightning effects for game code that gives positions in the orthographic
 * main camera's world space. Each position is converted to a point on a fixed-depth plane seen by
 * a child perspective camera. Start caches effect objects from this object's children by index.
 * Most Activate methods clone one of them, name the clone with a running counter, place it through
 * ConvertWorldOrthoToWorldPersp and, for most kinds, queue it in a list. A coroutine started in
 * Start frees queued objects from the front once their particle systems stop, and it also times
 * out the cross marker, while Update runs a short zoom started by CameraExplosionEffect. Start
 * must run before any conversion, because it sets the effects camera that the static converter
 * reads.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using DigitalRuby.ThunderAndLightning;

public class control_effect_clearit8_class : MonoBehaviour
{
  /// <summary>
  /// Shapes the camera zoom: Update samples it over t from 0 to 1 and scales it by
  /// def_amplitude_explose_cam, so a curve value of 1 narrows the orthographic size by the full
  /// 0.2.
  /// </summary>
  public AnimationCurve CurveEffCameraExplos;
  
  /// <summary>
  /// Static so that the static ConvertWorldOrthoToWorldPersp can use it; it is assigned in Start
  /// from child 0, and if several instances exist the last Start to run wins.
  /// </summary>
  static Camera EffCamera;
  //---templates base objects
  GameObject objBombaTemplate;  
  /// <summary>
  /// Each ...Template field holds a child found by index in Start. Clones start at the template's
  /// position, and each Activate method reads that z as the plane depth for conversion, so moving a
  /// template in the scene moves its effect's depth.
  /// </summary>
  GameObject objExplosLightTemplate;
  
  GameObject objLightingTemplate;
  
  GameObject objElementExplosTemplate;
  //---
  GameObject objCrossEffect;
  GameObject objSelectEffectContainerTemplate;
  //---
  GameObject objOneColorEffectTemplate;
  //---
  GameObject objBomba2Template;
  //---
  GameObject objSelect2Effect;
  /// <summary>
  /// Cloned once per ActivateSelectEffect2 call as the hit particle, then handed inactive to the
  /// flying effect's controller.
  /// </summary>
  GameObject ObjSelect2HitEffect;
  //---
  GameObject objBomba3Template;
  //---
  GameObject objBomba4Template;
  //---
  GameObject ObjLineOfShot1Template;
  /// <summary>
  /// Shot and hit templates come in three pairs chosen by types_of_shot in StartLineOfShot; they
  /// are passed to the line controller rather than cloned here.
  /// </summary>
  GameObject ObjLineOfShotHit1Template;

  GameObject ObjLineOfShot2Template;
  GameObject ObjLineOfShotHit2Template;

  GameObject ObjLineOfShot3Template;
  GameObject ObjLineOfShotHit3Template;
//--
  GameObject objBomba5Template;
//---
  GameObject objBomba6Template;
//---
  GameObject objBomba7Template;
//---
  GameObject objBomba8Template;
//---
  GameObject objBomba9Template;
  GameObject objElementExplos2Template;
  /// <summary>
  /// Cloned by ActivateTrailOfElement and parented to a caller's object; it is not queued for
  /// cleanup here.
  /// </summary>
  GameObject objTrailFlyElementTemplate;
  //---
  GameObject objElementExplos3Template;
  //---
  [HideInInspector]
  public static EventIntArgument EventLastShotFly;
  [HideInInspector]
  public static EventTransformArgument EventItemDestroyedByShot;
//---
  static Plane PPlaneObj;
  //---
  List<GameObject> ListParticleBombExplos;
  /// <summary>
  /// Cleanup queues: objects are appended when spawned and the coroutine examines only index 0 of
  /// each, so objects are freed in spawn order, at most one per list every ten frames, and a
  /// long-lived head delays everything behind it.
  /// </summary>
  List<GameObject> ListParticleLightExplos;
  List<GameObject> ListParticleElementExplos;
  /// <summary>
  /// Maps each detached select start particle to its end particle; the coroutine destroys both once
  /// the start object has been deactivated by something outside this class.
  /// </summary>
  Dictionary<GameObject, GameObject> DictSelectEffect;
  List<GameObject> ListParticleOneColorEff;
  List<GameObject> ListParticleHitLineOfShot;

  List<List<GameObject>> ListSetOfPartObjLines;
  //---
  int count_objects;
  //---
  float z_persp_cross;
  /// <summary>
  /// Frames left before the cross hides. Each placement sets it to 3, the coroutine lowers it once
  /// per frame and hides the cross when it reaches 1, and it then rests at 0.
  /// </summary>
  int down_count_cross;

  /// <summary>
  /// Next index handed to a line-of-shot controller; it only grows.
  /// </summary>
  int count_linespots;
  
  //---

  const float def_speed_select_eff_move = 2.0f;
  /// <summary>
  /// Zoom depth, in orthographic size units.
  /// </summary>
  const float def_amplitude_explose_cam = 0.2f;
  /// <summary>
  /// Zoom duration in seconds.
  /// </summary>
  const float def_time_explose_cam = 0.2f;
  /// <summary>
  /// Orthographic size read once in Start; every zoom frame is computed from it, so a size set
  /// elsewhere after Start is overwritten while a zoom runs.
  /// </summary>
  float init_val_explos_cam;
  /// <summary>
  /// True while a zoom runs; CameraExplosionEffect ignores calls while it is set.
  /// </summary>
  bool b_cam_explosion;
  float start_time_explos_cam;
  /// <summary>
  /// The main camera's Animator, switched off during the zoom so it does not write over
  /// orthographicSize; it may be null.
  /// </summary>
  Animator spAnimMainCam;

  //----
  ManagerGlobaLFunc PMClobalFunc;
  //---

  void Awake(){
    // Created in Awake rather than Start so that subscribers in other components' Start methods
    // find them non-null.
    EventLastShotFly = new EventIntArgument();
    EventItemDestroyedByShot = new EventTransformArgument();
  }
	// Use this for initialization
	void Start ()
  {
    // Cached singleton; it is used at the end of Start to register this object.
    PMClobalFunc = ManagerGlobaLFunc.Instance;

    ListParticleBombExplos = new List<GameObject>();
    ListParticleLightExplos = new List<GameObject>();
    ListParticleElementExplos = new List<GameObject>();
    DictSelectEffect = new Dictionary<GameObject, GameObject>();
    ListParticleOneColorEff = new List<GameObject>();
    ListParticleHitLineOfShot = new List<GameObject>();
    ListSetOfPartObjLines = new List<List<GameObject>>();

    // Child order in the scene is part of the contract: child 0 is the effects camera, children 2
    // through 27 are the effects below, and child 1 is not read. Reordering children breaks these
    // lookups.
    EffCamera = transform.GetChild(0).GetComponent<Camera>();
    objBombaTemplate = transform.GetChild(2).gameObject;
    objExplosLightTemplate = transform.GetChild(3).gameObject;
    objCrossEffect = transform.GetChild(4).gameObject;
    objElementExplosTemplate = transform.GetChild(5).gameObject;
    objLightingTemplate = transform.GetChild(6).gameObject;
    objSelectEffectContainerTemplate = transform.GetChild(7).gameObject;
    objOneColorEffectTemplate = transform.GetChild(8).gameObject;
    objBomba2Template = transform.GetChild(9).gameObject;
    objSelect2Effect = transform.GetChild(10).gameObject;
    ObjSelect2HitEffect = transform.GetChild(11).gameObject;
    objBomba3Template = transform.GetChild(12).gameObject;
    objBomba4Template = transform.GetChild(13).gameObject;
    
    ObjLineOfShot1Template = transform.GetChild(14).gameObject;
    ObjLineOfShotHit1Template = transform.GetChild(15).gameObject;

    ObjLineOfShot2Template = transform.GetChild(16).gameObject;
    ObjLineOfShotHit2Template = transform.GetChild(17).gameObject;

    ObjLineOfShot3Template = transform.GetChild(18).gameObject;
    ObjLineOfShotHit3Template = transform.GetChild(19).gameObject;
    
    objBomba5Template = transform.GetChild(20).gameObject;
    objBomba6Template = transform.GetChild(21).gameObject;
    objBomba7Template = transform.GetChild(22).gameObject;
    objBomba8Template = transform.GetChild(23).gameObject;
    objBomba9Template = transform.GetChild(24).gameObject;
    objElementExplos2Template = transform.GetChild(25).gameObject;
    objTrailFlyElementTemplate = transform.GetChild(26).gameObject;
    objElementExplos3Template = transform.GetChild(27).gameObject;
    //---
    PPlaneObj = new Plane(Vector3.forward, new Vector3(0,0,0));
    //---
    count_objects = 0;
    //--
    z_persp_cross = objCrossEffect.transform.position.z;
    
    // Started only after all queues exist, since its first pass reads them.
    StartCoroutine(DeleteProcessUnUsedParticle());

    down_count_cross = 0;

    count_linespots = 0;

    init_val_explos_cam = Camera.main.orthographicSize;
    spAnimMainCam = Camera.main.GetComponent<Animator>();

    // Registers this object with the global manager singleton.
    PMClobalFunc.SetReferenceObjEffectClearItDigTheGr(gameObject);
  }

  /// <summary>
  /// Calling this every frame keeps the cross visible; once calls stop, the coroutine hides it
  /// after two frames as the counter goes from 3 to 2 to 1.
  /// </summary>
  public void SetCrossEffectToPosition(Vector3 pos_world_ortho_v3){
    if(!objCrossEffect.activeSelf){
      objCrossEffect.SetActive(true);
    }
    // Uses the cross's own starting depth so it always stays on the same plane.
    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_persp_cross);
    objCrossEffect.transform.position = vec_pos_v3;
    down_count_cross = 3;
  }

  /// <summary>
  /// Builds a lightning bolt between two converted points and returns it. The bolt is not queued
  /// for cleanup here, so the caller is responsible for it.
  /// </summary>
  public GameObject ActivateLighting(Vector3 pos_w_ortho_start, Vector3 pos_w_ortho_end, Vector3 pos_w_ortho_explos)
  {
    count_objects++;
    GameObject objLighting = (GameObject) Instantiate(objLightingTemplate);
    objLighting.name = "Lighting_" + count_objects.ToString();
    //---
    LightningBoltPathScript script_lighting = objLighting.GetComponent<LightningBoltPathScript>();

    // Read from the clone, which starts at the template's position, so both ends lie on the
    // template's depth plane.
    float z_val = script_lighting.transform.position.z;
    Vector3 vec_pos_v3;
    //---
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_w_ortho_start, z_val);
    
    // Path anchors are empty objects parented under the bolt, so they are removed whenever the
    // bolt is destroyed.
    GameObject obj_start_pos = new GameObject();
    obj_start_pos.name = "lighting_start_" + count_objects.ToString();
    obj_start_pos.transform.position = vec_pos_v3;
    obj_start_pos.transform.parent = objLighting.transform;
    //---
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_w_ortho_end, z_val);
    
    GameObject obj_end_pos = new GameObject();
    obj_end_pos.name = "lighting_end_" + count_objects.ToString();
    obj_end_pos.transform.position = vec_pos_v3;
    obj_end_pos.transform.parent = objLighting.transform;
    //-------
    script_lighting.LightningPath.RemoveRange(0, script_lighting.LightningPath.Count);
    script_lighting.LightningPath.Add(obj_start_pos);
    script_lighting.LightningPath.Add(obj_end_pos);

    //---
    objLighting.SetActive(true);

    return objLighting;
  }
  
  /// <summary>
  /// Follows the same pattern as the bomb methods but uses the light queue, whose cleanup watches
  /// the particle system on child 0.
  /// </summary>
  public void ActivateLightingExplosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objExplosLightTemplate.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objExplosLightTemplate);
    objParticle.name = "Light_Explos" + count_objects.ToString();
    ListParticleLightExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Clones the first bomb template at the converted point. All nine bomb methods share this
  /// pattern and the bomb queue, whose cleanup tests the particle system on child 0, so every bomb
  /// template needs one on its first child.
  /// </summary>
  public void ActivateBombExplosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBombaTemplate.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBombaTemplate);
    objParticle.name = "Bomb_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Same as ActivateBombExplosion, using the second bomb template and its own name prefix.
  /// </summary>
  public void ActivateBomb2Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba2Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba2Template);
    objParticle.name = "Bomb2_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  public void ActivateBomb3Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba3Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba3Template);
    objParticle.name = "Bomb3_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  public void ActivateBomb4Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba4Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba4Template);
    objParticle.name = "Bomb4_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Clones a container only to obtain its two child particles. The container is placed at the
  /// converted start point, both children are unparented and kept, and the container is destroyed.
  /// Depth comes from the template's first child.
  /// </summary>
  public void ActivateSelectEffect(Vector3 pos_world_ortho_start_v3, Vector3 pos_world_ortho_end_v3){
    Vector3 vec_pos_v3;
    
    //---
    float z_val = objSelectEffectContainerTemplate.transform.GetChild(0).gameObject.transform.position.z;
    //--
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_start_v3, z_val);
    GameObject objContainer = (GameObject) Instantiate(objSelectEffectContainerTemplate,vec_pos_v3,Quaternion.identity);
    
    count_objects++;
    
    GameObject objParticleStart = objContainer.transform.GetChild(0).gameObject;
    GameObject objParticleEnd = objContainer.transform.GetChild(1).gameObject;

    // Assigning a null parent keeps the child's world position, so the start particle stays where
    // the container placed it.
    objParticleStart.transform.parent = null;
    objParticleStart.name = "Select_Effect" + count_objects.ToString();

    objParticleEnd.transform.parent = null;
    objParticleEnd.name = "Select_Effect_Target" + count_objects.ToString();

    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_val);
    
    objParticleEnd.transform.position = vec_pos_v3;
    //---
    objParticleStart.SetActive(true);
    objParticleEnd.SetActive(true);
    
    
    // Dictionary.Add throws on a duplicate key, but the key is a fresh clone on every call, so
    // keys stay unique.
    DictSelectEffect.Add(objParticleStart, objParticleEnd);
   //--
    Destroy(objContainer);
  }

  /// <summary>
  /// Launches a flying select particle; its select_effect2_control_class receives the target, the
  /// speed and a reference back to this class. The hit particle is created now, inactive, at the
  /// target and given to the controller. Nothing here queues either object; OnStartSelectHit is the
  /// hook that queues a hit for cleanup.
  /// </summary>
  public void ActivateSelectEffect2(Vector3 pos_world_ortho_start_v3, Vector3 pos_world_ortho_end_v3, float speed_fly){
    // Direction is computed in orthographic space before conversion and becomes the particle's
    // forward axis.
    Vector3 vec_direct_v3 = (pos_world_ortho_end_v3 - pos_world_ortho_start_v3).normalized;
     //---
    float z_val = objSelect2Effect.transform.position.z;
    Vector3 vec_pos_v3;
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_start_v3, z_val);
    GameObject objParticleStart = (GameObject) Instantiate(objSelect2Effect,vec_pos_v3,Quaternion.identity);
    objParticleStart.transform.forward = vec_direct_v3;
    
    select_effect2_control_class PCtrlSelectEffect2 = objParticleStart.GetComponent<select_effect2_control_class>();
    
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_val);
    
    PCtrlSelectEffect2.targ_pos_v3 = vec_pos_v3;
    PCtrlSelectEffect2.Pcontrol_effect_clearit8_class = this;
    PCtrlSelectEffect2.def_fly_speed = speed_fly;

    count_objects++;
    objParticleStart.name = "Select_Effect2_" + count_objects.ToString();

    //--- создание объекта партикла попадания
    z_val = ObjSelect2HitEffect.transform.position.z;
    vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_end_v3, z_val);
    PCtrlSelectEffect2.ObjParticleHit = (GameObject) Instantiate(ObjSelect2HitEffect, vec_pos_v3, Quaternion.identity);
    // Left inactive here; enabling it is left to the controller.
    PCtrlSelectEffect2.ObjParticleHit.SetActive(false);
    PCtrlSelectEffect2.ObjParticleHit.name = "SelectHit_Effect2_" + count_objects.ToString();
    //---
    objParticleStart.SetActive(true);
  }
//---
  public int StartLineOfShot(Vector3 pos_world_ortho_start_v3, Vector3 direct_v3, GameObject objDoNotDestroyTarget, float interval, int types_of_shot, bool b_first_kill_last, bool b_kill_target){
    // Start depth is forced to 185 in orthographic space before the controller receives it. The
    // method returns the counter after the increment, which is the new line's index plus one: the
    // first call gets index 0 and returns 1.
    pos_world_ortho_start_v3.z = 185.0f;
    // The controller receives both this rotation and the raw direction.
    Quaternion quat_rot = Quaternion.LookRotation(direct_v3);
    
    // Each line gets its own new GameObject holding the controller; this class keeps no reference
    // to it.
    line_control_of_shot_control_class PCtrlLine = new GameObject().AddComponent<line_control_of_shot_control_class>();
    PCtrlLine.Pcontrol_effect_clearit8_class = this;
    PCtrlLine.index_lineshot = count_linespots;
    count_linespots++;
    
    GameObject objTemplate, objTemplateHit;
    // Types 1 and 2 select their own pairs; 3 and any other value use the third pair.
    switch(types_of_shot){
      case 1:
        objTemplate = ObjLineOfShot1Template;
        objTemplateHit = ObjLineOfShotHit1Template;
        break;
      case 2:
        objTemplate = ObjLineOfShot2Template;
        objTemplateHit = ObjLineOfShotHit2Template;
        break;
      case 3:
        objTemplate = ObjLineOfShot3Template;
        objTemplateHit = ObjLineOfShotHit3Template;
        break;
      default:
        objTemplate = ObjLineOfShot3Template;
        objTemplateHit = ObjLineOfShotHit3Template;
        break;
    }
    //---
    PCtrlLine.RunLineOfShot(pos_world_ortho_start_v3, quat_rot, interval, direct_v3, objDoNotDestroyTarget, objTemplate, objTemplateHit, b_first_kill_last, b_kill_target);

    return count_linespots;
  }

  /// <summary>
  /// Queues a hit particle for cleanup; the coroutine waits on the particle system of its child 1
  /// and then destroys the whole object.
  /// </summary>
  public void OnHitStartLineOfShot(GameObject objHitParticl){
    ListParticleHitLineOfShot.Add(objHitParticl);
  }

  /// <summary>
  /// Removes by reference; a list that is not present leaves the collection unchanged.
  /// </summary>
  public void RemoveListOfPartAnyLine(List<GameObject> listLine){
    ListSetOfPartObjLines.Remove(listLine);
  }
  
  /// <summary>
  /// Same as ActivateBombExplosion, using the fifth template; the sixth to ninth methods below
  /// differ only in template and name prefix.
  /// </summary>
  public void ActivateBomb5Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba5Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba5Template);
    objParticle.name = "Bomb5_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  public void ActivateBomb6Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba6Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba6Template);
    objParticle.name = "Bomb6_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  public void ActivateBomb7Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba7Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba7Template);
    objParticle.name = "Bomb7_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }
//--
  public void ActivateBomb8Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba8Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba8Template);
    objParticle.name = "Bomb8_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }
//--
  public void ActivateBomb9Explosion(Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val = objBomba9Template.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objBomba9Template);
    objParticle.name = "Bomb9_Explos" + count_objects.ToString();
    ListParticleBombExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Picks up to nine colours for colorElem, then one of three templates by num_explosion, and
  /// writes the colours into that template's particle systems. A colour missing from the first
  /// switch leaves every slot white. num_explosion must be 0, 1 or 2, since only those cases create
  /// objParticle, which the placement and queueing steps at the end need.
  /// </summary>
  public void ActivateElementExplosion(int num_explosion, En_color_elem colorElem, Vector3 pos_world_ortho_v3)
  {
    //---
    float z_val;
    //--
    GameObject objParticle = null;
    // Slot use: slot 1 feeds variant 0, slots 2 and 3 feed variant 1, and slots 4 to 9 feed
    // variant 2.
    Color temp_color1 = Color.white;
    Color temp_color2 = Color.white;
    Color temp_color3 = Color.white;
    Color temp_color4 = Color.white;
    Color temp_color5 = Color.white;
    Color temp_color6 = Color.white;
    Color temp_color7 = Color.white;
    Color temp_color8 = Color.white;
    Color temp_color9 = Color.white;
    count_objects++;
    switch(colorElem){
      case En_color_elem.green:
        temp_color1 = new Color(0,1,0,1);
        
        // Components are byte values divided by 255, for example 202/255 is about 0.79; colours
        // built without an alpha argument are opaque.
        temp_color2 = new Color(35.0f/255,202.0f/255, 61.0f/255);
        temp_color3 = new Color(40.0f/255,1, 73.0f/255);
        temp_color4 = new Color(76.0f/255,204.0f/255, 68.0f/255);
        temp_color5 = new Color(49.0f/255,159.0f/255, 75.0f/255);
        
        temp_color6 = new Color(57.0f/255,115.0f/255, 31.0f/255, 0.5f);
        temp_color7 = new Color(30.0f/255,101.0f/255, 0, 0.2f);
        temp_color8 = new Color(116.0f/255,246.0f/255, 60.0f/255, 0.5f);
        temp_color9 = new Color(98.0f/255,224.0f/255, 46.0f/255, 0.5f);
      break;
      case En_color_elem.yellow:
        temp_color1 = new Color(1,1,0,1);
        
        temp_color2 = new Color(202.0f/255,180.0f/255, 35.0f/255);
        temp_color3 = new Color(1, 233.0f/255, 0);
        temp_color4 = new Color(236.0f/255,243.0f/255, 33.0f/255);
        temp_color5 = new Color(214.0f/255,207.0f/255, 11.0f/255);
        
        temp_color6 = new Color(115.0f/255,115.0f/255, 10.0f/255, 0.2f);
        temp_color7 = new Color(164.0f/255,156.0f/255, 8.0f/255, 0.2f);
        temp_color8 = new Color(1, 1, 71.0f/255, 0.5f);
        temp_color9 = new Color(236.0f/255,233.0f/255, 46.0f/255, 0.5f);
      break;
      case En_color_elem.blue:
        temp_color1 = new Color(0, 76.0f/255, 1,1);
        
        temp_color2 = new Color(52.0f/255,89.0f/255, 207.0f/255);
        temp_color3 = new Color(9.0f/255,137.0f/255,1);
        temp_color4 = new Color(89.0f/255,167.0f/255, 236.0f/255);
        temp_color5 = new Color(11.0f/255,114.0f/255, 214.0f/255);
        
        temp_color6 = new Color(10.0f/255,90.0f/255, 130.0f/255, 0.5f);
        temp_color7 = new Color(9.0f/255,56.0f/255, 164.0f/255, 0.2f);
        temp_color8 = new Color(72.0f/255,169.0f/255, 1, 0.5f);
        temp_color9 = new Color(46.0f/255,131.0f/255, 236.0f/255, 0.5f);
      break;
      case En_color_elem.red:
        temp_color1 = new Color(1,0, 0, 1);
        
        temp_color2 = new Color(207.0f/255,52.0f/255, 60.0f/255);
        temp_color3 = new Color(248.0f/255,35.0f/255, 22.0f/255);
        temp_color4 = new Color(236.0f/255,91.0f/255, 88.0f/255);
        temp_color5 = new Color(214.0f/255,24.0f/255, 11.0f/255);
        
        temp_color6 = new Color(115.0f/255,17.0f/255, 10.0f/255, 0.2f);
        temp_color7 = new Color(164.0f/255,23.0f/255, 9.0f/255, 0.2f);
        temp_color8 = new Color(1, 75.0f/255, 72.0f/255, 0.5f);
        temp_color9 = new Color(236.0f/255,48.0f/255, 46.0f/255, 0.5f);
      break;
      case En_color_elem.purple:
        temp_color1 = new Color(209.0f/255,0,1,1);
        
        temp_color2 = new Color(123.0f/255,38.0f/255, 157.0f/255);
        temp_color3 = new Color(173.0f/255,93.0f/255,222.0f/255);
        temp_color4 = new Color(200.0f/255,89.0f/255, 236.0f/255);
        temp_color5 = new Color(149.0f/255,11.0f/255, 214.0f/255);
        
        temp_color6 = new Color(176.0f/255,51.0f/255, 238.0f/255, 0.5f);
        temp_color7 = new Color(121.0f/255,2.0f/255, 202.0f/255, 0.5f);
        temp_color8 = new Color(225.0f/255, 72.0f/255, 1, 0.5f);
        temp_color9 = new Color(192.0f/255,46.0f/255, 236.0f/255, 0.5f);
      break;
      case En_color_elem.pink:
        temp_color1 = new Color(1,90.0f/255,1,1);
        
        temp_color2 = new Color(251.0f/255,58.0f/255, 245.0f/255);
        temp_color3 = new Color(1,136.0f/255,246.0f/255);
        temp_color4 = new Color(253.0f/255,143.0f/255, 229.0f/255);
        temp_color5 = new Color(248.0f/255,93.0f/255, 232.0f/255);
        
        temp_color6 = new Color(248.0f/255,74.0f/255, 195.0f/255, 0.5f);
        temp_color7 = new Color(239.0f/255,4.0f/255, 193.0f/255, 0.5f);
        temp_color8 = new Color(1, 108.0f/255, 215.0f/255, 0.5f);
        temp_color9 = new Color(248.0f/255,72.0f/255, 185.0f/255, 0.5f);
      break;
      case En_color_elem.orange:
        temp_color1 = new Color(215.0f/255,81.0f/255,32.0f/255,1);
        
        // Unlike the second slot of the other colours, this one carries an alpha of 61/255, about
        // 0.24.
        temp_color2 = new Color(215.0f/255,81.0f/255, 32.0f/255, 61.0f/255);
        temp_color3 = new Color(1,116.0f/255,76.0f/255,1);
        temp_color4 = new Color(236.0f/255,133.0f/255, 88.0f/255);
        temp_color5 = new Color(214.0f/255,107.0f/255, 11.0f/255);
        
        temp_color6 = new Color(239.0f/255,119.0f/255, 51.0f/255, 0.5f);
        temp_color7 = new Color(203.0f/255,93.0f/255, 1.0f/255, 0.5f);
        temp_color8 = new Color(1, 146.0f/255, 72.0f/255, 0.5f);
        temp_color9 = new Color(236.0f/255,105.0f/255, 46.0f/255, 0.5f);
      break;
    }
    switch(num_explosion){
      case 0:
        objParticle = (GameObject) Instantiate(objElementExplosTemplate);
        objParticle.name = "Element_Explos" + count_objects.ToString();
        objParticle.GetComponent<ParticleSystem>().startColor = temp_color1;
      break;
      case 1:
        objParticle = (GameObject) Instantiate(objElementExplos2Template);
        objParticle.name = "Element_Explos2_" + count_objects.ToString();
        objParticle.GetComponent<ParticleSystem>().startColor = temp_color2;
        
        // The main module is a struct view, and in Unity assigning startColor through the copy
        // writes to the live particle system.
        var temp_main2 = objParticle.transform.GetChild(0).GetComponent<ParticleSystem>().main;
        //---
        temp_main2.startColor = new ParticleSystem.MinMaxGradient( temp_color2, temp_color3){mode = ParticleSystemGradientMode.TwoColors};
        //---
    
        temp_main2 = objParticle.transform.GetChild(1).GetComponent<ParticleSystem>().main;
        //---
        temp_main2.startColor = new ParticleSystem.MinMaxGradient( temp_color3, temp_color2){mode = ParticleSystemGradientMode.TwoColors};
        //---
        temp_main2 = objParticle.transform.GetChild(2).GetComponent<ParticleSystem>().main;
        // Alpha is set to 0.5 only after children 0 and 1 have their gradients; Color is a value
        // type copied into each gradient, so only child 2 receives the half-transparent pair.
        temp_color2.a = 0.5f;
        temp_color3.a = 0.5f;
        //---
        temp_main2.startColor = new ParticleSystem.MinMaxGradient( temp_color3, temp_color2){mode = ParticleSystemGradientMode.TwoColors};

      break;

      case 2:
        objParticle = (GameObject) Instantiate(objElementExplos3Template);
        objParticle.name = "Element_Explos3_" + count_objects.ToString();
        
        var temp_main3 = objParticle.GetComponent<ParticleSystem>().main;
        //---
        temp_main3.startColor = new ParticleSystem.MinMaxGradient( temp_color4, temp_color5){mode = ParticleSystemGradientMode.TwoColors};

        //---
    
        temp_main3 = objParticle.transform.GetChild(0).GetComponent<ParticleSystem>().main;
        //---
        temp_main3.startColor = new ParticleSystem.MinMaxGradient( temp_color6, temp_color7){mode = ParticleSystemGradientMode.TwoColors};
        //---
        temp_main3 = objParticle.transform.GetChild(1).GetComponent<ParticleSystem>().main;
        //---
        temp_main3.startColor = new ParticleSystem.MinMaxGradient( temp_color8, temp_color9){mode = ParticleSystemGradientMode.TwoColors};
      break;
    }
    
    // Read from the clone, which keeps its template's position, so each variant keeps its own
    // depth plane.
    z_val = objParticle.transform.position.z;

    // Cleanup tests the ParticleSystem on the root, so every variant needs one there.
    ListParticleElementExplos.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Places the trail at the parent's position with unit scale before parenting; assigning parent
  /// keeps the current world transform, so the trail does not take on the parent's scale at attach
  /// time. It is not queued here and goes away with its parent.
  /// </summary>
  public GameObject ActivateTrailOfElement(GameObject parentObj){
    GameObject objTrailParticle = (GameObject) Instantiate(objTrailFlyElementTemplate, parentObj.transform.position, Quaternion.identity);
    objTrailParticle.transform.localScale = Vector3.one;
    objTrailParticle.transform.parent = parentObj.transform;
    objTrailParticle.SetActive(true);
    return objTrailParticle;
  }

  /// <summary>
  /// Same pattern as the bomb methods, but cleanup tests the particle system on the root object.
  /// </summary>
  public void ActivateOneColorExplosion(Vector3 pos_world_ortho_v3){
    //---
    float z_val = objOneColorEffectTemplate.transform.position.z;
    //--
    count_objects++;
    GameObject objParticle = (GameObject) Instantiate(objOneColorEffectTemplate);
    objParticle.name = "OneColor_Explos" + count_objects.ToString();
    ListParticleOneColorEff.Add(objParticle);

    Vector3 vec_pos_v3 = ConvertWorldOrthoToWorldPersp(pos_world_ortho_v3, z_val);
    
    objParticle.transform.position = vec_pos_v3;
    objParticle.SetActive(true);
  }

  /// <summary>
  /// Starts the zoom only if none is running; a call during a zoom neither restarts nor extends it.
  /// The Animator is turned off first so it cannot override the size.
  /// </summary>
  public void CameraExplosionEffect(){
    if(!b_cam_explosion){
      b_cam_explosion = true;
      start_time_explos_cam = Time.time;
      if(spAnimMainCam != null){
        spAnimMainCam.enabled = false;
      }
    }
  }
  /// <summary>
  /// Projects an orthographic-world point to the screen through the main camera, casts the effects
  /// camera's ray through that pixel, and returns where the ray meets the plane z = z_persp_pos
  /// with normal +Z. The shared static plane is reset on each call. For example, a point at the
  /// screen centre follows the effects camera's centre ray, so the result is that ray's point at
  /// the requested depth.
  /// </summary>
  public static Vector3 ConvertWorldOrthoToWorldPersp(Vector3 pos_world_ortho_v3, float z_persp_pos){
    
    // ScreenPointToRay reads only x and y of this point; the depth from WorldToScreenPoint plays
    // no part.
    Vector3 vec_pos_v3 = Camera.main.WorldToScreenPoint(pos_world_ortho_v3);
   
    float enter;

    Ray ray = EffCamera.ScreenPointToRay(vec_pos_v3);
    PPlaneObj.SetNormalAndPosition(Vector3.forward,new Vector3(0,0,z_persp_pos));
    
    PPlaneObj.Raycast(ray, out enter);
    vec_pos_v3 = ray.GetPoint(enter);
    //---
    return vec_pos_v3;
  }
//-----
  IEnumerator DeleteProcessUnUsedParticle(){

    // Runs for the component's lifetime. Each pass waits ten frames, ticking the cross counter on
    // each one, and then inspects the head of each queue once.
    GameObject tempParticle;
    while(true){
      for(int n = 0; n < 10;n++){
        yield return null;
        // Hides at 1 rather than 0, so the cross disappears two frames after its last placement.
        if(down_count_cross != 0){
          down_count_cross--;
          if(down_count_cross == 1){
            objCrossEffect.SetActive(false);
          }
        }
      }
      // удаление ненужных партиклов попадания линии выстрела
      if(ListParticleHitLineOfShot.Count != 0){
        tempParticle = ListParticleHitLineOfShot[0];
        // Unity's null check is true for an object already destroyed elsewhere; such entries are
        // dropped without waiting.
        if(tempParticle != null){
          GameObject objParticleDestr =  tempParticle.transform.GetChild(1).gameObject;
          // IsAlive is false once the system and its children have stopped emitting and have no
          // live particles left.
          if(!objParticleDestr.GetComponent<ParticleSystem>().IsAlive()){
            ListParticleHitLineOfShot.Remove(tempParticle);
            Destroy(tempParticle);
          }
        }
        else{
          ListParticleHitLineOfShot.RemoveAt(0);
        }
      }
      // удаление ненужных партиклов попадания выстрела
      if(ListParticleLightExplos.Count != 0){
        tempParticle = ListParticleLightExplos[0];
        if(tempParticle != null){
          GameObject objParticleDestr =  tempParticle.transform.GetChild(0).gameObject;
          if(!objParticleDestr.GetComponent<ParticleSystem>().IsAlive()){
            ListParticleLightExplos.Remove(tempParticle);
            Destroy(tempParticle);
          }
        }
        else{
          ListParticleLightExplos.RemoveAt(0);
        }
      }
      //---
      
      if(ListParticleBombExplos.Count != 0){
        // All nine bomb kinds share this queue, so a slow bomb holds back faster ones spawned
        // after it.
        tempParticle = ListParticleBombExplos[0];
        GameObject objParticleDestr =  tempParticle.transform.GetChild(0).gameObject;
        if(!objParticleDestr.GetComponent<ParticleSystem>().IsAlive()){
          ListParticleBombExplos.Remove(tempParticle);
          Destroy(tempParticle);
        }
      }
      //---
      
      if(ListParticleElementExplos.Count != 0){
        tempParticle = ListParticleElementExplos[0];
        // Tests the root system, matching where ActivateElementExplosion writes its colours.
        if(!tempParticle.GetComponent<ParticleSystem>().IsAlive()){
          ListParticleElementExplos.Remove(tempParticle);
          Destroy(tempParticle);
        }
      }
      if(ListParticleOneColorEff.Count != 0){
        tempParticle = ListParticleOneColorEff[0];
        if(!tempParticle.GetComponent<ParticleSystem>().IsAlive()){
          ListParticleOneColorEff.Remove(tempParticle);
          Destroy(tempParticle);
        }
      }

      //---
      if(DictSelectEffect.Count != 0){
        // Removal is deferred through tempList because a dictionary cannot be changed while it is
        // being enumerated. tempList stores key then value, so even indices are keys.
        List<GameObject> tempList = new List<GameObject>();
        GameObject tempKeyObj, tempValueObj;
        foreach(KeyValuePair<GameObject, GameObject> entry in DictSelectEffect){
          tempKeyObj = entry.Key;
          tempValueObj = entry.Value;
          // A start particle that has deactivated itself marks its pair as finished.
          if(!tempKeyObj.activeSelf){
            //---
            tempList.Add(tempKeyObj);
            tempList.Add(tempValueObj);
          }
        }
        //---
        for(int n=0;n < tempList.Count; n += 2){
          DictSelectEffect.Remove(tempList[n]);
        }
        //---
        while(tempList.Count != 0){
          tempValueObj = tempList[0];
          tempList.RemoveAt(0);
          Destroy(tempValueObj);
        }
      }
    }
  }
//--
  public void OnStartSelectHit(GameObject gObj){
    // Select hits reuse the light queue, so they need a ParticleSystem on child 0.
    ListParticleLightExplos.Add(gObj);
  }
  
  void Update(){
    if(b_cam_explosion){
      // t runs from 0 to 1 over 0.2 s. For example, 0.05 s in gives t = 0.25, and the size becomes
      // the Start value minus 0.2 times curve(0.25).
      float t = Mathf.Clamp01((Time.time - start_time_explos_cam)/def_time_explose_cam);
      Camera.main.orthographicSize = init_val_explos_cam - def_amplitude_explose_cam*CurveEffCameraExplos.Evaluate(t);
      // Clamp01 makes t exactly 1 once 0.2 s have passed, so this equality test ends the zoom. The
      // size stays at the curve's end value, and the Animator is switched back on.
      if(t == 1){
        b_cam_explosion = false;
        if(spAnimMainCam != null){
          spAnimMainCam.enabled = true;
        }
      }
    }
  }
}
