/*
 * Sets up the inventory diary button. Start fills a StructDefineGuiBtnWithFont with sprites, atlas
 * sprite names, font settings and a label from the "btn_diary_inventory" tag of the interfaces
 * XML. It passes the struct to buttonfont_chang_img_behav and registers the button with
 * ManagerGlobaLFunc. The button and its label object both persist across scene loads. A press
 * plays a click and, in tutorial mode, caches the scene01 save struct. If the diary has a current
 * page and may open, the press marks it opened and runs a coroutine that opens it over several
 * frames.
 */
using UnityEngine;
using System.Collections;

public class btn_diary_inv_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	private ManagerGlobaLFunc PMClobalFunc;
	
	void Start () {
		StructDefineGuiBtnWithFont stru_bf;
		stru_bf.SpriteNorm = SpriteNorm;
		stru_bf.SpriteHover = SpriteHover;
		stru_bf.SpritePressed = SpritePressed;
		stru_bf.SpriteInActive = SpriteInActive;
	
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		buttonfont_chang_img_behav btn_chng;
		btn_chng =  this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		stru_bf.numAtlas = 10;
		stru_bf.nameNorm = "inv_diary";
		stru_bf.nameHover = "inv_diary_h";
		stru_bf.namePressed = "inv_diary_d";
		stru_bf.nameInActive = "inv_diary_i";
		
		stru_bf.characterSize = 0.1f;
	
		stru_bf.ColorHover = Color.white;
		stru_bf.ColorInActive = Color.white;
		stru_bf.ColorNormal = Color.white;
		stru_bf.ColorPressed = Color.white;
		
		stru_bf.fontSize = 24;
		stru_bf.fontStyle = FontStyle.Bold;
		
		stru_bf.bCopyTag = false;
		stru_bf.bMakeAsChild = true;
		
		stru_bf.fontTemplateType = En_typeFontTemplate.georgia_font;
		
		stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 10.3f);
		stru_bf.posOffset = new Vector3(0.01f, -0.03f, 0.0f);
		
		//read from file xml text
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_diary_inventory");
		
		// If the XML read failed, the button gets an empty label instead of an attribute from a
		// failed lookup.
		if(xml_processing.GetLastXmlOperState()){
			stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
		}
		else{
			stru_bf.Text =  "";
		}
		
		btn_chng.InitMyButton(stru_bf);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		PMClobalFunc.SetReferenceObjBtnDiary(this.gameObject);
		
		// The label object returned by the button is kept alive separately; a null result means
		// there is no label object to keep.
		GameObject old_text_diary = btn_chng.GetTitleTextObj();
		if(old_text_diary != null){
			DontDestroyOnLoad(old_text_diary);
		}
		
		DontDestroyOnLoad(this.gameObject);
	}
	
	void mOnMouseDown () {
		Debug.Log("in mOnMouseDown " + this.gameObject.name);
		ManagerSound.PlaySound("click_button", 2);
		if(ManagerGlobaLFunc.PStrCurThrowScenes.UseTutorial){
			ManagerGlobaLFunc PMClobalFunc;
			PMClobalFunc = ManagerGlobaLFunc.Instance;
			// The scene01 save struct is fetched only when nothing is cached yet, so a press never
			// replaces an existing one.
			if(UserDefinedClass.PStrSave_scene01 == null){
				UserDefinedClass.PStrSave_scene01 = (StructSave_scene01)PMClobalFunc.GetSaveSceneStruct("scene01");
			}
		}
		// A page number of -1 blocks opening. The interface mask is set before the coroutine
		// starts, so the diary counts as open during the frames it takes to open.
		if(ManagerDiary.NumCurPage != -1 && ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.diary)){
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.diary);
			StartCoroutine(StartOpenDiary());
		}
	}
	
	/// <summary>
	/// The work is spread over frames. Text strings are cleared first, the diary opens one frame
	/// later, and the diary camera is enabled two frames after that.
	/// </summary>
	IEnumerator StartOpenDiary(){
		ManagerDiary.EnableAndEmptyAllTextString();
		yield return null;
		ManagerDiary.OpenDiary();
		yield return null;
		yield return null;
		
		ManagerGlobaLFunc.PDiaryCamera.enabled = true;

	}
}
