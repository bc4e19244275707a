/*
 * Holds the main menu's shared static state: scene object references registered one at a time
 * through the SetReference methods, the submenu object lists, the scale flags and the submenu that
 * is currently open. InitMainMenuGlob reads components from the white increment and decrement
 * objects, so those must be registered before it runs; it then resets the lists, flags and
 * CurOpenSubMenu. PrepareForOpenSubMenu is the one path for switching submenus. It records the new
 * value in CurOpenSubMenu, registers that submenu's list under its BufNameSubMenu name, fills the
 * profile boxes when needed, and either passes a RenderMenuParameters to ManagerRenderMenuClass or
 * closes the render menu. OnScale3dOpened adjusts the profile buttons only while the profile
 * submenu is current, and OpenMsgDeleteProfile and CloseMsgDeleteProfile drive the delete-profile
 * dialog through flags and colours on its parts.
 */
using System.Collections.Generic;
using UnityEngine;
using System;


/// <summary>
/// глобальные переменные для главного меню
/// </summary>
public static class MainMenuGlobClass
{
	//==================================
	//             константы
	//==================================

	public static float DEF_time_hint_reload = 5.0f;


	/// <summary>
	/// время в фреймах растяжения/сжатия всего сабменю
	/// </summary>
	public const int timeInFrames_3d_scale = 36;	/// время в фреймах открытия подменю

	/// <summary>
	/// фактор скейла на один фрейм (делится на количество фреймов)
	/// для одного диалогового объекта
	/// </summary>
	public static float delta_scale3d_y = 0f;

	/// <summary>
	/// фактор скейла на один фрейм (делится на количество фреймов)
	/// для диалогового объект с учетом коэффициента,
	/// указанного в конфигурационном файле
	/// </summary>
	public static float delta_scale3d_koef_y = 0f;
	  
	//==================================
	//--------flags
	//==================================
	//
	//-- общие флаги для масштабирования объектов 
	public static bool F_3d_scale_Increase_active = false;		/// true - масштабирование увеличения активно, false - нет
	public static bool F_3d_scale_Decrease_active = false;		/// true - масштабирование уменьшения активно, false - нет

	/// <summary>
	/// преременная - счетчик фреймов растягивания и сжатия сабменю
	/// счетчик фреймов увеличения и уменьшения второй датакотки
	/// </summary>
	public static int counterFrames_3d_scale = 0;


	/// <summary>
	/// Fixes the length of BufYPosProfile at 6, one y value per profile slot from top to bottom. It
	/// has to be a const because C# requires a constant length when an array initializer is given,
	/// unlike the mutable DEF_count_player_profile that OnScale3dOpened compares against.
	/// </summary>
	private const int DEF_count_player_profile_int = 6;

	/// <summary>
	/// количество профилей пользователей (кроме нуля)
	/// </summary>
	public static int DEF_count_player_profile = 6;

	/// <summary>
	/// массив позиций квадратиков плеоисков игроков
	/// </summary>
	public static float[] BufYPosProfile = new float[(int)DEF_count_player_profile_int]{1.58183f, 1.031831f, 0.4818318f, -0.0681684f, -0.6181686f, -1.168169f};

	/// <summary>
	/// масвсив имен наших подменюшек
	/// </summary>
	public static string[] BufNameSubMenu = new string[(int)MainMenuGlobClass.En_typeSubMenu.msg_found + 1]{"empty", "options", "difficult", "credits", "profile", "msg_found"};


	/// <summary>
	/// флаг - нужно создать нового игрога с введенным позьзователем именем
	/// </summary>
	public static bool F_need_create_new_player = false;



	/// <summary>
	/// флаг, запускающий игру, когда выбирается сложность
	/// </summary>
	public static bool F_run_game_ater_difficult = false;


	/// <summary>
	/// Enum values double as indexes into BufNameSubMenu, from empty = 0 to msg_found = 5, so both
	/// must keep the same order. The name table is sized msg_found + 1 = 6, and
	/// PrepareForOpenSubMenu reads it with both literal indexes and (int)CurOpenSubMenu.
	/// </summary>
	public enum En_typeSubMenu
	{
		empty,			// не открыта ни одна из подменюшек
		options,		// опции
		difficult,		// сложность
		credits,		// кредиты
		profile,		// профиль (профиль пользователей в игре)
						/// <summary>
						/// для открытия диалога по поиску и запросу выполнения действия
						/// применяется тип 'msg_found' в следующих случаях
						/// 1) удаление профиля при нажатии кнопки на название этого профиля
						/// 2) при удалении сохранений в Unity-красте при нажании на кнопку 'удаление данных'
						/// в опциях (возможно этот вариант неочень)
						/// </summary>
		msg_found		// диалог поиска
	};

