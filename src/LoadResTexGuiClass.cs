/*
 * Keeps TexturePacker atlas handles for the GUI alive across scene loads. Awake registers the
 * object with ManagerGlobaLFunc, marks it persistent and runs the per-scene pass once. After that,
 * each scene load runs the pass again. The pass loads the atlases tied to "main_menu", "video" or
 * "shop" while that scene is active and unloads them otherwise, then fetches the shared atlases
 * again. Other code reads handles through getAtlasHandle by byte id; the trailing number on each
 * field is its id.
 */
using UnityEngine;
using TexturePacker;
using UnityEngine.SceneManagement;

public class LoadResTexGuiClass : MonoBehaviour {
	ManagerGlobaLFunc PMClobalFunc;

	TPAtlas HAtlasMainMenuNonLang=null;//1
	TPAtlas HAtlasSkipVideo=null;//3
	TPAtlas HAtlasCloseMiniPlan=null;//4
	TPAtlas HAtlasCursorUpExitAnim=null;//5
	TPAtlas HAtlasCursorDownExitAnim=null;//17
	TPAtlas HAtlasCursorLeftExitAnim=null;//18
	TPAtlas HAtlasCursorRightExitAnim=null;//19
	TPAtlas HAtlasCursorGearAnim=null;//6
	TPAtlas HAtlasCursorTakeAnim=null;//7
	TPAtlas HAtlasBtnMenuInv=null;//8
	TPAtlas HAtlasBtnOptMMenu=null;//9
	TPAtlas HAtlasBtnDiaryInv=null;//10
	TPAtlas HAtlasBtnMapInv=null;//13
	TPAtlas HAtlasArrowLeftDiary=null;//11
	TPAtlas HAtlasArrowRightDiary=null;//12
	TPAtlas HAtlasCloseMap=null;//14
	/// <summary>
	/// No shown code assigns this handle, so id 15 returns null unless something sets it.
	/// </summary>
	TPAtlas HAtlasSkipHogInv=null;//15
	TPAtlas HAtlasSkipMgInv=null;//16
	TPAtlas HAtlasBtnEmptyMainScr=null;//22
	TPAtlas HAtlasBtnEmptyMsg=null;//23
	TPAtlas HAtlasBtnCloseOneMgMenu;//24
	TPAtlas HAtlasBtnOneMgMenuIdle;//25
	TPAtlas HAtlasBtnOneMgMenuGamed;//26
	TPAtlas HAtlasBtnCloseAskDouble;//27
	TPAtlas HAtlasBtnYes_NoAskDouble;//28
	TPAtlas HAtlasBtnRedBlackTakeDouble;//29

	TPAtlas HAtlasShopMenuPack;//30
	TPAtlas HAtlasShopRamkaSmall;//31
	TPAtlas HAtlasShopScenePack;//32

