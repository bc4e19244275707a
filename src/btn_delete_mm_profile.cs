/*
 * Sets up the main-menu button that asks to delete a player profile. Start builds its sprite and
 * font look, takes the caption from the interfaces XML tag, registers the object with
 * MainMenuGlobClass, and hides both the button and its caption. A click disables every button
 * tagged Tag_mm_btn and opens the delete message. The new-profile button calls
 * OnOpeningEnterNameDialog when its name dialog opens. OnCloseEnterNameDialog re-enables this
 * button only while some player profile object is active.
 */
using UnityEngine;

public class btn_delete_mm_profile : MonoBehaviour, I3dScaleInitParam
{
	public Sprite SpriteNorm;

	public Sprite SpriteHover;

	public Sprite SpritePressed;

	public Sprite SpriteInActive;

	/// <summary>
	/// Captured once in Start. SetInitialParameters adds its offset to this value, not to the
	/// current position, so repeated calls do not pile up. For example, with a start of (2,1,0) and
	/// an offset of (0,-0.5,0), the button lands at (2,0.5,0) on every call.
	/// </summary>
	private Vector3 initial_position;

	private buttonfont_chang_img_behav PBtnImgChBehav;

	private GameObject TextObj;

	private void Start()
	{
		PBtnImgChBehav = base.gameObject.GetComponent<buttonfont_chang_img_behav>();
		StructDefineGuiBtnWithFont visData = default(StructDefineGuiBtnWithFont);
		visData.SpriteNorm = SpriteNorm;
		visData.SpriteHover = SpriteHover;
		visData.SpritePressed = SpritePressed;
		visData.SpriteInActive = SpriteInActive;
		visData.numAtlas = 23;
		visData.nameNorm = "btn_msg";
		visData.nameHover = "btn_msg_h";
		visData.namePressed = "btn_msg_d";
		visData.nameInActive = "btn_msg_i";
		visData.characterSize = 0.1f;
		visData.ColorHover = Color.white;
		visData.ColorInActive = Color.white;
		visData.ColorNormal = Color.white;
		visData.ColorPressed = Color.white;
		visData.fontSize = 26;
		visData.fontStyle = FontStyle.Bold;
		visData.bCopyTag = false;
		visData.bMakeAsChild = true;
		visData.fontTemplateType = En_typeFontTemplate.arial_font;
		visData.textRotation = Quaternion.identity;
		visData.posOffset = Vector3.zero;
		// If the XML read fails, the caption is set to empty text instead of taking the tag's name
		// attribute.
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_delete_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			visData.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			visData.Text = "";
		}
		// Registered before the deactivation below, because GameObject.Find cannot reach the
		// object once it is inactive.
		MainMenuGlobClass.SetReference_BtnDeleteMmProfile(base.gameObject);
		PBtnImgChBehav.InitMyButton(visData);
		base.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.1f);
		initial_position = base.transform.position;
		// The caption object and the button both go into ListProfile and both start hidden, so
		// code that walks ListProfile can show them together.
		TextObj = PBtnImgChBehav.GetTitleTextObj();
		if (TextObj != null)
		{
			MainMenuGlobClass.ListProfile.Add(TextObj);
			TextObj.AddComponent<text_on_btns_profiles_mm_class>();
			TextObj.SetActive(value: false);
		}
		MainMenuGlobClass.ListProfile.Add(base.gameObject);
		base.gameObject.SetActive(value: false);
	}

	public void SetInitialParameters(Vector3 CorrectV3)
	{
		base.transform.position = CorrectV3 + initial_position;
		base.transform.localScale = Vector3.one;
	}

	private void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + base.gameObject.name);
		// Each object tagged Tag_mm_btn must carry either buttonfont_chang_img_behav or
		// button_chang_img_behav, since the else branch uses the second without a check.
		GameObject[] array = GameObject.FindGameObjectsWithTag("Tag_mm_btn");
		foreach (GameObject gameObject in array)
		{
			buttonfont_chang_img_behav component = gameObject.GetComponent<buttonfont_chang_img_behav>();
			if (component != null)
			{
				component.SetInActive(false);
			}
			else
			{
				gameObject.GetComponent<button_chang_img_behav>().SetInActive(false);
			}
		}
		MainMenuGlobClass.OpenMsgDeleteProfile();
	}

	public void OnOpeningEnterNameDialog()
	{
		PBtnImgChBehav.SetInActive(false);
	}

	public void OnCloseEnterNameDialog()
	{
		bool flag = false;
		// The button is enabled if at least one ListPlayersProfile object is active. With an empty
		// list, or with none active, it stays disabled.
		foreach (GameObject item in MainMenuGlobClass.ListPlayersProfile)
		{
			if (item.activeSelf)
			{
				flag = true;
				break;
			}
		}
		if (flag)
		{
			PBtnImgChBehav.SetInActive(true);
		}
		else
		{
			PBtnImgChBehav.SetInActive(false);
		}
	}
}