	/// <summary>
	/// текущая открытая подменюшка
	/// </summary>
	public static En_typeSubMenu CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.empty;

	/// <summary>
	/// корректировка меню в специфических случаях
	/// </summary>
	public static Vector3 CorrectionMenuPosV3 = Vector3.zero;



	/// <summary>
	/// These lists stay null until InitMainMenuGlob creates them. ListMsgFound is not created
	/// there; PrepareForOpenSubMenu builds it anew each time msg_found opens.
	/// </summary>
	public static List<GameObject> ListCredits;
	public static List<GameObject> ListOptions;
	public static List<GameObject> ListDifficult;
	public static List<GameObject> ListProfile;
	public static List<GameObject> ListIncrease;			/// счетчик
	public static List<GameObject> ListDecrease;
	public static List<GameObject> ListMsgFound;			/// диалог
	/// <summary>
	/// PrepareForOpenSubMenu reads this list by player index. It must therefore hold one profile
	/// box per slot, in the same order as the y values of BufYPosProfile, before the profile
	/// submenu opens.
	/// </summary>
	public static List<GameObject> ListPlayersProfile;		/// квадратик игрока

	/// <summary>
	/// боксы для счетчиков типа
	/// увеличения-уменьшения (штучные - ++, -- и т.д
	/// или групповые - +5, -5 и т.д.)
	/// </summary>
	public static GameObject PObjwhite_increment;			/// счетчик
	public static GameObject PObjblack_decrement;
	public static GameObject PObjwhite_decrement;

	/// <summary>
	/// Filled by InitMainMenuGlob from the components on PObjwhite_increment and
	/// PObjwhite_decrement.
	/// </summary>
	private static white_increment_menuClass Pwhite_increment_menuClass;			/// счетчик
	private static white_decrement_menuClass Pwhite_decrement_menuClass;


	/// <summary>
	/// World bounds of the white increment sprite, taken at the moment SetReferenceWhiteIncrement
	/// runs; later moves or scaling of that sprite don't update this copy.
	/// </summary>
	public static Bounds init_bound_white_increment;

	//-- обработка сообщения об удалении профиля
	private static GameObject ObjBgDeleteProfile;					// бэкграунд диалога об удалении профиля
	/// <summary>
	/// These delete-dialog objects are private and set only through the SetReference_ methods
	/// below. OpenMsgDeleteProfile uses them without null checks.
	/// </summary>
	private static GameObject ObjBtnOkDeleteProfile;				// кнопка - Ок
	private static GameObject ObjTitleBtnOkDeleteProfile;			// заголовок кнопки - Ок
	private static GameObject ObjBtnCancelDeleteProfile;			// кнопка - Отмена
	private static GameObject ObjTitleBtnCancelDeleteProfile;		// заголовок кнопки - Отмена

	/// <summary>
	///  поля которые надо обрабатывать:
	///  "Удалить профиль?" (в 2 строках)
	///  "Удаление откатить будет невозможно."
	/// </summary>
	private static GameObject ObjText1BgDeleteProfile;
	private static GameObject ObjText2BgDeleteProfile;

	/// <summary>
	/// объекты скриптов
	/// </summary>
	public static bg_msg_delete_profile ScriptBgDeleteProfile;
	public static TextMesh SpTMeshText1BgDeleteProfile;
	public static TextMesh SpTMeshText2BgDeleteProfile;
	private static btn_ok_delete_profile ScriptBtnOkDeleteProfile;
	private static btn_cancel_delete_profile ScriptBtnCancelDeleteProfile;

	/// <summary>
	/// объекты спрайт рендерера
	/// </summary>
	public static SpriteRenderer SpRendBgDeleteProfile;
	private static SpriteRenderer SpRendBtnOkDeleteProfile;
	private static TextMesh SpTMeshTitleBtnOkDeleteProfile;
	private static SpriteRenderer SpRendBtnCancelDeleteProfile;
	private static TextMesh SpTMeshTitleBtnCancelDeleteProfile;

	/// <summary>
	/// компонент по смене картинки для кнопок
	/// </summary>
	private static buttonfont_chang_img_behav ScCompChImgBehavBtnOkDeleteProfile;
	private static buttonfont_chang_img_behav ScCompChImgBehavBtnCancelDeleteProfile;

	/// <summary>
	/// ссылка на gui enter игрока
	/// </summary>
	public static gui_enter_player_name Pgui_enter_player_name;

	/// <summary>
	/// ссылка на информацию, отображаемую в самом верху экрана, с приветствием игрока
	/// </summary>
	public static TextMesh TMeshHelloName;

