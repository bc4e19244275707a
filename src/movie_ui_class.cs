/*
 * Waits for a movie texture to finish and then reports it. It waits until the movie is playing and
 * then for durat_time seconds, repeating both waits while the texture loops. The second
 * "__"-separated part of the object name serves as the movie's id. That id is sent to objCallBack
 * as OnEndPlayMovie and passed to ManagerVideo to stop playback.
 */
using System.Collections;
using System.Collections.Generic;
using System;
using UnityEngine;
using System.Text.RegularExpressions;
using UnityEngine.UI;

public class movie_ui_class : MonoBehaviour
{
    public GameObject objCallBack;
    public int numMiniPlan = -1;
    public float durat_time;
    public bool b_use_gui_video;
    #region private_fields
    String[] bufPartName;
    MovieTexture PMovieTexture;
    #endregion private_fields

    #region public_methods
    IEnumerator Start()
    {        
        if(b_use_gui_video)
        {
            // b_use_gui_video decides whether the texture comes from a RawImage or from the
            // renderer's material.
            PMovieTexture = (MovieTexture)GetComponent<RawImage>().texture;
        }
        else
        {
            PMovieTexture = (MovieTexture)GetComponent<Renderer>().material.mainTexture;
        }
        do
        {
            while (!PMovieTexture.isPlaying)
            {
                yield return null;
            }
            yield return new WaitForSeconds(durat_time);
        }while (PMovieTexture.loop);
        // The name must contain "__": for example, "intro__scene1" yields "scene1", and without
        // "__" index 1 is out of range.
        bufPartName = Regex.Split(gameObject.name, "__");
        if (objCallBack != null)
        {
            objCallBack.SendMessage("OnEndPlayMovie", bufPartName[1], SendMessageOptions.DontRequireReceiver);
        }
        if(b_use_gui_video)
        {
            ManagerVideo.StopPlayVideoGui(bufPartName[1]);
        }
        else
        {
            ManagerVideo.StopPlayVideo(bufPartName[1]);
        }
    }
    #endregion public_methods


}
