/*
 * Creates, tracks and removes video players for MovieTexture clips. Each start call builds a pair
 * of GameObjects: a canvas with a RawImage for the mini-map GUI path, or a textured plane with a
 * directional light for the world path. It stores the pair under a key made from the clip name
 * plus the low 32 bits of the current tick count, and hands that key back through movie_pointer.
 * The stop, loop and light methods look the pair up by that key, and the StopAll methods clear the
 * whole table. Main-scene videos cycle through three layers, each lit by its own light.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public static class ManagerVideo {
  /// <summary>
  /// Maps a movie_pointer key to its two objects. For GUI entries, index 0 is the canvas and index
  /// 1 is the RawImage object. For world entries, index 0 is the plane and index 1 is the light. It
  /// is created lazily by the first start call, so the keyed stop methods need a start call to have
  /// happened first.
  /// </summary>
  private static Dictionary<string, GameObject[]> DictBufVideoObjs;

  /// <summary>
  /// Карта. Проигрывание видеоролика типа MovieTexture с верхним отображением
  /// </summary>
  /// <param name="duration_video">на случай когда delete_after_end=true</param>
  public static bool StartPlayVideoGui(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, Vector2 pos_pix_correction, bool delete_after_end, GameObject ObjForCallBack,
    bool loop, float duration_video, out string movie_pointer) 
  {
    bool bRet = true;
    Vector3 pos_screen;
    Vector2 pos_local;
    GameObject[] go_buf = null;

    string str_return = String.Empty;
    movie_pointer = String.Empty;
    if(PMovieFile != null) {
      // The uint cast keeps only the low 32 bits of the tick count, giving keys like
      // "intro_123456789". A key already in the table, as from two starts of the same clip within
      // one tick, moves on to the next free suffix.
      uint suffix_tabl = (uint)DateTime.Now.Ticks;
      str_return = PMovieFile.name + "_" + suffix_tabl.ToString();

      if(DictBufVideoObjs == null) { DictBufVideoObjs = new Dictionary<string, GameObject[]>(); }
      while(DictBufVideoObjs.ContainsKey(str_return)) {
        suffix_tabl++;
        str_return = PMovieFile.name + "_" + suffix_tabl.ToString();
      }
      go_buf = new GameObject[2] { null, null };
      if(enTypeArea == En_type_area_video.mini_plan) {
        GameObject objCanvas = new GameObject();
        objCanvas.name = "Canvas_video_mp__" + str_return;
        objCanvas.layer = LayerMask.NameToLayer("MiniPlan");
        RectTransform rectCanvas = objCanvas.AddComponent<RectTransform>();
        Canvas canv = objCanvas.AddComponent<Canvas>();
        // The canvas renders in the mini-map camera's space (assigned below). With
        // matchWidthOrHeight at 1, scaling follows screen height against the reference resolution.
        canv.renderMode = RenderMode.ScreenSpaceCamera;
        CanvasScaler canvScaler = objCanvas.AddComponent<CanvasScaler>();
        canvScaler.uiScaleMode = CanvasScaler.ScaleMode.ScaleWithScreenSize;
        canvScaler.scaleFactor = 1f;
        canvScaler.referencePixelsPerUnit = 100f;
        canvScaler.matchWidthOrHeight = 1f;
        // Wide-screen mode swaps in the wide reference width; the reference height stays DEF_ResY
        // either way.
        if(ManagerGlobaLFunc.WideScreenMode) {
          canvScaler.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX_wide_shabl, UserDefinedClass.DEF_ResY);
        } else {
          canvScaler.referenceResolution = new Vector2(UserDefinedClass.DEF_ResX, UserDefinedClass.DEF_ResY);
        }
        GraphicRaycaster rayCast = objCanvas.AddComponent<GraphicRaycaster>();
        rayCast.ignoreReversedGraphics = true;
        pos_screen = ManagerMiniPlan.CamMiniPlan.transform.position;
        pos_screen.z = 0f;
        canv.worldCamera = ManagerMiniPlan.CamMiniPlan;
        go_buf[0] = objCanvas;

        GameObject objRawImg = new GameObject();
        objRawImg.name = "Gui_RawImage_mp__" + str_return;
        objRawImg.layer = LayerMask.NameToLayer("MiniPlan");
        RectTransform rectTransf = objRawImg.AddComponent<RectTransform>();
        rectTransf.SetParent(rectCanvas);
        RawImage avi_image = objRawImg.AddComponent<RawImage>();

        // Converts the world point to screen pixels, then shifts the origin to the screen centre.
        // Offsets of a new RectTransform are measured from its centred anchors. Example: on a
        // 1920x1080 screen, a point projecting to (1160, 540) becomes (200, 0).
        pos_screen = ManagerMiniPlan.CamMiniPlan.WorldToScreenPoint(pos_world_Video);
        pos_screen.x -= (Screen.width / 2);
        pos_screen.y -= (Screen.height / 2);
        // The canvas scaler follows screen height, so screen pixels are turned into canvas units.
        float canv_scale = Screen.height / (float)UserDefinedClass.DEF_ResY;
        pos_screen.x /= canv_scale;
        pos_screen.y /= canv_scale;

        // Corners are the centre plus and minus half the clip size, using integer division. A
        // 320x240 clip at (200, 0) gets offsetMax (360, 120) and offsetMin (40, -120). The pixel
        // correction shifts both corners equally, so the size stays 320x240.
        pos_local.x = (pos_screen.x + PMovieFile.width / 2);
        pos_local.y = (pos_screen.y + PMovieFile.height / 2);
        pos_local.x += pos_pix_correction.x;
        pos_local.y += pos_pix_correction.y;
        rectTransf.offsetMax = pos_local;
        pos_local.x = (pos_screen.x - PMovieFile.width / 2);
        pos_local.y = (pos_screen.y - PMovieFile.height / 2);
        pos_local.x += pos_pix_correction.x;
        pos_local.y += pos_pix_correction.y;
        rectTransf.offsetMin = pos_local;
        avi_image.texture = PMovieFile;
        // The clip's audio plays from an AudioSource on the image object, so destroying that
        // object in StopPlayVideoGui takes the sound with it.
        AudioSource music = objRawImg.AddComponent<AudioSource>();
        music.clip = PMovieFile.audioClip;
        go_buf[1] = objRawImg;
        DictBufVideoObjs.Add(str_return, go_buf);
        movie_pointer = str_return;

        // The helper gets the callback target and duration, and is flagged as GUI video.
        // StopPlayVideoGui stops its coroutines before destroying the objects.
        if(delete_after_end) {
          movie_ui_class mui = objRawImg.AddComponent<movie_ui_class>();
          mui.objCallBack = ObjForCallBack;
          mui.durat_time = duration_video;
          mui.b_use_gui_video = true;
        }
        PMovieFile.loop = loop;
        music.Play();
        PMovieFile.Play();
      }

    } else { bRet = false; }
    // False only when the clip is null. movie_pointer then stays empty, which every keyed method
    // except SetIntensityLight treats as a no-op.
    return bRet;
  }


  public static void SetLoopingPlayGui(string movie_pointer, bool loop) {
    if(!String.IsNullOrEmpty(movie_pointer)) {
      // An empty key returns at once. A key that was never issued or was already stopped makes the
      // indexer throw KeyNotFoundException.
      GameObject[] arr_obj = DictBufVideoObjs[movie_pointer];
      if(arr_obj != null) {
        // Index 1 is the RawImage object; its texture is cast back to MovieTexture to change
        // looping.
        MovieTexture MoviePlaneMaterial = (MovieTexture)arr_obj[1].GetComponent<RawImage>().texture;
        MoviePlaneMaterial.loop = loop;
      }
    }
  }

  public static void StopPlayVideoGui(string movie_pointer) {
    if(!String.IsNullOrEmpty(movie_pointer)) {
      GameObject[] arr_obj = DictBufVideoObjs[movie_pointer];
      if(arr_obj != null) {
        MovieTexture MoviePlaneMaterial = (MovieTexture)arr_obj[1].GetComponent<RawImage>().texture;
        MoviePlaneMaterial.Stop();
        // The entry is removed first, then any coroutines on the helper are stopped, then both
        // objects are destroyed.
        DictBufVideoObjs.Remove(movie_pointer);

        movie_ui_class muiClassObj = arr_obj[1].GetComponent<movie_ui_class>();
        if(muiClassObj != null) { muiClassObj.StopAllCoroutines(); }
        UnityEngine.Object.Destroy(arr_obj[1]);
        UnityEngine.Object.Destroy(arr_obj[0]);
      }
    }
  }

  public static void StopAllVideoGui() {
    GameObject[] arr_obj = null;
    if(DictBufVideoObjs == null) { return; }
    // Entries are not removed inside the foreach, because changing the dictionary would break the
    // enumerator. The table is cleared once after the loop instead.
    foreach(var item_obj in DictBufVideoObjs) {
      arr_obj = item_obj.Value;
      if(arr_obj != null) {
        RawImage rawImg = arr_obj[1].GetComponent<RawImage>();
        MovieTexture MoviePlaneMaterial = (rawImg != null) ? (MovieTexture)rawImg.texture : (MovieTexture)arr_obj[0].GetComponent<Renderer>().material.mainTexture;
        MoviePlaneMaterial.Stop();
        UnityEngine.Object.Destroy(arr_obj[1]);
        UnityEngine.Object.Destroy(arr_obj[0]);
      }
    }
    DictBufVideoObjs.Clear();
  }

  /// <summary>
  /// Миникарта и обычная карта - Проигрывание видеоролика типа MovieTexture
  /// </summary>
  /// <param name="duration_video">на случай когда delete_after_end=true</param>
  public static bool StartPlayFullSceneVideo(MovieTexture PMovieFile, bool delete_after_end, GameObject ObjForCallBack,
    bool loop, float duration_video, float light_intensity, Color light_Color, out string movie_pointer) 
  {
    // Sets the flag, when a clip is given, that StartPlayVideo reads and clears in its main_scene
    // branch. As a result,
    // the plane is sized to the reference resolution rather than to the clip, and it is placed at
    // the world origin.
    b_OnFullSceneVideo = (PMovieFile != null);
    bool bRet = false;
    bRet = StartPlayVideo(PMovieFile, En_type_area_video.main_scene, Vector3.zero, delete_after_end, ObjForCallBack,
      loop, duration_video, light_intensity, light_Color, out movie_pointer);
    return bRet;
  }

  /// <summary>
  /// Миникарта и обычная карта - Проигрывание видеоролика типа MovieTexture
  /// </summary>
  /// <param name="duration_video">на случай когда delete_after_end=true</param>
  public static bool StartPlayVideo(MovieTexture PMovieFile, En_type_area_video enTypeArea, Vector3 pos_world_Video, bool delete_after_end, GameObject ObjForCallBack,
    bool loop, float duration_video, float light_intensity, Color light_Color, out string movie_pointer) 
  {
    bool bRet = true;
    GameObject obj, objLight;

    Vector3 parent_size;
    Vector3 new_scale = Vector3.one;

    uint suffix_tabl = (uint)DateTime.Now.Ticks;
    string str_return = String.Empty;
    movie_pointer = String.Empty;
    AudioSource music;
    GameObject[] go_buf = new GameObject[2] { null, null };

    if(PMovieFile != null) {
      suffix_tabl = (uint)DateTime.Now.Ticks;
      str_return = PMovieFile.name + "_" + suffix_tabl.ToString();

      if(DictBufVideoObjs == null) { DictBufVideoObjs = new Dictionary<string, GameObject[]>(); }
      while(DictBufVideoObjs.ContainsKey(str_return)) {
        suffix_tabl++;
        str_return = PMovieFile.name + "_" + suffix_tabl.ToString();
      }
      if(enTypeArea == En_type_area_video.mini_plan) {
        // The plane is rotated before its collider bounds are read, so the scale below is computed
        // from the rotated extents.
        obj = GameObject.CreatePrimitive(PrimitiveType.Plane);
        obj.name = "VideoPlane_mp__" + str_return;
        obj.layer = LayerMask.NameToLayer("MiniPlan");
        obj.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
        Transform transf = obj.GetComponent<Transform>();
        transf.position = pos_world_Video;
        transf.rotation = Quaternion.Euler(new Vector3(90f, 270f, 90f));
        parent_size = obj.GetComponent<MeshCollider>().bounds.size;

        // Scale is the clip's pixel size divided by 100 times the measured bounds. For example, a
        // 640-pixel width with bounds.size.x of 10 gives 0.64. The z scale copies y.
        new_scale.x = PMovieFile.width / (100f * parent_size.x);
        new_scale.y = PMovieFile.height / (100f * parent_size.y);
        new_scale.z = new_scale.y;
        transf.localScale = new_scale;

        Renderer rend = obj.GetComponent<Renderer>();
        rend.material.mainTexture = PMovieFile;
        go_buf[0] = obj;

        objLight = new GameObject();
        objLight.name = "VideoLight_mp__" + str_return;
        objLight.layer = LayerMask.NameToLayer("MiniPlan");
        objLight.tag = "Tag_mp" + (ManagerMiniPlan.GetOpenedMiniplanNumber() + 1).ToString();
        objLight.GetComponent<Transform>().position = pos_world_Video;
        objLight.GetComponent<Transform>().rotation = Quaternion.Euler(40, 303, 0);
        Light lightComp = objLight.AddComponent<Light>();
        lightComp.type = LightType.Directional;
        lightComp.color = Color.white;
        // Zero intensity and black colour mean "use default", giving 2.06 and white. A
        // zero-intensity light can only be set afterwards through SetIntensityLight.
        lightComp.intensity = (light_intensity == 0f) ? light_intensity_default : light_intensity;
        lightComp.color = (light_Color == Color.black) ? lightColor_default : light_Color;
        // The culling mask confines the light to the MiniPlan layer, so it lights only mini-map
        // objects.
        lightComp.cullingMask =
          1 << LayerMask.NameToLayer("MiniPlan");
        go_buf[1] = objLight;
        DictBufVideoObjs.Add(str_return, go_buf);
        movie_pointer = str_return;

        // Создания аудио компонента и присваиваем аудио момента с видео файла 
        music = obj.AddComponent<AudioSource>();
        music.clip = PMovieFile.audioClip;
        // When music is muted, the volume is forced to 0 but the track is still played.
        if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {//настройка из настроек  - непосредственно на сцене/миникарте
          music.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
        } else { music.volume = 0f; }
        // The plane joins the open mini-map's object list. StopPlayVideo later removes it from
        // whichever mini-map is open at stop time.
        ManagerMiniPlan.AddObjToListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), obj);

        if(delete_after_end) {
          movie_ui_class mui = obj.AddComponent<movie_ui_class>();
          mui.objCallBack = ObjForCallBack;
          mui.durat_time = duration_video;
          mui.b_use_gui_video = false;
        }
        PMovieFile.loop = loop;
        // A clip with no audio track plays its picture only.
        if(music.clip != null) { music.Play(); }
        PMovieFile.Play();

      } else if(enTypeArea == En_type_area_video.main_scene) {
        obj = GameObject.CreatePrimitive(PrimitiveType.Plane);
        obj.name = "VideoPlane_ms__" + str_return;
        // layer_num chooses one of three video layers. It advances modulo 3 after each main-scene
        // start, so the fourth video reuses the first layer (0, 1, 2, 0).
        if(layer_num == 0) {
          obj.layer = LayerMask.NameToLayer("video_ms1");
        } else if(layer_num == 1) {
          obj.layer = LayerMask.NameToLayer("video_ms2");
        } else if(layer_num == 2) {
          obj.layer = LayerMask.NameToLayer("video_ms3");
        }
        obj.tag = "Untagged";
        Transform transf = obj.GetComponent<Transform>();
        transf.position = pos_world_Video;
        transf.rotation = Quaternion.Euler(new Vector3(90f, 270f, 90f));
        parent_size = obj.GetComponent<MeshCollider>().bounds.size;

        // The flag is cleared here, so only the call coming straight from StartPlayFullSceneVideo
        // gets the full-screen size.
        if(b_OnFullSceneVideo) {
          b_OnFullSceneVideo = false;
          // Full-scene size comes from the wide reference resolution, not from the clip's pixel
          // size.
          new_scale.x = UserDefinedClass.DEF_ResX_wide_shabl / (100f * parent_size.x);
          new_scale.y = UserDefinedClass.DEF_ResY / (100f * parent_size.y);
          new_scale.z = new_scale.y;
        } else {
          new_scale.x = PMovieFile.width / (100f * parent_size.x);
          new_scale.y = PMovieFile.height / (100f * parent_size.y);
          new_scale.z = new_scale.y;
        }
        transf.localScale = new_scale;

        Renderer rend = obj.GetComponent<Renderer>();
        rend.material.mainTexture = PMovieFile;
        go_buf[0] = obj;

        objLight = new GameObject();
        objLight.name = "VideoLight_ms__" + str_return;
        // The light sits on Default, but the culling mask set below limits it to the plane's own
        // video layer.
        objLight.layer = LayerMask.NameToLayer("Default");
        objLight.tag = "Untagged";
        objLight.GetComponent<Transform>().position = pos_world_Video;
        objLight.GetComponent<Transform>().rotation = Quaternion.Euler(40, 303, 0);
        Light lightComp = objLight.AddComponent<Light>();
        lightComp.type = LightType.Directional;
        lightComp.color = Color.white;
        lightComp.intensity = (light_intensity == 0f) ? light_intensity_default : light_intensity;
        lightComp.color = (light_Color == Color.black) ? lightColor_default : light_Color;
        // The mask uses the same layer_num as the plane, so each main-scene light affects only its
        // own video layer.
        if(layer_num == 0) {
          lightComp.cullingMask = 1 << LayerMask.NameToLayer("video_ms1");
        } else if(layer_num == 1) {
          lightComp.cullingMask = 1 << LayerMask.NameToLayer("video_ms2");
        } else if(layer_num == 2) {
          lightComp.cullingMask = 1 << LayerMask.NameToLayer("video_ms3");
        }
        go_buf[1] = objLight;
        DictBufVideoObjs.Add(str_return, go_buf);
        movie_pointer = str_return;

        // Создания аудио компонента и присваиваем аудио момента с видео файла 
        music = obj.AddComponent<AudioSource>();
        music.clip = PMovieFile.audioClip;
        if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {//настройка из настроек  - непосредственно на сцене/миникарте
          music.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
        } else { music.volume = 0f; }

        if(delete_after_end) {
          movie_ui_class mui = obj.AddComponent<movie_ui_class>();
          mui.objCallBack = ObjForCallBack;
          mui.durat_time = duration_video;
          mui.b_use_gui_video = false;
        }
        PMovieFile.loop = loop;
        if(music.clip != null) { music.Play(); }
        PMovieFile.Play();
        layer_num++;
        layer_num %= 3;
      }
    } else { bRet = false; }
    return bRet;
  }

  /// <summary>
  /// Used whenever a caller passes 0 as the light intensity.
  /// </summary>
  private static float light_intensity_default = 2.06f;
  private static Color lightColor_default = Color.white;
  //для полноэкранных видео максимально 3 слоя
  private static int layer_num = 0;

  /// <summary>
  /// true - для полноэкранных видео
  /// </summary>
  private static bool b_OnFullSceneVideo = false;

  /// <summary>
  /// The plane at index 0 carries the clip on its material's main texture.
  /// </summary>
  public static void StopPlayVideo(string movie_pointer) {
    if(!String.IsNullOrEmpty(movie_pointer)) {
      GameObject[] arr_obj = DictBufVideoObjs[movie_pointer];
      if(arr_obj != null) {
        GameObject plane = arr_obj[0];
        MovieTexture Video = (MovieTexture)plane.GetComponent<Renderer>().material.mainTexture;
        Video.Stop();
        DictBufVideoObjs.Remove(movie_pointer);

        movie_ui_class muiClassObj = plane.GetComponent<movie_ui_class>();
        if(muiClassObj != null) { muiClassObj.StopAllCoroutines(); }

        // A value of -1 means no mini-map is open, so the list removal is skipped.
        if(ManagerMiniPlan.GetOpenedMiniplanNumber() != -1) {
          ManagerMiniPlan.RemoveObjFromListBufMpObjs(ManagerMiniPlan.GetOpenedMiniplanNumber(), plane);
        }
        UnityEngine.Object.Destroy(plane);
        UnityEngine.Object.Destroy(arr_obj[1]);
      }
    }
  }

  /// <summary>
  /// Unlike StopPlayVideo, this does not stop helper coroutines or touch mini-map object lists; it
  /// only stops, destroys and clears.
  /// </summary>
  public static void StopAllVideo() {
    GameObject[] arr_obj = null;
    GameObject plane;
    if(DictBufVideoObjs != null) {
      foreach(var item_obj in DictBufVideoObjs) {
        arr_obj = item_obj.Value;
        if(arr_obj != null) {
          plane = arr_obj[0];
          GameObject lightObj = arr_obj[1];
          Renderer rend = plane.GetComponent<Renderer>();
          MovieTexture Video = (rend != null) ? (MovieTexture)rend.material.mainTexture : (MovieTexture)lightObj.GetComponent<RawImage>().texture;
          Video.Stop();
          UnityEngine.Object.Destroy(plane);
          UnityEngine.Object.Destroy(lightObj);
        }
      }
      DictBufVideoObjs.Clear();
    }
  }

  /// <summary>
  /// There is no empty-key guard here. Index 1 must hold a Light, so the key has to come from
  /// StartPlayVideo.
  /// </summary>
  public static void SetIntensityLight(string movie_pointer, float light_intensity) {
    GameObject[] arr_obj = DictBufVideoObjs[movie_pointer];
    if(arr_obj != null) {
      Light lightComp = arr_obj[1].GetComponent<Light>();
      lightComp.intensity = light_intensity;
    }
  }

  /// <summary>
  /// Chooses the StartPlayVideo branch: the main scene with rotating layers, or the mini-map layer.
  /// </summary>
  public enum En_type_area_video {
    main_scene, mini_plan
  }
}
