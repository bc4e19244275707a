/*
 * Music mute toggle in the options menu. A click flips the shared music mute flag, swaps the
 * sprite, and repaints the tagged slider parts to match the stored volume; while muted it hides
 * all of them. slider_mouse_events calls DeactivateMute when a music slider part is clicked.
 */
using UnityEngine;
using System;

public class btn_music_mute : MonoBehaviour, I3dScaleInitParam {

	public Sprite sp_TexMute;
	public Sprite sp_TexNoMute;
	
	private SpriteRenderer sprenderComp;
	private float	TimeMDownFireOnce;
	private GameObject[] BufObj;
	private Vector3 initial_position;
	
/// <summary>
/// FindGameObjectsWithTag finds only active objects, so the lookup runs in Awake, before Start
/// methods switch menu objects off.
/// </summary>
void Awake() {
	BufObj = GameObject.FindGameObjectsWithTag("Tag_slider_music_mm_opt");
}
	
void Start(){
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
	// A click is accepted only 0.07 s or more after the last accepted one.
	if(TimeMDownFireOnce + 0.07 < Time.time) {
		ManagerSound.PlaySound("click_button", 2);
		if(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {
			ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = false;
		} else {
			ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = true;
		}
		SetMusicSlidersBeforeOpen();
		ManagerSound.SetMuteBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting);
		TimeMDownFireOnce = Time.time;
	}
}

public void SetMusicSlidersBeforeOpen() {
	if(!ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting) {
		sprenderComp.sprite = sp_TexNoMute;

		// Rounds the volume to a part index: 0.4 gives (int)4.5 = 4 and the name
		// slider_music_part_04_mm_opt. The zero pad keeps the names in numeric sort order.
		int indexN = (int)(ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume*10f + 0.5f);
		string TmpStr;
		if(indexN < 10) {
			TmpStr = ("slider_music_part_0" + indexN).ToString() + "_mm_opt";
		} else {
			TmpStr = ("slider_music_part_" + indexN).ToString() + "_mm_opt";
		}
		Vector4 Bufcolor;
		foreach (GameObject objIn in BufObj) {
			Bufcolor = objIn.GetComponent<SpriteRenderer>().color;
			// Lights the parts whose names sort before that name, here parts 00 to 03, so four
			// parts show for 0.4.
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
	ManagerSound.SetMuteBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting);
	ManagerSound.SetVolumeBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume);
}
	
public void DeactivateMute() {
	sprenderComp.sprite = sp_TexNoMute;
	ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting = false;
	ManagerSound.SetMuteBgMusic(ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting);
}

} // class btn_music_mute
