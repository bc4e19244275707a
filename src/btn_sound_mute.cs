/*
 * Effects-sound mute toggle in the options menu, mirroring the music toggle. A click flips the
 * shared sound mute flag, swaps the sprite and repaints the sound slider parts, hiding them all
 * while muted. slider_mouse_events calls DeactivateMute when a sound slider part is clicked.
 */
using UnityEngine;
using System;

public class btn_sound_mute : MonoBehaviour, I3dScaleInitParam {

	public Sprite sp_TexMute;
	public Sprite sp_TexNoMute;

	private SpriteRenderer sprenderComp;
	private float	TimeMDownFireOnce;
	private GameObject[] BufObj;
	private Vector3 initial_position;
	
/// <summary>
/// Runs in Awake because the tag search finds only active objects, and menu objects deactivate
/// themselves in Start.
/// </summary>
void Awake() {
	BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_sound_mm_opt");
}
//------------------------------------------------------------	
void Start() {   
	MainMenuGlobClass.ListOptions.Add(gameObject);
	DontDestroyOnLoad(gameObject);
	gameObject.SetActive(false);
	
	Vector2 PP;
	PP.x = 0.5f;
	PP.y = 0.5f;
	
	sprenderComp = gameObject.GetComponent<SpriteRenderer>();
	gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.15f);
	initial_position = transform.position;
}

public void SetInitialParameters(Vector3 CorrectV3) {
	transform.position = CorrectV3 + initial_position;
	transform.localScale = Vector3.one;
}

void OnMouseDown(){
	// Clicks within 0.07 s of the last accepted one are dropped.
	if(TimeMDownFireOnce + 0.07 < Time.time) {
		ManagerSound.PlaySound("click_button", 2);
		if(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting) {
			ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = false;
		} else {
			ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = true;
		}
		// Applies the new mute state at once; SetSoundSlidersBeforeOpen sets it again and also
		// reapplies the volume.
		ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
		SetSoundSlidersBeforeOpen();
		TimeMDownFireOnce = Time.time;
	} 
}

public void SetSoundSlidersBeforeOpen() {
	if(!ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting) {
		sprenderComp.sprite = sp_TexNoMute;

		// A volume of 0.7 gives (int)7.5 = 7 and the name slider_sound_part_07_mm_opt. A volume of
		// 1.0 gives 10 and skips the zero pad.
		int indexN = (int)(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume*10f + 0.5f);
		string TmpStr;
		if(indexN < 10) {
			TmpStr = ("slider_sound_part_0" + indexN).ToString() + "_mm_opt";
		} else {
			TmpStr = ("slider_sound_part_" + indexN).ToString() + "_mm_opt";
		}
		Vector4 Bufcolor;
		foreach (GameObject objIn in BufObj) {
			Bufcolor = objIn.GetComponent<SpriteRenderer>().color;
			// Parts named before that name are shown, so 0.7 lights parts 00 to 06, seven in all.
			if(String.Compare(TmpStr, objIn.name) > 0) {
				Bufcolor.w = 1f;
			} else {
				Bufcolor.w = 0f;
			}
			objIn.GetComponent<SpriteRenderer>().color = Bufcolor;
		}
	} else {
		sprenderComp.sprite = sp_TexMute;
		Vector4 Bufcolor;
		foreach (GameObject objIn in BufObj) {
			Bufcolor = objIn.GetComponent<SpriteRenderer>().color;
			Bufcolor.w = 0f;
			objIn.GetComponent<SpriteRenderer>().color = Bufcolor;
		}	
	}
	ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
	ManagerSound.SetVolumeEffectSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundVolume);
}
	
public void DeactivateMute() {
	sprenderComp.sprite = sp_TexNoMute;
	ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting = false;
	ManagerSound.SetMuteEffSounds(ManagerGlobaLFunc.PStrCurThrowScenes.soundMuting);
}

}
