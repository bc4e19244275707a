/*
 * Sets up the journal's left page arrow. It hands the button-image script four sprites and their
 * names in atlas 11, and passes 0.1 and 1.07 to the scaling button script. It registers the object
 * with ManagerDiary and makes sure it has an Animator, loading the BgDiary1 controller only when
 * one has to be added. The object survives scene loads and starts hidden. mOnMouseDown asks
 * ManagerDiary to slide the journal with false, and the alpha callbacks do nothing.
 */
using UnityEngine;

public class arrow_left_diary_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	Animator animator_comp;

	// Use this for initialization
	void Start () {
		// Every field of this local struct is assigned before it is passed, as C# requires for
		// definite assignment.
		StructDefineGuiBtn struct_define_gui;
		button_chang_img_behav button_chang_img_scr = gameObject.GetComponent<button_chang_img_behav> ();
		struct_define_gui.SpriteNorm = SpriteNorm;
		struct_define_gui.SpriteHover = SpriteHover;
		struct_define_gui.SpritePressed = SpritePressed;
		struct_define_gui.SpriteInActive = SpriteInActive;
		struct_define_gui.numAtlas = 11;
		struct_define_gui.nameNorm = "dr_arrow_left";
		struct_define_gui.nameHover = "dr_arrow_left_h";
		struct_define_gui.namePressed = "dr_arrow_left_d";
		struct_define_gui.nameInActive = "dr_arrow_left_i";
		button_chang_img_scr.InitMyButton (struct_define_gui);

        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);

        ManagerDiary.SetReferenceLeftArrow (this.gameObject);
		animator_comp = gameObject.GetComponent<Animator> ();
		if (animator_comp == null) {
			animator_comp = gameObject.AddComponent<Animator> ();
			RuntimeAnimatorController runtimeAnimatorCont = Resources.Load ("Animations/Persist/Diary/BgDiary1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			animator_comp.runtimeAnimatorController = runtimeAnimatorCont;
		}
		DontDestroyOnLoad (this.gameObject);

		this.gameObject.SetActive (false);
	}

	void OnEndOfAlphaToOne()
	{
	}

	void OnEndOfAlphaToZero()
	{
	}

	void mOnMouseDown () {
		Debug.Log ("in mOnMouseDown " + this.gameObject.name);
		ManagerDiary.SlideDiary (false);
	}
}
