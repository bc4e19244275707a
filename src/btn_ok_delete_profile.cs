/*
 * Drives the confirm button of the delete-profile message. Start builds its look from the
 * interfaces XML tag, registers the button and its caption with MainMenuGlobClass, and hides both.
 * bOpening and bClosing are public and not set here; while one is true, Update moves the alpha of
 * the sprite and the caption toward 1 or 0 each frame. A click closes the message and sends the
 * first active, selected profile through SetChangeStateAndPosition(2, false, true).
 */
using UnityEngine;

public class btn_ok_delete_profile : MonoBehaviour
{
	public Sprite SpriteNorm;

	public Sprite SpriteHover;

	public Sprite SpritePressed;

	public Sprite SpriteInActive;

	[HideInInspector]
	public bool bOpening;

	[HideInInspector]
	public bool bClosing;

	private SpriteRenderer spRend;

	/// <summary>
	/// The alpha changes by this amount per frame, so the fade depends on frame count, not time.
	/// Starting from 0, opening takes 33 steps to reach 0.99 and clamps to 1 on the 34th frame.
	/// </summary>
	private const float step_alpha = 0.03f;

	private GameObject TextObj;

	private TextMesh TMeshTextObj;

	private buttonfont_chang_img_behav PBtnImgChBehav;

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
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState())
		{
			visData.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			visData.Text = "";
		}
		MainMenuGlobClass.SetReference_btnOkDeleteProfile(base.gameObject);
		PBtnImgChBehav.InitMyButton(visData);
		base.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		TextObj = PBtnImgChBehav.GetTitleTextObj();
		if (TextObj != null)
		{
			TMeshTextObj = TextObj.GetComponent<TextMesh>();
			// The caption is handed to MainMenuGlobClass separately from the button, unlike the
			// profile buttons, which add theirs to ListProfile.
			MainMenuGlobClass.SetReference_TitlebtnOkDeleteProfile(TextObj);
			TextObj.SetActive(value: false);
		}
		spRend = base.gameObject.GetComponent<SpriteRenderer>();
		base.gameObject.SetActive(value: false);
	}

	private void mOnMouseEnter()
	{
		Debug.Log("in mOnMouseEnter " + base.gameObject.name);
	}

	private void mOnMouseExit()
	{
		Debug.Log("in mOnMouseExit " + base.gameObject.name);
	}

	private void mOnMouseDown()
	{
		Debug.Log("in mOnMouseDown " + base.gameObject.name);
		// The message is closed first; inactive slots are skipped, and the break means only the
		// first selected slot is sent for deletion.
		MainMenuGlobClass.CloseMsgDeleteProfile();
		foreach (GameObject item in MainMenuGlobClass.ListPlayersProfile)
		{
			if (!item.activeSelf)
			{
				continue;
			}
			player_mm_profileClass component = item.GetComponent<player_mm_profileClass>();
			if (component.GetSelectedPlayerState())
			{
				component.SetChangeStateAndPosition(2, false, true);
				break;
			}
		}
	}

	private void Update()
	{
		// Opening takes priority. Because of the return, if both flags are set, closing starts
		// only on the frame after opening finishes.
		if (bOpening)
		{
			Color color = spRend.color;
			Color color2 = TMeshTextObj.color;
			// Only the sprite's alpha decides the end of the fade; the caption's alpha moves
			// alongside it and is clamped to the same value.
			if (color.a + step_alpha >= 1f)
			{
				color.a = 1f;
				spRend.color = color;
				color2.a = 1f;
				TMeshTextObj.color = color2;
				// The button is switched to active only once fully visible; closing never changes
				// its active state.
				PBtnImgChBehav.SetInActive(true);
				bOpening = false;
			}
			else
			{
				color2.a += step_alpha;
				TMeshTextObj.color = color2;
				color.a += step_alpha;
				spRend.color = color;
			}
			return;
		}
		if (bClosing)
		{
			Color color3 = spRend.color;
			Color color4 = TMeshTextObj.color;
			// At or below 0.03 the alpha is clamped to 0 instead of being stepped below zero.
			if (color3.a <= step_alpha)
			{
				color3.a = 0f;
				spRend.color = color3;
				color4.a = 0f;
				TMeshTextObj.color = color4;
				bClosing = false;
			}
			else
			{
				color4.a -= step_alpha;
				TMeshTextObj.color = color4;
				color3.a -= step_alpha;
				spRend.color = color3;
			}
		}
	}
}