	/// <summary>
	/// ссылка на кнопку - новый профилиь игрока
	/// </summary>
	public static GameObject PObjBtnNewProfile;

	/// <summary>
	/// ссылка на кнопку - удалить профиль игрока
	/// </summary>
	public static buttonfont_chang_img_behav PBtnDeleteMmProfileImgChBehav;

	/// <summary>
	/// ссылка на кнопку - новый профиль игрирка
	/// </summary>
	public static buttonfont_chang_img_behav PBtnNewMmProfileImgChBehav;


	//=============================
	//        оптоны звука
	//=============================
	//
	/// -- опции
	public static GameObject PBtnOptionsObj;
	public static Animator PAnimatorBtnOptionsObj;		/// компонент аниматора



	//=============================
	//        профиль
	//=============================
	//
	/// -- профиль игрока
	public static GameObject PBtnProfileObj;
	public static Animator PAnimatorBtnProfileObj;		/// профиль игрока

	/// -- титры
	public static GameObject PBtnCreditsObj;
	public static Animator PAnimatorBtnCreditsObj;		/// компонент аниматора

	/// -- сложность
	public static GameObject PBtnDifficultObj;
	public static Animator PAnimatorBtnDifficultObj;		/// компонент аниматора

	/// -- достижения
	public static GameObject PBtnAchievementObj;
	public static Animator PAnimatorBtnAchievementObj;		/// компонент аниматора

	/// -- выход
	public static GameObject PBtnExitObj;
	public static Animator PAnimatorBtnExitObj;		/// компонент аниматора

	/// -- кнопка переключения счетчика перс на +1/+5
	public static GameObject PBtnMoreLessObj;		/// ссылка на кнопку переключения счетчика перс на +1/+5


	/// -- 3d-меню
	public static GameObject PParticleFlameObj;		/// ссылка на дыму (для того, чтобы его можно было отключать и включать по необходимости)

	/// -- дополнительные меню
	public static GameObject PFontBtnMenuTemplateObj;		/// 3d font (шаблон) - arial - для меню
	public static GameObject PFontArialTemplateObj;			/// 3d font (шаблон) - arial - для меню
	public static GameObject PFontGeorgiaTemplateObj;		/// 3d font (шаблон) - georgia - для меню

	public static GameObject PText1_dfclt_submenu_mm;		/// поле для вывода текста подсказки 1
	public static GameObject PText2_dfclt_submenu_mm;		/// поле для вывода текста подсказки 2


	/// -- GUI - введение имени игрока
	public static GameObject PCanvasEnterName;		/// кукла под gui - введение имени игрока

	/// <summary>
	/// переменная для подсчета количества повторений расцветки
	/// после того, как счетчик достогнет по значению делителя
	/// (например, 4), значит каждую четвертую прорисовку натянутого на атлас
	/// текста, мы его рисуем тем цветом, который присвоен данному объекту
	/// текста. Таким образом мы пытаемся сделать цветовые вариации текста.
	/// </summary>
	public static int count_play_color = 0;



	public static void SetReferenceCanvasEnterName( GameObject gObj )
	{
		PCanvasEnterName = gObj;
	}
	public static void SetReferenceText2DfcltSubmenuMmObj( GameObject gObj )
	{
		PText2_dfclt_submenu_mm = gObj;
	}
	public static void SetReferenceText1DfcltSubmenuMmObj( GameObject gObj )
	{
		PText1_dfclt_submenu_mm = gObj;
	}
	public static void SetReferenceFontBtnMenuTeplateObj( GameObject gObj )
	{
		PFontBtnMenuTemplateObj = gObj;
	}
	public static void SetReferenceFontArialTeplateObj( GameObject gObj )
	{
		PFontArialTemplateObj = gObj;
	}
	public static void SetReferenceFontGeorgiaTeplateObj( GameObject gObj )
	{
		PFontGeorgiaTemplateObj = gObj;
	}
	public static void SetReferenceBtnMoreLessObj( GameObject gObj )
	{
		PBtnMoreLessObj = gObj;
	}

	/// <summary>
	/// инициализация ссылки на объект - выход из игры
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnExitObj( GameObject gObj )
	{
		PBtnExitObj = gObj;
		// Each button setter caches the Animator next to the object, so the button scripts can
		// enable it and set triggers directly. gObj must not be null, since GetComponent is called
		// on it straight away.
		PAnimatorBtnExitObj = gObj.GetComponent<Animator>();
	}

