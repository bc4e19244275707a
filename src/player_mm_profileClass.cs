/*
 * Controls one player profile slot in the main menu: a sprite with a click collider, paired with a
 * separate TextMesh object that shows the name. Each slot adds itself to MainMenuGlobClass's
 * profile lists and starts hidden. It moves between selected, entered and plain states; selecting
 * a slot opens that player and loads their saved inventory. Slots appear and disappear through
 * Animator triggers, while OnEndAppearing and OnEndDisappearing finish the change. Neighbouring
 * slots slide 0.55 units up or down in Update to make room or close a gap.
 */
using UnityEngine;

public class player_mm_profileClass : MonoBehaviour, I3dScaleInitParam, IPlayerProfileMove
{
	[HideInInspector]
	public int playerIndex;
	private bool bselected;
	private bool bentered;
	[HideInInspector]
	public Vector3 initial_position;
	/// <summary>
	/// Slide direction handled by Update: 0 means still, 1 means up and 2 means down.
	/// </summary>
	private int F_change_position;
	/// <summary>
	/// Length of a slide in seconds.
	/// </summary>
	private const float Def_time_move_player_name = 0.3f;
	public Sprite sp_TexNonSelected;
	public Sprite sp_TexSelected;
	public Sprite sp_TexEntered;
	[HideInInspector]
	public SpriteRenderer compRender;
	[HideInInspector]
	public Animator animatorComp;
	private BoxCollider2D compColl2d;
	[HideInInspector]
	public GameObject ObjPlayerText;
	[HideInInspector]
	public MeshRenderer compRenderText;
	[HideInInspector]
	public TextMesh compTextMesh;
	[HideInInspector]
	public Transform compTransformText;
	[HideInInspector]
	public playername_mm_profileClass compScriptText;
	private float TimeMDownFireOnce;
	private ManagerGlobaLFunc PMClobalFunc;
	private float TimeStartChangePos;
	private float curProgressTime;

	/// <summary>
	/// Finds the name object by index, so playerIndex 2 looks for "player_profile_name_2"; OnEnable
	/// depends on this having run first.
	/// </summary>
	void Awake() {
		ObjPlayerText = GameObject.Find("player_profile_name_" + playerIndex.ToString());
	}

	void OnEnable() {
		compRenderText = (MeshRenderer)ObjPlayerText.GetComponent(typeof(MeshRenderer));
		compTextMesh = (TextMesh)ObjPlayerText.GetComponent(typeof(TextMesh));
		compTransformText = (Transform)ObjPlayerText.GetComponent(typeof(Transform));
		compScriptText = (playername_mm_profileClass)ObjPlayerText.GetComponent(typeof(playername_mm_profileClass));
	}

	// Use this for initialization
	void Start () {
		Vector2 pivot;
		pivot.x = 0.5f;
		pivot.y = 0.5f;

		initial_position = this.transform.position;
		compRender = this.gameObject.GetComponent<SpriteRenderer>();

		compColl2d = this.gameObject.GetComponent<BoxCollider2D>();

		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		MainMenuGlobClass.ListProfile.Add(this.gameObject);
		MainMenuGlobClass.ListPlayersProfile.Add(this.gameObject);

		animatorComp = this.gameObject.GetComponent<Animator>();
		// Without an Animator, one is added with the profile controller loaded from Resources.
		if (null == animatorComp) {
			animatorComp = this.gameObject.AddComponent<Animator>();
			RuntimeAnimatorController bpc = Resources.Load("Animations/Menu/subbg_player_profile_0", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animatorComp.runtimeAnimatorController = bpc;
		}

		((button_scale_behav)this.gameObject.GetComponent(typeof(button_scale_behav))).InitMyButton(0.1f, 1.12f);
		compRender.enabled = false;
		compColl2d.enabled = false;
		this.gameObject.SetActive(false);
		
	}
	
	/// <summary>
	/// Ignores clicks within 0.07 s of the previous one. For each active profile it checks the
	/// first MonoBehaviour that is not button_scale_behav. If that one is selected and has a
	/// different name, selection moves to this slot and the inventory is regenerated.
	/// </summary>
	void OnMouseDown() {
		if (TimeMDownFireOnce + 0.07 < Time.time) {
			foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
				if (obj.activeSelf) {
					Component[] compMassive = obj.GetComponents(typeof(MonoBehaviour));
					foreach (Component item in compMassive) {
						if (0 != string.Compare(item.GetType().ToString(), "button_scale_behav")) {
							if ((((IPlayerProfileMove)item).GetSelectedPlayerState())
							    && (0 != string.Compare(((IPlayerProfileMove)item).GetPlayerName(), GetPlayerName()))) {
								
								((IPlayerProfileMove)item).SetSelectedPlayerState(false);
								this.SetSelectedPlayerState(true);
								InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();
								break;
							}
							break;
						}
					}
				}
			}
			TimeMDownFireOnce = Time.time;
		}
	}

