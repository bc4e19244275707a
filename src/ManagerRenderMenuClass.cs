/*
 * Builds, animates and tears down panel menus from named sets of scene objects. OpenRenderMenu
 * finds the background object in a set, creates grid buttons, renders the set once through a
 * texture camera, cuts the picture into vertical or horizontal strips and plays them; the strip
 * callbacks then bring back the live objects and unlock the mouse. CloseRenderMenu captures the
 * open menu as one image, hides the live objects and lets that image animate out, and
 * CallOnEndCloseFullImage finishes the close and opens any menu that was waiting. All state is
 * static, so only one menu is open at a time, and SetReferenceTextureCamera must run before any
 * open or close.
 */
using UnityEngine;
using System;
using SKienzle.TexturePacker; // needed for atlas
using System.Collections.Generic;

/// <summary>
/// Static holder of all menu state; the strip objects and the image object it creates call back
/// into the CallOnEnd* methods to advance the animation.
/// </summary>
public static class ManagerRenderMenuClass  // статич класс для формирования меню
{
	/// <summary>
	/// Button sprites for the non-atlas path, loaded from Resources on each open whose path is
	/// non-empty; an empty path keeps the sprite from the last open that loaded it.
	/// </summary>
	private static Sprite pSpriteGamed;
	private static Sprite pSpriteOpened;
	private static Sprite pSpriteNotAccess;

	/// <summary>
	/// Increased once per open and built into every created object name and each button's id_menu,
	/// so objects from successive opens get different names.
	/// </summary>
	private static int ID_Menu = 0;
	/// <summary>
	/// Single full-panel image that plays the close animation; destroyed in
	/// CallOnEndCloseFullImage.
	/// </summary>
	private static GameObject ScrShotMenuObj;
	/// <summary>
	/// Strip objects of the current opening, indexed in the order they are cut; sized to
	/// countDivParts on each open.
	/// </summary>
	private static GameObject[] BufScrShotMenuPartsObj;
	private static int countDivParts;

	/// <summary>
	/// Activation rule saved at open so CallOnEndOfLastScaleOpen can reactivate objects the same
	/// way once the strips finish.
	/// </summary>
	private static En_condition_enable Make_active_on_open;

	private static RuntimeAnimatorController AnimCtrlResScrShot;
	private static RuntimeAnimatorController AnimCtrlResScrShotFull;

	/// <summary>
	/// The list for the open key, taken by reference from DictSetOfRendMenu, so removing nulls or
	/// adding BufObjButtons here changes the stored set itself.
	/// </summary>
	private static List<GameObject> ListBufOpenMenuObjs = null;
	/// <summary>
	/// Objects created by an open (buttons and their title text) that are destroyed on close or at
	/// the start of the next open; created in SetReferenceTextureCamera.
	/// </summary>
	private static List<GameObject> ListBufDeleteAfterCloseObjs = null;

	/// <summary>
	/// Layer that the strips, the close image and the restored menu objects are drawn on; "Default"
	/// when the parameters give none.
	/// </summary>
	private static string sourceLayer;

	// - словарь наборов для ззависимостей меню. ключ набор - список {Фон,Возвращаемые к незадействованному слою - там же крестик}
	private static Dictionary<string, List<GameObject>> DictSetOfRendMenu = null;

	/// <summary>
	/// Background of the open menu, found by name in OpenRenderMenu; its position and
	/// SpriteRenderer bounds set the camera placement and the capture size.
	/// </summary>
	public static GameObject bgMenuObj = null;

	/// <summary>
	/// Capture size in pixels, 100 per world unit of the background, saved at open so
	/// CloseRenderMenu captures at the same size.
	/// </summary>
	private static int width_pix_rend;
	private static int height_pix_rend;

	/// <summary>
	/// Key of the open menu; null or empty means none is open, and CallOnEndCloseFullImage sets it
	/// to empty.
	/// </summary>
	private static string openedKeyMenu = null;

	/// <summary>
	/// Request saved when OpenRenderMenu finds a menu already open; CallOnEndCloseFullImage opens
	/// it after the close and OpenRenderMenu clears it at its end.
	/// </summary>
	private static RenderMenuParameters PNextForOpenRendParam = null;

	// для горизонтального открытия
	private static int countOpenedHorizBands;

	public enum En_condition_enable
	{
		all,	// активируется для всех объектов - родителей
		nothing, // не активируется вообще ничего
		if_rend_enable // только для объекта у которого компонент renderer присутствует и включен
	}

	public enum En_opening_type
	{
		vert_bands,      // создание объекта открытия раздвоением, создаются верт полоски  
		horiz_bands,      // открытие горизонтальными полосками
		one_band
	}

	/// <summary>
	/// Opening style of the last open; CloseRenderMenu checks it to choose between the animated
	/// close and the instant one.
	/// </summary>
	private static En_opening_type typeOfOpen = En_opening_type.vert_bands;
	

	public static Camera PTextureCamera; 

