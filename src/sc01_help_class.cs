/*
 * Builds and toggles the text of a help panel. On the first help_begin call it reads seven text
 * attributes from the minigame_help XML, splits each on spaces and greedily packs words into
 * TextMesh lines cloned from template objects, measuring each trial line's rendered width against
 * a limit. Each clone is placed from the panel's position and sprite height, parented to the panel
 * and kept in the list for its paragraph. The posetili flag makes later help_begin calls only
 * reactivate the stored lines, and next_page deactivates every stored line and then the panel.
 */
using System.Collections.Generic;
using UnityEngine;

public class sc01_help_class : MonoBehaviour
{

	/// <summary>
	/// Template objects cloned once per wrapped line of the matching paragraph; each must carry a
	/// TextMesh and a MeshRenderer, and any text_template_mg_help_class component is stripped from
	/// every clone.
	/// </summary>
	public GameObject help_stroka_1;
	public GameObject help_stroka_2;
	public GameObject help_stroka_4;
	public GameObject help_stroka_6;
	public GameObject help_stroka_7;
	public GameObject help_stroka_8;
	public GameObject help_stroka_9;

	/// <summary>
	/// Clones for each paragraph in top-to-bottom order; help_begin replaces these lists with new
	/// ones on its first run, so anything assigned in the inspector is dropped.
	/// </summary>
	public List<GameObject> List_help_stroka_1;
	public List<GameObject> List_help_stroka_2;
	public List<GameObject> List_help_stroka_4;
	public List<GameObject> List_help_stroka_6;
	public List<GameObject> List_help_stroka_7;
	public List<GameObject> List_help_stroka_8;
	public List<GameObject> List_help_stroka_9;

	/// <summary>
	/// Maximum rendered line width in world units; help_begin sets 6.534 for the first paragraph
	/// and 4.554 for the second, and the later paragraphs keep 4.554. Being static, the value is
	/// shared by all instances.
	/// </summary>
	private static float maxSizeHelpTextMg = 1f;

	private int num_page;

	private string text_atrrib;
	/// <summary>
	/// Words of the current paragraph; a doubled space yields an empty word, which adds an extra
	/// space to the line it lands in.
	/// </summary>
	private string[] bufWords;

	/// <summary>
	/// firstStepinRow is the trial line including the newest word; secondStepinRow is the last
	/// trial that fitted and is restored when a trial is too wide.
	/// </summary>
	private string firstStepinRow;
	private string secondStepinRow;

	/// <summary>
	/// i counts lines built for the current paragraph and drives the vertical offset, j is the
	/// index of the first word not yet placed, and k is the scan index.
	/// </summary>
	private int i;
	private int j;
	private int k;

	private GameObject gObj;

	private Vector3 pos_v3;

	/// <summary>
	/// Frame sprite of the panel; half its height gives the top edge that every line offset is
	/// measured from.
	/// </summary>
	private SpriteRenderer spRendFrame;

	/// <summary>
	/// Stays 0 until the first help_begin, then 1, which switches that method to show-only mode.
	/// </summary>
	private int posetili;

	void Start()
	{
	}

