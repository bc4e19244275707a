/*
 * Click handler for one part of a ten-part volume slider. The part's own name gives its channel
 * and its step. A click stores the matching volume in the shared settings, applies it, and clears
 * that channel's mute through the mute button. It then lights every part up to and including the
 * clicked one.
 */
using UnityEngine;
using System;

public class slider_mouse_events : MonoBehaviour, I3dScaleInitParam {
	
	private Vector3 initial_position;
	private btn_music_mute Pbtn_music_mute;
	private btn_sound_mute Pbtn_sound_mute;
	private btn_ambient_mute Pbtn_ambient_mute;
	private float	TimeMDownFireOnce;

/// <summary>
/// The mute buttons are found by object name, so they must exist and be active when this Awake
/// runs.
/// </summary>
void Awake() {
	Pbtn_music_mute = GameObject.Find("music_mute_mm_opt").GetComponent<btn_music_mute>();
	Pbtn_sound_mute = GameObject.Find("sound_mute_mm_opt").GetComponent<btn_sound_mute>();
	Pbtn_ambient_mute = GameObject.Find("ambient_mute_mm_opt").GetComponent<btn_ambient_mute>();
}
//------------------------------------------------------------	
void Start() {
	MainMenuGlobClass.ListOptions.Add(gameObject);
	DontDestroyOnLoad(gameObject);
	gameObject.SetActive(false);
	
	initial_position = transform.position;
	gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.15f);
}

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}

void OnMouseDown() {
	int indexN;
	GameObject[] BufObj;
 	string strRoot = gameObject.name;
 	
	if(TimeMDownFireOnce + 0.07 < Time.time) {
		if(strRoot.Contains("slider")) {
			string strRoot1 = strRoot.Remove(strRoot.IndexOf("_mm_opt"));
			// The step is the last digit before _mm_opt: slider_music_part_03_mm_opt gives 3 and a
			// volume of (3+1)/10 = 0.4.
			indexN = int.Parse(strRoot1.Substring(strRoot1.Length-1));
			if(strRoot.Contains("sound")) {
				BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_sound_mm_opt");
				ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume = (indexN+1)/10f;
				ManagerSound.SetVolumeEffectSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume);
				Pbtn_sound_mute.DeactivateMute();
			} else if(strRoot.Contains("music")) {
				BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_music_mm_opt");
				ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume = (indexN+1)/10f;
				ManagerSound.SetVolumeBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume);
				Pbtn_music_mute.DeactivateMute();
			} else {
				BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_ambient_mm_opt");
				ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume = (indexN+1)/10f;
				ManagerSound.SetVolumeLoopSounds(ManagerGlobaLFunc.PStrCurThrowScenes.ambientVolume);
				Pbtn_ambient_mute.DeactivateMute();
			}
		
			Vector4 Bufcolor;
			foreach (GameObject objIn in BufObj) {
				Bufcolor = objIn.GetComponent<SpriteRenderer>().color;
				// Unlike in the mute buttons, this compare includes the clicked part itself, so
				// step 03 lights parts 00 to 03.
				if(String.Compare(strRoot, objIn.name) >= 0) {
					Bufcolor.w = 1f;
				} else {
					Bufcolor.w = 0f;
				}
				objIn.GetComponent<SpriteRenderer>().color = Bufcolor;
			}
		}
		TimeMDownFireOnce = Time.time;
	}	
}

}