	/// <summary>
	/// инициализация ссылки на объект - достижения
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnAchievementObj( GameObject gObj )
	{
		PBtnAchievementObj = gObj;
		PAnimatorBtnAchievementObj = gObj.GetComponent<Animator>();
	}
	/// <summary>
	/// инициализация ссылки на объект - сложность
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnDifficultObj( GameObject gObj )
	{
		PBtnDifficultObj = gObj;
		PAnimatorBtnDifficultObj = gObj.GetComponent<Animator>();
	}

	/// <summary>
	/// инициализация ссылки на объект - кредиты
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnCreditsObj( GameObject gObj )
	{
		PBtnCreditsObj = gObj;
		PAnimatorBtnCreditsObj = gObj.GetComponent<Animator>();
	}

	/// <summary>
	/// инициализация ссылки на объект - профиль пользователя
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnProfileObj( GameObject gObj )
	{
		PBtnProfileObj = gObj;
		PAnimatorBtnProfileObj = gObj.GetComponent<Animator>();
	}

	/// <summary>
	/// инициализация ссылки на объект - опции
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceBtnOptionsObj( GameObject gObj )
	{
		PBtnOptionsObj = gObj;
		PAnimatorBtnOptionsObj = gObj.GetComponent<Animator>();
	}

	/// <summary>
	/// инициализация ссылки на объект - кукла под gui - enter name
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReferenceEnterNameDummyObj( GameObject gObj )
	{
		// Only the gui_enter_player_name component is kept here, not the object itself.
		Pgui_enter_player_name = gObj.GetComponent<gui_enter_player_name>();
	}


	public static void SetReferenceBlackDecrement( GameObject gObj )
	{
		PObjblack_decrement = gObj;
	}
	public static void SetReferenceWhiteIncrement( GameObject gObj )
	{
		PObjwhite_increment = gObj;
		// The bounds are copied from the SpriteRenderer, so the object must carry one when it is
		// registered.
		init_bound_white_increment = gObj.GetComponent<SpriteRenderer>().bounds;
	}
	public static void SetReferenceWhiteDecrement( GameObject gObj )
	{
		PObjwhite_decrement = gObj;
	}

	/// <summary>
	/// инициализация ссылки на бэкграунд диалога об удалении профиля
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_bg_delete_profile( GameObject gObj )
	{
		ObjBgDeleteProfile = gObj;
		// Both components are looked up once here. OpenMsgDeleteProfile and CloseMsgDeleteProfile
		// use them without checks, so this setter must run before either of those methods.
		ScriptBgDeleteProfile = ObjBgDeleteProfile.GetComponent<bg_msg_delete_profile>();
		SpRendBgDeleteProfile = ObjBgDeleteProfile.GetComponent<SpriteRenderer>();
	}

	/// <summary>
	/// инициализация ссылки на первое поле диалога об удалении профиля
	/// содержащее текст "Удалить профиль?"
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_text1bg_delete_profile( GameObject gObj )
	{
		ObjText1BgDeleteProfile = gObj;
		SpTMeshText1BgDeleteProfile = gObj.GetComponent<TextMesh>();
	}

	/// <summary>
	///  инициализация ссылки на второе поле диалога об удалении профиля
	/// содержащее текст "Удаление откатить будет невозможно."
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_text2bg_delete_profile( GameObject gObj )
	{
		ObjText2BgDeleteProfile = gObj;
		SpTMeshText2BgDeleteProfile = gObj.GetComponent<TextMesh>();
	}

	/// <summary>
	/// инициализация ссылки на кнопку - выполнить действие - ДА
	/// </summary>
	/// <param name="gObj"></param>
	public static void SetReference_btnOkDeleteProfile( GameObject gObj )
	{
		ObjBtnOkDeleteProfile = gObj;
		// The two button setters also cache buttonfont_chang_img_behav, which is what both dialog
		// methods call SetInActive on.
		ScriptBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<btn_ok_delete_profile>();
		SpRendBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<SpriteRenderer>();
		ScCompChImgBehavBtnOkDeleteProfile = ObjBtnOkDeleteProfile.GetComponent<buttonfont_chang_img_behav>();
	}

	/// <summary>
	/// инициализация ссылки на заголовок кнопки - действие - ДА
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_TitlebtnOkDeleteProfile( GameObject gObj )
	{
		ObjTitleBtnOkDeleteProfile = gObj;
		SpTMeshTitleBtnOkDeleteProfile = gObj.GetComponent<TextMesh>();
	}

	/// <summary>
	/// инициализация ссылки на кнопку - отмена выполнения
	/// </summary>
	/// <param name="gObj"></param>
	public static void SetReference_btnCancelDeleteProfile( GameObject gObj )
	{
		ObjBtnCancelDeleteProfile = gObj;
		ScriptBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<btn_cancel_delete_profile>();
		SpRendBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<SpriteRenderer>();
		ScCompChImgBehavBtnCancelDeleteProfile = ObjBtnCancelDeleteProfile.GetComponent<buttonfont_chang_img_behav>();
	}