	// - задаем ссылку на камеру которая рисует текстуру и которая на нее перенесена
	public static void SetReferenceTextureCamera (Camera PCamera)
	{
		// Must be called before OpenRenderMenu or CloseRenderMenu: it loads both animator
		// controllers (strip one and full-image one) and creates the delete list that the open
		// code empties straight away.
		PTextureCamera = PCamera;

			// Создание аниматоров
		AnimCtrlResScrShot = Resources.Load("Images/Menu/RenderMenu/ScrShotMenuObj_1_0", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
		AnimCtrlResScrShotFull = Resources.Load("Images/Menu/RenderMenu/ScrShotMenuObj_1", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;

		ListBufDeleteAfterCloseObjs = new List<GameObject>();
	}

	/// <summary>
	/// A null or empty key is ignored. A new key gets a list of gObjAdd (when not null) followed by
	/// every item of ListgObjAdd; for a key that exists, only gObjAdd is appended and ListgObjAdd
	/// is not read.
	/// </summary>
	public static void AddObjToDictionaryRendMenu (string keyName, GameObject gObjAdd, List<GameObject> ListgObjAdd = null)
	{
		if (!String.IsNullOrEmpty(keyName))
		{
			if (DictSetOfRendMenu == null) DictSetOfRendMenu = new Dictionary<string, List<GameObject>>();

			List<GameObject> ListgObj;

			// The dictionary is created lazily on the first add, so before that every lookup below
			// treats it as empty.
			if (DictSetOfRendMenu.ContainsKey(keyName))
			{
				if (DictSetOfRendMenu.TryGetValue(keyName, out ListgObj))
				{
					ListgObj.Add (gObjAdd);
				}
				return;
			}

			ListgObj = new List<GameObject>();
			if (gObjAdd != null) ListgObj.Add (gObjAdd);
			if (ListgObjAdd != null) ListgObj.AddRange (ListgObjAdd);

		   	DictSetOfRendMenu.Add (keyName, ListgObj);
		}
	}

	/// <summary>
	/// Drops only the set entry; the GameObjects in it are neither disabled nor destroyed.
	/// </summary>
	public static void RemoveKeyFromDictionaryRendMenu (string keyName)
	{
		if (!String.IsNullOrEmpty(keyName))
		{
			if (DictSetOfRendMenu != null)
			{	
				if (DictSetOfRendMenu.ContainsKey(keyName))
				{
					DictSetOfRendMenu.Remove(keyName);
				}
			}
		}
	}

	/// <summary>
	/// False while no set has ever been added, since the dictionary does not exist yet.
	/// </summary>
	public static bool IsKeyAlreadyInDictionary (string keyName)
	{
		bool Res = false;

		if (DictSetOfRendMenu != null)
		{	
			if (DictSetOfRendMenu.ContainsKey(keyName))
			{
				Res = true;
			}
		}
		return Res;
	}

	/// <summary>
	/// Callers see null before the first open and an empty string after a close.
	/// </summary>
	public static string GetOpenedKeyMenu()
	{
		return openedKeyMenu;
	}

	/// <summary>
	/// Opening runs in one call up to the strip animation: checks, pending-menu handling, preparing
	/// the set, creating buttons, one camera render, cutting strips. The rest happens in the
	/// callbacks CallOnEndPartOfScaleOpen, CallOnEndMoveHorizBand and CallOnEndOfLastScaleOpen,
	/// with the mouse locked until the last of them.
	/// </summary>
	public static void OpenRenderMenu (RenderMenuParameters pRenderParameters)
	{
		RenderTexture RendTex;

		// Reset here because CallOnEndMoveHorizBand counts finished bands from zero for each
		// horizontal opening.
		countOpenedHorizBands = 0;

		if (String.IsNullOrEmpty(pRenderParameters.keyDictName)) return; // - обязательно должен быть задан ключ для словаря - иначе нечего вызывать
		if (DictSetOfRendMenu == null) return;
		if (!DictSetOfRendMenu.ContainsKey(pRenderParameters.keyDictName)) return; // - такого ключа не существует

		// While a menu is open, the request is stored and the current menu closed; the stored
		// request is opened from CallOnEndCloseFullImage, so this call returns without changing
		// the open menu.
		if (!String.IsNullOrEmpty(openedKeyMenu))  
		{
			PNextForOpenRendParam = pRenderParameters;
			CloseRenderMenu();
			return;
		}

		MainMenuGlobClass.CurOpenSubMenu = pRenderParameters.CurOpenSubMenu;
		// Full lock stays until CallOnEndOfLastScaleOpen unlocks it after the last strip.
		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);

		openedKeyMenu = pRenderParameters.keyDictName;

		countDivParts = pRenderParameters.countDivParts;

		// Objects left from the previous open are destroyed right away so that its buttons are not
		// in this capture.
		while (ListBufDeleteAfterCloseObjs.Count != 0) 
		{
			GameObject pObj = ListBufDeleteAfterCloseObjs[0];
			ListBufDeleteAfterCloseObjs.RemoveAt(0);

			if (pObj != null)
			{
				UnityEngine.Object.DestroyImmediate (pObj);
			}
		}

		// A null or empty sourceLayer falls back to "Default", the layer the strips and restored
		// objects will use.
		if (String.IsNullOrEmpty(pRenderParameters.sourceLayer))
		{
			sourceLayer = "Default";
		}
		else
		{
			sourceLayer = pRenderParameters.sourceLayer;
		}

		// The list is the stored one, not a copy, so the null removal below cleans the set
		// permanently.
		DictSetOfRendMenu.TryGetValue (pRenderParameters.keyDictName, out ListBufOpenMenuObjs);
		if (ListBufOpenMenuObjs != null)
		{
			int i = 0;

			Make_active_on_open = pRenderParameters.Make_case_for_active;

			// Index i advances only when the item is kept, because RemoveAt shifts the next item
			// into slot i; e.g. [a, null, b] checks a, removes null, then checks b at index 1.
			while (i < ListBufOpenMenuObjs.Count)
			{
				GameObject pObj = ListBufOpenMenuObjs[i];

				if (pObj == null)
				{
					ListBufOpenMenuObjs.RemoveAt(i);
					continue;
				}
				else
				{
					i++;
				}

				pObj.layer = LayerMask.NameToLayer("RendTexture_camera"); // - выключаем камеру отображения 3д игры, иначе при рисовании скриншота уже отрисованные пункты меню будут рисвоываться еще раз - друг поверх друга
				switch (pRenderParameters.Make_case_for_active)
				{
					case En_condition_enable.all:
						pObj.SetActive(true);
					break;

					case En_condition_enable.if_rend_enable: // - только если компонент render на объекте существует и активен
						if (pObj.GetComponent<Renderer>() != null && pObj.GetComponent<Renderer>().enabled) pObj.SetActive(true);
						break;

						default:
						break;
				}

				// The capture below needs bgMenuObj, so one set object must be named exactly
				// Name_bgMenuObj and have a SpriteRenderer; the last matching object wins.
				if (String.Compare(pObj.name, pRenderParameters.Name_bgMenuObj) == 0)
				{
					bgMenuObj = pObj;
					if (bgMenuObj.GetComponent<subbg_for_rend_menu_class>() == null)
					{
						bgMenuObj.AddComponent<subbg_for_rend_menu_class>();
					}
				}

				// - вариант 31 января 18 - создание окна рендер меню тянущегося как во всю ширину так и в высоту
				I3dScaleInitParam pParam = pObj.GetComponent<I3dScaleInitParam>();
				if (pParam != null)
				{
					pParam.SetInitialParameters (pRenderParameters.offset_pos_v3);
				}
			}
		}

		// Increased before buttons and strips are named, so all objects of this open share the new
		// number.
		ID_Menu++;

		// -  пробегаемся по кол всех кнопок - создавая на поле три набора объектов (onOpened, onActive, onGamed)
		Vector3 tempPos;
		tempPos.z = pRenderParameters.UpLeftPosBtn.z;

		// Without an atlas, the three state sprites come from Resources paths; with an atlas, the
		// button behaviours get names and sprites from the parameters instead.
		if(!pRenderParameters.b_use_atlas_for_btn)
		{
			if(!String.IsNullOrEmpty(pRenderParameters.path_gamed_btn_texture_set))
				pSpriteGamed = Resources.Load (pRenderParameters.path_gamed_btn_texture_set, typeof(Sprite)) as Sprite;

			if(!String.IsNullOrEmpty(pRenderParameters.path_not_access_btn_texture_set))
				pSpriteNotAccess = Resources.Load (pRenderParameters.path_not_access_btn_texture_set, typeof(Sprite)) as Sprite;

			if(!String.IsNullOrEmpty(pRenderParameters.path_opened_btn_texture_set))
				pSpriteOpened = Resources.Load (pRenderParameters.path_opened_btn_texture_set, typeof(Sprite)) as Sprite;
		}

		// Buttons are created only when countAllButtons is not zero and no ready-made
		// BufObjButtons are given; bufStateButtons (and BufFontText for text buttons) must have at
		// least countAllButtons entries.
		if (pRenderParameters.countAllButtons != 0)
		{
			if (pRenderParameters.BufObjButtons == null)
			{

				for (int i = 0; i < pRenderParameters.countAllButtons; i++)
				{
					GameObject BufObj = new GameObject();
					ListBufDeleteAfterCloseObjs.Add (BufObj);
					BufObj.name = "btn_rendmenu_"+ID_Menu+"_"+i;
					BufObj.layer = LayerMask.NameToLayer("RendTexture_camera");

					SpriteRenderer pSprRend = BufObj.AddComponent<SpriteRenderer>();

					// - проверка возможности добавления текста поверх данного меню - и использования спрайта
					if(!pRenderParameters.b_use_atlas_for_btn)
					{
						// State 0 takes pSpriteNotAccess, 1 pSpriteOpened, 2 pSpriteGamed; any
						// other value leaves the SpriteRenderer without a sprite.
						if (pRenderParameters.bufStateButtons [i] == 0)
						{
							pSprRend.sprite = pSpriteNotAccess;

						}
						else
						{
							if (pRenderParameters.bufStateButtons [i] == 1)
							{
								pSprRend.sprite = pSpriteOpened;

							}
							else
							{
								if (pRenderParameters.bufStateButtons [i] == 2)
								{
									pSprRend.sprite = pSpriteGamed;
								}
							}
						}
						BufObj.AddComponent<BoxCollider2D>();
					}
					else
					{
						if(!pRenderParameters.b_use_font_text)
						{
							button_chang_img_behav pBtn = BufObj.AddComponent<button_chang_img_behav>();

							StructDefineGuiBtn pBufStruct;

							// With an atlas, state 0 uses the not-access images, or the opened
							// images when b_use_inactive_as_notaccess is set; state 1 uses the
							// opened images and every other state the gamed images. Hover, pressed
							// and inactive names are the base name plus "_h", "_d" and "_i".
							if (pRenderParameters.bufStateButtons [i] == 0)
							{
								if (!pRenderParameters.b_use_inactive_as_notaccess)
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_not_access;
									pBufStruct.nameNorm = pRenderParameters.name_not_access_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_not_access_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_not_access_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_not_access_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_notaccess;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_notaccess;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_notaccess;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_notaccess;
								}
								else
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_opened;
									pBufStruct.nameNorm = pRenderParameters.name_opened_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_opened_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_opened_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_opened_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_opened;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_opened;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_opened;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_opened;
								}
							}
							else
							{
								if (pRenderParameters.bufStateButtons [i] == 1)
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_opened;
									pBufStruct.nameNorm = pRenderParameters.name_opened_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_opened_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_opened_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_opened_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_opened;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_opened;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_opened;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_opened;
								}
								else
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_gamed;
									pBufStruct.nameNorm = pRenderParameters.name_gamed_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_gamed_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_gamed_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_gamed_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_gamed;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_gamed;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_gamed;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_gamed;
								}
							}

							pBtn.InitMyButton(pBufStruct);

							BufObj.AddComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
						}
						else
						{
							// - кнопки - текстом - телом не меняются (картинками текст меняем)
							buttonfont_chang_img_behav pBtn = BufObj.AddComponent<buttonfont_chang_img_behav>(); // - фактически текстовые кнопки

							StructDefineGuiBtnWithFont pBufStruct;

							if (pRenderParameters.bufStateButtons [i] == 0)
							{
								if (!pRenderParameters.b_use_inactive_as_notaccess)
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_not_access;
									pBufStruct.nameNorm = pRenderParameters.name_not_access_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_not_access_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_not_access_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_not_access_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_notaccess;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_notaccess;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_notaccess;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_notaccess;
								}
								else
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_opened;
									pBufStruct.nameNorm = pRenderParameters.name_opened_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_opened_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_opened_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_opened_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_opened;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_opened;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_opened;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_opened;
								}
							}
							else
							{
								if (pRenderParameters.bufStateButtons [i] == 1)
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_opened;
									pBufStruct.nameNorm = pRenderParameters.name_opened_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_opened_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_opened_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_opened_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_opened;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_opened;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_opened;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_opened;

								}
								else
								{
									pBufStruct.numAtlas = (byte)pRenderParameters.num_atlas_gamed;
									pBufStruct.nameNorm = pRenderParameters.name_gamed_image_btn;
									pBufStruct.nameHover = pRenderParameters.name_gamed_image_btn+"_h";
									pBufStruct.namePressed = pRenderParameters.name_gamed_image_btn+"_d";
									pBufStruct.nameInActive = pRenderParameters.name_gamed_image_btn+"_i";

									pBufStruct.SpriteNorm = pRenderParameters.SpriteNorm_gamed;
									pBufStruct.SpriteHover = pRenderParameters.SpriteHover_gamed;
									pBufStruct.SpritePressed = pRenderParameters.SpritePressed_gamed;
									pBufStruct.SpriteInActive = pRenderParameters.SpriteInActive_gamed;
								}
							}