	/// <summary>
	/// Places the slot at its stored position plus an offset and resets its scale.
	/// </summary>
	public void SetInitialParameters(Vector3 CorrectV3)
	{
		transform.position = CorrectV3 + initial_position;
		transform.localScale = Vector3.one;
	}

	public string GetPlayerName()
	{
		return compTextMesh.text;
	}

	public bool GetSelectedPlayerState()
	{
		return bselected;
	}
	
	/// <summary>
	/// Selecting opens the player named by the TextMesh and regenerates the inventory. Either call
	/// clears the entered flag.
	/// </summary>
	public void SetSelectedPlayerState(bool state)
	{
		if (true == state) {
			compRender.sprite = sp_TexSelected;
			compTextMesh.color = new Color(0.0f, Def_time_move_player_name, 1.0f);
			//open player on main menu
			PMClobalFunc.OpenPlayer(compTextMesh.text);
			InventoryGlobFuncClass.GenerateInvObjsFromSaveFile();
		} else {
			compRender.sprite = sp_TexNonSelected;
			compTextMesh.color = new Color(1.0f, 1.0f, 1.0f);
		}
		bselected = state;
		bentered = false;
	}
	
	/// <summary>
	/// Marks the slot as the one being named, which the name dialog looks for.
	/// </summary>
	public void SetEnteredPlayerState()
	{
		compRender.sprite = sp_TexEntered;
		compTextMesh.color = new Color(1.0f, 1.0f, 1.0f);
		bselected = false;
		bentered = true;
	}
	
	public bool GetEnteredPlayerState()
	{
		return bentered;
	}
	