	/// <summary>
	/// инициализация ссылки на заголовок кнопки - отмена выполнения
	/// </summary>
	/// <param name="gObj"></param>
	public static void SetReference_TitlebtnCancelDeleteProfile( GameObject gObj )
	{
		ObjTitleBtnCancelDeleteProfile = gObj;
		SpTMeshTitleBtnCancelDeleteProfile = gObj.GetComponent<TextMesh>();
	}

	/// <summary>
	/// инициализация ссылки на заголовок информации о имени игрока
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_HelloName( GameObject gObj )
	{
		TMeshHelloName = gObj.GetComponent<TextMesh>();
	}

	/// <summary>
	/// инициализация ссылки на кнопку - удалить профиль
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_BtnDeleteMmProfile( GameObject gObj )
	{
		PBtnDeleteMmProfileImgChBehav = gObj.GetComponent<buttonfont_chang_img_behav>();
	}

	/// <summary>
	/// инициализация ссылки на кнопку - новый профиль
	/// </summary>
	/// <param name="gObj">Лить ссылка на объект</param>
	public static void SetReference_BtnNewMmProfile( GameObject gObj )
	{
		PObjBtnNewProfile = gObj;
		// Both the object and its button component are kept. OnScale3dOpened sends mOnMouseDown
		// through the object so that the press reaches every script on it.
		PBtnNewMmProfileImgChBehav = gObj.GetComponent<buttonfont_chang_img_behav>();
	}



	/// <summary>
	/// инициализация глобальных переменных = замен для ссылок
	/// </summary>
	public static void InitMainMenuGlob()
	{
		// SetReferenceWhiteIncrement and SetReferenceWhiteDecrement must already have run;
		// otherwise these GetComponent calls are made on null references.
		Pwhite_increment_menuClass = PObjwhite_increment.GetComponent<white_increment_menuClass>();
		Pwhite_decrement_menuClass = PObjwhite_decrement.GetComponent<white_decrement_menuClass>();

		// Each call creates fresh lists, so objects added to the earlier lists are no longer
		// reachable through these fields after a re-init.
		ListCredits = new List<GameObject>();
		ListOptions = new List<GameObject>();
		ListDifficult = new List<GameObject>();
		ListProfile = new List<GameObject>();
		ListIncrease = new List<GameObject>();				/// счетчик
		ListDecrease = new List<GameObject>();
		ListPlayersProfile = new List<GameObject>();

		// flags
		F_3d_scale_Increase_active = false;		/// true - масштабирование увеличения активно, false - нет
		F_3d_scale_Decrease_active = false;		/// true - масштабирование уменьшения активно, false - нет

		counterFrames_3d_scale = 0;		/// counter of frames

		// Starting from empty means that the first PrepareForOpenSubMenu call for any real submenu
		// passes its same-submenu check.
		CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.empty;
	}



	//------------------------------ обработка событий по диалогу удаления и обработка результата
	/// <summary>
	/// открыть диалог удаления профиля
	/// </summary>
	public static void OpenMsgDeleteProfile()
	{
		// Activates all seven dialog parts. Each one must have been registered through its
		// SetReference_ method first.
		ObjBgDeleteProfile.SetActive( true );
		ObjBtnOkDeleteProfile.SetActive( true );
		ObjTitleBtnOkDeleteProfile.SetActive( true );
		ObjBtnCancelDeleteProfile.SetActive( true );
		ObjTitleBtnCancelDeleteProfile.SetActive( true );
		ObjText1BgDeleteProfile.SetActive( true );
		ObjText2BgDeleteProfile.SetActive( true );

		// On the three scripted parts, opening is raised and closing cleared, so only one of the
		// two flags holds after this call.
		ScriptBgDeleteProfile.bOpening = true;
		ScriptBtnOkDeleteProfile.bOpening = true;
		ScriptBtnCancelDeleteProfile.bOpening = true;

		ScriptBgDeleteProfile.bClosing = false;
		ScriptBtnOkDeleteProfile.bClosing = false;
		ScriptBtnCancelDeleteProfile.bClosing = false;

		// Vector4.one converts to opaque white (1,1,1,1). Setting alpha to 0 leaves every part
		// fully transparent while keeping its RGB white.
		Color zeroAlpha = Vector4.one;
		zeroAlpha.a = 0f;

		SpRendBgDeleteProfile.color = zeroAlpha;
		SpRendBtnOkDeleteProfile.color = zeroAlpha;
		SpRendBtnCancelDeleteProfile.color = zeroAlpha;
		SpTMeshTitleBtnOkDeleteProfile.color = zeroAlpha;
		SpTMeshTitleBtnCancelDeleteProfile.color = zeroAlpha;
		SpTMeshText1BgDeleteProfile.color = zeroAlpha;
		SpTMeshText2BgDeleteProfile.color = zeroAlpha;

		ScCompChImgBehavBtnOkDeleteProfile.SetInActive( false );
		ScCompChImgBehavBtnCancelDeleteProfile.SetInActive( false );
	}

