/*
 * Sets up the main-menu button that starts creating a player profile, with the same look, XML
 * caption, registration and hidden start as the delete button. A click disables every Tag_mm_btn
 * button, this button and the delete button, and blocks clicks on all profile slots. It then moves
 * the first slot whose renderer is off to the height BufYPosProfile[0] in the entered state and
 * opens the name-entry canvas. OnCloseEnterNameDialog restores slot clicks and sets this button's
 * state from how many slots are active and not entered.
 */
using UnityEngine;

public class btn_new_mm_profile : MonoBehaviour, I3dScaleInitParam
{
	public Sprite SpriteNorm;

	public Sprite SpriteHover;

	public Sprite SpritePressed;

	public Sprite SpriteInActive;

	private Vector3 initial_position;

	private gui_enter_player_name EnterDlgScript_comp;

	private buttonfont_chang_img_behav PBtnImgChBehav;

	private btn_delete_mm_profile PBtnDeleteProfile;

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
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_new_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			visData.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			visData.Text = "";
		}
		MainMenuGlobClass.SetReference_BtnNewMmProfile(base.gameObject);
		PBtnImgChBehav.InitMyButton(visData);
		base.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.1f);
		initial_position = base.transform.position;
		// GameObject.Find skips inactive objects, so both named objects must still be active when
		// this runs. The delete button deactivates itself at the end of its own Start.
		EnterDlgScript_comp = GameObject.Find("EmptyPlayerNameEnter").GetComponent<gui_enter_player_name>();
		PBtnDeleteProfile = GameObject.Find("btn_delete_mm_profile").GetComponent<btn_delete_mm_profile>();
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
		// Both profile buttons are disabled while the name dialog is open; OnCloseEnterNameDialog
		// re-enables this one.
		PBtnImgChBehav.SetInActive(false);
		PBtnDeleteProfile.OnOpeningEnterNameDialog();
		// Every slot needs a BoxCollider2D. Colliders stay off until OnCloseEnterNameDialog turns
		// them back on.
		foreach (GameObject item in MainMenuGlobClass.ListPlayersProfile)
		{
			item.GetComponent<BoxCollider2D>().enabled = false;
		}
		// Only the first slot whose renderer is disabled is moved, because the break leaves later
		// ones untouched. If no such slot exists, nothing moves but the dialog still opens.
		foreach (GameObject item2 in MainMenuGlobClass.ListPlayersProfile)
		{
			player_mm_profileClass component2 = item2.GetComponent<player_mm_profileClass>();
			if (!component2.compRender.enabled)
			{
				Vector3 position = item2.transform.position;
				position.y = MainMenuGlobClass.BufYPosProfile[0];
				item2.transform.position = position;
				// The slot's and its text's initial_position copies are updated along with their
				// transforms, so later moves start from the new height.
				component2.initial_position = position;
				position = component2.ObjPlayerText.transform.position;
				position.y = MainMenuGlobClass.BufYPosProfile[0];
				component2.ObjPlayerText.transform.position = position;
				component2.compScriptText.initial_position = position;
				component2.SetEnteredPlayerState();
				component2.SetChangeStateAndPosition(1, false, true);
				break;
			}
		}
		MainMenuGlobClass.PCanvasEnterName.GetComponent<gui_enter_player_name>().OpenEnterNameDialog();
	}

	/// <summary>
	/// Counts slots that are active and not in the entered state. If DEF_count_player_profile were
	/// 3, three such slots keep the button disabled, while two enable it. Colliders are restored
	/// afterwards on every slot.
	/// </summary>
	public void OnCloseEnterNameDialog()
	{
		int num = 0;
		foreach (GameObject item in MainMenuGlobClass.ListPlayersProfile)
		{
			player_mm_profileClass component = item.GetComponent<player_mm_profileClass>();
			if (item.activeSelf && !component.GetEnteredPlayerState())
			{
				num++;
			}
		}
		if (num == MainMenuGlobClass.DEF_count_player_profile)
		{
			PBtnImgChBehav.SetInActive(false);
		}
		else
		{
			PBtnImgChBehav.SetInActive(true);
		}
		foreach (GameObject item2 in MainMenuGlobClass.ListPlayersProfile)
		{
			item2.GetComponent<BoxCollider2D>().enabled = true;
		}
	}
}