	/// <summary>
	/// Shows the help lines, building them from the XML only on the first call. The same sequence
	/// of read, split, wrap and place runs for each of the seven paragraphs in turn, reusing the
	/// shared word and index fields.
	/// </summary>
	public void help_begin()
	{
		// Later calls only reactivate the stored clones; the XML is not read again, so the text
		// stays as first built.
		if (posetili == 1)
		{
			foreach (var gobd in List_help_stroka_1)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_2)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_4)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_6)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_7)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_8)
				gobd.SetActive(true);
			foreach (var gobd in List_help_stroka_9)
				gobd.SetActive(true);
			return;
		}
		else
			posetili = 1;

		num_page = 1;
		List_help_stroka_1 = new List<GameObject>();
		List_help_stroka_2 = new List<GameObject>();
		List_help_stroka_4 = new List<GameObject>();
		List_help_stroka_6 = new List<GameObject>();
		List_help_stroka_7 = new List<GameObject>();
		List_help_stroka_8 = new List<GameObject>();
		List_help_stroka_9 = new List<GameObject>();
		// Requires a SpriteRenderer on the panel; its bounds place every line.
		spRendFrame = base.gameObject.GetComponent<SpriteRenderer>();

		maxSizeHelpTextMg = 6.534f;
		// GetLastXmlOperState reports whether the read succeeded; on failure the paragraph is
		// skipped and its list stays empty.
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka1");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				// One cloned line per pass, until the scan index reaches the word count.
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_1);

					// DestroyImmediate removes the template helper at once, within this call, so
					// the clone carries only the text components.
					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					// Clears the template's text so width measurement starts from an empty line.
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_1.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					// The line sits at the panel's top edge minus 0.55, then 0.24 lower per line;
					// with a frame height of 5 the first line is at +1.95 from the centre and the
					// second at +1.71.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.55f - 0.24f * i;
					// Lowers z by one relative to the panel.
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					// Setting Transform.parent keeps the world position just assigned.
					gObj.transform.parent = base.gameObject.transform;

					// Resumes scanning at the first word not yet placed.
					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						// Measures the rendered width of the trial text. With a 6.534 limit and
						// the words "Tap the red", "Tap" and "Tap the" fit, so j becomes 2; if
						// "Tap the red" is 7.0 wide the line keeps "Tap the" and the next line
						// starts at "red".
						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							// Restores the last fitting text; j is not advanced, so the rejected
							// word opens the next line, unless it stands alone and keeps this one.
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		// The second paragraph uses a narrower limit and is shifted 0.71 right of the panel
		// centre.
		maxSizeHelpTextMg = 4.554f;
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka2");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_2);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_2.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Starts 0.5 below the top edge plus a 1.135 block offset, then 0.24 per line.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 1.135f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}


		// Remaining paragraphs reuse the 4.554 width and the 0.71 right shift, differing only in
		// template, list and block offset.
		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka4");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_4);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_4.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Block offset 1.725 below the second paragraph's start.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 1.725f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka6");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_6);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_6.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Block offset 2.425.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 2.425f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka7");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_7);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_7.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Block offset 3.085.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 3.085f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka8");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_8);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_8.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Block offset 3.66.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 3.66f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, "help_stroka9");
		if (xml_processing.GetLastXmlOperState())
		{
			text_atrrib = xml_processing.GetXmlAttrValue("text");
			bufWords = text_atrrib.Split(' ');

			i = 0;
			j = 0;
			k = 0;

			if (bufWords.Length != 0)
			{
				while (k < bufWords.Length)
				{
					firstStepinRow = string.Empty;
					secondStepinRow = string.Empty;

					gObj = (GameObject)Instantiate(help_stroka_9);

					DestroyImmediate(gObj.GetComponent<text_template_mg_help_class>());
					gObj.SetActive(true);
					var gObjTextMesh = gObj.GetComponent<TextMesh>();
					gObjTextMesh.text = string.Empty;
					var gObjMeshRend = gObj.GetComponent<MeshRenderer>();
					List_help_stroka_9.Add(gObj);

					pos_v3 = base.gameObject.transform.position;
					pos_v3.x += 0.71f;
					// Block offset 4.36, the lowest paragraph.
					pos_v3.y += (spRendFrame.bounds.size.y / 2) - 0.5f - 4.36f - 0.24f * i;
					pos_v3.z--;
					gObj.transform.position = pos_v3;

					gObj.transform.parent = base.gameObject.transform;

					k = j;
					while (k < bufWords.Length)
					{
						if (string.IsNullOrEmpty(firstStepinRow))
							firstStepinRow = bufWords[k];
						else
							firstStepinRow = firstStepinRow + " " + bufWords[k];

						gObjTextMesh.text = firstStepinRow;

						if (gObjMeshRend.bounds.size.x < maxSizeHelpTextMg)
						{
							j++;
							secondStepinRow = firstStepinRow;
						}
						else
						{
							if (string.IsNullOrEmpty(secondStepinRow))
							{
								j++;
								break;
							}
							gObjTextMesh.text = secondStepinRow;
							break;
						}
						k++;
					}
					i++;
				}
			}
			else
			{
				Debug.Log("NO XML");
			}

		}

		// Clones were already activated while being built; this pass matches what the reopen path
		// does.
		foreach (var gobd in List_help_stroka_1)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_2)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_4)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_6)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_7)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_8)
			gobd.SetActive(true);
		foreach (var gobd in List_help_stroka_9)
			gobd.SetActive(true);
	}

	/// <summary>
	/// Clears each line's own active flag, which help_begin sets again on reopen, then deactivates
	/// the panel itself.
	/// </summary>
	public void next_page()
	{
		foreach (var gobd in List_help_stroka_1)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_2)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_4)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_6)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_7)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_8)
			gobd.SetActive(false);
		foreach (var gobd in List_help_stroka_9)
			gobd.SetActive(false);
		base.gameObject.SetActive(false);
	}

	void unlock()
	{
		// Releases the full mouse lock through ControlMouseEvents, passing null as the second
		// argument.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}


	void Update()
	{
	}
}
