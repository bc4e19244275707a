/*
 * Cancel button for the continue dialog, with its label text read from XML in Start. A click is
 * accepted only after a short debounce and when no IMGUI control holds the mouse. It then runs the
 * money flow, zeroes the sub-level progress for the current colour count, shows the pushed sprite,
 * plays a sound and fully locks mouse input. After 0.2 s, reset_back restores the sprite, hides
 * trigger_lock and queues appear/disappear operations for the dialog's parts. After another 0.2 s,
 * unlock releases the lock.
 */
using UnityEngine;
using UnityEngine.UI;

public class lvmenu_ci5_btn_no_class : MonoBehaviour
{
	private ManagerGlobaLFunc PMClobalFunc;
	public GameObject text_button_cancel;
	public GameObject trigger_lock;
	
	public GameObject bg_continue;
	public GameObject btn_ok;
	public GameObject btn_no;
	public GameObject text_btn_ok;
	public GameObject text_btn_no;
	public GameObject text_continue_1;
	public GameObject text_continue_2;
	
	public Sprite button_push;
	public Sprite button_glow;
	public Sprite button_normal;
	public int num_button;

	private float TimeMDownFireOnce;
	// Use this for initialization
	void Start () {
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		xml_processing.ReadTagFromXmlFile (En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		string txt_button_rename;
		// If reading the XML tag failed, the label is set to an empty string.
		if (xml_processing.GetLastXmlOperState ())
		{
			txt_button_rename = xml_processing.GetXmlAttrValue ("name");
		}   
		else
		{
			txt_button_rename = "";
		}
		text_button_cancel.GetComponent<TextMesh>().text = txt_button_rename;
	}
	private void OnMouseDown()
	{
		// Clicks within 0.11 s of the last accepted one are ignored. For example, if the last
		// click was at 5.00, a click at 5.10 is dropped and one at 5.12 passes.
		if((TimeMDownFireOnce + 0.11)< Time.time)
		{
			 // A nonzero hotControl means an IMGUI control owns the mouse, so the action is
			 // skipped.
			 if(UnityEngine.GUIUtility.hotControl == 0)
			{
				ManagerMoneyControl.FlowMoney(En_SourceMoneyFlow.level_win,En_SourceMoneyFlow.total);
				// Only colour counts 2 to 7 reset a sub-level. Any other count resets nothing but
				// still runs the rest of the action.
				if(MainMenuGlobClass.count_play_color==2)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_2 = 0;
				}
				if(MainMenuGlobClass.count_play_color==3)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_3 = 0;
				}
				if(MainMenuGlobClass.count_play_color==4)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_4 = 0;
				}
				if(MainMenuGlobClass.count_play_color==5)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_5 = 0;
				}
				if(MainMenuGlobClass.count_play_color==6)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_6 = 0;
				}
				if(MainMenuGlobClass.count_play_color==7)
				{
					ManagerGlobaLFunc.PStrCurThrowScenes.sub_level_7 = 0;
				}
				gameObject.GetComponent<SpriteRenderer>().sprite = button_push;
				ManagerSound.PlaySound ("reset",2);
				// reset_back runs 0.2 s later and schedules unlock another 0.2 s after that, so
				// the full lock taken here lasts about 0.4 s.
				Invoke("reset_back",0.2f);
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			}
			// The timestamp is refreshed even when hotControl blocked the action, which restarts
			// the debounce window.
			TimeMDownFireOnce = Time.time;
		}
	}
	private void reset_back()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = button_normal;
		trigger_lock.SetActive (false);
		// All seven objects are queued with the same 0.2 duration. The two buttons and the
		// background use different trailing flags than the four text objects.
		ManagerPackOperation.QueueAppearDisappearSprite(bg_continue,0.2f,0f,false,false,true,false);
		ManagerPackOperation.QueueAppearDisappearSprite(btn_ok,0.2f,0f,false,false,true,true);
		ManagerPackOperation.QueueAppearDisappearSprite(btn_no,0.2f,0f,false,false,true,true);
		ManagerPackOperation.QueueAppearDisappearSprite(text_btn_ok,0.2f,0,false,false,false,false);
		ManagerPackOperation.QueueAppearDisappearSprite(text_btn_no,0.2f,0,false,false,false,false);
		ManagerPackOperation.QueueAppearDisappearSprite(text_continue_1,0.2f,0,false,false,false,false);
		ManagerPackOperation.QueueAppearDisappearSprite(text_continue_2,0.2f,0,false,false,false,false);
		Invoke("unlock",0.2f);
	}
	
	private void OnMouseEnter()
	{
		gameObject.GetComponent<SpriteRenderer>().sprite = button_glow;
	}
	
	private void OnMouseExit()
	{
		// On exit the glow sprite is kept while this button's achievement state, indexed by
		// num_button in the array for the current colour count, is 0. For colour counts outside 2
		// to 7, the normal sprite is always restored.
		if(((MainMenuGlobClass.count_play_color==2) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_2[num_button] == (byte)0))||((MainMenuGlobClass.count_play_color==3) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_3[num_button] == (byte)0))||((MainMenuGlobClass.count_play_color==4) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_4[num_button] == (byte)0))||((MainMenuGlobClass.count_play_color==5) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_5[num_button] == (byte)0))||((MainMenuGlobClass.count_play_color==6) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_6[num_button] == (byte)0))||((MainMenuGlobClass.count_play_color==7) && (UserDefinedClass.PStrSave_scene_main_menu.AchievStates_7[num_button] == (byte)0)))
		{
			return;
		}
		gameObject.GetComponent<SpriteRenderer>().sprite = button_normal;
	}
	
	/// <summary>
	/// This releases the full mouse lock taken in OnMouseDown. It is invoked from reset_back.
	/// </summary>
	private void unlock()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
	}
	// Update is called once per frame
	void Update () {
		
	}
}
