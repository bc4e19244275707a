/*
 * Holds the settings for a rendered button menu, and drives one menu panel part. The part reads
 * its number from its object name and reports scale-open and close milestones to
 * ManagerRenderMenuClass. It also slides horizontally to a target X over a fixed 0.3 s.
 * StartHorizBandMove must be called before Update moves anything.
 */
using UnityEngine;
using UnityEngine.UI;

public class RenderMenuParameters
{
	//directories
	public string path_opened_btn_texture_set;
	public string path_gamed_btn_texture_set;
	public string path_not_access_btn_texture_set;
	
	//atlas for btn
	public bool b_use_atlas_for_btn;
	public int num_atlas_opened;
	public int num_atlas_gamed;
	public int num_atlas_not_access;
	public string name_gamed_image_btn;
	public string name_not_access_image_btn;
	public string name_opened_image_btn;
	public Sprite SpriteNorm_notaccess, SpriteHover_notaccess, SpritePressed_notaccess, SpriteInActive_notaccess;
	public Sprite SpriteNorm_opened, SpriteHover_opened, SpritePressed_opened, SpriteInActive_opened;
	public Sprite SpriteNorm_gamed, SpriteHover_gamed, SpritePressed_gamed, SpriteInActive_gamed;

	//font text
	public bool b_use_font_text;
	public string[] BufFontText;
	public Vector3 v3_offset_text_pos;

	public GameObject[] BufObjButtons;

	//condition for make active
	public ManagerRenderMenuClass.En_condition_enable Make_case_for_active;
	
	public Vector3 UpLeftPosBtn;
	public float step_btn_X,step_btn_Y;
	public int count_btn_in_row;
	public int countAllButtons;
	
	public int[] bufStateButtons;

	public bool b_use_inactive_as_notaccess;  

	//Name for dictionary of ImTexture*.dll (title of image)
	public string keyDictName;

	//Options background menu buttons
	public string Name_bgMenuObj;
	public int countDivParts;

	//Source layer for getting checker state for enable or disable butons
	public string sourceLayer;
	
	public Vector3 offset_pos_v3;

	public MainMenuGlobClass.En_typeSubMenu CurOpenSubMenu;
	public ManagerRenderMenuClass.En_opening_type openType;
}

public class ScrShotRendMenuClass : MonoBehaviour
{
	private int curNumOfPart;
	private float StartTime;
	private const float def_move_time = 0.3f;
	private bool b_opening_horiz_bands;
	private float targetXpos,startXpos;
	Vector3 CurPos_v3;

	private void OnEndPartOfScaleOpen()
	{
		// The part number is the last underscore-separated token of the object name, so a name
		// ending in "_3" gives 3; if that token is not an integer, int.Parse throws.
		string[] Tstr = gameObject.name.Split('_');
		curNumOfPart = int.Parse(Tstr[Tstr.Length-1]);
		ManagerRenderMenuClass.CallOnEndPartOfScaleOpen(curNumOfPart);
	}
	private void OnEndOfScaleOpen()
	{
		// Reports the curNumOfPart set by the latest OnEndPartOfScaleOpen on this object, or 0 if
		// that has not run.
		ManagerRenderMenuClass.CallOnEndOfLastScaleOpen(curNumOfPart);
	}
	private void OnEndScaleFullImage()
	{
		ManagerRenderMenuClass.CallOnEndCloseFullImage();
	}
	
	public void StartHorizBandMove(float targXpos)
	{
		StartTime = Time.time;
		
		b_opening_horiz_bands = true;
		targetXpos = targXpos;

		// The whole position is cached so that Y and Z stay fixed while only X is interpolated.
		CurPos_v3 = transform.position;
		startXpos = CurPos_v3.x;
	}

	void Update()
	{
		// This is the fraction of the 0.3 s move that has elapsed: 0.15 s after the start gives
		// 0.5, which puts X halfway between startXpos and targetXpos.
		float iK = (Time.time - StartTime)/def_move_time;

		if(b_opening_horiz_bands == true)
		{
			if(iK < 1.0f)
			{
				CurPos_v3.x = startXpos + (targetXpos-startXpos)*iK;
				transform.position = CurPos_v3;
			}
			else
			{
				CurPos_v3.x = targetXpos;
				transform.position = CurPos_v3;
				b_opening_horiz_bands = false;
				ManagerRenderMenuClass.CallOnEndMoveHorizBand();				
			}
		}
	}
}
