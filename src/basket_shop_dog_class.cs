/*
 * Flies the basket holding a bought dog to its house, then fades it out. StartFly creates an empty
 * dummy object that Update moves straight toward target_pos_v3, while the basket follows it with a
 * vertical offset from curveFlying, which produces an arc. On arrival the dummy is destroyed, and
 * one second later the dog's house takes the dog and the full mouse lock is lifted.
 * DisappearBasket starts a fade of the basket and its child sprites; when it ends, the page-1
 * arrow is re-enabled and the basket is deactivated. Pitem_dog_set_shop_class must be set before
 * the flight ends.
 */
using UnityEngine;
using System.Collections;

public class basket_shop_dog_class : MonoBehaviour
{
	public GameObject ObjArrowToPage1;
	
	public AnimationCurve curveFlying;
	public AnimationCurve curveSpeed;//reduesd speed near wait to start disappearing eg straing is 1.0f
	
	public Vector3 target_pos_v3;
	
	[HideInInspector]
	public item_dog_set_shop_class Pitem_dog_set_shop_class;
	
	private bool b_flying = false;
	private bool b_disappear = false;
	
	private const float def_move_speed = 5.0f;
	private const float def_dissap_time = 0.3f;
	private const float def_amplitude = 2.1f;
	
	private GameObject objDummy;

	private Vector3 start_pos_v3;
	private float distance;
	
	private float koef_prev;
	
	private SpriteRenderer[] BufChildSpRend;
	private SpriteRenderer spRend; 
	
	private float interval;
	
	private Color ccol;

	void Start()
	{}//Start
	
	void Update()
	{// usual flying but looks more bit like real
		
		float iK;
		
		if(b_flying == true)
		{
			//---------------------------- usual flying

			objDummy.transform.position
				= Vector3.MoveTowards(
					objDummy.transform.position
					,target_pos_v3
					,def_move_speed * curveSpeed.Evaluate(koef_prev) * Time.deltaTime
				);

		    //compute delta 
			iK = (Vector3.Distance(start_pos_v3,objDummy.transform.position))/distance;
			
			koef_prev = iK;

			//sinusoid for flying
			float iH = curveFlying.Evaluate(iK);
			
			Vector3 curpos_v3 = objDummy.transform.position;
			
			// A start below y 0 arcs the basket upward, otherwise downward; a curve value of 0.5
			// shifts it by 2.1 × 0.5 = 1.05 units.
			if(start_pos_v3.y < 0)
			{
				curpos_v3.y = curpos_v3.y + def_amplitude*iH;
			}
			else // for menu window
			{
				curpos_v3.y = curpos_v3.y - def_amplitude*iH;
			}

			// MoveTowards lands exactly on the target, so this equality ends the flight; on that
			// frame the arc offset is not applied and the basket snaps to the target.
			if(objDummy.transform.position == target_pos_v3)
			{
				transform.position = objDummy.transform.position;
				
				b_flying = false;
				
				Destroy(objDummy);
	
				StartCoroutine(ShowDoginBasketProcess());
			}
			else
			{
				transform.position = curpos_v3;
			}
		}
		else if(b_disappear == true)
		{
			//-------------------------- disappearing

			interval = interval + Time.deltaTime;
			
			iK = Mathf.Clamp01(interval / def_dissap_time);
			
			// ccol is a reused field, so resetting it to white keeps every renderer's RGB at white
			// while only alpha changes.
			ccol = Color.white;// !!! never remove of this
			ccol.a = 1.0f - iK;
			
			spRend.color = ccol;
			foreach(SpriteRenderer SpRend in BufChildSpRend)
			{
				SpRend.color = ccol;
			}
			
			// Clamp01 makes iK exactly 1 once interval reaches def_dissap_time, so this test does
			// end the fade.
			if(iK == 1.0f)
			{
				b_disappear = false; 
				
				ObjArrowToPage1.GetComponent<button_chang_img_behav>().SetInActive(true);
				
				gameObject.SetActive(false);
			}
		}// b_disappear
	}// Update

	IEnumerator ShowDoginBasketProcess()
	{
		yield return new WaitForSeconds(1.0f);
		
		//the Dog has flied in the basket
		Pitem_dog_set_shop_class.ObjHouseOfDog.GetComponent<house_dog_shop_class>().SetDogIntoHouse();

		// The full mouse lock is lifted only after the house has taken the dog.
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full,null);
	}
	
	public void StartFly()
	{
		// Calls made during a flight are ignored, so only one dummy exists at a time.
		if(b_flying == false)
		{
			b_flying = true;
			
			//dummy target
			objDummy = new GameObject();
			
			objDummy.transform.position = transform.position;
			
			start_pos_v3 = objDummy.transform.position;
			
			distance = Vector3.Distance(objDummy.transform.position,target_pos_v3);
			
			//deactivate the arrow for prevention of touching return
			ObjArrowToPage1.GetComponent<button_chang_img_behav>().SetInActive(false);
		}
		
	}//StartFly
	
	public void DisappearBasket()
	{
		b_disappear = true;
		//make solid for sprite renderer
		BufChildSpRend = transform.GetComponentsInChildren<SpriteRenderer>();

		if(spRend == null)
		{
			spRend = GetComponent<SpriteRenderer>();		
		}
		
		interval = 0.0f;
	}//DisappearBasket

}//class basket_shop_dog_class
