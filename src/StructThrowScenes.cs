/*
 * Serializable save record that the XML serializer can write. It holds audio and display settings,
 * tutorial and difficulty choices, diary pages, inventory, money and win counts, level and
 * sub-level progress, and the game mode.
 */
using UnityEngine;

[System.Serializable()]
public class StructThrowScenes : ISaveScenes {
	/// <summary>
	/// Returned by GetStructSceneName; this is a separate field from sceneName.
	/// </summary>
	public string structName;
	
	public string sceneName;
	public float soundVolume;
	public float ambientVolume;
	public float musicVolume;
	public bool soundMuting;
	public bool musicMuting;
	public bool ambientMuting;
	public bool fullScreen;
	public bool UseTutorial;
	public int DifficultMode;

	public string CDiaryNumPages;
	
	/// <summary>
	/// The XML writes the list as a ListOfInventory element, with one InvObject element per entry.
	/// </summary>
	[System.Xml.Serialization.XmlArrayAttribute("ListOfInventory")]
	[System.Xml.Serialization.XmlArrayItemAttribute("InvObject")]
	public System.Collections.Generic.List<InvObjSaveClass> ListInvObjSave;

	public int totalMoney;
	public int levelWin;
	public int doubleWin;
	public int gamingWin;
	public bool b_in_double_game;
	public bool b_enable_double_game;

	public int level_2;
	public int level_3;
	public int level_4;
	public int level_5;
	public int level_6;
	public int level_7;

	public int total_points;
	public int is_level_menu;

	public int sub_level_2;
	public int sub_level_3;
	public int sub_level_4;
	public int sub_level_5;
	public int sub_level_6;
	public int sub_level_7;
	public int sub_level_hard;
	public int sub_level_move;

	public int game_mode;

	public string GetStructSceneName(){		//Using for searching Save-file 
		return structName;					//Not to be changed !!
	}
}
