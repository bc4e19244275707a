/*
 * Loops a 20-frame sprite animation, showing a new frame every 0.1 s. Start fills slots 1 to 20 of
 * a 21-slot array and leaves slot 0 empty, so frame numbers match the field numbers.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_vodopad_anim_class : MonoBehaviour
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
	public Sprite cat_17;
	public Sprite cat_18;
	public Sprite cat_19;
	public Sprite cat_20;

	Sprite[] mas_sprite;
	int num_sprite = 1;

	float TimeToGo;   

    void Start()
    {
		mas_sprite = new Sprite[21];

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
		mas_sprite [17] = cat_17;
		mas_sprite [18] = cat_18;
		mas_sprite [19] = cat_19;
		mas_sprite [20] = cat_20;
    }

    void Update()
    {
		// TimeToGo starts at 0, so frame 1 appears on the first Update once Time.time passes 0.1.
		// At most one frame advances per Update, so a low frame rate slows the loop.
		if (Time.time - TimeToGo > 0.1) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = mas_sprite [num_sprite];
			num_sprite++;
			// After frame 20 is shown, num_sprite reaches 21 and wraps back to 1. One full loop
			// takes at least 2 s.
			if (num_sprite == 21) {
				num_sprite = 1;
			};
			TimeToGo = Time.time;
		};
    }

}
