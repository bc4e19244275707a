/*
 * Loads one XML text document per category from Resources, with the folder picked by the current
 * language, and keeps each in a static field for the rest of the run. Lookups take two steps:
 * ReadTagFromXmlFile picks a document by enum value, builds an absolute path under its root
 * element and stores the first matching node in targNode, and the getters then read only that
 * stored node. LoadXmlDataFiles must run before any read, because a read dereferences the chosen
 * document. targNode is a single shared field, so each read replaces the previous selection, and a
 * read and the getters that use it must run together.
 */
using System.Xml;
using UnityEngine;

/*** массив файлов с tx-данными с учетом наст. локализации.
     из него можно получить текст для нужного сообщения ***/
/// <summary>
/// Class xml_processing - для обработки данных из всевозможных xml-файлов
/// </summary>
public static class xml_processing
{
  /*--- массив(ы) на файлы с текстами для нужного языка ---*/
  private static XmlDocument dialogXml; //диалоги
  private static XmlDocument diaryXml; //дневники
  private static XmlDocument messagesXml; //сообщения
  private static XmlDocument introVideoXml; //титры для анимашки
  private static XmlDocument inventoryXml; //инвентаризация
  /// <summary>
  /// Unlike the other documents, this one is read from a folder without a language prefix.
  /// </summary>
  private static XmlDocument mapXml; //карта
  private static XmlDocument hogXml; //хващерская аркада
  private static XmlDocument minigameXml; //разные минигры
  private static XmlDocument minigameHelpXml; //подсказки к ним
  private static XmlDocument rejectionXml; //отказы при отрицательных фактах
  private static XmlDocument scnameXml; //названия сцен
  private static XmlDocument interfaceXml; //интерфейсные тексты
  private static XmlDocument shopXml; //магазин
  private static XmlDocument notesXml; //заметки
  private static XmlDocument tutorXml; //тексты для обучения

	private static string tagValue; //значение тега
	private static string attrValue; //значение атрибута
  /// <summary>
  /// Holds the node found by the last ReadTagFromXmlFile call. It is null when the path matched
  /// nothing or the enum value had no case, and every getter below depends on it.
  /// </summary>
  private static XmlNode targNode;


  /*--- методы ---*/
  /// <summary>
  /// Метод LoadXmlDataFiles - подгрузка всех файлов с данными и настройками
  /// </summary>
  public static void LoadXmlDataFiles()
  {
    // One TextAsset variable is reused for every document, and each block overwrites it before
    // reading it.
    TextAsset tas;

    // Each document loads only while its field is null, so a repeated call loads nothing new. A
    // later change of UserDefinedClass.CurLanguage does not replace documents that are already
    // loaded.
    if (dialogXml == null) {
    	// The asset path is the language value followed by a fixed name, so a language value X
    	// gives "X/XmlData/dialogs". If no such TextAsset exists, Resources.Load gives null.
    	tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/dialogs", typeof(TextAsset)) as TextAsset;
    	// The field gets an empty document before any text is read. If tas is null or the text is
    	// not valid XML, the next line throws after this assignment, so a later call treats this
    	// document as loaded and does not retry. Every document after the failing one stays null.
    	dialogXml = new XmlDocument();
    	dialogXml.LoadXml(tas.text);
    }

    if (diaryXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/diary", typeof(TextAsset)) as TextAsset;
      diaryXml = new XmlDocument();
      diaryXml.LoadXml(tas.text);
    }

    if (messagesXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/messages", typeof(TextAsset)) as TextAsset;
      messagesXml = new XmlDocument();
      messagesXml.LoadXml(tas.text);
    }

    if (introVideoXml == null) {
      // This is the only text kept in a sub-folder, Video, under the language's XmlData folder.
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/Video/Intro", typeof(TextAsset)) as TextAsset;
      introVideoXml = new XmlDocument();
      introVideoXml.LoadXml(tas.text);
    }

    if (inventoryXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/inventory", typeof(TextAsset)) as TextAsset;
      inventoryXml = new XmlDocument();
      inventoryXml.LoadXml(tas.text);
    }

    if (mapXml == null) {
      // The map data uses the same path for every language.
      tas = Resources.Load("CommonXmlData/map", typeof(TextAsset)) as TextAsset;
      mapXml = new XmlDocument();
      mapXml.LoadXml(tas.text);
    }

    if (hogXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/hogs", typeof(TextAsset)) as TextAsset;
      hogXml = new XmlDocument();
      hogXml.LoadXml(tas.text);
    }

    if (minigameXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/minigame", typeof(TextAsset)) as TextAsset;
      minigameXml = new XmlDocument();
      minigameXml.LoadXml(tas.text);
    }

    if (minigameHelpXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/minigame_help", typeof(TextAsset)) as TextAsset;
      minigameHelpXml = new XmlDocument();
      minigameHelpXml.LoadXml(tas.text);
    }

    if (rejectionXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/rejection", typeof(TextAsset)) as TextAsset;
      rejectionXml = new XmlDocument();
      rejectionXml.LoadXml(tas.text);
    }

    if (scnameXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/scene_names", typeof(TextAsset)) as TextAsset;
      scnameXml = new XmlDocument();
      scnameXml.LoadXml(tas.text);
    }

    if (interfaceXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/interface", typeof(TextAsset)) as TextAsset;
      interfaceXml = new XmlDocument();
      interfaceXml.LoadXml(tas.text);
    }

    if (shopXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/shop", typeof(TextAsset)) as TextAsset;
      shopXml = new XmlDocument();
      shopXml.LoadXml(tas.text);
    }

    if (notesXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/notes", typeof(TextAsset)) as TextAsset;
      notesXml = new XmlDocument();
      notesXml.LoadXml(tas.text);
    }

    if (tutorXml == null) {
      tas = Resources.Load(UserDefinedClass.CurLanguage + "/XmlData/tutorial", typeof(TextAsset)) as TextAsset;
      tutorXml = new XmlDocument();
      tutorXml.LoadXml(tas.text);
    }
  }

