/*
 * Plays a 16-frame sprite animation once, only while flag is 1, at one frame per 0.03 s, and then
 * destroys its object.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_vzryv_anim_class : MonoBehaviour
{
	public Sprite cat_01;
	public Sprite cat_02;
	public Sprite cat_03;
	public Sprite cat_04;
	public Sprite cat_05;
	public Sprite cat_06;
	public Sprite cat_07;
	public Sprite cat_08;
	public Sprite cat_09;
	public Sprite cat_10;
	public Sprite cat_11;
	public Sprite cat_12;
	public Sprite cat_13;
	public Sprite cat_14;
	public Sprite cat_15;
	public Sprite cat_16;
	public int flag;

	Sprite[] mas_sprite;
	int num_sprite = 1;

	float TimeToGo;   

    void Start()
    {
		mas_sprite = new Sprite[17];

		mas_sprite [1] = cat_01;
		mas_sprite [2] = cat_02;
		mas_sprite [3] = cat_03;
		mas_sprite [4] = cat_04;
		mas_sprite [5] = cat_05;
		mas_sprite [6] = cat_06;
		mas_sprite [7] = cat_07;
		mas_sprite [8] = cat_08;
		mas_sprite [9] = cat_09;
		mas_sprite [10] = cat_10;
		mas_sprite [11] = cat_11;
		mas_sprite [12] = cat_12;
		mas_sprite [13] = cat_13;
		mas_sprite [14] = cat_14;
		mas_sprite [15] = cat_15;
		mas_sprite [16] = cat_16;
	}

    void Update()
    {
		// Until flag becomes 1 the sprite renderer keeps whatever sprite it already had.
		if (flag == 1) {
			// TimeToGo is not reset when flag changes, so the first frame usually shows on the
			// very first Update with flag at 1.
			if (Time.time - TimeToGo > 0.03) {
				// After frame 16 has been shown for one interval the index is 17 and the object is
				// destroyed. A full run takes at least 16 × 0.03 = 0.48 s.
				if (num_sprite == 17) {
					num_sprite = 1;
                    UnityEngine.Object.Destroy(gameObject);
					return;
				};
				gameObject.GetComponent<SpriteRenderer> ().sprite = mas_sprite [num_sprite];
				num_sprite++;
				TimeToGo = Time.time;
			};
		}

    }

}
