/*
 * Draws a fading IMGUI dialog in which the player types a name for the profile slot currently in
 * the entered state. OpenEnterNameDialog picks that slot and the screen scale, then OnGUI steps
 * the dialog through Opening, Opened, Closing and Closed. While it is open, the typed text is
 * copied into the slot's TextMesh on every GUI call. OK selects the slot unless another visible
 * profile already has that name. Cancel starts the slot's disappear animation. When the fade-out
 * ends, the menu buttons are re-enabled and the new and delete profile buttons are notified.
 */
using UnityEngine;
using System.Collections;
using TexturePackerLoader;

public class gui_enter_player_name : MonoBehaviour {
	//Button Ok
	private GUIStyle PguiStyleBtnOk;
	private GUIStyle PguiStyleBtnCancel;
	private GUIStyle PguiStyleBgEnter;
	public GUIStyle PguiStyleTextEnter;
	private GUIStyle PguiStyleTextEnterMod;
	private GUIStyle PguiStyleLabelNameExist;
	public GUIStyle PguiStyleLabelTitle;
	private string textPlayerName = "";
	private string textPlayerNameCopy = "";
	private string textPlayerNameInt = "";
	[HideInInspector]
	public string c_NameExist = "";
	[HideInInspector]
	public string c_OkBtn = "";
	[HideInInspector]
	public string c_CancelBtn = "";
	[HideInInspector]
	public string c_TitleBg = ""; 
	private TPAtlas HAtlasLang;
	private TPAtlas HAtlasBtn;
	public Texture2D TexBgEnterName;
	public Texture2D TexBtnOkCancelNorm;
	public Texture2D TexBtnOkCancelHover;
	public Texture2D TexBtnOkCancelPressed;
	public Texture2D TexBtnOkCancelInactive;
	/// <summary>
	/// Set every GUI call by SetBtnActive; a click on OK or Cancel is ignored while its flag is
	/// false.
	/// </summary>
	private bool BtnOkIsActive;
	private bool BtnCancelIsActive;
	private bool bShowNameEqual;
	/// <summary>
	/// The profile slot being named. It is chosen in OpenEnterNameDialog and must be set before
	/// OnGUI reaches the Opened or Closing state, since both use it.
	/// </summary>
	private player_mm_profileClass compProfileClass;
	
	/// <summary>
	/// Ratio of the screen size to the reference resolution; OnGUI uses it to scale GUI.matrix and
	/// the text field font.
	/// </summary>
	private float koef_scale_X;
	private float koef_scale_Y;
	
	public enum En_Type_Gui_Element {
		btn_cancel,
		btn_ok,
		bg_enter,
		text_field,
		same_name,
		btn_dummy_over,
		title,
		group
	}
	
	public enum EnDlgState {
		Closed,
		Opening,
		Closing,
		Opened
	}
	/// <summary>
	/// Fade state. It goes Closed, then Opening (set by OpenEnterNameDialog), then Opened once
	/// alpha reaches 1, then Closing after OK or Cancel, then back to Closed.
	/// </summary>
	public EnDlgState alphaBlendingSt;
	
	/// <summary>
	/// Alpha change per OnGUI call: a fade-in takes about 34 calls (0.03 × 34 = 1.02 ≥ 1), and
	/// OnGUI runs more than once per frame.
	/// </summary>
	private const float alphaStep = 0.03f;
	/// <summary>
	/// Makes the first OnGUI call after opening start from alpha 0.
	/// </summary>
	private bool F_starting_opening;
	/// <summary>
	/// Number of fade steps taken in the current Opening or Closing phase; it is reset each time
	/// the phase changes.
	/// </summary>
	private int countProcessAlpha;
	
	// Use this for initialization
	void Awake () {
		alphaBlendingSt = EnDlgState.Closed;
	}
	