	/// <summary>
	/// закрть диалог удаления профиля
	/// </summary>
	public static void CloseMsgDeleteProfile()
	{
		// This mirrors OpenMsgDeleteProfile with the flags swapped. Nothing is deactivated here,
		// so the parts stay active.
		ScriptBgDeleteProfile.bClosing = true;
		ScriptBtnOkDeleteProfile.bClosing = true;
		ScriptBtnCancelDeleteProfile.bClosing = true;

		ScriptBgDeleteProfile.bOpening = false;
		ScriptBtnOkDeleteProfile.bOpening = false;
		ScriptBtnCancelDeleteProfile.bOpening = false;

		// Alpha stays 1 here, so every part is reset to opaque white at the moment closing starts.
		Color zeroAlpha = Vector4.one;

		SpRendBgDeleteProfile.color = zeroAlpha;
		SpRendBtnOkDeleteProfile.color = zeroAlpha;
		SpRendBtnCancelDeleteProfile.color = zeroAlpha;
		SpTMeshTitleBtnOkDeleteProfile.color = zeroAlpha;
		SpTMeshTitleBtnCancelDeleteProfile.color = zeroAlpha;
		SpTMeshText1BgDeleteProfile.color = zeroAlpha;
		SpTMeshText2BgDeleteProfile.color = zeroAlpha;

		ScCompChImgBehavBtnOkDeleteProfile.SetInActive( false );
		ScCompChImgBehavBtnCancelDeleteProfile.SetInActive( false );
	}

