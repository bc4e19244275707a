/*
 * Grows the object's local scale over scaleTime seconds when the pointer enters, and shrinks it
 * back when the pointer leaves. Update drives this with a linear interpolation between a rest
 * scale and an enlarged scale. InitMyButton sets both scales and the duration, and enables the
 * collider that Awake disabled. When the object has no button_chang_img_behav, this component also
 * sends mOnMouseEnter and mOnMouseExit itself. An enter or exit within 0.07 s of the previous one
 * is ignored.
 */
using UnityEngine;

public class button_scale_behav : MonoBehaviour {

	/// <summary>
	/// The duration of one grow or shrink in seconds, replaced by InitMyButton.
	/// </summary>
	float scaleTime = 0.15f;

	Collider2D coll2dComp;
	button_chang_img_behav BehavBtnChangeImgComp; // Функционал кнопок который позволяет задавать на вход разные текстуры. При отсутствии этого функционала-компонента подразумевается, что действия автомасштабирования относятся только к графическому объекту
	float enterStartTime;
	float leaveStartTime;

	/// <summary>
	/// This is only written, never read: the interpolation takes its fraction from enterStartTime
	/// or leaveStartTime.
	/// </summary>
	float curProgressTime = 1.07f;

	bool b_incr_progress;
	bool b_decr_progress;
	
	Vector3 V3scaleKoef; // Коэффициент увеличения определяет во сколько раз старый scale будет больше/меньше нового
	/// <summary>
	/// The rest scale that the shrink returns to, and the start point of each grow.
	/// </summary>
	Vector3 V3ScaleMiddle_int;

	float enterTime;
	float leaveTime;

	// Use this for initialization
	void Awake () 
	{
		coll2dComp = gameObject.GetComponent<BoxCollider2D>();
		
		if(coll2dComp==null)
		{
			coll2dComp = gameObject.GetComponent<PolygonCollider2D>();
            if(coll2dComp==null)
            {
    			coll2dComp = gameObject.GetComponent<CircleCollider2D>();
                if(coll2dComp==null)
                {
        			coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                }
            }
		}
		
		coll2dComp.enabled = false;

		BehavBtnChangeImgComp = gameObject.GetComponent<button_chang_img_behav>();
	}

	public void InitMyButton( float scalingTime , float scaleKoef )
	{
		InitMyButton( scalingTime , scaleKoef , Vector3.one );
	}

	/// <summary>
	/// Only x and y are multiplied. With v3ScaleMiddle (1,1,1) and scaleKoef 1.1, the enlarged
	/// scale is (1.1,1.1,1).
	/// </summary>
	public void InitMyButton( float scalingTime , float scaleKoef , Vector3 v3ScaleMiddle )
	{
		V3ScaleMiddle_int = v3ScaleMiddle;

		V3scaleKoef = Vector3.one;
		V3scaleKoef.x = v3ScaleMiddle.x * scaleKoef;
		V3scaleKoef.y = v3ScaleMiddle.y * scaleKoef;
		V3scaleKoef.z = v3ScaleMiddle.z;

		scaleTime = scalingTime;
		
		coll2dComp = gameObject.GetComponent<BoxCollider2D>();

		if( coll2dComp == null )
		{
			coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

            if(coll2dComp==null)
            {
    			coll2dComp= gameObject.GetComponent<CircleCollider2D>();
                if(coll2dComp==null)
                {
        			coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                }
            }
		}

		coll2dComp.enabled = true;

		// Setting both times to now means any enter or exit within 0.07 s of initialisation is
		// ignored.
		enterTime = Time.time;
		leaveTime = Time.time;
	}

	
	void OnMouseEnter(){

		if ( (Time.time - enterTime) > 0.07f )
        {
			enterTime = Time.time;

			b_incr_progress = true;
			b_decr_progress = false;
		
			enterStartTime = Time.time;
			// Each grow restarts its interpolation from the rest scale. In the same way, each
			// shrink starts from the full enlarged scale, whatever the current scale is.
			curProgressTime = enterStartTime;


			if( BehavBtnChangeImgComp == null )
			{
				gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);
			}
        }
	}
	
	void OnMouseExit(){

		if ( (Time.time - leaveTime) > 0.07f )
        { 
			leaveTime = Time.time;
			b_incr_progress = false;
			b_decr_progress = true;
		
			leaveStartTime = Time.time;
			curProgressTime = leaveStartTime;


			if( BehavBtnChangeImgComp == null )
			{
				gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);
			}
		}
	}

	// Update is called once per frame
	void Update ()
	{
		if (b_incr_progress)
        {
            curProgressTime = Time.time;
		    // For example, with scaleTime 0.15, 0.075 s after entering the fraction is 0.5 and the
		    // scale is halfway. Vector3.Lerp clamps values above 1, so late frames land exactly on
		    // the target.
		    float fraction = (curProgressTime - enterStartTime) / scaleTime;

            transform.localScale = Vector3.Lerp(V3ScaleMiddle_int, V3scaleKoef, fraction);

            // The flag is cleared once the target is reached, so Update stops writing the scale
            // and other scripts can change it.
            if (fraction >= 1f)
            {
                b_incr_progress = false;
            }

		}else if (b_decr_progress)
		{
            curProgressTime = Time.time;
		    float fraction = (curProgressTime - leaveStartTime) / scaleTime;

            transform.localScale = Vector3.Lerp(V3scaleKoef, V3ScaleMiddle_int, fraction);

            if (fraction >= 1f)
            {
                b_decr_progress = false;
            }

		}

	}
}
