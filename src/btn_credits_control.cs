/*
 * Sets up the credits button like the achievements button, but with font size 28, no text offset
 * and the btn_cred_mscr_mm XML tag; pressing it opens the credits submenu. Its callbacks link it
 * to its neighbours. Half-way through appearing, it activates the achievements button and that
 * button's title text and triggers their appear animation. Half-way through disappearing, it
 * triggers the options button's disappear.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;


public class btn_credits_control : MonoBehaviour 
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


	/// -- called when the script has started working
	void Start () 
	{
		MainMenuGlobClass.SetReferenceBtnCreditsObj(gameObject);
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

		tStructDefineGuiBtnWithFont.fontSize = 28;
		tStructDefineGuiBtnWithFont.fontStyle = FontStyle.BoldAndItalic;

		tStructDefineGuiBtnWithFont.bCopyTag = false;
		tStructDefineGuiBtnWithFont.bMakeAsChild = true;
		tStructDefineGuiBtnWithFont.fontTemplateType = En_typeFontTemplate.arial_font;
		tStructDefineGuiBtnWithFont.textRotation = Quaternion.identity;

		// A zero offset leaves the label unshifted, unlike the 0.06 lift on y used by the
		// achievements button.
		tStructDefineGuiBtnWithFont.posOffset = new Vector3( 0.0f, 0.0f, 0.0f);

		/// read xml-value
		xml_processing.ReadTagFromXmlFile( En_typeXml.interfaces, "btn_cred_mscr_mm" );
		if( xml_processing.GetLastXmlOperState() == true )
		{
			tStructDefineGuiBtnWithFont.Text = xml_processing.GetXmlAttrValue( "name" );
		}
		else
		{
			tStructDefineGuiBtnWithFont.Text = "";
		}

		// Every field of the local struct has to be assigned before this call, including Text from
		// the XML branch above.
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
	/// открывает подменю титров
	private void mOnMouseDown()
	{
		Debug.Log( "in mOnMouseDown " + gameObject.name );

		/// звуки
		/// пищалка
		ManagerSound.PlaySound( "click_button", 2);

		// Goes through PrepareForOpenSubMenu, so pressing again while credits is already open does
		// nothing. From any other submenu it switches to credits and clears the
		// run-after-difficulty flag.
		MainMenuGlobClass.PrepareForOpenSubMenu( MainMenuGlobClass.En_typeSubMenu.credits );
	}

	/// -- call back func by appeared sprite (complete appear animation)
	void OnHalfEndAppear()
	{
		// The achievements button is reactivated here after its own OnEndDisappear has switched it
		// off.
		MainMenuGlobClass.PBtnAchievementObj.SetActive( true );

		buttonfont_chang_img_behav btnfontscript = MainMenuGlobClass.PBtnAchievementObj.GetComponent<buttonfont_chang_img_behav>();
		// The title text is activated only when the achievements object carries
		// buttonfont_chang_img_behav. The Animator trigger below is set either way.
		if( btnfontscript != null)
		{
			btnfontscript.GetTitleTextObj().SetActive( true );
		}

		MainMenuGlobClass.PAnimatorBtnAchievementObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnAchievementObj.SetTrigger("F_start_appear");
	}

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
		// Continues the disappear chain: once credits is half gone, the options button's Animator
		// is enabled and its disappear trigger is set.
		MainMenuGlobClass.PAnimatorBtnOptionsObj.enabled = true;
		MainMenuGlobClass.PAnimatorBtnOptionsObj.SetTrigger("F_start_disappear");
	}

	/// -- вызывается по завершению зффекта исчезновения меню
	void OnEndDisappear()
	{
		// The button deactivates itself once its disappear effect ends, and stays hidden until
		// something calls SetActive(true) on it.
		gameObject.SetActive( false );
	}
}
