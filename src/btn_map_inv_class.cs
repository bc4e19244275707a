/*
 * Drives the inventory button that acts either as the map button or as a skip button for search
 * scenes. Start builds its look from map sprites, atlas 13 names and the "btn_map_inventory" XML
 * label. It then registers the button with both InventoryGlobFuncClass and ManagerGlobaLFunc and
 * keeps it and its label across scene loads. SetBtnOperateAsSkipHog switches the button between
 * the two looks and records the mode in b_operate_skip_hog. mOnMouseDown reads that flag to either
 * open the map or call the skip handler.
 */
using UnityEngine;
using System.Collections;

public class btn_map_inv_class : MonoBehaviour {
	
	public Sprite SpriteNorm_map;
	public Sprite SpriteHover_map;
	public Sprite SpritePressed_map;
	public Sprite SpriteInActive_map;
	
	private ManagerGlobaLFunc PMClobalFunc;
	
	/// <summary>
	/// False means map mode and true means skip mode. The flag is read on every press and guards
	/// against rebuilding the button when the mode has not changed.
	/// </summary>
	private bool b_operate_skip_hog = false;
	
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		StructDefineGuiBtnWithFont stru_bf;
		stru_bf.SpriteNorm = SpriteNorm_map;
		stru_bf.SpriteHover = SpriteHover_map;
		stru_bf.SpritePressed = SpritePressed_map;
		stru_bf.SpriteInActive = SpriteInActive_map;
	
		buttonfont_chang_img_behav btn_chng;
		btn_chng =  this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		stru_bf.numAtlas = 13;
		stru_bf.nameNorm = "inv_map";
		stru_bf.nameHover = "inv_map_h";
		stru_bf.namePressed = "inv_map_d";
		stru_bf.nameInActive = "inv_map_i";
		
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
		
		stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 10.2f);
		stru_bf.posOffset = new Vector3(0.1f, 0.0f, 0.0f);
		
		//read from file xml text.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_map_inventory");
		
		// A failed XML read leaves the label empty.
		if(xml_processing.GetLastXmlOperState()){
			stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
		}
		else{
			stru_bf.Text =  "";
		}
		
		btn_chng.InitMyButton(stru_bf);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		// The label object is kept alive on its own; null means the button has no label object.
		GameObject old_text_map = btn_chng.GetTitleTextObj();
		if(old_text_map != null){
			DontDestroyOnLoad(old_text_map);
		}
		
		InventoryGlobFuncClass.SetReferenceBtnMap(this.gameObject);
		PMClobalFunc.SetReferenceObjBtnMap(this.gameObject);
		DontDestroyOnLoad(this.gameObject);
	}
	
	/// <summary>
	/// The button is rebuilt only when the requested mode differs from the current flag, so
	/// repeated calls with the same value do nothing. Each rebuild passes a freshly filled struct
	/// to InitMyButton.
	/// </summary>
	public void SetBtnOperateAsSkipHog(bool asSkipHog){
		buttonfont_chang_img_behav btn_chng;
		btn_chng =  this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		StructDefineGuiBtnWithFont stru_bf;
		
		if(asSkipHog == true){
			if(b_operate_skip_hog == false){
				b_operate_skip_hog = true;
				
				stru_bf.SpriteNorm = SpriteNorm_map;
				stru_bf.SpriteHover = SpriteHover_map;
				stru_bf.SpritePressed = SpritePressed_map;
				stru_bf.SpriteInActive = SpriteInActive_map;
			
				// Skip mode changes the atlas to 15, the sprite names to the "hog_skip" set and
				// the XML tag to "btn_skip_hog_inventory". The text rotation is 10.5 degrees. The
				// sprite fields still hold the map sprites.
				stru_bf.numAtlas = 15;
				stru_bf.nameNorm = "hog_skip";
				stru_bf.nameHover = "hog_skip_h";
				stru_bf.namePressed = "hog_skip_d";
				stru_bf.nameInActive = "hog_skip_i";
				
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
				
				stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 10.5f);
				stru_bf.posOffset = new Vector3(0.1f, 0.0f, 0.0f);
				
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_skip_hog_inventory");
				
				if(xml_processing.GetLastXmlOperState()){
					stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
				}
				else{
					stru_bf.Text =  "";
				}
				
				btn_chng.InitMyButton(stru_bf);
			}
		}
		else{
			if(b_operate_skip_hog == true){
				b_operate_skip_hog = false;

				stru_bf.SpriteNorm = SpriteNorm_map;
				stru_bf.SpriteHover = SpriteHover_map;
				stru_bf.SpritePressed = SpritePressed_map;
				stru_bf.SpriteInActive = SpriteInActive_map;
			
				// Returning to map mode restores atlas 13, the "inv_map" names and the map XML
				// label. The text rotation here is 10.5 degrees, not the 10.2 that Start uses.
				stru_bf.numAtlas = 13;
				stru_bf.nameNorm = "inv_map";
				stru_bf.nameHover = "inv_map_h";
				stru_bf.namePressed = "inv_map_d";
				stru_bf.nameInActive = "inv_map_i";
				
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
				
				stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 10.5f);
				stru_bf.posOffset = new Vector3(0.1f, 0.0f, 0.0f);
				
				xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_map_inventory");
				
				if(xml_processing.GetLastXmlOperState()){
					stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
				}
				else{
					stru_bf.Text =  "";
				}
				
				btn_chng.InitMyButton(stru_bf);
			}
		}
	}
	
	void mOnMouseDown () {
		Debug.Log("in mOnMouseDown " + this.gameObject.name);
		ManagerSound.PlaySound("click_button", 2);
		

		// In map mode the map opens only when the interface mask allows it. The mask is marked
		// opened before ManagerMap.OpenMap is called.
		if(b_operate_skip_hog == false){
			//open map
			if(ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.map)){
				ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.map);
				ManagerMap.OpenMap();
			}
		}
		else{
			//press skip hog
			ManagerGlobaLFunc.PressingBtnSkipHogHandler();
		}
		
		
	}
	
	/// <summary>
	/// Waits two frames, then opens the map.
	/// </summary>
	IEnumerator StartOpenMap(){
		yield return null;
		yield return null;
			
		ManagerMap.OpenMap();
	}
}
