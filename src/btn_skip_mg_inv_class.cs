/*
 * Drives the mini-game skip button and its two-stage fill animation. Start registers the button
 * with ManagerMinigame, styles it with sprites and localized text, and keeps it alive across scene
 * loads. Loading a scene whose name contains "mg", or clicking the button, asks ManagerMinigame to
 * start filling with a different flag. StartSkipFilling runs a coroutine that turns the fill
 * graphic by 180 degrees twice, either fast or over skip_TimeFilling. At the end it re-enables the
 * collider, updates the button's state, and may play particles. All fill objects, timings and
 * flags belong to ManagerMinigame.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class btn_skip_mg_inv_class : MonoBehaviour {

	public Sprite SpriteNorm, SpriteHover, SpritePressed, SpriteInActive;

	/// <summary>
	/// Clock origin for the current fill half; it is reset at the start and again between the two
	/// halves.
	/// </summary>
	private float StartTime;
	/// <summary>
	/// False during the first half turn (0 to -180 degrees) and true during the second (-180 to
	/// -360 degrees).
	/// </summary>
	private bool state_filling;
	/// <summary>
	/// Duration of each half turn in seconds when ManagerMinigame.bFastFilling is set, so a fast
	/// fill takes 0.6 s in all.
	/// </summary>
	private const float def_fast_fill_time =0.3f; 
	private ManagerGlobaLFunc PMClobalFunc;

	void OnLevelWasLoaded(int level) {

		// The name is checked with a substring match, so any scene whose name contains "mg" starts
		// a fill with the flag true.
		if (SceneManager.GetActiveScene().name.Contains("mg")) {
			ManagerMinigame.StartFillingMinigameSkip(true);
		}
	}

	void Start() {
		// ManagerMinigame gets this object before the button is styled.
		ManagerMinigame.SetReferenceBtnSkipMg(this.gameObject);
		buttonfont_chang_img_behav PMyButton = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		StructDefineGuiBtnWithFont StructDataBtnFont;
		StructDataBtnFont.SpriteNorm = SpriteNorm; 
		StructDataBtnFont.SpriteHover = SpriteHover; 
		StructDataBtnFont.SpritePressed = SpritePressed;
		StructDataBtnFont.SpriteInActive = SpriteInActive;
		StructDataBtnFont.numAtlas = 16; 
		StructDataBtnFont.nameNorm = "mg_skip"; 
		StructDataBtnFont.nameHover = "mg_skip_h";
		StructDataBtnFont.namePressed = "mg_skip_d"; 
		StructDataBtnFont.nameInActive = "mg_skip_i"; 
		StructDataBtnFont.characterSize = 0.1f; 
		StructDataBtnFont.ColorNormal = Color.white; 
		StructDataBtnFont.ColorHover =  new Color(1f, 0.7058824f, 0f);
		StructDataBtnFont.ColorPressed =  Color.white; 
		StructDataBtnFont.ColorInActive= new Color(0.47843137f,0.47843137f,0.47843137f);
		StructDataBtnFont.fontSize = 26; 
		StructDataBtnFont.fontStyle =FontStyle.Bold;
		StructDataBtnFont.bCopyTag = false; 
		StructDataBtnFont.bMakeAsChild = true;  //---with mongolina font - bug
		StructDataBtnFont.fontTemplateType = En_typeFontTemplate.georgia_font; 
		StructDataBtnFont.textRotation = Quaternion.identity; 
		StructDataBtnFont.posOffset = Vector3.zero;
		// The label comes from the interfaces XML tag, and the fixed text is used only when that
		// read fails.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces,"btn_skip_mg_inventory");
		if (xml_processing.GetLastXmlOperState())
		{
			StructDataBtnFont.Text = xml_processing.GetXmlAttrValue("name");
		}
		else StructDataBtnFont.Text = "Пропустить";

		PMyButton.InitMyButton(StructDataBtnFont);
		PMyButton.SetInActive(false);

		// The button is added to the global mini-game object list, and it and its title text
		// object are kept across scene loads.
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(this.gameObject);
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f,1.03f);
		GameObject TitleTextObj = PMyButton.GetTitleTextObj();
		if (TitleTextObj != null) DontDestroyOnLoad (TitleTextObj);
		DontDestroyOnLoad(this.gameObject);
		PMClobalFunc = ManagerGlobaLFunc.Instance;
	}

	public void StartSkipFilling() {
		// The clock and phase are reset, so each call restarts at the first half turn.
		StartTime = Time.time;
		state_filling = false;

		StartCoroutine(ProcessSkipFilling());
	}

	IEnumerator ProcessSkipFilling() {
		float CurrentTime;
		Vector3 angle_v3 = Vector3.zero;
		// The loop runs once per frame and ends only through the breaks at the end of the second
		// half. bFastFilling is read every frame, so the duration can change during a fill.
		while (true) {
			CurrentTime = Time.time - StartTime;
			if (!state_filling) {  //---- 1-st Mode Filling ---
				//---ManagerMinigame.PSkipFullFillObj2--------------------------------
				if (ManagerMinigame.bFastFilling) {
					if (CurrentTime < def_fast_fill_time) {
						// Example: fast mode at 0.15 s gives -180 × 0.15 / 0.3 = -90 degrees,
						// applied on top of the initial rotation.
						angle_v3.z = - 180f * CurrentTime / def_fast_fill_time ;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}else {
						angle_v3.z = - 180;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
						//---ManagerMinigame.PSkipFullFillObj-------------------------------------
						angle_v3 = ManagerMinigame.PSkipFullFillObj.transform.position;
						// When the first half ends, the rotation is fixed at -180 degrees and the
						// z of the full and empty fill objects is set to 53 and 54. The phase then
						// flips and the clock restarts.
						angle_v3.z = 53;
						ManagerMinigame.PSkipFullFillObj.transform.position = angle_v3;
						//---ManagerMinigame.PSkipEmptyFillObj2-----------------------------------------
						angle_v3 = ManagerMinigame.PSkipEmptyFillObj2.transform.position;
						angle_v3.z = 54;
						ManagerMinigame.PSkipEmptyFillObj2.transform.position = angle_v3;
						//==========================================================
						state_filling = true;
						StartTime = Time.time;
					}
				} else {  //---slow 
					if (CurrentTime < ManagerMinigame.skip_TimeFilling) {
						angle_v3.z = - 180 * CurrentTime / ManagerMinigame.skip_TimeFilling ;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}else {
						angle_v3.z = - 180;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
						//---ManagerMinigame.PSkipFullFillObj-------------------------------------
						angle_v3 = ManagerMinigame.PSkipFullFillObj.transform.position;
						angle_v3.z = 53;
						ManagerMinigame.PSkipFullFillObj.transform.position = angle_v3;
						//---ManagerMinigame.PSkipEmptyFillObj2-----------------------------------------
						angle_v3 = ManagerMinigame.PSkipEmptyFillObj2.transform.position;
						angle_v3.z = 54;
						ManagerMinigame.PSkipEmptyFillObj2.transform.position = angle_v3;
						//==========================================================
						state_filling = true;
						StartTime = Time.time;
					}
				}  //-----------------------------
			}else  {  //------ 2-nd Mode Filling -----------
				if (ManagerMinigame.bFastFilling) {
					CurrentTime = Time.time - StartTime;
					if (CurrentTime < def_fast_fill_time) {
						// The second half adds a -180 degree offset, so 0.15 s here gives -270
						// degrees, and the turn ends at a full circle.
						angle_v3.z = - 180f * CurrentTime / def_fast_fill_time - 180f;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}else {
						//---ManagerMinigame.PSkipFullFillObj2-----------
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = ManagerMinigame.InitialQuaternFullFill2;
						//---ManagerMinigame.PSkipFullFillObj-------------------------------------
						ManagerMinigame.PSkipFullFillObj.transform.rotation = ManagerMinigame.InitialQuaternFullFill;

						state_filling = false;
						ManagerMinigame.BoxCollidFullFill.enabled = true;
						ManagerMinigame.Pbtn_skip_mg_chang_img_behav.SetInActive(true);
						// The collider and button state are updated in both cases. Particles are
						// placed and started only when the mini-game table is in the visible zone.
						if (!PMClobalFunc.IsMinigameTableInVisibleZone()) break; 
						ManagerMinigame.PParticleSkipObj.SetActive(true);
						ManagerMinigame.PParticleSkipObj.transform.position = ManagerMinigame.Pparticle_mg_skip_class.InitialCoordV3;
						ManagerMinigame.PParticleSkipAnimator.SetTrigger("F_start_animation");
						break;
					}
				}else {  //---slow PSkipFullFillObj2
					if (CurrentTime < ManagerMinigame.skip_TimeFilling) {
						// Slow mode works like the fast branch, with skip_TimeFilling in place of
						// 0.3 s for each half.
						angle_v3.z = - 180 * CurrentTime / ManagerMinigame.skip_TimeFilling - 180f;
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = Quaternion.Euler(angle_v3) * ManagerMinigame.InitialQuaternFullFill2;
					}else {
						//---ManagerMinigame.PSkipFullFillObj2-----------
						ManagerMinigame.PSkipFullFillObj2.transform.rotation = ManagerMinigame.InitialQuaternFullFill2;
						//---ManagerMinigame.PSkipFullFillObj-------------------------------------
						ManagerMinigame.PSkipFullFillObj.transform.rotation = ManagerMinigame.InitialQuaternFullFill;

						state_filling = false;
						ManagerMinigame.BoxCollidFullFill.enabled = true;
						ManagerMinigame.Pbtn_skip_mg_chang_img_behav.SetInActive(true);
						if (!PMClobalFunc.IsMinigameTableInVisibleZone()) break; 
						ManagerMinigame.PParticleSkipObj.SetActive(true);
						ManagerMinigame.PParticleSkipObj.transform.position = ManagerMinigame.Pparticle_mg_skip_class.InitialCoordV3;
						ManagerMinigame.PParticleSkipAnimator.SetTrigger("F_start_animation");
						break;
					}
				} //---close -------2-nd Mode Filling ---
			}  //-----------------------------
			yield return null; 
		} //----- while----
	}  //--function

	void mOnMouseDown() {
		Debug.Log("in mOnMouseDown "+this.gameObject.name);
		ManagerSound.PlaySound("click_button", (int) ManagerSound.En_soundOutLoop.atomic);
		// A click plays the click sound and asks ManagerMinigame to start filling with the flag
		// false.
		ManagerMinigame.StartFillingMinigameSkip(false);
	}


}  //---class