	/// <summary>
	/// Метод для чтения тега (перехода внутрь вложенного тега и пр.)
	/// </summary>
	public static void ReadTagFromXmlFile(En_typeXml xmlType, string tagName)
	{
		XmlElement xRoot;
		string strPath;

		// Each case does the same work on a different document. It builds "/" plus the root
		// element name, and adds "/" plus tagName when tagName is not empty. For a root named
		// texts, tagName "menu/title" gives "/texts/menu/title", and an empty tagName selects the
		// root itself. tagName goes into the path unchanged, so it can hold several steps or an
		// XPath predicate.
		switch (xmlType)
		{
			case En_typeXml.dialog:
				// If LoadXmlDataFiles has not run, dialogXml is null and this line throws. tagName
				// must not be null, because its Length is read.
				xRoot = dialogXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				// SelectSingleNode returns the first match in document order, or null when nothing
				// matches. The result replaces whatever node the previous call selected.
				targNode = dialogXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.diary:
				xRoot = diaryXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = diaryXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.messages:
				xRoot = messagesXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = messagesXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.intro_video:
				xRoot = introVideoXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = introVideoXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.inventory:
				xRoot = inventoryXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = inventoryXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.map:
				xRoot = mapXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = mapXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.hogs:
				xRoot = hogXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = hogXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.minigame:
				xRoot = minigameXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = minigameXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.minigame_help:
				xRoot = minigameHelpXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = minigameHelpXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.rejection:
				xRoot = rejectionXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = rejectionXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.scene_name:
				xRoot = scnameXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = scnameXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.interfaces:
				xRoot = interfaceXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = interfaceXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.shop:
				xRoot = shopXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = shopXml.SelectSingleNode(strPath);
				break;

			case En_typeXml.notes:
				xRoot = notesXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = notesXml.SelectSingleNode(strPath);
				break;
				
			case En_typeXml.tutorial:
				xRoot = tutorXml.DocumentElement;
				if (tagName.Length == 0) {
					strPath = "/" + xRoot.Name;
				} else {
					strPath = "/" + xRoot.Name + "/" + tagName;
				}
				targNode = tutorXml.SelectSingleNode(strPath);
				break;
				
			// An enum value with no case clears the selection instead of keeping the old node, so
			// GetLastXmlOperState then reports false.
			default:
				targNode = null;
				break;
		}
	}

	/// <summary>
	/// Метод для проверки окончания последней операции
	/// </summary>
	public static bool GetLastXmlOperState()
	{
		// Call this right after ReadTagFromXmlFile to learn whether the path matched. It only
		// checks whether targNode is set.
		if (targNode == null)
			return false;
		else
			return true;
	}

	/// <summary>
	/// Метод для получения атрибутов выбранного тега
	/// </summary>
	public static XmlAttributeCollection GetXmlTagAttributes()
	{
		// Returns null when nothing is selected, so callers must check the result before they
		// iterate it.
		if (targNode != null)
			return targNode.Attributes;
		else
			return null;
	}

	/// <summary>
	/// Функция для получения значения данного тега (отсутствующее значение = "")
	/// </summary>
	public static string GetXmlTagValue()
	{
		// With nothing selected, this returns an empty string instead of null.
		if (targNode != null)
			return targNode.InnerText;
        else
			return "";
	}

	/// <summary>
	/// Метод для получения значения требуемого аттрибута (предварительно выбран нужный тег)
	/// </summary>
	public static string GetXmlAttrValue(string AttrName)
	{
		// The attribute must exist on the selected tag: GetNamedItem returns null for an unknown
		// name, and reading Value from that null throws. The empty string is returned only when no
		// tag is selected.
		if (targNode != null)
			return targNode.Attributes.GetNamedItem(AttrName).Value;
		else
			return "";
	}

	/// <summary>
	/// Метод позволяет выбрать аттрибут для тега с номером atrNum
	/// </summary>
	public static string GetXmlAttrValue(int atrNum)
	{
		// Selects by position instead of by name, with an empty string as the fallback for every
		// miss.
		string tmp = "";

		if (targNode != null)
		{
			// The index -1 does not select an attribute; it returns the tag's own text.
			if (atrNum == -1)
				tmp = targNode.InnerText;
			else
			{
				// An index at or past the attribute count gives an empty string. With 2
				// attributes, indexes 0 and 1 return their values and index 2 returns "".
				if (targNode.Attributes.Count > atrNum)
					tmp = targNode.Attributes[atrNum].Value;
				else
					tmp = "";
			}
		}
		return tmp;
	}

} /*** xml_processing END ***/
