/*
 * Drives one dog slot in the shop: a hover glow with a lock wobble, a click that opens the buy
 * dialog, and a timed purchase animation that ends with the dog handed to the flying basket. Start
 * reads the localized title and caches the glow, lock and controller references. Update then fades
 * the glow through four states, driven by the hover flag that the scene controller sets each
 * frame. Once the yes button has charged the money and marked the item bought, StartBuyEffect runs
 * a coroutine that fades the lock, swaps the grids, moves the dog into the basket and starts its
 * flight. ShowBoughtAtStart and SetDogInBasketAndFly restore a purchase on load.
 */
using UnityEngine;
using System.Collections;

public class item_dog_set_shop_class : MonoBehaviour, IItemParameters {

	/// <summary>
	/// Glow states: s_appear fades in, s_appeared holds full glow, s_disappear fades out, and
	/// s_disappeared leaves the glow hidden and inactive.
	/// </summary>
	enum EnState { s_appear, s_appeared, s_disappear, s_disappeared };
	/// <summary>
	/// Seconds for a full glow fade; also used to mirror the elapsed time when a fade reverses
	/// halfway.
	/// </summary>
	const float def_time_appear = 0.3f;
	
	/// <summary>
	/// Compared with the player's total money in OnMouseDown, and read again through GetItemPrice
	/// by the yes button.
	/// </summary>
	public int priceItem;

	public GameObject ObjDog;
	public GameObject ObjDogGlow;
	public GameObject ObjDogZamok;
	public GameObject ObjGridClosed;
	public GameObject ObjDogInBasket;
	public GameObject ObjDogInHouse;	
	public GameObject ObjHouseOfDog;
	public GameObject ObjGridOpened;

	/// <summary>
	/// World position the shared basket is moved to before this dog is parented into it.
	/// </summary>
	public Vector3 pos_basket_v3;
	/// <summary>
	/// b_item_bought is set only by ShowBoughtView; b_mouse_over_it is written each frame by the
	/// scene controller's hover test.
	/// </summary>
	private bool b_item_bought, b_mouse_over_it;
	private SpriteRenderer spRendGlow;
	private string title_xml_tag, titleItem;
	private Transform transfZamok;
	private zamok_dogshop_class Pzamok_dogshop_class;
	private bandit_control_shop_class Pbandit_control_shop_class;
	/// <summary>
	/// Elapsed fade time for Update's state machine; the buy coroutine resets it to 0 to start a
	/// full fade-out.
	/// </summary>
	private float interval;
	private EnState state;

	shop_dog_control_class Pshop_dog_control_class;
 
 	// Use this for initialization
 	void Start () {
		// The tag is built from the GameObject's name, so renaming the object changes which XML
		// entry is read; a failed read leaves an empty title.
		title_xml_tag = "shop_" + gameObject.name + "_title_tag";
		xml_processing.ReadTagFromXmlFile(En_typeXml.shop, title_xml_tag);		
		if(xml_processing.GetLastXmlOperState()) { titleItem = xml_processing.GetXmlAttrValue("name");}
			else { titleItem = "";}
		
		// The controller sits on the scene root. The bandit reference below comes from the page
		// mover on the direct parent, so the slot must be a child of that page.
		Pshop_dog_control_class = transform.root.GetComponent<shop_dog_control_class>();
		
		spRendGlow = ObjDogGlow.GetComponent<SpriteRenderer>();
		// The glow starts fully transparent and inactive; the s_disappeared branch of Update
		// activates it on the first hover.
		spRendGlow.color = new Color(1.0f, 1.0f, 1.0f, 0.0f);
		ObjDogGlow.SetActive(false);
		
		Pbandit_control_shop_class = transform.parent.GetComponent<move_pages_dog_shop_class>().Pbandit_control_shop_class;
		
		transfZamok = ObjDogZamok.transform;
		Pzamok_dogshop_class = ObjDogZamok.GetComponent<zamok_dogshop_class>();
		
		state = EnState.s_disappeared;
		
		ObjDogInBasket.SetActive(false);
		ObjDogInHouse.SetActive(false);
	}