	/// <summary>
	/// direction 1 means up or appear, 2 means down or disappear. jump places the slot at once, at
	/// the top or bottom stored Y, and direction 2 also deactivates it. disappear plays the
	/// Animator transition. With both flags false, a slide starts and the collider stays off until
	/// it ends.
	/// </summary>
	public void SetChangeStateAndPosition(int direction, bool jump, bool disappear)
	{
		if (false == disappear) {
			if (false != jump) {
				Vector3 buf_pos = this.transform.position;
				if (1 == direction) {
					//appearing
					buf_pos.y = MainMenuGlobClass.BufYPosProfile[0];
					compRender.sprite = sp_TexEntered;
				} else if (2 == direction) {
					//disappearing
					buf_pos = this.transform.position;
					buf_pos.y = MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile - 1];
					this.gameObject.SetActive(false);
				}
				this.transform.position = buf_pos;
				initial_position = this.transform.position;
			} else {
				F_change_position = direction;
				TimeStartChangePos = Time.time;
				compColl2d.enabled = false;
			}
		} else { //false != disappear
			if (1 == direction) {
				//appearing
				this.gameObject.SetActive(true);
				ObjPlayerText.SetActive(true);
				compRender.enabled = true;
				compRenderText.enabled = true;
				compTextMesh.text = "";
				compScriptText.animatorComp.enabled = true;
				compScriptText.animatorComp.SetTrigger("F_start_appear_player_profile");
				compColl2d.enabled = false;
				animatorComp.enabled = true;
				animatorComp.SetTrigger("F_start_appear_player_profile");
				//for all profiles - go down selected profile become - not selected(if selected)
				player_mm_profileClass compProfile;
					// A new slot takes the top position, so every other active slot is deselected
					// and slides down one step, along with its name.
					foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
						compProfile = (player_mm_profileClass)obj.GetComponent(typeof(player_mm_profileClass));
						if (obj.activeSelf && (compProfile.playerIndex != this.playerIndex) ) {
							if (compProfile.GetSelectedPlayerState()) {
								compProfile.SetSelectedPlayerState(false);
							}
							compProfile.SetChangeStateAndPosition(2, false, false);
							compProfile.compScriptText.SetChangeStateAndPosition(2, false, false);
						}
					}
			} else if (2 == direction) {
				//disappearing
				compColl2d.enabled = false;
				animatorComp.enabled = true;
				animatorComp.SetTrigger("F_start_disappear_player_profile");
				compScriptText.animatorComp.enabled = true;
				compScriptText.animatorComp.SetTrigger("F_start_disappear_player_profile");
				player_mm_profileClass compProfile;
				// Slots lower on screen than the one being removed slide up one step to close the
				// gap.
				foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
					if (obj.activeSelf) {
						compProfile = (player_mm_profileClass)obj.GetComponent(typeof(player_mm_profileClass));
						if (obj.transform.position.y < (this.transform.position.y)) {
							compProfile.SetChangeStateAndPosition(1, false, false);
							compProfile.compScriptText.SetChangeStateAndPosition(1, false, false);
						}
					}
				}
			}
		}
	}
	/// <summary>
	/// Deletes the player by name before the text is cleared, then hides the slot. If no players
	/// remain, a new-profile click is simulated and delete is disabled. Otherwise the active slot
	/// with the greatest Y above the bottom slot position is selected, and the menu buttons are
	/// re-enabled.
	/// </summary>
	public void OnEndDisappearing()
	{
		PMClobalFunc.DeletePlayer(compTextMesh.text);
		compTextMesh.text = "";
		compRender.enabled = false;
		SetSelectedPlayerState(false);
		
		//ON END DISAPPEARING
		
		this.gameObject.SetActive(false);
		compRender.enabled = false;
		animatorComp.enabled = false;
		//if exist player to show
		if (0 == PMClobalFunc.GetPlayersCount()) {
			//create new player - press on btn_new profile - show enter name
			MainMenuGlobClass.F_need_create_new_player = true;
			((btn_new_mm_profile)MainMenuGlobClass.PObjBtnNewProfile.GetComponent(typeof(btn_new_mm_profile))).SendMessage("mOnMouseDown");
			MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive(false);
			
		} else {
			//find player with minimal y position
			float f_minimal_y = MainMenuGlobClass.BufYPosProfile[MainMenuGlobClass.DEF_count_player_profile - 1];
			GameObject ObjMinimal = null;
			foreach (GameObject obj in MainMenuGlobClass.ListPlayersProfile) {
				if ((obj.activeSelf)
				    && (obj.transform.position.y > f_minimal_y)) {
					ObjMinimal = obj;
					f_minimal_y = obj.transform.position.y;
				}
			}
			if (null != ObjMinimal) {
				//make him as selected player
				((player_mm_profileClass)ObjMinimal.GetComponent(typeof(player_mm_profileClass))).SetSelectedPlayerState(true);
			}
			// The new-profile button is re-enabled only while there is room for another slot.
			if (PMClobalFunc.GetPlayersCount() < MainMenuGlobClass.DEF_count_player_profile) {
				MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive(true);
			}
			foreach (GameObject obj in GameObject.FindGameObjectsWithTag("Tag_mm_btn")) {
				buttonfont_chang_img_behav buttonFont = (buttonfont_chang_img_behav)obj.GetComponent(typeof(buttonfont_chang_img_behav));
				if (null != buttonFont) {
					buttonFont.SetInActive(true);
				} else {
					((button_chang_img_behav)obj.GetComponent(typeof(button_chang_img_behav))).SetInActive(true);
				}
			}
		}

	}
	
	/// <summary>
	/// Only after the appear animation ends does the slot become clickable.
	/// </summary>
	public void OnEndAppearing()
	{
		//ON END APPEARING
		animatorComp.enabled = false;
		compColl2d.enabled = true;
	}

	// Update is called once per frame
	void Update () {
		// Moves from initial_position toward 0.55 units above it; for example 0.15 s into a 0.3 s
		// slide it is halfway, 0.275 units up. At the end it snaps to the target, which becomes
		// the new initial_position for the next slide.
		if (1 == F_change_position) {
			Vector3 last_vector = this.initial_position;
			last_vector.y += 0.55f;
			transform.position = Vector3.Lerp(this.initial_position, last_vector, (curProgressTime - TimeStartChangePos)/Def_time_move_player_name);
			curProgressTime = Time.time;
			if (curProgressTime - TimeStartChangePos >= Def_time_move_player_name) {
				F_change_position = 0;
				transform.position = last_vector;
				initial_position = last_vector;
				compColl2d.enabled = true;
			}
		} else if (2 == F_change_position) {
			Vector3 last_vector = this.initial_position;
			last_vector.y -= 0.55f;
			transform.position = Vector3.Lerp(this.initial_position, last_vector, (curProgressTime - TimeStartChangePos)/Def_time_move_player_name);
			curProgressTime = Time.time;

			if (curProgressTime - TimeStartChangePos >= Def_time_move_player_name) {
				F_change_position = 0;
				transform.position = last_vector;
				initial_position = last_vector;
				compColl2d.enabled = true;
			}
		}
	}
}
