/*
 * Runs the dog shop scene: on load it restores earlier purchases, and every frame it finds which
 * item is under the cursor. Start waits one frame. It then splits each saved entry at '_' into an
 * item name hash and an optional house name hash, and matches these against the items on page 1
 * and the houses on page 2. Matched items are shown as bought. A dog whose house matched is placed
 * in that house, and the first dog without one goes back into the basket to fly. Update sets hover
 * flags and fills the info table.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class shop_dog_control_class : MonoBehaviour {

	public GameObject ObjBgPage1, ObjBgPage2, ObjBasket, ObjParticBasketTemplate,ObjParticleAtHomeTemplate;
	public bandit_control_shop_class Pbandit_control_shop_class;
	public info_shop_table_control_class Pinfo_shop_table_control_class;
	public confirm_buy_dialog_shop_class Pconfirm_buy_dialog_shop_class;
	public GameObject ObjBuyEffectTemplate;
	public Camera CamParticle;
	public GameObject ObjZamokEffTemplate;	

	/// <summary>
	/// Item hashes parsed from the save in Start.
	/// </summary>
	public List<int> ListBoughtItemsInInt;
	move_pages_dog_shop_class Pmove_pages_dog_shop_class;
	/// <summary>
	/// Single bit for the "Add_Main" layer, used by the hover test in Update.
	/// </summary>
	int layer_mask;
	/// <summary>
	/// Item hovered in the previous frame, kept so its hover flag can be cleared when the cursor
	/// leaves it.
	/// </summary>
	item_dog_set_shop_class PPrev_item_dog_set_shop_class;	
	ManagerGlobaLFunc PMClobalFunc;	
	/// <summary>
	/// Plane reused by ConvertOrthoWorldToPerspCoord, which moves it to the requested z on each
	/// call.
	/// </summary>
	Plane PPlaneEff;

	/// <summary>
	/// Set when a restored dog is sent flying; the page 1 slide at the end of Start is then
	/// skipped.
	/// </summary>
	bool b_open_page2=false;

	IEnumerator Start () {
		bool b_already_flying = false;
		Pmove_pages_dog_shop_class = ObjBgPage1.GetComponent<move_pages_dog_shop_class> ();
		string[] splitted_res;
		
		item_dog_set_shop_class[]  arrayItems;
		house_dog_shop_class[]  arrayHouses;
		bool b_found = false;
		int item_of_arr, save_item_val = 0;
		house_dog_shop_class Pplacefound = null;
		
		layer_mask = 1 << LayerMask.NameToLayer ("Add_Main");	
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		
		UserDefinedClass.PStructSave_shop = (StructSave_shop)PMClobalFunc.GetSaveSceneStruct("shop");
		
		PPlaneEff = new Plane( Vector3.forward, new Vector3(0.0f, 0.0f, 0.0f) );	
		
		ObjBasket.SetActive(false);
				
		ListBoughtItemsInInt = new List<int> ();		

		// By the time this resumes, the items' Start methods have run and set the references that
		// SetDogInBasketAndFly and ShowBoughtAtStart use.
		yield return null;
		
		if(UserDefinedClass.PStructSave_shop.ListBoughtItems.Count != 0) {
			
			for (int i = 0; i < UserDefinedClass.PStructSave_shop.ListBoughtItems.Count; i++) {
				splitted_res = UserDefinedClass.PStructSave_shop.ListBoughtItems[i].Split ('_');
				if(splitted_res.Length != 0) {
					// int.Parse throws on a first part that is not an integer.
					ListBoughtItemsInInt.Add(int.Parse(splitted_res[0]));
				}
			}
		
			arrayItems = ObjBgPage1.GetComponentsInChildren<item_dog_set_shop_class> ();
			arrayHouses = ObjBgPage2.GetComponentsInChildren<house_dog_shop_class> ();
			
			foreach (item_dog_set_shop_class it in arrayItems) {
				item_of_arr = it.getHashCodeOfName ();
				b_found = false;
				splitted_res = null;
				for (int i = 0; i < UserDefinedClass.PStructSave_shop.ListBoughtItems.Count; i++) {
					splitted_res = UserDefinedClass.PStructSave_shop.ListBoughtItems[i].Split ('_');
					if(splitted_res.Length != 0) {
						save_item_val = int.Parse(splitted_res[0]);
					}
					if (save_item_val == item_of_arr) {								
						b_found = true;								
						// Setting i to Count ends the search early, so splitted_res keeps the
						// matching entry for the house lookup below.
						i = UserDefinedClass.PStructSave_shop.ListBoughtItems.Count;
					}
				}
				if(b_found) {
					it.ShowBoughtView();
					it.ShowBoughtAtStart();
					b_found = false;
					
					// A second part names the house the dog was placed in.
					if(splitted_res.Length > 1) {
						save_item_val = int.Parse(splitted_res[1]);
						
						foreach (house_dog_shop_class house in arrayHouses) {
							item_of_arr = house.getHashCodeOfName();
							if (save_item_val == item_of_arr) {				
								b_found = true;								
								Pplacefound = house;
								break;
							}
						}
						
						// A matched house shows the dog at its position and the dog's title on the
						// nameplate, and has its button made inactive and its sprite hidden.
						if(b_found) {
							it.ObjDogInHouse.transform.position = Pplacefound.transform.position;
							it.ObjDogInHouse.SetActive(true);
							Pplacefound.ObjTextNamePlate.GetComponent<TextMesh>().text = it.getTitleItem();
							Pplacefound.gameObject.GetComponent<button_chang_img_behav>().SetInActive(false);
							Pplacefound.gameObject.GetComponent<SpriteRenderer>().enabled = false;
						
						} else if(!b_already_flying){
							b_already_flying = true;
							it.SetDogInBasketAndFly();
							b_open_page2 = true;
						}
					} else if(!b_already_flying){
						b_already_flying = true;
						it.SetDogInBasketAndFly();
						b_open_page2 = true;
					}
				}	
			}
		}
		
		if(!b_open_page2) {
			Pmove_pages_dog_shop_class.ShowDogShopPage1(13.0f);				
		}
	}
	
	void Update () {
		// While the dialog is open, hover flags and the info table are left as they are.
		if(!Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened())
		{
			// Looks for a collider on the Add_Main layer at the cursor's world point, with z
			// between 0 and 200.
			Collider2D hit = Physics2D.OverlapPoint(Camera.main.ScreenToWorldPoint(Input.mousePosition), layer_mask, 0.0f, 200.0f);

			if (hit != null)
			{
				item_dog_set_shop_class item = hit.GetComponent<item_dog_set_shop_class>();
				if(item != null)
				{
					// The table is filled once when hover starts. Bought items never set the flag,
					// so their table is refilled every frame they are hovered, and they get no
					// glow or greeting.
					if(!item.IsMouseOverIt())
					{	
						Pinfo_shop_table_control_class.FillBuyInfoTable(item.getTitleItem(), item.priceItem);
						if(!item.IsBought()) {
							item.SetMouseOverIt(true);						
							Pbandit_control_shop_class.SetWellcome();
						}				
					}
					
					// Moving straight from one item to another clears the previous item's flag.
					if(PPrev_item_dog_set_shop_class != null && PPrev_item_dog_set_shop_class != item)
					{
						PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
					}
					
					PPrev_item_dog_set_shop_class = item;					
				} else
				{
					if(PPrev_item_dog_set_shop_class != null)
					{
						PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
						Pinfo_shop_table_control_class.FillBuyInfoTable(null);
						PPrev_item_dog_set_shop_class = null;
					}
				}
			} else {
				if(PPrev_item_dog_set_shop_class != null)
				{
					PPrev_item_dog_set_shop_class.SetMouseOverIt(false);
					PPrev_item_dog_set_shop_class = null;
					Pinfo_shop_table_control_class.FillBuyInfoTable(null);
				}
			}
		}
	}
	
	/// <summary>
	/// Takes the screen pixel of an orthographic world point from the main camera, casts the
	/// particle camera's ray through that pixel, and returns where it crosses the plane at
	/// z_persp_pos. The effect therefore lines up on screen with the orthographic object.
	/// </summary>
	public Vector3 ConvertOrthoWorldToPerspCoord(Vector3 pos_world_ort_v3, float z_persp_pos)
	{
		Vector3 pos_screen_v3, pos_world_persp_v3;
		float enter;
		Ray ray;
		pos_screen_v3 = Camera.main.WorldToScreenPoint(pos_world_ort_v3);		
		ray = CamParticle.ScreenPointToRay(pos_screen_v3);
		
		PPlaneEff.SetNormalAndPosition(Vector3.forward, new Vector3(0.0f, 0.0f, z_persp_pos));
		PPlaneEff.Raycast(ray, out enter);
		pos_screen_v3 = ray.GetPoint(enter);
		
		return pos_screen_v3;	
	}	

}