	/// <summary>
	/// This hash of the object's name is the key the scene controller compares with saved entries
	/// on load.
	/// </summary>
	public int getHashCodeOfName () {return gameObject.name.GetHashCode();}	
	public string getTitleItem() {return titleItem;}
	public int GetItemPrice() { return priceItem; }
	public En_type_garden_item GetItemType() { return En_type_garden_item.type0_usd; }
	public bool IsBought() { return b_item_bought; }
	/// <summary>
	/// Sets only the flag; the visuals change in the buy coroutine or in ShowBoughtAtStart.
	/// </summary>
	public void ShowBoughtView() { b_item_bought = true; }
	public void SetMouseOverIt(bool b_m_over) { b_mouse_over_it = b_m_over; }
	public bool IsMouseOverIt() { return b_mouse_over_it; }	
	public Vector3 GetItemPosition() {return transform.position;}
	public void StartBuyEffect() { StartCoroutine(DelayedSecondPartBuyEffect()); }	
	/// <summary>
	/// Jumps straight to the end state of the buy effect without animation, and disables the
	/// collider so hover tests and clicks no longer hit this slot.
	/// </summary>
	public void ShowBoughtAtStart () { 
		ObjDog.SetActive(false);
		ObjDogGlow.SetActive(false);
		ObjDogZamok.SetActive(false);		
		ObjGridClosed.SetActive(false);		
		ObjGridOpened.SetActive(true);
		GetComponent<Collider2D>().enabled = false;		
	}	
	public GameObject getGO () { return gameObject; }	


