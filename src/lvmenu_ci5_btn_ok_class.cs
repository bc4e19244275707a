/*
 * Confirm button whose label is read from XML in Start. A debounced click, accepted only when no
 * IMGUI control holds the mouse, shows the pushed sprite and plays a sound. It then sets game_mode
 * to 0 and asks the global manager to leave the current scene and load "scene01". Hovering swaps
 * in the glow sprite, and leaving restores the normal one.
 */
using UnityEngine;
using UnityEngine.UI;


public class lvmenu_ci5_btn_ok_class : MonoBehaviour
{
	private ManagerGlobaLFunc PMClobalFunc;
	public GameObject text_button_ok;
	public Sprite button_push;
	public Sprite button_glow;
	public Sprite button_normal;
	public int num_button;
	private float TimeMDownFireOnce;
	// Use this for initialization
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		string txt_button_rename;
		if (xml_processing.GetLastXmlOperState())
		{
			txt_button_rename = xml_processing.GetXmlAttrValue("name");
		}   
		else
		{
			txt_button_rename = "";
		}
		text_button_ok.GetComponent<TextMesh>().text = txt_button_rename;
	}
	private void OnMouseDown()
	{
		// This uses the same 0.11 s debounce as the cancel button. The timestamp is refreshed even
		// when hotControl blocks the click.
		if((TimeMDownFireOnce + 0.11)< Time.time)
		{
			 if(UnityEngine.GUIUtility.hotControl == 0)
			{
				gameObject.GetComponent<SpriteRenderer>().sprite = button_push;
				ManagerSound.PlaySound ("reset",2);
				Invoke("reset_back",0.2f);
				// game_mode is reset before the scene-change call is made.
				ManagerGlobaLFunc.PStrCurThrowScenes.game_mode = 0;
				PMClobalFunc.ExitCurrentSceneAndLoadNext("scene01", false, true);
			}
			TimeMDownFireOnce = Time.time;
		}
	}
	private void reset_back()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = button_normal;
	}
	
	private void OnMouseEnter()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = button_glow;
	}
	
	private void OnMouseExit()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = button_normal;
	}
	// Update is called once per frame
	void Update () {
		
	}
}
