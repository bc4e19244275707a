/*
 * Opens the options menu from the minigame scene. A click goes ahead only if ManagerGlobaLFunc
 * allows the optmenu interface, which is then marked as opened. The button then flashes its pushed
 * sprite and plays two sounds. On first use it finds the option button components in
 * MainMenuGlobClass.ListOptions by object name and asks each one to preset its controls. Finally
 * it activates the menu camera, locks mouse events outside the options menu, and prepares and
 * announces the options submenu.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_trigger_menu_class : MonoBehaviour
{
	// Use this for initialization

	sc01_control_class Psc01_control_class;
	public GameObject ObjCtrlMinigame;
	float TimeMDownFireOnce;

	//sprites
	public Sprite reset_push;
	public Sprite reset_glow;
	public Sprite reset_normal;

	ManagerGlobaLFunc PMClobalFunc;
    btn_sound_mute Pbtn_sound_mute;
    btn_music_mute Pbtn_music_mute;
    btn_fullscreen_contol Pbtn_fullscreen_contol;
	btn_double_game_control_mm_class Pbtn_double_game_control_mm_class;
	btn_ambient_mute Pbtn_ambient_mute;

	void Start()
    {
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		Psc01_control_class = ObjCtrlMinigame.GetComponent<sc01_control_class>();
    }

    void OnMouseDown()
    {
		//как предохранитель при нажатии кнопки

		if (TimeMDownFireOnce + 0.11 < Time.time) {

			if (GUIUtility.hotControl == 0) {

				// If the interface may not open, nothing happens, but the debounce timestamp below
				// is still updated.
				if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.optmenu))
				{
					ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.optmenu);

					this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_push;
					Invoke ("reset_back", 0.2f);

					ManagerSound.PlaySound("reset", 2);

					// The lookup runs only while one of these four cached references is null. The
					// ambient button is looked up in the same pass but is not part of this check.
					if (Pbtn_sound_mute == null || Pbtn_music_mute == null ||
						Pbtn_double_game_control_mm_class == null || Pbtn_fullscreen_contol == null)
					{
						foreach (GameObject curObj in MainMenuGlobClass.ListOptions)
						{
							if (curObj.name == "sound_mute_mm_opt")
							{
								Pbtn_sound_mute = curObj.GetComponent<btn_sound_mute>();
							}
							else if (curObj.name == "music_mute_mm_opt")
							{
								Pbtn_music_mute = curObj.GetComponent<btn_music_mute>();
							}
							else if (curObj.name == "ambient_mute_mm_opt")
							{
								Pbtn_ambient_mute = curObj.GetComponent<btn_ambient_mute>();
							}
							else if (curObj.name == "fullscreen_control_mm_opt")
							{
								Pbtn_fullscreen_contol = curObj.GetComponent<btn_fullscreen_contol>();
							}
							else if (curObj.name == "double_control_mm_opt")
							{
								Pbtn_double_game_control_mm_class = curObj.GetComponent<btn_double_game_control_mm_class>();
							}
						}

					}
					Debug.Log("in mOnMouseDown " + this.gameObject.name);
					ManagerSound.PlaySound("click_button", 2);

					// These calls need ListOptions to hold objects named sound_mute_mm_opt,
					// music_mute_mm_opt, fullscreen_control_mm_opt and double_control_mm_opt.
					Pbtn_sound_mute.SetSoundSlidersBeforeOpen();
					Pbtn_music_mute.SetMusicSlidersBeforeOpen();
					Pbtn_fullscreen_contol.SetFullScreenBeforeOpen();
					Pbtn_double_game_control_mm_class.SetBeforeOpen();

					ManagerGlobaLFunc.PMenuCamera.gameObject.SetActive(true);

					// First everything except the options menu is locked. Outside the main menu
					// the persistent map, help-filling and menu buttons are also locked one by
					// one. The diary button is locked as well, except in scenes whose name
					// contains "hog".
					ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.all_but_opt_menu, null);
					if (ManagerGlobaLFunc.sceneCurName != "main_menu")
					{
						ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMap);
						if (!ManagerGlobaLFunc.sceneCurName.Contains("hog"))
						{
							ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnDiary);
						}
						ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjHelpFilling_inv_anim);
						ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.singleObj, ManagerGlobaLFunc.ObjBtnMenu);
					}

					MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.options);

					ManagerGlobaLFunc.OnOpenMenuOptionsOnSceneHandler();
				}
				// Unlike the other minigame buttons, the timestamp is set only when hotControl is
				// 0.
				TimeMDownFireOnce = Time.time;
			}
        }
    }

	void reset_back(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}

	void OnMouseEnter(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_glow;
	}

	void OnMouseExit(){
		this.gameObject.GetComponent<SpriteRenderer> ().sprite = reset_normal;
	}   

    // Update is called once per frame
    void Update()
    {
        
    }
}
