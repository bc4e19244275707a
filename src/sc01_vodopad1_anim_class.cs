/*
 * Loops an 11-frame sprite animation, showing a new frame every 0.05 s. Start fills slots 1 to 11
 * of a 19-slot array.
 */
using UnityEngine;
using UnityEngine.UI;

public class sc01_vodopad1_anim_class : MonoBehaviour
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

	Sprite[] mas_sprite;
	int num_sprite = 1;

	float TimeToGo;   

    void Start()
    {
		mas_sprite = new Sprite[19];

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
	}

    void Update()
    {
		if (Time.time - TimeToGo > 0.05) {
			gameObject.GetComponent<SpriteRenderer> ().sprite = mas_sprite [num_sprite];
			num_sprite++;
			// After frame 11 the index wraps to 1, so slots 0 and 12 to 18 are never shown. One
			// loop takes at least 0.55 s.
			if (num_sprite == 12) {
				num_sprite = 1;
			};
			TimeToGo = Time.time;
		};
    }

}
