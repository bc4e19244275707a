/*
 * The enumerations shared by several scripts: hog kinds and label modes, money flow sources,
 * element colours, the bit mask of open overlays, minigame skip filling, font templates,
 * interface panels, XML text files, background music endings and shop item kinds.
 */
using UnityEngine;

/// <summary>
/// Kind of hidden-object table; any asks for whichever hog is running.
/// </summary>
public enum EnHogType { any, classic, long_classic, shadow };

/// <summary>
/// How a name on the hidden-object table is shown.
/// </summary>
public enum EnHogTypeModify { normal, classic, complex, cross_out };

/// <summary>
/// Places money flows between; total is the player's purse.
/// </summary>
public enum En_SourceMoneyFlow { null_source, gaming_win, level_win, ask_double, in_double, total };

/// <summary>
/// Colour of a minigame element, in the order of its sprites 1 to 7.
/// </summary>
public enum En_color_elem { yellow, green, red, blue, purple, orange, pink };

/// <summary>
/// Bits of the open overlays; empty means none is open.
/// </summary>
[System.Flags]
public enum En_maskInterface
{
    empty = 0,
    optmenu = 2,
    diary = 4,
    map = 8,
    miniplan = 16,
    mghelp = 32,
    dialog = 64,
    plusplan = 128
};

/// <summary>
/// What a skipped minigame does with its field.
/// </summary>
public enum En_mg_skip_fill { not_fill, normal_fill, fast_fill };

/// <summary>
/// Font of a text template.
/// </summary>
public enum En_typeFontTemplate { arial_font, georgia_font, cust_font1 };

/// <summary>
/// Sliding interface panels.
/// </summary>
public enum En_typeInterface { hog, inventory, minigame };

/// <summary>
/// XML text file that a tag is read from.
/// </summary>
public enum En_typeXml
{
    dialog, diary, messages, intro_video, inventory, map, hogs, minigame, minigame_help,
    rejection, scene_name, interfaces, shop, notes, tutorial
};

/// <summary>
/// Why the background music ended.
/// </summary>
public enum En_type_ending_bg { end, stop, soft_stop };

/// <summary>
/// Kind of shop item.
/// </summary>
public enum En_type_garden_item { standard, type0_usd };

/// <summary>
/// Sound type passed to ManagerSound.PlaySound; sound is a one-shot effect.
/// </summary>
public enum EnMusicAudioTypes { sound = 2 };

/// <summary>
/// Slots of the hidden-object name table, column by column from the top.
/// </summary>
public enum EnHogTextPos
{
    left_top, left_middle_up, left_middle_down, left_bottom,
    middle_top, middle_middle_up, middle_middle_down, middle_bottom,
    right_top, right_middle_up, right_middle_down, right_bottom
};

/// <summary>
/// Minigame mode kept in StructThrowScenes.game_mode. The level menu starts its level in mode 0, the
/// one whose field sc01_control_class allocates and sc01_init_class builds from is_level_menu.
/// </summary>
public enum En_GameMode { totem2 = 0 };