	/// <summary>
	/// Mouse input is fully locked for the whole sequence, and this method does not release the
	/// lock itself. The steps are: money fall, lock fade, glow fade-out, grid crossfade, then the
	/// dog moves into the basket, followed by the page 2 slide and the basket flight.
	/// </summary>
	IEnumerator DelayedSecondPartBuyEffect() {
		float interv=0.0f;
		SpriteRenderer spRendZamok = ObjDogZamok.GetComponent<SpriteRenderer>();
		SpriteRenderer spRendGridClosed = ObjGridClosed.GetComponent<SpriteRenderer>();
		SpriteRenderer spRendGridOpened = ObjGridOpened.GetComponent<SpriteRenderer>();		
		SpriteRenderer spRendBasket = Pshop_dog_control_class.ObjBasket.GetComponent<SpriteRenderer>();		
		SpriteRenderer spRendDogInBasket = ObjDogInBasket.GetComponent<SpriteRenderer>();		
		SpriteRenderer spRendDog = ObjDog.GetComponent<SpriteRenderer>();
		Vector3 posPartEff;
		GameObject objEffTempl;
		float koef;
		Color alphaSpr;

		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		
		Pbandit_control_shop_class.SetMoneyFalling();
		
		yield return new WaitForSeconds(0.4f);
		
        //Particle effect		
        posPartEff = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(ObjDogZamok.transform.position, Pshop_dog_control_class.ObjZamokEffTemplate.transform.position.z);
        // The position is the lock's orthographic position re-projected for the particle camera at
        // the template's z, so the effect appears over the lock; the copy is activated explicitly.
        objEffTempl = (GameObject)Instantiate(Pshop_dog_control_class.ObjZamokEffTemplate, posPartEff, Quaternion.identity);
        objEffTempl.SetActive(true);		
		// Stopping the wobble also switches the lock back to its closed sprite.
		Pzamok_dogshop_class.startScale(false);		
		koef = 0.0f;
		// Alpha is 1 - interv/0.4, clamped. interv grows only after each yield, so the first frame
		// still draws alpha 1; at 0.2 s alpha is 0.5, and the loop ends on the frame alpha reaches
		// 0.
		while (koef < 1.0f) {
			koef = Mathf.Clamp01(interv / 0.4f);
			alphaSpr = spRendZamok.color;
			alphaSpr.a = 1.0f - koef;
			spRendZamok.color = alphaSpr;
			
			yield return null;
			interv += Time.deltaTime;
		}
		ObjDogZamok.SetActive(false);		
		
		// With b_item_bought already true, Update's s_disappear branch keeps fading the glow even
		// while the cursor stays on the slot.
		state = EnState.s_disappear;
		interval = 0.0f;
		
		yield return new WaitForSeconds(0.4f);

        //Particle effect		
        posPartEff = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(transform.position, Pshop_dog_control_class.ObjBuyEffectTemplate.transform.position.z);
        objEffTempl = (GameObject)Instantiate(Pshop_dog_control_class.ObjBuyEffectTemplate, posPartEff, Quaternion.identity);
        objEffTempl.SetActive(true);

        //Particle effect		
        posPartEff = Pshop_dog_control_class.ConvertOrthoWorldToPerspCoord(transform.position, Pshop_dog_control_class.ObjParticBasketTemplate.transform.position.z);
        objEffTempl = (GameObject)Instantiate(Pshop_dog_control_class.ObjParticBasketTemplate, posPartEff, Quaternion.identity);
        objEffTempl.SetActive(true);
		
		interv = 0.0f;
		koef = 0.0f;
		// The open grid is enabled before the loop, so over 0.4 s the closed grid fades out while
		// the open one fades in at the same rate.
		ObjGridOpened.SetActive(true);
		while (koef < 1.0f) {
			koef = Mathf.Clamp01(interv / 0.4f);

			alphaSpr = spRendGridClosed.color;
			alphaSpr.a = 1.0f - koef;
			spRendGridClosed.color = alphaSpr;
			alphaSpr.a = koef;
			spRendGridOpened.color = alphaSpr;
			
			yield return null;
			interv += Time.deltaTime;
		}
		ObjGridClosed.SetActive(false);

		yield return new WaitForSeconds(0.5f);

		interv = 0.0f;
		koef = 0.0f;
		
		Pshop_dog_control_class.ObjBasket.transform.position = pos_basket_v3;
		Pshop_dog_control_class.ObjBasket.SetActive(true);
		ObjDogInBasket.SetActive(true);
		ObjDogInBasket.transform.parent = Pshop_dog_control_class.ObjBasket.transform;
		// Fixed local offset inside the basket; the same offset is used in SetDogInBasketAndFly.
		ObjDogInBasket.transform.localPosition = new Vector3(-0.075f, 0.925f, - 2.0f);
		while (koef < 1.0f) {
			koef = Mathf.Clamp01(interv / 0.7f);
			// Only the RGB of the closed grid's colour is kept, because alpha is overwritten. The
			// basket and the dog in it fade in over 0.7 s while the slot's dog fades out.
			alphaSpr = spRendGridClosed.color;
			alphaSpr.a = koef;
			spRendDogInBasket.color = alphaSpr;
			spRendBasket.color = alphaSpr;
			alphaSpr.a = 1.0f - koef;
			spRendDog.color = alphaSpr;
			
			yield return null;
			interv += Time.deltaTime;
		}
		ObjDog.SetActive(false);
		
		yield return new WaitForSeconds(0.8f);
		
		// The basket is told which item it carries before StartFly; page 2 slides in at speed 9
		// and the bandit returns to idle.
		Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>().ShowDogShopPage2(9.0f);
		basket_shop_dog_class Pbasket_shop_dog_class = Pshop_dog_control_class.ObjBasket.GetComponent<basket_shop_dog_class>();
		Pbasket_shop_dog_class.Pitem_dog_set_shop_class = this;
		Pbasket_shop_dog_class.StartFly();
		Pbandit_control_shop_class.SetIdle();
	}
	