	/// <summary>
	/// Builds the button and label styles, reads the localized texts, and registers this object
	/// with MainMenuGlobClass. If no player exists yet, it also schedules the profile submenu to
	/// open.
	/// </summary>
	void Start () {
		BtnOkIsActive = true;
		PguiStyleBtnOk = new GUIStyle ();
		PguiStyleBtnOk.normal.background = TexBtnOkCancelNorm;
		PguiStyleBtnOk.hover.background = TexBtnOkCancelHover;
		PguiStyleBtnOk.active.background = TexBtnOkCancelPressed;
		PguiStyleBtnOk.fontSize = 26;
		PguiStyleBtnOk.normal.textColor = Color.white;
		PguiStyleBtnOk.hover.textColor = Color.white;
		PguiStyleBtnOk.active.textColor = Color.white;
		PguiStyleBtnOk.alignment = TextAnchor.MiddleCenter;
		PguiStyleBtnOk.imagePosition = ImagePosition.ImageAbove;
		
		BtnCancelIsActive = true;
		PguiStyleBtnCancel = new GUIStyle ();
		PguiStyleBtnCancel.normal.background = TexBtnOkCancelNorm;
		PguiStyleBtnCancel.hover.background = TexBtnOkCancelHover;
		PguiStyleBtnCancel.active.background = TexBtnOkCancelPressed;
		PguiStyleBtnCancel.fontSize = 26;
		PguiStyleBtnCancel.normal.textColor = Color.white;
		PguiStyleBtnCancel.hover.textColor = Color.white;
		PguiStyleBtnCancel.active.textColor = Color.white;
		PguiStyleBtnCancel.alignment = TextAnchor.MiddleCenter;
		PguiStyleBtnCancel.imagePosition = ImagePosition.ImageAbove;
		
		PguiStyleBgEnter = new GUIStyle ();
		PguiStyleBgEnter.imagePosition = ImagePosition.ImageOnly;
		
		textPlayerName = "";
		textPlayerNameInt = "";
		bShowNameEqual = false;
		
		// Each lookup keeps the empty default when the XML read reports failure.
		xml_processing.ReadTagFromXmlFile(En_typeXml.messages, "CText_name_already_exists");
		if (xml_processing.GetLastXmlOperState()) {
			c_NameExist = xml_processing.GetXmlAttrValue(0); 
		}
		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState()) {
			c_OkBtn = xml_processing.GetXmlAttrValue(0); 
		}		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		if (xml_processing.GetLastXmlOperState()) {
			c_CancelBtn = xml_processing.GetXmlAttrValue(0); 
		}		
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "text_bg_entername_profile_mm");
		if (xml_processing.GetLastXmlOperState()) {
			c_TitleBg = xml_processing.GetXmlAttrValue(0); 
		}
		
		MainMenuGlobClass.SetReferenceEnterNameDummyObj(this.gameObject);
		MainMenuGlobClass.SetReferenceCanvasEnterName(this.gameObject);
		
		PguiStyleLabelTitle = new GUIStyle ();
		PguiStyleLabelTitle.fontSize = 32;
		PguiStyleLabelTitle.fontStyle = FontStyle.BoldAndItalic;
		PguiStyleLabelTitle.normal.textColor = Color.white;
		PguiStyleLabelTitle.hover.textColor = Color.white;
		PguiStyleLabelTitle.active.textColor = Color.white;
		PguiStyleLabelTitle.alignment = TextAnchor.MiddleCenter;
		
		PguiStyleLabelNameExist = new GUIStyle ();
		PguiStyleLabelNameExist.fontSize = 16;
		PguiStyleLabelNameExist.normal.textColor = Color.yellow;
		
		if (MainMenuGlobClass.F_need_create_new_player)
			StartCoroutine(OpenProfileMenuOnStart());
		
	}
	
	/// <summary>
	/// Waits until the current frame has finished before asking the main menu to open the profile
	/// submenu.
	/// </summary>
	private IEnumerator OpenProfileMenuOnStart()
	{
		yield return new WaitForEndOfFrame();
		MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.profile);
	}
	
	/// <summary>
	/// Sets each button's clickable flag and swaps in the inactive texture for all three states, so
	/// a disabled button shows no hover or press feedback.
	/// </summary>
	public void SetBtnActive(bool bOk, bool bCancel)
	{
		if (bOk) {
			BtnOkIsActive = true;
			PguiStyleBtnOk.normal.background = TexBtnOkCancelNorm;
			PguiStyleBtnOk.hover.background = TexBtnOkCancelHover;
			PguiStyleBtnOk.active.background = TexBtnOkCancelPressed;
		} else {
			BtnOkIsActive = false;
			PguiStyleBtnOk.normal.background = TexBtnOkCancelInactive;
			PguiStyleBtnOk.hover.background = TexBtnOkCancelInactive;
			PguiStyleBtnOk.active.background = TexBtnOkCancelInactive;
		}
		if (bCancel) {
			BtnCancelIsActive = true;
			PguiStyleBtnCancel.normal.background = TexBtnOkCancelNorm;
			PguiStyleBtnCancel.hover.background = TexBtnOkCancelHover;
			PguiStyleBtnCancel.active.background = TexBtnOkCancelPressed;
		} else {
			BtnCancelIsActive = false;
			PguiStyleBtnCancel.normal.background = TexBtnOkCancelInactive;
			PguiStyleBtnCancel.hover.background = TexBtnOkCancelInactive;
			PguiStyleBtnCancel.active.background = TexBtnOkCancelInactive;
		}
	}
	
	/// <summary>
	/// Starts the fade-in and clears any old duplicate-name warning. compProfileClass ends up as
	/// the first profile whose entered flag is set, or as the last profile in the list if none is
	/// set. The scale factors are recomputed here, using the wide reference width when wide-screen
	/// mode is on.
	/// </summary>
	/// <summary>
	/// True from OpenEnterNameDialog until the fade-out ends.
	/// </summary>
	public bool IsOpen()
	{
		return alphaBlendingSt != EnDlgState.Closed;
	}

	public void OpenEnterNameDialog()
	{
		bShowNameEqual = false;
		alphaBlendingSt = EnDlgState.Opening;
		F_starting_opening = true;
		countProcessAlpha = 0;
		foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
			compProfileClass = (player_mm_profileClass)obj.GetComponent(typeof(player_mm_profileClass));
			if (compProfileClass.GetEnteredPlayerState()) {
				break;
			}
		}
		
		if (ManagerGlobaLFunc.WideScreenMode) {
			koef_scale_X = (float) Screen.width / UserDefinedClass.DEF_ResX_wide_shabl;
		} else {
			koef_scale_X = (float) Screen.width / UserDefinedClass.DEF_ResX;
		}

		koef_scale_Y = (float)Screen.height / UserDefinedClass.DEF_ResY;
	}
	
	/// <summary>
	/// Starts the fade-out and asks the slot being named to play its disappear animation (direction
	/// 2, animated).
	/// </summary>
	private void PressCancelEnterNameDialog()
	{
		alphaBlendingSt = EnDlgState.Closing;
		countProcessAlpha = 0;
		compProfileClass.SetChangeStateAndPosition(2, false, true);
	}
	/// <summary>
	/// Closes the dialog and selects the slot only when the name is unique; otherwise the dialog
	/// stays open and the warning is shown.
	/// </summary>
	private void PressOkEnterNameDialog()
	{
		bShowNameEqual = AnalysIfNameAlReadyExist();
		if (!bShowNameEqual) {
			alphaBlendingSt = EnDlgState.Closing;
			countProcessAlpha = 0;
			compProfileClass.SetSelectedPlayerState(true);
		}
	}
	/// <summary>
	/// Reports a clash only for profiles that are rendered and not the slot being edited, and only
	/// when the typed name is not empty. Names are compared exactly with string.Compare, so "Bob"
	/// and "bob" do not clash.
	/// </summary>
	private bool AnalysIfNameAlReadyExist()
	{
		player_mm_profileClass profile;
		bool bFind = false;
		
		foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
			profile = (player_mm_profileClass)obj.GetComponent(typeof(player_mm_profileClass));
			if (profile.compRender.enabled
			    && (false == profile.GetEnteredPlayerState())
			    && (0 != textPlayerName.Length)
			    && (0 == string.Compare(profile.compTextMesh.text, textPlayerName))) {
				bShowNameEqual = true;
				bFind = true;
				break;
			}
		}
		return bFind;
	}
	/// <summary>
	/// Runs once when the fade-out reaches alpha 0. It re-enables the tagged menu buttons and
	/// clears both copies of the typed text so the next opening starts empty.
	/// </summary>
	private void OnCloseEnterNameDialog()
	{
		foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Tag_mm_btn")) {
			((buttonfont_chang_img_behav)obj.GetComponent(typeof(buttonfont_chang_img_behav))).SetInActive(true);
		}
		textPlayerName = "";
		textPlayerNameInt = "";
		((btn_new_mm_profile)GameObject.Find("btn_new_mm_profile").GetComponent(typeof(btn_new_mm_profile))).OnCloseEnterNameDialog();
		((btn_delete_mm_profile)GameObject.Find("btn_delete_mm_profile").GetComponent(typeof(btn_delete_mm_profile))).OnCloseEnterNameDialog();
	}
	
	/// <summary>
	/// Layout rectangles in reference units inside the group. The group's own rectangle is divided
	/// by the scale factors, so after GUI.matrix scales it the dialog's top-left corner sits at
	/// half the screen width and a quarter of the screen height.
	/// </summary>
	private Rect FormGuiRectEnterNameDlg(En_Type_Gui_Element type)
	{
		switch (type) {
		case En_Type_Gui_Element.bg_enter:
			return new Rect(0, 0, 442, 215);
		case En_Type_Gui_Element.btn_cancel:
			return new Rect(262, 140, 120, 32);
		case En_Type_Gui_Element.btn_ok:
			return new Rect(50, 140, 120, 32);
		case En_Type_Gui_Element.same_name:
			return new Rect(35, 104, 260, 30);
		case En_Type_Gui_Element.text_field:
			// The text field sits 2 units lower when there is no current scene descriptor or it is
			// full screen.
			if (ManagerGlobaLFunc.PStrCurThrowScenes == null || ManagerGlobaLFunc.PStrCurThrowScenes.fullScreen) {
				return new Rect(35, 67, 360, 40);
			} else {
				return new Rect(35, 65, 360, 40);
			}

		case En_Type_Gui_Element.btn_dummy_over:
			return new Rect(0, 0, 442, 193);
		case En_Type_Gui_Element.title:
			return new Rect(20, 10, 390, 50);
		case En_Type_Gui_Element.group:
			return new Rect(Screen.width / (2f * koef_scale_X), Screen.height / (4f * koef_scale_Y), 442, 215);
		default:
			return new Rect(0, 0, 1, 1);
		}
	}
	
	/// <summary>
	/// Each call first advances the fade, then draws the dialog while it is visible. Keystrokes go
	/// to an invisible off-screen text field limited to 11 characters. The cleaned text is then
	/// shown in a visible field that always keeps the cursor at the end.
	/// </summary>
	private void OnGUI()
	{
		bool bDrawFlag = false;
		Color myColor = GUI.color;
		int heigh_scrn_add = 0;
		// On iPhone the whole group is shifted 30 units up.
		if (RuntimePlatform.IPhonePlayer == Application.platform) {
			heigh_scrn_add = 30;
		}
		//1) alpha switching
		if (F_starting_opening) {
			F_starting_opening = false;
			myColor.a = 0;
		}
		switch (alphaBlendingSt) {
		case EnDlgState.Opened:
			bDrawFlag = true;
			//update enterd name
			compProfileClass.compTextMesh.text = textPlayerName;
			break;
		case EnDlgState.Opening:
			if (alphaStep * countProcessAlpha >= 1) {
				myColor.a = 1f;
				alphaBlendingSt = EnDlgState.Opened;
			} else {
				myColor.a = alphaStep * countProcessAlpha;
				countProcessAlpha++;
			}
			GUI.color = myColor;
			bDrawFlag = true;
			break;
		case EnDlgState.Closing:
			// At closing start GUI.color alpha is normally 1, so the fade-out also ends after
			// about 34 calls; reaching zero triggers the close handling.
			if (myColor.a - alphaStep * countProcessAlpha <= 0f) {
				myColor.a = 0f;
				alphaBlendingSt = EnDlgState.Closed;
				OnCloseEnterNameDialog();
			} else {
				myColor.a = 1 - alphaStep * countProcessAlpha;
			}
			GUI.color = myColor;
			countProcessAlpha++;
			bDrawFlag = true;
			break;
		case EnDlgState.Closed:
			bDrawFlag = false;
			break;
		}
		
		//2) draw elements of enter name dialog
		if (bDrawFlag) {
			GUI.matrix = Matrix4x4.TRS ( Vector3.zero, Quaternion.identity, new Vector3 (koef_scale_X, koef_scale_Y, 1));
			Rect pos_and_size = FormGuiRectEnterNameDlg(En_Type_Gui_Element.group);
			pos_and_size.y -= heigh_scrn_add;
			GUI.BeginGroup(pos_and_size);
			// OK needs a non-empty name. Cancel is withheld when this is the first player to
			// create, since there must be at least one profile.
			if (0 != textPlayerName.Length) {
				//can press - textPlayerName != ""
				if (false == MainMenuGlobClass.F_need_create_new_player) {
					//only one player name - can press ok or cancel
					SetBtnActive(true, true);
				} else {
					//enter first player name - can press only ok
					SetBtnActive(true, false);
				}
			} else {
				//cant press - textPlayerName == ""
				if (false == MainMenuGlobClass.F_need_create_new_player) {
					//only one player name - can press only cancel
					SetBtnActive(false, true);
				} else {
					//enter first player name - cant press both
					SetBtnActive(false, false);
				}
			}
			
			PguiStyleTextEnterMod = new UnityEngine.GUIStyle(GUI.skin.textField);
			
			// Above reference height the font grows at half the rate: koef_scale_Y 1.5 gives 30 ×
			// 1.25 = 37.5, which truncates to 37. Below it the font scales directly: 0.8 gives 24.
			if (koef_scale_Y > 1) {
				PguiStyleTextEnterMod.fontSize = (int)((float)30 * (1f + ((koef_scale_Y - 1) / 2)) / 2 * 2);
			} else {
				PguiStyleTextEnterMod.fontSize = (int)((float)30 * koef_scale_Y / 2 * 2);
			}
			PguiStyleTextEnterMod.alignment = TextAnchor.LowerCenter;

			GUI.Label(FormGuiRectEnterNameDlg(En_Type_Gui_Element.bg_enter),
			          TexBgEnterName,
			          PguiStyleBgEnter);
			// Clicks count only when the dialog is fully opaque, so nothing can be pressed while
			// it fades in or out.
			if (GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_ok), c_OkBtn, PguiStyleBtnOk)
			    && (GUI.color.a == 1)
			    && (BtnOkIsActive == true)) {
				Debug.Log ("btn ok pressed");
				PressOkEnterNameDialog();
			}
			if (GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_cancel), c_CancelBtn, PguiStyleBtnCancel)
			    && (GUI.color.a == 1)
			    && (BtnCancelIsActive == true)) {
				Debug.Log ("btn cancel pressed");
				PressCancelEnterNameDialog();
			}
			
			// The duplicate check is rerun on every key press or release, so the warning follows
			// the text as it is typed.
			if (UnityEngine.Event.current.type == EventType.KeyDown || UnityEngine.Event.current.type == EventType.KeyUp) {
				bShowNameEqual = AnalysIfNameAlReadyExist();
				Debug.Log ("type = " + UnityEngine.Event.current.type.ToString() + " keyCode = " + UnityEngine.Event.current.keyCode.ToString());
			}
			
			GUI.SetNextControlName("TextNameInt");
			GUI.FocusControl("TextNameInt");
			// Return and Enter are consumed before the text field sees them, so they cannot add a
			// line break or change the name.
			if ((UnityEngine.Event.current.type == EventType.KeyDown || UnityEngine.Event.current.type == EventType.KeyUp)
			    && (UnityEngine.Event.current.keyCode == KeyCode.Return
			        || UnityEngine.Event.current.keyCode == KeyCode.KeypadEnter)) {
				//only for PC
				//disable enter button
				UnityEngine.Event.current.Use();
			} else {
				// The real input field is drawn fully transparent at 7000,7000, off the group, so
				// it only collects keystrokes; the previous color is restored right after.
				myColor = GUI.color;
				Color realColor = myColor;
				myColor.a = 0f;
				GUI.color = myColor;
				textPlayerNameInt = GUI.TextField(new Rect(7000, 7000, 360, 40), textPlayerNameInt, 11, PguiStyleTextEnterMod);
				GUI.color = realColor;
			}

			// Strips any line breaks that still reach the input before the name is shown or
			// stored.
			textPlayerName = textPlayerNameInt.Replace("\n", "");
			textPlayerName = textPlayerName.Replace("\r", "");
			
			
			GUI.SetNextControlName("TextName");
			GUI.FocusControl("TextName");
			//work with cursor
			TextEditor textEditor = (TextEditor) GUIUtility.GetStateObject(typeof(TextEditor), GUIUtility.keyboardControl);
			// The visible field is drawn with the cleaned name and the cursor moved to the end
			// before and after. Whatever it returns is discarded, since all editing goes through
			// the hidden field.
			if (textEditor != null) {
				textPlayerNameCopy = textPlayerName;
				textEditor.MoveTextEnd();
				GUI.TextField(FormGuiRectEnterNameDlg(En_Type_Gui_Element.text_field), textPlayerName, 11, PguiStyleTextEnterMod);
				textEditor.MoveTextEnd();
			}
			//write title
			GUI.Label(FormGuiRectEnterNameDlg(En_Type_Gui_Element.title), c_TitleBg, PguiStyleLabelTitle);
			//write different warning messages - show name equal
			if (bShowNameEqual) {
				GUI.Label(FormGuiRectEnterNameDlg(En_Type_Gui_Element.same_name), c_NameExist, PguiStyleLabelNameExist);
			}
			// An empty button over most of the dialog, drawn after OK and Cancel, so it only
			// receives clicks those buttons did not use.
			GUI.Button(FormGuiRectEnterNameDlg(En_Type_Gui_Element.btn_dummy_over), "", PguiStyleBgEnter);
			GUI.EndGroup();
		} // if (bDrawFlag) {
	}
	
}
