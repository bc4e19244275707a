/*
 * Moves a bought dog from the arriving basket into this house. SetDogIntoHouse is called once the
 * basket has landed. It starts the basket's fade, writes the item title on the name plate, places
 * the dog, and saves the purchase through the confirm-buy dialog under this object's name hash. It
 * also spawns a smoke particle in front of the house. Update then cross-fades over 0.5 s: the dog
 * in the house fades in while the basket and its first child fade out. Afterwards the basket is
 * hidden, this house's button is set inactive and its sprite is hidden.
 */
using UnityEngine;

public class house_dog_shop_class : MonoBehaviour
{
	public GameObject ObjTextNamePlate;
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	private const float def_time_housing = 0.5f;
	
	//----------
	
	private ManagerGlobaLFunc PMClobalFunc;
	
	private item_dog_set_shop_class Pitem_dog_set_shop_class;
	
	private SpriteRenderer spRendDogInHouse,spRendBasket,spRendDogInBasket;
	
	private bool b_housing;
	
	private GameObject ObjBasket;
	
	private float interv;

	public void SetDogIntoHouse()
	{
		// A second call during the fade is ignored, and nothing happens unless the basket is
		// active and has at least one child.
		if(b_housing == false)
		{

			ObjBasket = transform.root.GetComponent<shop_dog_control_class>().ObjBasket;
		
			if(ObjBasket.activeSelf == true && ObjBasket.transform.childCount != 0)// basket with dogs is active and contains dogs
			{
				ObjBasket.GetComponent<basket_shop_dog_class>().DisappearBasket();
	
				//-----------------------------
				Pitem_dog_set_shop_class = ObjBasket.GetComponent<basket_shop_dog_class>().Pitem_dog_set_shop_class;
				
				ObjTextNamePlate.GetComponent<TextMesh>().text = Pitem_dog_set_shop_class.getTitleItem();
	
				//---------
				Pitem_dog_set_shop_class.ObjDogInHouse.SetActive(true);
				Pitem_dog_set_shop_class.ObjDogInHouse.transform.position = transform.position;
				
				// The name hash is the key saved with the item; getHashCodeOfName returns the same
				// value for later lookups.
				transform.root.GetComponent<shop_dog_control_class>().Pconfirm_buy_dialog_shop_class.SaveNewBoughtItem
									(Pitem_dog_set_shop_class
									,gameObject.name.GetHashCode()
									);
				
				spRendDogInHouse = Pitem_dog_set_shop_class.ObjDogInHouse.GetComponent<SpriteRenderer>();
				
				spRendDogInHouse.color = new Color(1.0f,1.0f,1.0f,0.0f);
				
				spRendBasket = ObjBasket.GetComponent<SpriteRenderer>();
				
				spRendDogInBasket = ObjBasket.transform.GetChild(0).GetComponent<SpriteRenderer>();
	
				b_housing = true;
				
				interv = 0.0f;
				
				//----------------------------------------- smoke particles
				GameObject ObjParticleAtHome = GameObject.Instantiate(
				      (GameObject) Pitem_dog_set_shop_class.transform.root.GetComponent<shop_dog_control_class>().ObjParticleAtHomeTemplate
				      	);
	
				Vector3 CurPos_v3 = transform.position;
				// Subtracting 1 from z puts the smoke nearer the camera than the house in Unity's
				// default 2D view, where smaller z is closer.
				CurPos_v3.z = CurPos_v3.z-1.0f;
				
				ObjParticleAtHome.transform.position = CurPos_v3;
				ObjParticleAtHome.SetActive(true);
			}
		}
	}//SetDogIntoHouse
	
	void Update()
	{
		float iC = 0.0f;//interpol coeff
		Color Ccol;
		
		if(b_housing == true)
		{
			iC = 0.0f;
			
			// This is the fraction of the 0.5 s fade, so 0.25 s in gives 0.5: the dog is at alpha
			// 0.5 and the basket at 0.5.
			iC = Mathf.Clamp01(interv/def_time_housing);//time of animation
			
			Ccol = spRendDogInHouse.color;
			
			Ccol.a = iC;	
			spRendDogInHouse.color = Ccol;
			
			Ccol.a = 1.0f-iC;
			spRendBasket.color = Ccol;
			spRendDogInBasket.color = Ccol;
			
			// Time is advanced after it is used, so the first frame shows the dog at alpha 0 and
			// the last frame lands exactly on 1.
			interv = interv + Time.deltaTime;
			
			if(iC >= 1.0f)
			{
				b_housing = false;
				
				spRendDogInBasket.transform.parent = null; // childrens are not dissapareared after disactiv of parent
				
				ObjBasket.SetActive(false);
				
				gameObject.GetComponent<button_chang_img_behav>().SetInActive(false);
				gameObject.GetComponent<SpriteRenderer>().enabled = false;
			}
		}//b_housing
		
	}//Update

	public int getHashCodeOfName()
	{
		return gameObject.name.GetHashCode();
	}

} //class house_dog_shop_class
