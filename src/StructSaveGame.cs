/*
 * Defines the XML save layout. The root holds the last player's name as an attribute and a list of
 * players. Each player carries a mixed list of per-scene save structures. Only the listed scene
 * types can be serialized into that list, each written as an element named after its type.
 * InvObjSaveClass records one inventory item's name, texture name, count and a flag.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Xml.Serialization;
using System;

#region Список сохранений

[System.Serializable]
[XmlRoot("RootSave")]
public class SaveLoadSystem {
  // Игрок его данные сцены
  [XmlAttribute("LastPlayer")]
  public string CurPlayer;
  [XmlArray("ListOfPlayers")]
  [XmlArrayItem("Player")]
  public List<PlayerGame> ListPlayers;

  /// <summary>
  /// Creates the player list so that a new root starts with an empty, non-null list.
  /// </summary>
  public SaveLoadSystem() {
    ListPlayers = new List<PlayerGame>();
  }
}

[System.Serializable]
public class PlayerGame {
  public string PlayerName;

  //сохраняем данные сцен
  [XmlElement(typeof(StructThrowScenes))]
  [XmlElement(typeof(StructSave_shop))]
  [XmlElement(typeof(StructSave_main_menu))]
  [XmlElement(typeof(StructSave_scene01))]
  [XmlElement(typeof(StructSave_scene11))]
  [XmlElement(typeof(StructSave_scene12))]
  [XmlElement(typeof(StructSave_scene13))]
  [XmlElement(typeof(StructSave_scene14))]
  [XmlElement(typeof(StructSave_scene15))]

  public ArrayList iListSceneStructure;

  public PlayerGame() {
    // Starts each player with an empty scene list, so entries can be added straight away.
    iListSceneStructure = new ArrayList();
  }
}

#endregion

[System.Serializable]
public class InvObjSaveClass {
  public string name;
  public string textureName;
  public int count;
  public bool plusOption;//+ влево - вправо
}
