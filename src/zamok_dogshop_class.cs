/*
 * Makes the lock pulse while its item is hovered and settle when hover ends. startScale swaps the
 * sprite and sets the flags. Update scales by 1 + 0.15·sin(4t), and when stopping waits until that
 * sine changes sign between frames, then snaps to 1 near its rest size.
 */
using UnityEngine;

public class zamok_dogshop_class : MonoBehaviour {
	public Sprite sp_full_closed_zamok, sp_full_scale_zamok;
	bool b_scaling, b_stopping;
	float prev_val;
	private SpriteRenderer spRendZamok;
	// Use this for initialization
	void Start () {
		spRendZamok = GetComponent<SpriteRenderer>();
	}
	
	void Update () {
		Vector3 valV3;
		if(b_scaling || b_stopping) {
			valV3.x = 0.15f*Mathf.Sin(4.0f*Time.time);
			
			if(b_stopping && prev_val * valV3.x < 0.0f) {
				transform.localScale = Vector3.one;
				b_stopping = false;
				
			} else {
				valV3.y = valV3.x;
				valV3.z = valV3.x;
				transform.localScale = Vector3.one + valV3;
			}
			
			prev_val = valV3.x;			
		}
	}

	public void startScale(bool b_scale) {
		
		if (b_scaling && !b_scale) {
			b_stopping = true;
		}
		
		if(!b_scaling & b_scale) {
			prev_val = 0.15f*Mathf.Sin(4.0f*Time.time);
		}
		
		
		b_scaling = b_scale;
		if(b_scale) { spRendZamok.sprite = sp_full_scale_zamok; }
			else {spRendZamok.sprite = sp_full_closed_zamok;}
	}
}
