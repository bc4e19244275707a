/*
 * Sets up the confirm button of the found-item message and sends the shown item to the inventory
 * when it is pressed. Start builds the button with the "btn_msg_found" XML label and keeps the
 * button and its label across scene loads. On a press, the item held in
 * ManagerDialog.InvObjOnMsgFound is detached from its parent. The item's name, sprite name and
 * world position are passed to InventoryGlobFuncClass.FlyToInventory. The full mouse lock is then
 * released and the render menu is closed.
 */
using UnityEngine;

public class btn_msgfound_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	void Start () {
		StructDefineGuiBtnWithFont stru_bf;
		stru_bf.SpriteNorm = SpriteNorm;
		stru_bf.SpriteHover = SpriteHover;
		stru_bf.SpritePressed = SpritePressed;
		stru_bf.SpriteInActive = SpriteInActive;
	
		buttonfont_chang_img_behav btn_chng;
		btn_chng =  this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		
		stru_bf.numAtlas = 8;
		stru_bf.nameNorm = "";
		stru_bf.nameHover = "";
		stru_bf.namePressed = "";
		stru_bf.nameInActive = "";
		
		stru_bf.characterSize = 0.1f;
	
		stru_bf.ColorHover = Color.white;
		stru_bf.ColorInActive = Color.white;
		stru_bf.ColorNormal = Color.white;
		stru_bf.ColorPressed = Color.white;
		
		stru_bf.fontSize = 28; 
		stru_bf.fontStyle = FontStyle.Bold;
		
		stru_bf.bCopyTag = false;
		stru_bf.bMakeAsChild = true;
		
		stru_bf.fontTemplateType = En_typeFontTemplate.georgia_font;
		
		stru_bf.textRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		stru_bf.posOffset = new Vector3(0.0f, 0.0f, 0.0f);
		
		//read from file xml text
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_msg_found");
		
		// A failed XML read leaves the label empty.
		if(xml_processing.GetLastXmlOperState()){
			stru_bf.Text =  xml_processing.GetXmlAttrValue("name");
		}
		else{
			stru_bf.Text =  "";
		}
		
		btn_chng.InitMyButton(stru_bf);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		GameObject old_text_btn_found_msg = btn_chng.GetTitleTextObj();
		if(old_text_btn_found_msg != null){
			DontDestroyOnLoad(old_text_btn_found_msg);
		}
		
		DontDestroyOnLoad(this.gameObject);
	}
	void mOnMouseDown () {
		// Presses do nothing unless a found item is attached to the message.
		if(ManagerDialog.InvObjOnMsgFound != null){
			ManagerSound.PlaySound("click_button", 2);
			// Detaching keeps the item's world position under Unity's default SetParent behaviour.
			// That position is then passed as the starting point of the flight.
			ManagerDialog.InvObjOnMsgFound.transform.SetParent(null);
			InventoryGlobFuncClass.FlyToInventory(ManagerDialog.InvObjOnMsgFound.name, ManagerDialog.InvObjOnMsgFound.GetComponent<SpriteRenderer>().sprite.name, ManagerDialog.InvObjOnMsgFound.transform.position);
			
			// Input is unlocked and the message closed only after the flight has been started.
			ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			ManagerRenderMenuClass.CloseRenderMenu();
		}
	}
	
}
