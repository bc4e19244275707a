/*
 * Sets up the achievements button of the main menu. When pressed, it closes any open submenu and
 * loads the level_menu scene. Start fills a local StructDefineGuiBtnWithFont with the four
 * sprites, atlas image names, white colours and a label read from the btn_achiv_mscr_mm XML tag,
 * then hands it to buttonfont_chang_img_behav and initialises button_scale_behav. The disappear
 * callbacks pass the sequence on to the credits button and finally deactivate this one.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class btn_achievement_control : MonoBehaviour 
{

	//==================================
	//				others
	//==================================
	// текстуры кнопки нормального состояния
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;

	/// <summary>
	/// ссылка на компонент аниматора для объекта 3d-шрифта текста кнопки
	/// </summary>
	private Animator animator_text;

	GameObject TextObj;

	/// <summary>
	/// Cached once in Start for use in mOnMouseDown.
	/// </summary>
	ManagerGlobaLFunc PMClobalFunc;

	

	/// -- called when the script has started working
	void Start () 
	{
		MainMenuGlobClass.SetReferenceBtnAchievementObj(gameObject);
		PMClobalFunc = ManagerGlobaLFunc.Instance;

		// запускается когда скрипт начинает работать (когда обновляется)
		buttonfont_chang_img_behav ScptBtnFontBehaviour = gameObject.GetComponent<buttonfont_chang_img_behav>();

		StructDefineGuiBtnWithFont tStructDefineGuiBtnWithFont;

		tStructDefineGuiBtnWithFont.SpriteNorm = SpriteNorm;
		tStructDefineGuiBtnWithFont.SpriteHover = SpriteHover;
		tStructDefineGuiBtnWithFont.SpritePressed = SpritePressed;
		tStructDefineGuiBtnWithFont.SpriteInActive = SpriteInActive;
		tStructDefineGuiBtnWithFont.numAtlas = 22;

		tStructDefineGuiBtnWithFont.nameNorm = "mm_empty_btn";
		tStructDefineGuiBtnWithFont.nameHover = "mm_empty_btn_h";
		tStructDefineGuiBtnWithFont.namePressed = "mm_empty_btn_d";
		tStructDefineGuiBtnWithFont.nameInActive = "mm_empty_btn_i";

		tStructDefineGuiBtnWithFont.characterSize = 0.12f;
		tStructDefineGuiBtnWithFont.ColorHover = Color.white;
		tStructDefineGuiBtnWithFont.ColorInActive = Color.white;
		tStructDefineGuiBtnWithFont.ColorNormal = Color.white;
		tStructDefineGuiBtnWithFont.ColorPressed = Color.white;

		tStructDefineGuiBtnWithFont.fontSize = 26;
		tStructDefineGuiBtnWithFont.fontStyle = FontStyle.BoldAndItalic;

		tStructDefineGuiBtnWithFont.bCopyTag = false;
		tStructDefineGuiBtnWithFont.bMakeAsChild = true;
		tStructDefineGuiBtnWithFont.fontTemplateType = En_typeFontTemplate.arial_font;
		tStructDefineGuiBtnWithFont.textRotation = Quaternion.identity;

		tStructDefineGuiBtnWithFont.posOffset = new Vector3( 0.0f, 0.06f, 0.0f);

		/// read xml-value
		xml_processing.ReadTagFromXmlFile( En_typeXml.interfaces, "btn_achiv_mscr_mm" );
		// Text is assigned in both branches because the local struct is passed whole, and C#
		// requires every field to be definitely assigned first. If the tag can't be read, the
		// label is an empty string.
		if( xml_processing.GetLastXmlOperState() == true )
		{
			tStructDefineGuiBtnWithFont.Text = xml_processing.GetXmlAttrValue( "name" );
		}
		else
		{
			tStructDefineGuiBtnWithFont.Text = "";
		}


		ScptBtnFontBehaviour.InitMyButton( tStructDefineGuiBtnWithFont );

		//-- my button scale behaviour
		button_scale_behav script_btn_scale = gameObject.GetComponent<button_scale_behav>();

		script_btn_scale.InitMyButton( 0.1f, 1.04f );
	}

	/// -- курсор наведен на объект
	private void mOnMouseEnter()
	{
		Debug.Log( "in mOnMouseEnter " + gameObject.name );
	}

	/// -- курсор отведен с объекта
	private void mOnMouseExit()
	{
		Debug.Log( "in mOnMouseExit " + gameObject.name );
	}

	/// -- кнопка мыши нажата
	private void mOnMouseDown()
	{
		/// звуки
		/// пищалка
		ManagerSound.PlaySound( "click_button", 2);

		// An open submenu is closed first through PrepareForOpenSubMenu(empty), which clears the
		// optmenu mask and closes the render menu before the scene changes. The call is skipped
		// when nothing is open.
		if( MainMenuGlobClass.CurOpenSubMenu != MainMenuGlobClass.En_typeSubMenu.empty )
		{
			MainMenuGlobClass.PrepareForOpenSubMenu( MainMenuGlobClass.En_typeSubMenu.empty );
		}
	
		PMClobalFunc.ExitCurrentSceneAndLoadNext( "level_menu", false, true );
	}

	/// -- call back func by appeared sprite (complete appear animation)
	void OnHalfEndAppear()
	{}

	/// -- вызывается по завершению зффекта появления кнопок
	void OnEndAppear()
	{
		StartCoroutine( DelayedEndAppear() );
	}

	IEnumerator DelayedEndAppear()
	{
		yield return null;
		yield return null;
	}

	/// -- call back func, called by половина объекта исчезли
	void OnHalfEndDisappear()
	{
		// Continues the disappear chain: once this button is half gone, the credits button's
		// Animator is enabled and its disappear trigger is set.
		MainMenuGlobClass.PAnimatorBtnCreditsObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnCreditsObj.SetTrigger("F_start_disappear");
	}

	/// -- вызывается по завершению зффекта исчезновения меню
	void OnEndDisappear()
	{
		// The button deactivates itself at the end. OnHalfEndAppear in the credits button is what
		// reactivates it.
		gameObject.SetActive( false );
	}
}
