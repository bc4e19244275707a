/*
 * Serializable save records, one per menu or scene, that each report their stored structName
 * through ISaveScenes.GetStructSceneName. The main-menu record's constructor allocates and seeds
 * all twelve of its int arrays, so a new record already has fixed lengths and starting values. The
 * shop record keeps a list of bought item names, with attributes that set its XmlSerializer
 * element names. The scene records hold only a name or a name plus five bool flags.
 */
using System.Collections.Generic;
using System.Xml.Serialization;
using System;
using UnityEngine;

#region class StructSaveScenes

/// <summary>
/// Main-menu save record; the constructor fills every array, so code can index into a new record
/// before any saved data is loaded.
/// </summary>
[Serializable]
public class StructSave_main_menu : ISaveScenes
{
    public string structName;

    public int[] AchievStates_2;//full
    public int[] AchievStates_3;//hard
    public int[] AchievStates_4;//move
    public int[] AchievStates_5;//achiev
    public int[] AchievStates_6;//slope
    public int[] AchievStates_7;

    public int[] IndexStates_2;//full
    public int[] IndexStates_3;//hard
    public int[] IndexStates_4;//move
    public int[] IndexStates_5;//achiev
    public int[] IndexStates_6;//slope
    public int[] IndexStates_7;

    /// <summary>
    /// After construction, each AchievStates array has element 0 set to 1 and every other element
    /// set to 0. Their lengths are 40, 80, 40, 15, 10 and 5 for suffixes 2 to 7, so AchievStates_5,
    /// for example, is a 1 followed by fourteen zeros. Each IndexStates array holds 480 zeros. Code
    /// that reads these by index must stay within these lengths.
    /// </summary>
    public StructSave_main_menu()
    {
        AchievStates_2 = new int[40];
        for (int i = 0; i < AchievStates_2.Length; ++i)
        {
            AchievStates_2[i] = 0;
        }
        AchievStates_2[0] = 1;

        AchievStates_3 = new int[80];
        for (int i = 0; i < AchievStates_3.Length; ++i)
        {
            AchievStates_3[i] = 0;
        }
        AchievStates_3[0] = 1;

        AchievStates_4 = new int[40];
        for (int i = 0; i < AchievStates_4.Length; ++i)
        {
            AchievStates_4[i] = 0;
        }
        AchievStates_4[0] = 1;

        AchievStates_5 = new int[15];
        for (int i = 0; i < AchievStates_5.Length; ++i)
        {
            AchievStates_5[i] = 0;
        }
        AchievStates_5[0] = 1;

        AchievStates_6 = new int[10];
        for (int i = 0; i < AchievStates_6.Length; ++i)
        {
            AchievStates_6[i] = 0;
        }
        AchievStates_6[0] = 1;

        AchievStates_7 = new int[5];
        for (int i = 0; i < AchievStates_7.Length; ++i)
        {
            AchievStates_7[i] = 0;
        }
        AchievStates_7[0] = 1;

        IndexStates_2 = new int[480];
        for (int i = 0; i < IndexStates_2.Length; ++i)
        {
            IndexStates_2[i] = 0;
        }
        
        IndexStates_3 = new int[480];
        for (int i = 0; i < IndexStates_3.Length; ++i)
        {
            IndexStates_3[i] = 0;
        }

        IndexStates_4 = new int[480];
        for (int i = 0; i < IndexStates_4.Length; ++i)
        {
            IndexStates_4[i] = 0;
        }

        IndexStates_5 = new int[480];
        for (int i = 0; i < IndexStates_5.Length; ++i)
        {
            IndexStates_5[i] = 0;
        }

        IndexStates_6 = new int[480];
        for (int i = 0; i < IndexStates_6.Length; ++i)
        {
            IndexStates_6[i] = 0;
        }

        IndexStates_7 = new int[480];
        for (int i = 0; i < IndexStates_7.Length; ++i)
        {
            IndexStates_7[i] = 0;
        }
    }

    /// <summary>
    /// Returns structName as it stands; nothing in these records assigns it, so it stays null until
    /// it is set from outside.
    /// </summary>
    public string GetStructSceneName()
    {
        return structName;
    }
}

[Serializable]
public class StructSave_shop : ISaveScenes
{
    public string structName;

    /// <summary>
    /// Under XmlSerializer the list is written as a BoughtItems element with one Cell child per
    /// string; the field is not initialised here, so a new record has a null list.
    /// </summary>
    [XmlArray("BoughtItems")]
    [XmlArrayItem("Cell")]
    public List<string> ListBoughtItems;

    public string GetStructSceneName()
    {
        return structName;
    }
}
#endregion

#region end class StructSaveScenes

/// <summary>
/// scene01 keeps only its name.
/// </summary>
[Serializable]
public class StructSave_scene01 : ISaveScenes
{
    public string structName;

    public string GetStructSceneName()
    {
        return structName;
    }
}

/// <summary>
/// scene11 to scene15 share one shape: the name plus five flags, dom1 to dom5, which are false on a
/// new record.
/// </summary>
[Serializable]
public class StructSave_scene11 : ISaveScenes
{
    public string structName;
    public bool dom1;
    public bool dom2;
    public bool dom3;
    public bool dom4;
    public bool dom5;

    public string GetStructSceneName()
    {
        return structName;
    }
}

[Serializable]
public class StructSave_scene12 : ISaveScenes
{
    public string structName;
    public bool dom1;
    public bool dom2;
    public bool dom3;
    public bool dom4;
    public bool dom5;

    public string GetStructSceneName()
    {
        return structName;
    }
}

[Serializable]
public class StructSave_scene13 : ISaveScenes
{
    public string structName;
    public bool dom1;
    public bool dom2;
    public bool dom3;
    public bool dom4;
    public bool dom5;

    public string GetStructSceneName()
    {
        return structName;
    }
}

[Serializable]
public class StructSave_scene14 : ISaveScenes
{
    public string structName;
    public bool dom1;
    public bool dom2;
    public bool dom3;
    public bool dom4;
    public bool dom5;

    public string GetStructSceneName()
    {
        return structName;
    }
}

[Serializable]
public class StructSave_scene15 : ISaveScenes
{
    public string structName;
    public bool dom1;
    public bool dom2;
    public bool dom3;
    public bool dom4;
    public bool dom5;

    public string GetStructSceneName()
    {
        return structName;
    }
}
#endregion