	/// <summary>
	/// Same ending as the buy coroutine but without any animation; the scene controller calls it on
	/// load for a saved dog that has no house yet.
	/// </summary>
	public void SetDogInBasketAndFly () {
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
		
		Pshop_dog_control_class.ObjBasket.transform.position = pos_basket_v3;
		Pshop_dog_control_class.ObjBasket.SetActive(true);
		ObjDogInBasket.SetActive(true);
		ObjDogInBasket.transform.parent = Pshop_dog_control_class.ObjBasket.transform;
		ObjDogInBasket.transform.localPosition = new Vector3(-0.075f, 0.925f, - 2.0f);
		Pshop_dog_control_class.ObjBgPage1.GetComponent<move_pages_dog_shop_class>().ShowDogShopPage2(9.0f);
		basket_shop_dog_class Pbasket_shop_dog_class = Pshop_dog_control_class.ObjBasket.GetComponent<basket_shop_dog_class>();
		Pbasket_shop_dog_class.Pitem_dog_set_shop_class = this;
		Pbasket_shop_dog_class.StartFly();		
	}
	
    // Update is called once per frame
    void Update() {
		Color alphaSpr;
		float time_koef;
			
		switch(state) {
			case EnState.s_appear:
				interval += Time.deltaTime;
				time_koef = Mathf.Clamp01(interval / def_time_appear);
				alphaSpr = Color.white;
				// If hover is lost mid fade-in, interval is mirrored so the fade-out starts from
				// the current alpha. For example, at 0.2 s of 0.3 the alpha is about 0.67;
				// interval becomes 0.3 - 0.3*0.667 = 0.1, so the fade-out begins at about 0.67.
				if (b_mouse_over_it) {
					alphaSpr.a = time_koef;
					spRendGlow.color = alphaSpr;
					// An exact comparison works because Clamp01 returns exactly 1 once interval
					// reaches 0.3.
					if (time_koef == 1.0f) {
						state = EnState.s_appeared;
					}
				} else {
					interval = def_time_appear - def_time_appear * time_koef;
					state = EnState.s_disappear;
					Pzamok_dogshop_class.startScale(false);					
				}
				break;
			case EnState.s_disappear:
				interval += Time.deltaTime;
				time_koef = Mathf.Clamp01(interval / def_time_appear);
				alphaSpr = Color.white;
				// A bought item always fades out, whatever the hover flag says; the else branch
				// mirrors interval the same way as in s_appear.
				if (!b_mouse_over_it || b_item_bought) {
					alphaSpr.a = 1.0f - time_koef;
					spRendGlow.color = alphaSpr;
					if (time_koef == 1.0f) {
						// Alpha is reset to 1 before deactivating, so a later activation does not
						// start from a stale colour.
						alphaSpr.a = 1.0f;
						spRendGlow.color = alphaSpr;
						ObjDogGlow.SetActive(false);
						state = EnState.s_disappeared;
					}
				} else {
					interval = def_time_appear - def_time_appear * time_koef;
					state = EnState.s_appear;
					Pzamok_dogshop_class.startScale(true);	
				}
				break;
			case EnState.s_appeared:
				// Bought items never leave the held or hidden states again.
				if (!b_item_bought) {
					alphaSpr = Color.white;
					if(!b_mouse_over_it) {
						alphaSpr.a = 1.0f;
						spRendGlow.color = alphaSpr;
						interval = 0.0f;
						state = EnState.s_disappear;
						Pzamok_dogshop_class.startScale(false);			
					}
				}
				break;
			case EnState.s_disappeared:
				if (!b_item_bought) {
					alphaSpr = Color.white;			
					if (b_mouse_over_it) {
						ObjDogGlow.SetActive(true);
						alphaSpr.a = 0.0f;
						spRendGlow.color = alphaSpr;
						interval = 0.0f;
						state = EnState.s_appear;
						Pzamok_dogshop_class.startScale(true);
					}
				}
				break;
		}
	}

	/// <summary>
	/// Opens the dialog only if the player has enough money, the item is not bought, and no dialog
	/// is already open; the yes button later reaches the item through the dialog's ObjLastClicked.
	/// </summary>
	private void OnMouseDown() {
		if (ManagerMoneyControl.GetTotalValue() >= priceItem && !b_item_bought && !Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.IsAskBuyMenuOpened()) {		
			Pshop_dog_control_class.Pconfirm_buy_dialog_shop_class.ShowAskBuyMenu(gameObject);
		}
	}
 }