	/// <summary>
	/// Runs the per-scene pass directly so the scene active at wake time also gets its atlases.
	/// </summary>
	void Awake(){
		PMClobalFunc=ManagerGlobaLFunc.Instance;
		PMClobalFunc.SetReferenceLoadResTexGuiClass(this);
		// Keeps the handles and this component across scene changes; without it the scene-specific
		// unload below would never run.
		DontDestroyOnLoad(transform.gameObject); 
		OnLevelWasLoaded();
	}
	void OnLevelWasLoaded(){
		if(SceneManager.GetActiveScene().name=="main_menu"){
			HAtlasBtnEmptyMainScr=TPackManager.getAtlas ("Images/Menu/mm_btn_scr_empty_set");
			HAtlasBtnEmptyMsg=TPackManager.getAtlas ("Images/Menu/msg_btn_set");
		}
		else{
			// The null check means a set is unloaded only if this object had loaded it. Leaving
			// "shop" for any other scene unloads all three shop sets once, and later loads skip
			// them.
			if(HAtlasBtnEmptyMainScr!=null){
				HAtlasBtnEmptyMainScr=null;TPackManager.unload ("Images/Menu/mm_btn_scr_empty_set");
			}
			if(HAtlasBtnEmptyMsg!=null){
				HAtlasBtnEmptyMsg=null;TPackManager.unload ("Images/Menu/msg_btn_set");
			}
		}

		if(SceneManager.GetActiveScene().name=="video"){
			HAtlasSkipVideo=TPackManager.getAtlas ("Images/Menu/skip_video_set");
		}
		else{
			if(HAtlasSkipVideo!=null){
				HAtlasSkipVideo=null;TPackManager.unload ("Images/Menu/skip_video_set");
			}
		}
		if(SceneManager.GetActiveScene().name=="shop"){
			HAtlasShopMenuPack=TPackManager.getAtlas ("Images/Shop/shop_menu_pack_set");
			HAtlasShopRamkaSmall=TPackManager.getAtlas ("Images/Shop/shop_ramka_small_set");
			HAtlasShopScenePack=TPackManager.getAtlas ("Images/Shop/shop_scene_pack_set");
		}
		else{
			if((HAtlasShopMenuPack!=null)){HAtlasShopMenuPack=null;TPackManager.unload ("Images/Shop/shop_menu_pack_set");}
			if((HAtlasShopRamkaSmall!=null)){HAtlasShopRamkaSmall=null;TPackManager.unload ("Images/Shop/shop_ramka_small_set");}
			if((HAtlasShopScenePack!=null)){HAtlasShopScenePack=null;TPackManager.unload ("Images/Shop/shop_scene_pack_set");}
		}


		// Shared atlases are requested on every scene load, whichever scene is active.
		HAtlasMainMenuNonLang=TPackManager.getAtlas ("Images/Menu/main_screen_nonlang_set");
		HAtlasCloseMiniPlan=TPackManager.getAtlas ("Images/MiniPlan/mp_close_set");
		HAtlasCursorUpExitAnim=TPackManager.getAtlas ("Cursors/cursor_exit_up_anim_set");
		HAtlasCursorDownExitAnim=TPackManager.getAtlas ("Cursors/cursor_exit_down_anim_set");
		HAtlasCursorLeftExitAnim=TPackManager.getAtlas ("Cursors/cursor_exit_left_anim_set");
		HAtlasCursorRightExitAnim=TPackManager.getAtlas ("Cursors/cursor_exit_right_anim_set");
		HAtlasCursorGearAnim=TPackManager.getAtlas ("Cursors/cursor_gear_anim_set");
		HAtlasCursorTakeAnim=TPackManager.getAtlas ("Cursors/cursor_take_anim_set");
		HAtlasBtnDiaryInv=TPackManager.getAtlas ("Images/Interface/inv_diary_set");
		HAtlasBtnMenuInv=TPackManager.getAtlas ("Images/Interface/inv_menu_set");
		HAtlasBtnMapInv=TPackManager.getAtlas ("Images/Interface/inv_map_set");
		HAtlasSkipMgInv=TPackManager.getAtlas ("Images/Interface/btn_skip_mg_set");
		HAtlasBtnOptMMenu=TPackManager.getAtlas ("Images/Menu/opt_empty_mm_set");
		HAtlasArrowLeftDiary=TPackManager.getAtlas ("Images/Diary/dr_arrow_left_set");
		HAtlasArrowRightDiary=TPackManager.getAtlas ("Images/Diary/dr_arrow_right_set");
		HAtlasCloseMap=TPackManager.getAtlas ("Images/Map/map_close_set");
		HAtlasBtnCloseOneMgMenu=TPackManager.getAtlas ("Images/Scene12/RendMenu/close_onemg_level_mm_set");
		HAtlasBtnOneMgMenuIdle=TPackManager.getAtlas ("Images/Scene12/RendMenu/Btn_level_onemg_mm_set");
		HAtlasBtnOneMgMenuGamed=TPackManager.getAtlas ("Images/Scene12/RendMenu/Btn_gamed_level_onemg_mm_set");
		HAtlasBtnCloseAskDouble=TPackManager.getAtlas ("Images/Double/AskDouble/close_ask_double_set");
		HAtlasBtnYes_NoAskDouble=TPackManager.getAtlas ("Images/Double/AskDouble/yes_no_ask_double_set");
		HAtlasBtnRedBlackTakeDouble=TPackManager.getAtlas ("Images/Double/take_double_set");
	}
	void Start(){
		// Runs after Awake has fetched the cursor atlases, so cursor loading can find them.
		ManagerCursor.LoadCursors ();
	}

	/// <summary>
	/// Ids 0, 2, 20, 21 and anything above 32 return null. Scene-specific ids also return null
	/// outside their scene: getAtlasHandle(3) returns null after leaving "video".
	/// </summary>
	public TPAtlas getAtlasHandle(byte numAtl){
		switch (numAtl) {
		case 0:
			return null;
		case 1:
			return HAtlasMainMenuNonLang;
		case 2:
			return null;
		case 3:
			return HAtlasSkipVideo;
		case 4:
			return HAtlasCloseMiniPlan;
		case 5:
			return HAtlasCursorUpExitAnim;
		case 6:
			return HAtlasCursorGearAnim;
		case 7:
			return HAtlasCursorTakeAnim;
		case 8:
			return HAtlasBtnMenuInv;
		case 9:
			return HAtlasBtnOptMMenu;
		case 10:
			return HAtlasBtnDiaryInv;
		case 11:
			return HAtlasArrowLeftDiary;
		case 12:
			return HAtlasArrowRightDiary;
		case 13:
			return HAtlasBtnMapInv;
		case 14:
			return HAtlasCloseMap;
		case 15:
			return HAtlasSkipHogInv;
		case 16:
			return HAtlasSkipMgInv;
		case 17:
			return HAtlasCursorDownExitAnim;
		case 18:
			return HAtlasCursorLeftExitAnim;
		case 19:
			return HAtlasCursorRightExitAnim;
		case 20:
			return null;
		case 21:
			return null;
		case 22:
			return HAtlasBtnEmptyMainScr;
		case 23:
			return HAtlasBtnEmptyMsg;
		case 24:
			return HAtlasBtnCloseOneMgMenu;
		case 25:
			return HAtlasBtnOneMgMenuIdle;
		case 26:
			return HAtlasBtnOneMgMenuGamed;
		case 27:
			return HAtlasBtnCloseAskDouble;
		case 28:
			return HAtlasBtnYes_NoAskDouble;
		case 29:
			return HAtlasBtnRedBlackTakeDouble;

		case 30:
			return HAtlasShopMenuPack;
		case 31:
			return HAtlasShopRamkaSmall;
		case 32:
			return HAtlasShopScenePack;
		
		default:
			return null;
		}
	}
}
