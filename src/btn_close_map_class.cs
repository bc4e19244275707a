/*
 * The map scene's close button, drawn from the map_close frames of atlas 14. A press leaves the
 * map the game's own way: the closing phase of ExitCurrentSceneAndLoadNext sees the map open and
 * has ManagerMap.CloseMap fade the map out and load the scene the map was opened from.
 */
using UnityEngine;

public class btn_close_map_class : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	void Start () {
		StructDefineGuiBtn param;
		param.numAtlas = 14;
		param.nameNorm = "map_close";
		param.nameHover = "map_close_h";
		param.namePressed = "map_close_d";
		param.nameInActive = "map_close_i";
		param.SpriteNorm = SpriteNorm;
		param.SpriteHover = SpriteHover;
		param.SpritePressed = SpritePressed;
		param.SpriteInActive = SpriteInActive;
		this.gameObject.GetComponent<button_chang_img_behav>().InitMyButton(param);
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
	}

	void mOnMouseDown () {
		ManagerSound.PlaySound("click_button", 2);
		ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(ManagerGlobaLFunc.scenePrevName, false, true);
	}
}