	/// <summary>
	/// обработка события открытия меню
	/// </summary>
	/// <param name="OpeningSubMenu">Открываемое сабменю</param>
	public static void PrepareForOpenSubMenu( MainMenuGlobClass.En_typeSubMenu OpeningSubMenu)
	{
		// Only the options case can set a non-zero offset; every other case leaves it at zero.
		Vector3 offset_pos_v3 = Vector3.zero;

		// если подменюшка не изменилась, то и не нужно менять,
		// т.е. нет причин как-либо волновать по этому поводу.
		if( OpeningSubMenu == CurOpenSubMenu)
		{
			// A repeated request for the same submenu re-registers and reopens nothing. For
			// example, pressing credits while credits is open ends here, and so does asking for
			// empty while empty.
			return;
		}
			
		string Name_bgMenuObj = String.Empty;

		ManagerGlobaLFunc PManagerGlobaLFunc;
		int iCountPlayers;
		string tPlayerName, tCurrentPlayerName;
		player_mm_profileClass player_mm_profile_comp;
		Vector3 tV3;

		if( OpeningSubMenu != MainMenuGlobClass.En_typeSubMenu.difficult )
			MainMenuGlobClass.F_run_game_ater_difficult = false;

		// The flag above is cleared for every target except difficult, so it only survives when
		// the difficulty submenu opens. Each case sets CurOpenSubMenu and Name_bgMenuObj, and an
		// empty name after the switch means close.
		switch(OpeningSubMenu)
		{
			//------------------------------------------------------------------
			// case credits
			//------------------------------------------------------------------
		case (MainMenuGlobClass.En_typeSubMenu.credits):
			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.credits;

			// The list is registered under "credits" (index 3) only the first time. Later openings
			// find the key already present and reuse that entry. The difficult, options and
			// profile cases follow the same pattern with indexes 2, 1 and 4.
			if( !ManagerRenderMenuClass.IsKeyAlreadyInDictionary(BufNameSubMenu[3]) )
			{
				ManagerRenderMenuClass.AddObjToDictionaryRendMenu( BufNameSubMenu[3],  null, ListCredits );
			}

			/// установка локальных переменных имен игровых объектов
			Name_bgMenuObj = "BgCreditsMenu";

			break;


			//------------------------------------------------------------------
			// case Difficult
			//------------------------------------------------------------------
		case (MainMenuGlobClass.En_typeSubMenu.difficult):
			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.difficult;

			if( !ManagerRenderMenuClass.IsKeyAlreadyInDictionary(BufNameSubMenu[2]) )
			{
				ManagerRenderMenuClass.AddObjToDictionaryRendMenu( BufNameSubMenu[2],  null, ListDifficult );
			}

			/// установка локальных переменных имен игровых объектов
			Name_bgMenuObj = "BgDifficultMenu";

			break;

			//------------------------------------------------------------------
			// case Options
			//------------------------------------------------------------------
		case ( MainMenuGlobClass.En_typeSubMenu.options ):

			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.options;

			if( !ManagerRenderMenuClass.IsKeyAlreadyInDictionary(BufNameSubMenu[1]) )
			{
				ManagerRenderMenuClass.AddObjToDictionaryRendMenu( BufNameSubMenu[1],  null, ListOptions );
			}

			/// установка локальных переменных имен игровых объектов
			Name_bgMenuObj = "BgOptionsMenu";

			UnityEngine.SceneManagement.Scene curScene = UnityEngine.SceneManagement.SceneManager.GetActiveScene();
			// Outside the scene named main_menu, the options menu is shifted by (3.5, 0.25, 0).
			if( curScene.name != "main_menu" )
			{
				offset_pos_v3 = new Vector3( 3.5f, 0.25f, 0.00f );
			}

			break;

			//------------------------------------------------------------------
			// case Profile
			//------------------------------------------------------------------
		case ( MainMenuGlobClass.En_typeSubMenu.profile ):

			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.profile;

			if( !ManagerRenderMenuClass.IsKeyAlreadyInDictionary(BufNameSubMenu[4]) )
			{
				ManagerRenderMenuClass.AddObjToDictionaryRendMenu( BufNameSubMenu[4],  null, ListProfile );
			}

			/// заполнение квадратиков профилей игроков
			PManagerGlobaLFunc = ManagerGlobaLFunc.Instance;
			// Walks the player slots from index 0 until GetPlayerNameByIndex returns String.Empty.
			// Every index reached must stay below six, the length of BufYPosProfile, and below the
			// count of ListPlayersProfile.
			iCountPlayers = 0;
			tPlayerName = PManagerGlobaLFunc.GetPlayerNameByIndex( iCountPlayers );
			tCurrentPlayerName = PManagerGlobaLFunc.GetCurrentPlayerName();

			while( String.Compare(tPlayerName, String.Empty) != 0 )
			{
				var tObj = ListPlayersProfile[iCountPlayers];
				player_mm_profile_comp = tObj.GetComponent<player_mm_profileClass>();

				// The box and text renderers are shown and both animators disabled before the
				// positions below are written.
				player_mm_profile_comp.compRender.enabled= true;
				player_mm_profile_comp.compRenderText.enabled = true;
				player_mm_profile_comp.compTextMesh.text = tPlayerName;

				player_mm_profile_comp.animatorComp.enabled = false;
				player_mm_profile_comp.compScriptText.animatorComp.enabled = false;

				// A slot is marked selected only when its name matches the current player's name;
				// every other slot filled here is set unselected.
				if( String.Compare(tPlayerName, tCurrentPlayerName) == 0 )
				{
					player_mm_profile_comp.SetSelectedPlayerState( true );
				}
				else
				{
					player_mm_profile_comp.SetSelectedPlayerState( false );
				}

				// The box's initial_position keeps the box's own x and z and takes y from the
				// table. For example, slot 2 gets y = 0.4818318.
				tV3 = ListPlayersProfile[iCountPlayers].transform.position;
				tV3.y = BufYPosProfile[iCountPlayers];
				player_mm_profile_comp.initial_position = tV3;

				// The text is moved to its slot's y, and its script's initial_position records
				// that same point.
				tV3 = player_mm_profile_comp.compTransformText.position;
				tV3.y = BufYPosProfile[iCountPlayers];
				player_mm_profile_comp.compTransformText.position = tV3;

				player_mm_profile_comp.compScriptText.initial_position = tV3;

				// The box itself is then placed at the text's position, moved one unit further
				// along z.
				tV3.z = tV3.z + 1.0f;
				tObj.transform.position = tV3;

				tObj.GetComponent<BoxCollider2D>().enabled = true;				// коллайдер

				iCountPlayers++;
				// The next name is fetched at the bottom, so the loop stops before touching a slot
				// that has no player.
				tPlayerName = PManagerGlobaLFunc.GetPlayerNameByIndex( iCountPlayers );
			}
			Name_bgMenuObj = "BgProfileMenu";

			break;

			//------------------------------------------------------------------
			// case MsgFound
			//------------------------------------------------------------------
		case ( MainMenuGlobClass.En_typeSubMenu.msg_found ):

			offset_pos_v3 = Vector3.zero;
			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.msg_found;

			// Unlike the other cases, the key is removed and the list rebuilt on every opening.
			// The list then holds the dialog background first, followed by its direct children in
			// index order; childCount does not count grandchildren.
			ManagerRenderMenuClass.RemoveKeyFromDictionaryRendMenu( BufNameSubMenu[5] );

			ListMsgFound = new List<GameObject>();
			ListMsgFound.Add( ManagerDialog.ObjBgMsgFound );
			for( int i = 0; i < ManagerDialog.ObjBgMsgFound.transform.childCount; i++ )
			{
				ListMsgFound.Add( ManagerDialog.ObjBgMsgFound.transform.GetChild(i).gameObject );
			}
			ManagerRenderMenuClass.AddObjToDictionaryRendMenu( BufNameSubMenu[5],  null, ListMsgFound );

			Name_bgMenuObj = "bg_msg_found";

			break;

		default:

			// Reached for empty, the only value not handled above. The optmenu bit of the
			// open-interface mask is cleared.
			ManagerGlobaLFunc.SetMaskOpenedInterface( false, En_maskInterface.optmenu );
			CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.empty;
			Name_bgMenuObj = String.Empty;

			break;
		}

		// An empty name means nothing is shown: the render menu is closed and no parameters are
		// built.
		if( String.IsNullOrEmpty(Name_bgMenuObj) )
		{
			ManagerRenderMenuClass.CloseRenderMenu();
			return;
		}

		//============================= render parameters
		//
		//=============================

		RenderMenuParameters tRenderMenuParameters = new RenderMenuParameters();

		tRenderMenuParameters.offset_pos_v3 = offset_pos_v3;
		tRenderMenuParameters.Name_bgMenuObj = Name_bgMenuObj;
		tRenderMenuParameters.Make_case_for_active = ManagerRenderMenuClass.En_condition_enable.if_rend_enable;
		// No buttons are passed: the count is 0 and the buffer is null.
		tRenderMenuParameters.countAllButtons = 0;
		tRenderMenuParameters.BufObjButtons = null;

		// The enum value indexes the name table; for example, profile (4) gives "profile", the
		// same key that the switch registered.
		tRenderMenuParameters.keyDictName = BufNameSubMenu[(int)CurOpenSubMenu];		// имя подменюшки

		// openType is fixed to horiz_bands, so of the two branches below only the second runs, and
		// countDivParts becomes 9.
		tRenderMenuParameters.openType = ManagerRenderMenuClass.En_opening_type.horiz_bands;
		if( tRenderMenuParameters.openType == ManagerRenderMenuClass.En_opening_type.one_band )
		{
			tRenderMenuParameters.countDivParts = 6;
		}
		else if( tRenderMenuParameters.openType == ManagerRenderMenuClass.En_opening_type.horiz_bands )
		{
			tRenderMenuParameters.countDivParts = 9;
		}

		tRenderMenuParameters.sourceLayer = "Interface";
		tRenderMenuParameters.CurOpenSubMenu = CurOpenSubMenu;

		ManagerRenderMenuClass.OpenRenderMenu( tRenderMenuParameters );
	}