							// -  остальные параметры - одинаковые для всех положений
							pBufStruct.characterSize = 0.18f;
							pBufStruct.ColorHover = Color.white;
							pBufStruct.ColorInActive = Color.white;
							pBufStruct.ColorNormal = Color.white;
							pBufStruct.ColorPressed = Color.white;
							pBufStruct.fontSize = 24;
							pBufStruct.fontStyle = FontStyle.Normal;
							pBufStruct.bCopyTag = false;
							pBufStruct.bMakeAsChild = true;
							pBufStruct.fontTemplateType = En_typeFontTemplate.arial_font;
							pBufStruct.textRotation = Quaternion.identity;

							pBufStruct.posOffset = pRenderParameters.v3_offset_text_pos;
							pBufStruct.Text = pRenderParameters.BufFontText[i];

							pBtn.InitMyButton(pBufStruct);

							// The title text object is listed too, so it is destroyed with its
							// button on close or on the next open.
							ListBufDeleteAfterCloseObjs.Add(pBtn.GetTitleTextObj());

							BufObj.AddComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);

							// Only for text buttons: a state-0 button that borrowed the opened
							// images is then put into its inactive look through
							// SetInActive(false).
							if ((pRenderParameters.bufStateButtons[i] == 0) && (pRenderParameters.b_use_inactive_as_notaccess))
							{
								pBtn.SetInActive(false);
							}
						}
					}

					// - кнопка назначения
					btn_render_menu_class pBtnClass = BufObj.AddComponent<btn_render_menu_class>();
					pBtnClass.id_menu = ID_Menu;
					pBtnClass.btn_num = i;
					pBtnClass.state_btn = pRenderParameters.bufStateButtons[i];

					// - расчет положения
					int CurCol = i % pRenderParameters.count_btn_in_row;
					int CurRow = Mathf.FloorToInt(i/pRenderParameters.count_btn_in_row);

					tempPos.x = pRenderParameters.UpLeftPosBtn.x + CurCol * pRenderParameters.step_btn_X;
					tempPos.y = pRenderParameters.UpLeftPosBtn.y + CurRow * pRenderParameters.step_btn_Y;
					BufObj.transform.position = tempPos;
				} // - конец цикла цоздания кнопок рендер объектов
			}
			else
			{
				// Ready-made buttons get the same activation rule and capture layer and are
				// appended to the set list, so the close and the final reveal treat them like the
				// set's own objects.
				foreach (GameObject pObj in pRenderParameters.BufObjButtons)
				{
					switch (pRenderParameters.Make_case_for_active)
					{
					case En_condition_enable.all:
						pObj.SetActive(true);
						break;
						case En_condition_enable.if_rend_enable: // - только если компонент render на объекте существует и активен
						if (pObj.GetComponent<Renderer>().enabled) pObj.SetActive(true);
						break;

						default:
						break;
					}

					pObj.layer = LayerMask.NameToLayer("RendTexture_camera");
					ListBufOpenMenuObjs.Add(pObj);
				}
			}
		}

		// - Создание текстуры фона
		PTextureCamera.gameObject.SetActive(true);

		//-  позиционируем текстурную камеру над (в привязке) к фоновому объекту (в нем уже должны быть все объекты меню - инструментария)
		// -  начало скриншота  - с координат верхнего левого угла фона + путь смещения + высоту текстуру

		Vector3 pos_textCamera = bgMenuObj.transform.position;
		// The camera is centred on the background and kept at z = -10, so the render shows the
		// whole panel from the front.
		pos_textCamera.z = -10;
		(PTextureCamera.gameObject).transform.position = pos_textCamera;

		Vector3 p_SizeBg = ((bgMenuObj.GetComponent<SpriteRenderer>()).bounds).size;

		// Aspect and orthographic size make the view match the background bounds exactly; e.g. a
		// 6.4 x 4.8 background gives aspect 1.333 and size 2.4.
		PTextureCamera.aspect = (p_SizeBg.x)/(p_SizeBg.y);
		PTextureCamera.orthographicSize = (p_SizeBg.y)/2f; 

		// 100 pixels per unit matches the default pixels-per-unit of Sprite.Create, so a strip
		// made from N pixels is N/100 units wide in the world, the same size as the part of the
		// panel it shows; 6.4 x 4.8 units gives 640 x 480 pixels.
		width_pix_rend = (int)((p_SizeBg.x)*100f);
		height_pix_rend = (int)((p_SizeBg.y)*100f);

		// One render into a new texture with a 16-bit depth buffer; the strip code reads pixels
		// from it while it is the active render texture.
		RendTex = new RenderTexture(width_pix_rend, height_pix_rend, 16, RenderTextureFormat.Default);
		PTextureCamera.targetTexture = RendTex;
		PTextureCamera.Render();

		// ReadPixels copies from the active render texture, so this must stay set until all strips
		// are read.
		RenderTexture.active = RendTex; 

		typeOfOpen = pRenderParameters.openType;

		if (pRenderParameters.openType == En_opening_type.vert_bands)
		{
			// -  для скринтщотиа - разделение - создаем набор текстур  
		

			BufScrShotMenuPartsObj = new GameObject[pRenderParameters.countDivParts];

			float rectWidth;
			int	rectCurX=0, rectCurW=0;

			tempPos = bgMenuObj.transform.position;
			tempPos.x = (bgMenuObj.GetComponent<SpriteRenderer>()).bounds.min.x;

			Texture2D TextProv;
			// Vertical strips start flattened to 2.5% of their height.
			Vector3 Scale_ = new Vector3 (1f, 0.025f, 1f); // - для вертикального формирование 

			// Strip width is truncated to whole pixels; e.g. 640 pixels in 4 parts gives 160
			// pixels per strip and 1.6 world units for placement.
			rectCurW=(int)(((p_SizeBg.x)*100f)/pRenderParameters.countDivParts);
			rectWidth = (p_SizeBg.x)/pRenderParameters.countDivParts;
			for (int i = 0; i < pRenderParameters.countDivParts; i++)
			{


				// For 640 pixels and 4 strips: strip 0 reads columns 0..159; strips 1 and 2 read
				// 164 columns starting 2 before their slot (158 and 318), overlapping both
				// neighbours by 2; strip 3 at 480 fails the test (480+160+1 > 640) and reads
				// exactly 160 columns, so the read never passes the right edge.
				if (rectCurX+rectCurW+1 <= width_pix_rend) // - для начало ректа - надо плюс единичку - иначе все выходит срезанное на я от того что плюс 1 это точно две
				{
					if (rectCurX == 0)
					{
						TextProv = new Texture2D(rectCurW, height_pix_rend, TextureFormat.RGBA32, false);
						TextProv.filterMode = FilterMode.Bilinear ;

						TextProv.ReadPixels(new Rect(rectCurX, 0f, (float)rectCurW, height_pix_rend), 0, 0);
					}
					else
					{
						TextProv = new Texture2D(rectCurW+4, height_pix_rend, TextureFormat.RGBA32, false);
						TextProv.filterMode = FilterMode.Bilinear ;

						TextProv.ReadPixels(new Rect(rectCurX-2, 0f, (float)rectCurW+4, height_pix_rend), 0, 0);
					}
				}
				else
				{
					TextProv = new Texture2D(rectCurW, height_pix_rend, TextureFormat.RGBA32, false);
					TextProv.filterMode = FilterMode.Bilinear ;

					TextProv.ReadPixels(new Rect(rectCurX, 0f, (float)rectCurW, height_pix_rend), 0, 0);
				}

				TextProv.Apply();

				BufScrShotMenuPartsObj [i] = new GameObject();
				// Indexes below 10 get a leading zero, e.g. "ScrShotMenuObj_3_07", so names sort
				// in strip order.
				if (i < 10)
				{
					BufScrShotMenuPartsObj [i].name = "ScrShotMenuObj_"+ID_Menu+"_0" + i;
				}
				else
				{
					BufScrShotMenuPartsObj [i].name = "ScrShotMenuObj_"+ID_Menu+"_" + i;
				}

				// Each strip is centred on its slot, measured from the left edge of the
				// background, and placed 0.05 further toward the camera than the one before it.
				BufScrShotMenuPartsObj [i].transform.position = new Vector3 (tempPos.x+i*rectWidth+rectWidth/2, tempPos.y, tempPos.z-i*0.05f);
				BufScrShotMenuPartsObj [i].transform.localScale = Scale_;

				BufScrShotMenuPartsObj [i].layer = LayerMask.NameToLayer(sourceLayer);

				BufScrShotMenuPartsObj [i].AddComponent<ScrShotRendMenuClass>();
				Animator pAnimator = BufScrShotMenuPartsObj [i].AddComponent<Animator>();
				pAnimator.runtimeAnimatorController = AnimCtrlResScrShot;

				SpriteRenderer pImageSpr = BufScrShotMenuPartsObj [i].AddComponent<SpriteRenderer>();

				pImageSpr.sprite = Sprite.Create(TextProv, new Rect(0, 0, TextProv.width, TextProv.height), new Vector2(0.5f, 0.5f));

				// Only strip 0 starts; the others stay inactive until CallOnEndPartOfScaleOpen
				// activates each in turn.
				if (i == 0)
				{
					pAnimator.SetTrigger("F_start_scale");
				}
				else
				{
					BufScrShotMenuPartsObj [i].SetActive(false);
				}

				rectCurX += rectCurW;
			}

		}
		else if (pRenderParameters.openType == En_opening_type.horiz_bands)
		{
			// -  делим на количество горизонтальных полос
			BufScrShotMenuPartsObj = new GameObject[pRenderParameters.countDivParts];

			float rectHeight;
			int	rectCurY=0, rectCurH=0;

			tempPos = bgMenuObj.transform.position;
			tempPos.y = (bgMenuObj.GetComponent<SpriteRenderer>()).bounds.max.y;

			Texture2D TextProv;

			// Horizontal bands are the full width and an equal truncated height; e.g. 480 pixels
			// in 4 bands gives 120-pixel bands of 1.2 units each.
			rectCurH=(int)(((p_SizeBg.y)*100f)/pRenderParameters.countDivParts);
			rectHeight = (p_SizeBg.y)/pRenderParameters.countDivParts;

			float YOfcetBg = (bgMenuObj.GetComponent<SpriteRenderer>()).bounds.max.y;
			// -  определение позиции y для рендер фона
			// = координата верхнего края растянутого спрайта bgmenu - рендер спрайта - ыещать в определенной точке земли
			for (int i = 0; i < pRenderParameters.countDivParts; i++)
			{
				// Both branches read full-width bands of the same size, starting at rectCurY, with
				// no overlap between bands.
				if (rectCurY+rectCurH+1 <= height_pix_rend) // - для начало ректа - надо плюс единичку - иначе все выходит срезанное на я от того что плюс 1 это точно две
				{
					if (rectCurY == 0)
					{
						TextProv = new Texture2D(width_pix_rend, rectCurH, TextureFormat.RGBA32, false);
						TextProv.filterMode = FilterMode.Bilinear ;

						TextProv.ReadPixels(new Rect(0f, 0f, (float)width_pix_rend, (float)rectCurH), 0, 0);
					}
					else
					{
						TextProv = new Texture2D(width_pix_rend, rectCurH, TextureFormat.RGBA32, false);
						TextProv.filterMode = FilterMode.Bilinear ;

						TextProv.ReadPixels(new Rect(0f, (float)(rectCurY), (float)width_pix_rend, rectCurH), 0, 0);
					}
				}
				else
				{
					TextProv = new Texture2D(width_pix_rend, rectCurH, TextureFormat.RGBA32, false);
					TextProv.filterMode = FilterMode.Bilinear ;

					TextProv.ReadPixels(new Rect(0f, (float)(rectCurY), (float)width_pix_rend, rectCurH), 0, 0);
				}

				TextProv.Apply();

				BufScrShotMenuPartsObj [i] = new GameObject();
				if (i < 10)
				{
					BufScrShotMenuPartsObj [i].name = "ScrShotMenuObj_"+ID_Menu+"_0" + i;
				}
				else
				{
					BufScrShotMenuPartsObj [i].name = "ScrShotMenuObj_"+ID_Menu+"_" + i;
				}

				// - координата по центру
				if (i%2 == 0)
				{
					// Band i is centred on its row counted up from the bottom of the background;
					// even bands start a quarter of the panel width right of the panel position
					// and odd bands a quarter left.
					BufScrShotMenuPartsObj [i].transform.position = new Vector3 (tempPos.x+p_SizeBg.x/4, YOfcetBg-p_SizeBg.y+rectHeight*i+rectHeight/2, tempPos.z-i*0.05f);
				}
				else
				{
					BufScrShotMenuPartsObj [i].transform.position = new Vector3 (tempPos.x-p_SizeBg.x/4, YOfcetBg-p_SizeBg.y+rectHeight*i+rectHeight/2, tempPos.z-i*0.05f);
				}

				BufScrShotMenuPartsObj [i].transform.localScale = Vector3.one;

				BufScrShotMenuPartsObj [i].layer = LayerMask.NameToLayer(sourceLayer);

				// Each band receives the background's centre x to move toward, and reports through
				// CallOnEndMoveHorizBand.
				BufScrShotMenuPartsObj [i].AddComponent<ScrShotRendMenuClass>().StartHorizBandMove(bgMenuObj.transform.position.x);

				Animator pAnimator = BufScrShotMenuPartsObj [i].AddComponent<Animator>();
				pAnimator.runtimeAnimatorController = AnimCtrlResScrShot;

				SpriteRenderer pImageSpr = BufScrShotMenuPartsObj [i].AddComponent<SpriteRenderer>();
				pImageSpr.sprite = Sprite.Create(TextProv, new Rect(0, 0, TextProv.width, TextProv.height), new Vector2(0.5f, 0.5f));

				// Unlike the vertical chain, all horizontal bands are triggered at once.
				pAnimator.SetTrigger("F_start_scale");

				rectCurY += rectCurH;
			}
		}

		// Releases the render texture and turns the camera off again, so it only renders during a
		// capture.
		RenderTexture.active = null;

		PTextureCamera.targetTexture = null;
		RendTex.Release();
		UnityEngine.Object.Destroy(RendTex);
		PTextureCamera.gameObject.SetActive(false);

		PNextForOpenRendParam = null;
	}

	/// <summary>
	/// When a horizontal menu is closed for a waiting request, the close is instant; otherwise the
	/// open menu is captured into one image that plays the close animation, and
	/// CallOnEndCloseFullImage must follow when it ends.
	/// </summary>
	public static void CloseRenderMenu() // - закрыть меню отрисованное
	{
		// Instant path: live objects are hidden, created buttons destroyed and the end-of-close
		// step run directly, which then opens the waiting menu.
		if ((typeOfOpen == En_opening_type.horiz_bands) && (PNextForOpenRendParam != null))
		{
			// - просто выключаем fon и кнопки - все останется как сейчас
			foreach (GameObject pObj in ListBufOpenMenuObjs)
			{
				pObj.SetActive(false);
			}

			while (ListBufDeleteAfterCloseObjs.Count != 0) 
			{
				GameObject pObj = ListBufDeleteAfterCloseObjs[0];
				ListBufDeleteAfterCloseObjs.RemoveAt(0);

				if (pObj != null)
				{
					UnityEngine.Object.DestroyImmediate (pObj);
				}
			}
			CallOnEndCloseFullImage ();

			return;
		}

		if (String.IsNullOrEmpty(openedKeyMenu)) return; // - ни один из меню еще не открывался

		ControlMouseEvents.LockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);

		// Both the set and the created buttons move to the capture layer so the texture camera
		// takes them into the closing image.
		foreach (GameObject pObj in ListBufOpenMenuObjs)
		{
			pObj.layer = LayerMask.NameToLayer("RendTexture_camera");
		}

		foreach (GameObject pObj in ListBufDeleteAfterCloseObjs)
		{
			pObj.layer = LayerMask.NameToLayer("RendTexture_camera");
		}

		PTextureCamera.gameObject.SetActive(true);

		RenderTexture RendTex = new RenderTexture(width_pix_rend, height_pix_rend, 16, RenderTextureFormat.Default);
		PTextureCamera.targetTexture = RendTex;
		PTextureCamera.Render();

		RenderTexture.active = RendTex; 

		// The whole capture becomes one texture of the size saved at open, so the image covers the
		// same area as the panel.
		Texture2D NewTex = new Texture2D(width_pix_rend, height_pix_rend, TextureFormat.RGBA32, false);

		NewTex.ReadPixels(new Rect(0, 0, width_pix_rend, height_pix_rend ), 0, 0); // - разделение - какиетот объекты - часть со спрайтам - объекты фона и кнопок
		NewTex.Apply();

		RenderTexture.active = null;
		PTextureCamera.targetTexture = null;
		RendTex.Release();
		UnityEngine.Object.Destroy(RendTex);
		PTextureCamera.gameObject.SetActive(false);

		// The image sits at the background position on sourceLayer, taking the place of the live
		// menu hidden just below.
		ScrShotMenuObj = new GameObject();
		ScrShotMenuObj.name = "ScrShotMenuObj_"+ID_Menu;
		ScrShotMenuObj.transform.position = bgMenuObj.transform.position;

		ScrShotMenuObj.layer = LayerMask.NameToLayer(sourceLayer);
		
		SpriteRenderer ImageSpr = ScrShotMenuObj.AddComponent<SpriteRenderer>();
		ImageSpr.sprite = Sprite.Create(NewTex, new Rect(0, 0, NewTex.width, NewTex.height), new Vector2(0.5f, 0.5f));
		ScrShotMenuObj.AddComponent<ScrShotRendMenuClass>();
		Animator pAnimator = ScrShotMenuObj.AddComponent<Animator>();

		pAnimator.runtimeAnimatorController = AnimCtrlResScrShotFull;
		pAnimator.SetTrigger("F_start_close_scale");

		//- выключаем кнопки
		foreach (GameObject pObj in ListBufOpenMenuObjs)
		{
			// The live objects are hidden only after the image exists, and created buttons are
			// then destroyed; the set objects themselves are kept for the next open.
			pObj.SetActive(false);
		}

		// - сначала уничтожаем 
		while (ListBufDeleteAfterCloseObjs.Count != 0) 
		{
			GameObject pObj = ListBufDeleteAfterCloseObjs[0];
			ListBufDeleteAfterCloseObjs.RemoveAt(0);

			if (pObj != null)
			{
				UnityEngine.Object.DestroyImmediate (pObj);
			}
		}
	}

	/// <summary>
	/// Expects the index of the strip that finished growing; e.g. with 4 strips, index 2 activates
	/// and starts strip 3, and index 3 does nothing here.
	/// </summary>
	public static void CallOnEndPartOfScaleOpen(int numScrShot) // - в рендер меню - запуск следующей полоски - при ее достижении - нужной ширины self - регистрация того что уже проигралось
	{
		if (numScrShot < (countDivParts-1))
		{
			BufScrShotMenuPartsObj [numScrShot + 1].SetActive(true);
			BufScrShotMenuPartsObj [numScrShot + 1].GetComponent<Animator>().SetTrigger("F_start_scale");
		}
	}

	/// <summary>
	/// Acts only for the index of the last strip, countDivParts - 1; any other index is ignored.
	/// </summary>
	public static void CallOnEndOfLastScaleOpen(int numScrShot)
	{
		// - рендер меню - на последнем этапе открытия - отображает только меню
		if (numScrShot == (countDivParts-1))
		{
			// - включаем кнопки
			foreach (GameObject pObj in ListBufOpenMenuObjs)
			{
				// Same rule as at open, using the saved Make_active_on_open; every object goes
				// back to sourceLayer so the normal view shows the live menu instead of the
				// strips.
				switch (Make_active_on_open)
				{
				case En_condition_enable.all:
					pObj.SetActive(true);
					break;
					case En_condition_enable.if_rend_enable: // - только если компонент render на объекте существует и активен
					if (pObj.GetComponent<Renderer>().enabled) pObj.SetActive(true);
					break;

					default:
					break;
				}

				pObj.layer = LayerMask.NameToLayer(sourceLayer);
			}

			foreach (GameObject pObj in ListBufDeleteAfterCloseObjs)
			{
				switch (Make_active_on_open)
				{
				case En_condition_enable.all:
					pObj.SetActive(true);
					break;
					case En_condition_enable.if_rend_enable: // - только если компонент render на объекте существует и активен
					if (pObj.GetComponent<Renderer>().enabled) pObj.SetActive(true);
					break;

					default:
					break;
				}

				pObj.layer = LayerMask.NameToLayer(sourceLayer);
			}

		
			// - уничтожение объектов старых скриншотов
			for (int i = 0; i < countDivParts; i++)
				DestroyObjWithSprite(BufScrShotMenuPartsObj[i]);

			// - Посылаем сообщение клиенту - чтобы - он знал что уже отобразен - и тогда отправлял свои объекты на отображение активация и тд
			bgMenuObj.SendMessage("OnEndOpenRenderMenu", SendMessageOptions.DontRequireReceiver);

			// Ends the full lock taken in OpenRenderMenu, after strips are destroyed and the
			// background is told with OnEndOpenRenderMenu.
			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
		}
	}

	/// <summary>
	/// Finishes a close: clears the open key, removes the closing image, sends OnEndCloseRenderMenu
	/// to the background, resets the sub-menu and opens any waiting request.
	/// </summary>
	public static void CallOnEndCloseFullImage()
	{
		// Set before any waiting request is opened, so OpenRenderMenu does not see a menu as still
		// open and close again.
		openedKeyMenu = string.Empty; // - если сообщение пришло - значит меню уже закрылось

		// - уничтожаем скриншот назначения закрытия иначе он перед следующим открытием будет наложен сверху
		if (ScrShotMenuObj != null) 
		{
			// Unlocks only when a closing image exists; the instant horizontal path reaches here
			// without one when none was made.
			ControlMouseEvents.UnLockMouseEvent (ControlMouseEvents.En_typeLockMouse.full, null);
			DestroyObjWithSprite (ScrShotMenuObj);
		}

		// The background is activated just for the message and deactivated right after, so it ends
		// hidden.
		bgMenuObj.SetActive(true);
		bgMenuObj.SendMessage("OnEndCloseRenderMenu", SendMessageOptions.DontRequireReceiver);
		bgMenuObj.SetActive(false); 

		// bgMenuObj is cleared after use; the next open finds it again by name.
		MainMenuGlobClass.CurOpenSubMenu = MainMenuGlobClass.En_typeSubMenu.empty;

		bgMenuObj = null;

		// - если следующее открытие было
		if (PNextForOpenRendParam != null)
		{
			// Reopening here runs the full OpenRenderMenu; it clears PNextForOpenRendParam at its
			// end.
			OpenRenderMenu(PNextForOpenRendParam);
		}
	}

	/// <summary>
	/// Each band reports once when its move ends; when the count reaches the number of bands, the
	/// last-strip step runs with countDivParts - 1 so its index check passes, and the count goes
	/// back to zero.
	/// </summary>
	public static void CallOnEndMoveHorizBand() // - начало док-ся выкачивания меню из края в край
	{
		countOpenedHorizBands += 1;
		if (countOpenedHorizBands >= BufScrShotMenuPartsObj.Length)
		{
			countOpenedHorizBands = 0;
			CallOnEndOfLastScaleOpen(countDivParts-1);
		}
	}

	private static void DestroyObjWithSprite(GameObject pObj)
	{
		if (pObj == null) return;
		SpriteRenderer pSprRend = pObj.GetComponent<SpriteRenderer>();
		if (pSprRend != null && pSprRend.sprite != null)
		{
			UnityEngine.Object.Destroy(pSprRend.sprite.texture);
			UnityEngine.Object.Destroy(pSprRend.sprite);
		}
		UnityEngine.Object.Destroy(pObj);
	}
}
