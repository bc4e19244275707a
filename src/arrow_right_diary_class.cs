/*
 * Sets up the journal's right page arrow the same way as the left one, but with atlas 12 and the
 * right-arrow sprite names. It hands the button-image script its four sprites and passes 0.1 and
 * 1.07 to the scaling button script. It registers the object with ManagerDiary and adds an
 * Animator with the BgDiary1 controller if none exists. The object is kept across scene loads and
 * starts hidden.
 */
using UnityEngine;

public class arrow_right_diary_class : MonoBehaviour {

	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	Animator animator_comp;

	// Use this for initialization
	void Start () {
		StructDefineGuiBtn struct_define_gui;
		button_chang_img_behav button_chang_img_scr = gameObject.GetComponent<button_chang_img_behav> ();
		struct_define_gui.SpriteNorm = SpriteNorm;
		struct_define_gui.SpriteHover = SpriteHover;
		struct_define_gui.SpritePressed = SpritePressed;
		struct_define_gui.SpriteInActive = SpriteInActive;
		struct_define_gui.numAtlas = 12;
		struct_define_gui.nameNorm = "dr_arrow_right";
		struct_define_gui.nameHover = "dr_arrow_right_h";
		struct_define_gui.namePressed = "dr_arrow_right_d";
		struct_define_gui.nameInActive = "dr_arrow_right_i";
		button_chang_img_scr.InitMyButton (struct_define_gui);

        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);

        ManagerDiary.SetReferenceRightArrow (this.gameObject);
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
		// Passing true here, where the left arrow passes false, is the only difference between the
		// two arrows' clicks.
		ManagerDiary.SlideDiary (true);
	}
}