	/// <summary>
	/// обработчик события открытия подменю
	/// </summary>
	public static void OnScale3dOpened()
	{
		ManagerGlobaLFunc PManagerGlobaLFunc = ManagerGlobaLFunc.Instance;
		// Does nothing unless the profile submenu is the current one.
		if( MainMenuGlobClass.CurOpenSubMenu == MainMenuGlobClass.En_typeSubMenu.profile )
		{
			if( MainMenuGlobClass.F_need_create_new_player == true)		// нужно создать нового игрока - нажимаем кнопку нового профиля
			{
				// SendMessage on a component reaches every script on its GameObject. As a result,
				// the new-profile button's mOnMouseDown handler runs as if the button were
				// pressed, even if that handler is private.
				MainMenuGlobClass.PObjBtnNewProfile.GetComponent<buttonfont_chang_img_behav>().SendMessage( "mOnMouseDown" );
			}
			else
			{
				// With no players, the delete button gets SetInActive(false); otherwise it gets
				// true. For example, three saved players give true.
				if( PManagerGlobaLFunc.GetPlayersCount() != 0)
				{
					MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive( true );
				}
				else
				{
					MainMenuGlobClass.PBtnDeleteMmProfileImgChBehav.SetInActive( false );
				}

				// The new-profile button gets SetInActive(false) only when the player count equals
				// DEF_count_player_profile, which is 6 unless it is changed. A count of 5 gives
				// true.
				if( PManagerGlobaLFunc.GetPlayersCount() == MainMenuGlobClass.DEF_count_player_profile )
				{
					MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive( false );
				}
				else
				{
					MainMenuGlobClass.PBtnNewMmProfileImgChBehav.SetInActive( true );
				}
			}
		}
	}
}
