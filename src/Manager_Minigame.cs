/*
 * Drives a mini-game panel through one static manager that holds references to scene objects,
 * which register themselves by object name from their own Awake or Start. The manager resets and
 * starts the skip ring fill, and it greedily wraps a phrase read from XML onto four TextMesh
 * lines, measuring the rendered width after each word. It also builds a help overlay made of a
 * frame, an optional picture and wrapped text lines, locks the mouse and starts the frame's grow
 * animation. Methods on mg_frame_help_class then move the opening, opened and closing flags along,
 * switch mouse locks, fade the contents and destroy the objects. MinigameBgClass slides the panel
 * up into view or down out of view with a coroutine, and any register call must run before the
 * manager methods that dereference what it stores.
 */
using System;
using System.Runtime.Serialization.Formatters;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;


public static class ManagerMinigame
{
	
	/// <summary>
	/// OpenMiniGameHelp sets opening, OnEndIncreaseScale swaps it for opened, CloseMgHelp sets
	/// closing, and OnEndDecreaseScale clears opened and closing, so opened stays true through the
	/// whole close animation.
	/// </summary>
	public static bool F_mg_help_opening = false;
	public static bool F_mg_help_opened = false;
	public static bool F_mg_help_closing = false;
	
	
	public static float skip_TimeFilling = 5f;	// время заполнения кнопки skip
	
	
	/// <summary>
	/// These rotations are captured once when each ring object registers, so
	/// StartFillingMinigameSkip can put the ring back to its starting pose before every fill.
	/// </summary>
	public static Quaternion InitialQuaternEmptyFill;
	public static Quaternion InitialQuaternEmptyFill2;
	public static Quaternion InitialQuaternFullFill;
	public static Quaternion InitialQuaternFullFill2;
	
	/// <summary>
	/// These are the matching positions, restored together with the rotations so the ring never
	/// starts a fill from where the last one left it.
	/// </summary>
	private static Vector3 InitialPositionEmptyFill;
	private static Vector3 InitialPositionEmptyFill2;
	private static Vector3 InitialPositionFullFill;
	private static Vector3 InitialPositionFullFill2;
	
	public static GameObject PSkipEmptyFillObj = null;
	public static GameObject PSkipEmptyFillObj2 = null;
	public static GameObject PSkipFullFillObj = null;
	public static GameObject PSkipFullFillObj2 = null;
	public static GameObject PBtnSkipMgObj = null;
	public static GameObject PParticleSkipObj = null;
	
	// -- фон текстов игры 
	public static GameObject[] PTextStrMgTableObj = new GameObject[4];
	/// <summary>
	/// This array and the two next to it are parallel: index 0 to 3 holds the object, its TextMesh
	/// and its MeshRenderer for TextMinigame_string1 to TextMinigame_string4.
	/// </summary>
	public static TextMesh[] PTextTMeshStrMgTable = new TextMesh[4];
	public static MeshRenderer[] PTextRendMeshStrMgTable = new MeshRenderer[4];
	
	/// <summary>
	/// This keeps the value from the last normal or fast start, because a not_fill result leaves it
	/// unchanged.
	/// </summary>
	public static bool bFastFilling = false;
	
	/// <summary>
	/// Only the first full-fill object has its collider stored, and it is switched off at the start
	/// of every fill.
	/// </summary>
	public static BoxCollider2D BoxCollidFullFill;
	public static BoxCollider2D BoxCollidBtnSkipMg;
	public static buttonfont_chang_img_behav Pbtn_skip_mg_chang_img_behav;
	static btn_skip_mg_inv_class Pbtn_skip_mg_inv_class;
	
	public static Animator PParticleSkipAnimator;
	public static particle_mg_skip_class Pparticle_mg_skip_class;
	
	public static float maxSizeTextStringMgTable = 1f;
	
	// -- текст будет накладываться на мини-игру справа
	public static GameObject PMgHelpFrameObj = null;
	public static GameObject PMgPictHelpFrameObj = null;
	/// <summary>
	/// This is created lazily in OpenMiniGameHelp and holds one object per wrapped help line, so
	/// the close code can fade and destroy each one.
	/// </summary>
	public static List<GameObject> ListMgTextHelpFrameObj = null;	// текст правила игры/подсказка
	static GameObject PmgHelpTextTemplateObj = null;
	/// <summary>
	/// This limit is taken from the help text template's rendered width when the template
	/// registers.
	/// </summary>
	static float maxSizeHelpTextMg = 1f;
	
	/// <summary>
	/// Each SetReference method here is called from the registering object's Awake or Start. It
	/// stores the object and, for the ring parts, its world pose as the restore point.
	/// </summary>
	public static void SetReferenceSkipEmptyFill(GameObject gObj)
	{
		PSkipEmptyFillObj = gObj;
		InitialQuaternEmptyFill = gObj.transform.rotation;
		InitialPositionEmptyFill = gObj.transform.position;
	}
	
	public static void SetReferenceSkipEmptyFill2(GameObject gObj)
	{
		PSkipEmptyFillObj2 = gObj;
		InitialQuaternEmptyFill2 = gObj.transform.rotation;
		InitialPositionEmptyFill2 = gObj.transform.position;
	}
	
	public static void SetReferenceSkipFullFill(GameObject gObj)
	{
		PSkipFullFillObj = gObj;
		InitialQuaternFullFill = gObj.transform.rotation;
		InitialPositionFullFill = gObj.transform.position;
		BoxCollidFullFill = gObj.GetComponent<BoxCollider2D>();
	}
	
	public static void SetReferenceSkipFullFill2(GameObject gObj)
	{
		PSkipFullFillObj2 = gObj;
		InitialQuaternFullFill2 = gObj.transform.rotation;
		InitialPositionFullFill2 = gObj.transform.position;
	}
	
	public static void SetReferenceBtnSkipMg(GameObject gObj)
	{
		PBtnSkipMgObj = gObj;
		Pbtn_skip_mg_chang_img_behav = gObj.GetComponent<buttonfont_chang_img_behav>();
		// Both components are read from the same button object, and StartFillingMinigameSkip uses
		// each of them.
		Pbtn_skip_mg_inv_class = gObj.GetComponent<btn_skip_mg_inv_class>();
	}
	
	public static void SetReferenceSkipParticleAnim(GameObject gObj)
	{
		PParticleSkipObj = gObj;
		PParticleSkipAnimator = gObj.GetComponent<Animator>();
		Pparticle_mg_skip_class = gObj.GetComponent<particle_mg_skip_class>();
	}
	
	public static void SetReferenceTextMgStr1(GameObject gObj)
	{
		PTextStrMgTableObj[0] = gObj;
		PTextTMeshStrMgTable[0] = gObj.GetComponent<TextMesh>();
		PTextRendMeshStrMgTable[0] = gObj.GetComponent<MeshRenderer>();
		maxSizeTextStringMgTable = gObj.GetComponent<MeshRenderer>().bounds.size.x;
	}
	
	public static void SetReferenceTextMgStr2(GameObject gObj)
	{
		PTextStrMgTableObj[1] = gObj;
		PTextTMeshStrMgTable[1] = gObj.GetComponent<TextMesh>();
		PTextRendMeshStrMgTable[1] = gObj.GetComponent<MeshRenderer>();
	}
	
	public static void SetReferenceTextMgStr3(GameObject gObj)
	{
		PTextStrMgTableObj[2] = gObj;
		PTextTMeshStrMgTable[2] = gObj.GetComponent<TextMesh>();
		PTextRendMeshStrMgTable[2] = gObj.GetComponent<MeshRenderer>();
	}

	public static void SetReferenceTextMgStr4(GameObject gObj)
	{
		PTextStrMgTableObj[3] = gObj;
		PTextTMeshStrMgTable[3] = gObj.GetComponent<TextMesh>();
		PTextRendMeshStrMgTable[3] = gObj.GetComponent<MeshRenderer>();
	}
	
	public static void SetReferenceTextTemplateMgHelp(GameObject gObj)
	{
		PmgHelpTextTemplateObj = gObj;
		maxSizeHelpTextMg = gObj.GetComponent<MeshRenderer>().bounds.size.x;
	}
	
	public static void SetSkipTimingMinigame(float IntervInSec)
	{
		skip_TimeFilling = IntervInSec;
	}
	
	/// <summary>
	/// All four ring objects, the button and the full-fill collider must be registered first,
	/// because each one is dereferenced here without a null check. atStart is passed straight to
	/// the handler, and the click path calls this with false.
	/// </summary>
	public static void StartFillingMinigameSkip(bool atStart)
	{
		// установка изображения для диска в положение, при котором картинка SKIP ещё не показывается
		// ( 1 нужен для анимации заполнения в противоположную сторону и картинки SKIP)
		PSkipFullFillObj2.transform.rotation = InitialQuaternFullFill2;
		// заполняться начнёт изображение 2 (видемое в зоне), при этом заполнятся контуры изображений 1 и 2
		PSkipFullFillObj.transform.rotation = InitialQuaternFullFill;
		// контур, заполняется всегда
		PSkipEmptyFillObj.transform.rotation = InitialQuaternEmptyFill;
		PSkipEmptyFillObj2.transform.rotation = InitialQuaternEmptyFill2;
		
		// для устранения мигания
		PSkipFullFillObj2.transform.position = InitialPositionFullFill2;
		PSkipFullFillObj.transform.position = InitialPositionFullFill;
		PSkipEmptyFillObj.transform.position = InitialPositionEmptyFill;
		PSkipEmptyFillObj2.transform.position = InitialPositionEmptyFill2;
		
		Pbtn_skip_mg_chang_img_behav.SetInActive(false);
		
		// The collider stays off after a not_fill result too, because this step runs before the
		// handler is asked.
		BoxCollidFullFill.enabled = false;
		
		// The handler's answer picks the mode: normal and fast both start the fill and differ only
		// in bFastFilling, while not_fill leaves the ring reset and idle.
		switch (ManagerGlobaLFunc.PressingBtnSkipMinigameHandler(atStart))
		{
			case En_mg_skip_fill.normal_fill:
				bFastFilling = false;
				Pbtn_skip_mg_inv_class.StartSkipFilling();
				break;
			case En_mg_skip_fill.fast_fill:
				bFastFilling = true;
				Pbtn_skip_mg_inv_class.StartSkipFilling();
				break;
			case En_mg_skip_fill.not_fill:
				break;
		}
	}
	
	/// <summary>
	/// Every line is blanked first, so an empty tag or a failed XML read leaves the table empty.
	/// Words that do not fit in four lines are dropped.
	/// </summary>
	public static void SetTextOnMinigameTable(string tagName)
	{
		int iMgCount;
		int iBegPos;
		int n_B;
		string[] arrWrdStr;
		
		for (iMgCount = 0; iMgCount < PTextTMeshStrMgTable.Length; iMgCount++)
		{
			PTextTMeshStrMgTable[iMgCount].text = string.Empty;
		}
		
		if (!string.IsNullOrEmpty(tagName))
		{
			xml_processing.ReadTagFromXmlFile(En_typeXml.minigame, tagName);
			if (xml_processing.GetLastXmlOperState())
			{
				arrWrdStr = xml_processing.GetXmlAttrValue("phraze").Split(' ');
				
				// iBegPos is the index of the first word not yet placed, and it carries across
				// lines so each line resumes where the one before stopped.
				for (iMgCount = 0, iBegPos = 0; iMgCount < PTextTMeshStrMgTable.Length; iMgCount++)
				{
					
					string	strWord1 = string.Empty;
					string	strWord2 = string.Empty;
					
					for (n_B = iBegPos; n_B < arrWrdStr.Length; ++n_B)
					{
						// слова можно не вычислять заранее, т.к. их мало
						strWord1 = (string.IsNullOrEmpty(strWord1)) 
							? arrWrdStr[n_B] : (strWord1 + " " + arrWrdStr[n_B]);
							
						PTextTMeshStrMgTable[iMgCount].text = strWord1;
						
						// Width is measured right after the text is set, and the test is strict,
						// so text exactly as wide as the limit counts as overflow. A single word
						// wider than the limit leaves the line empty without moving iBegPos, so
						// every later line retries that word and also stays empty.
						if (PTextRendMeshStrMgTable[iMgCount].bounds.size.x < maxSizeTextStringMgTable)
						{
							iBegPos++;
							// запишем строку
							strWord2 = strWord1;
						}
						else
						{
							// первышен лимит, стираем последнее слово
							PTextTMeshStrMgTable[iMgCount].text = strWord2;
							break;
						}
					}
				}
			}
		}
	}
	
	// - запуск миниигры-подсказки
	public static void OpenMiniGameHelp(string path_image, string tagText)
	{
		int	iCount;
		int	iBeg_Pos;
		int	nB;
		string[]	arrWrd;
		string	strCurWord;
		string	strPrevWord;
		GameObject	TextHelp;
		TextMesh	TMSHelpText;
		MeshRenderer	MRndHelpText;
		Vector3 vStartPos;

		// The mghelp mask is checked and then set at once, so later calls are refused until
		// OnEndDecreaseScale clears it.
		if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.mghelp) == true)
		{
			// блокируем вход ещё в одну мини-игру
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.mghelp);
			
			if (PMgHelpFrameObj != null)
			{
				// A frame left over from an earlier open is removed immediately instead of at
				// frame end, so the new one is not stacked on top of it.
				UnityEngine.Object.DestroyImmediate(PMgHelpFrameObj);
			}
			
			Sprite mgFrameSprt = Resources.Load("Images/Interface/Mg/mg_frame", typeof(Sprite)) as Sprite;
			
			// The frame is placed at a fixed world position on the Interface layer. Its Animator
			// uses a controller loaded from Resources, and mg_frame_help_class is added to the
			// same object.
			PMgHelpFrameObj = new GameObject();
			PMgHelpFrameObj.name = "bg_mg_help_frame";
			PMgHelpFrameObj.layer = LayerMask.NameToLayer("Interface");
			PMgHelpFrameObj.transform.position = new Vector3(0f, 0.6649f, 70f);
			SpriteRenderer srMgFrame = PMgHelpFrameObj.AddComponent<SpriteRenderer>();
			srMgFrame.sprite = mgFrameSprt;
			PMgHelpFrameObj.AddComponent<mg_frame_help_class>();
			Animator an = PMgHelpFrameObj.AddComponent<Animator>();
			RuntimeAnimatorController ac = Resources.Load("Animations/Persist/Help/Mg/mg_frame", typeof(RuntimeAnimatorController)) as RuntimeAnimatorController;
			an.runtimeAnimatorController = ac;
			
			// -- картинка
			if (PMgPictHelpFrameObj != null)
			{
				UnityEngine.Object.DestroyImmediate(PMgPictHelpFrameObj);
			}
			
			// The picture is optional: if path_image loads no sprite, no picture object is created
			// and the overlay shows only text.
			mgFrameSprt = Resources.Load(path_image, typeof(Sprite)) as Sprite;
			
			if (mgFrameSprt != null)
			{
				PMgPictHelpFrameObj = new GameObject();
				PMgPictHelpFrameObj.name = "pict_image_mg_help";
				PMgPictHelpFrameObj.layer = LayerMask.NameToLayer("Interface");
				
				vStartPos = PMgHelpFrameObj.transform.position;
				// The picture is centred in the left half of the frame, a quarter of the frame
				// width left of its centre and 1 lower in z. For a frame 8 units wide it sits at x
				// = -2.
				vStartPos.x -= srMgFrame.bounds.size.x / 4f;
				vStartPos.z -= 1f;
				
				SpriteRenderer srHelpImage = PMgPictHelpFrameObj.AddComponent<SpriteRenderer>();
				srHelpImage.sprite = mgFrameSprt;
				
				PMgPictHelpFrameObj.transform.position = vStartPos;
				PMgPictHelpFrameObj.transform.parent = PMgHelpFrameObj.transform;
			}
			
			// -- текст
			if (ListMgTextHelpFrameObj == null)
			{
				ListMgTextHelpFrameObj = new List<GameObject>();
			}
			else
			{
				// Text lines from an earlier open are removed one by one before new ones are
				// built.
				while(ListMgTextHelpFrameObj.Count > 0)
				{
					// берём сначала, при этом удаляя из списка
					GameObject txtOptTobeDel = ListMgTextHelpFrameObj[0];
					ListMgTextHelpFrameObj.RemoveAt(0);
					UnityEngine.Object.DestroyImmediate(txtOptTobeDel);
				}
			}
			
			if (!string.IsNullOrEmpty(tagText))
			{
				xml_processing.ReadTagFromXmlFile(En_typeXml.minigame_help, tagText);
				if (xml_processing.GetLastXmlOperState())
				{
					
					string txtTok = xml_processing.GetXmlAttrValue("text");
					
					arrWrd = txtTok.Split(' ');
					iBeg_Pos = 0;
					
					iCount = 0;
					nB = 0;
					// Each pass makes one text line, and the inner loop leaves nB where it
					// stopped, so the outer loop ends once the inner loop has used the last word.
					while (nB < arrWrd.Length)
					{
						strCurWord = string.Empty;
						strPrevWord = string.Empty;
						
						// -- создаётся шаблон для текста и размещается на игровом поле
						TextHelp = (GameObject)	UnityEngine.Object.Instantiate(PmgHelpTextTemplateObj);
						// The copy loses the template's own script at once so its Start does not
						// register the copy as the template and deactivate it. The copy is then
						// activated, because the template deactivates itself.
						UnityEngine.Object.DestroyImmediate(TextHelp.GetComponent<text_template_mg_help_class>());
						TextHelp.SetActive(true);
						TMSHelpText = TextHelp.GetComponent<TextMesh>();
						TMSHelpText.text = string.Empty;
						MRndHelpText = TextHelp.GetComponent<MeshRenderer>();
						
						ListMgTextHelpFrameObj.Add(TextHelp);
						
						vStartPos = PMgHelpFrameObj.transform.position;
						vStartPos.x += srMgFrame.bounds.size.x / 4f - 0.15f;
						vStartPos.y += srMgFrame.bounds.size.y / 2f - 0.4f - 0.24f * iCount;
						vStartPos.z -= 1f;
						TextHelp.transform.position = vStartPos;
						TextHelp.transform.parent = PMgHelpFrameObj.transform;

						for (nB = iBeg_Pos; nB < arrWrd.Length; ++nB)
						{
							// слова можно не вычислять заранее, т.к. их мало
							strCurWord = (string.IsNullOrEmpty(strCurWord)) 
														? arrWrd[nB] : (strCurWord + " " + arrWrd[nB]);
							TMSHelpText.text = strCurWord;
							
							// The same strict width test as the phrase table applies, using the
							// template's width as the limit.
							if (MRndHelpText.bounds.size.x < maxSizeHelpTextMg)
							{
								iBeg_Pos++;
								strPrevWord = strCurWord;
							}
							else
							{
								if (string.IsNullOrEmpty(strPrevWord))
								{
									// слово длиннее лимита остаётся на строке одно
									iBeg_Pos++;
									nB++;
									break;
								}
								// первышен лимит, стираем последнее слово
								TMSHelpText.text = strPrevWord;
								break;
							}
						}
						iCount++;
					}
				}
			}
			
			// -- фон-подсказка, появление в центре с последовательным увеличением в ширину и затем в высоту
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full);
			an.SetTrigger("F_start_scale_increase");
			F_mg_help_opening = true;
		}
	}
	
	/// <summary>
	/// The screen point is mapped through the interface camera and its z is forced to the frame's
	/// z, so the bounds test depends only on x and y. PMgHelpFrameObj must exist when this is
	/// called.
	/// </summary>
	public static bool IfClickOnOpenMgHelp(Vector3 mPos)
	{
		/*
		Возвращает: true, клик был в пределах объекта подсказки мини-игры
		false, клик был за пределами объекта подсказки мини-игры
		*/
		Vector3 wPs = ManagerGlobaLFunc.PInterfaceCamera.ScreenToWorldPoint(mPos);
		
		wPs.z = PMgHelpFrameObj.transform.position.z;	// мировые координаты перевели в мировые для 3D плоскости, чтобы определить коллизию
		
		if (PMgHelpFrameObj.GetComponent<SpriteRenderer>().bounds.Contains(wPs))
		{
			return true;
		}
		return false;
	}
	
	/// <summary>
	/// Only the closing flag, the all_but_plus_inv lock taken in OnEndIncreaseScale and the shrink
	/// trigger change here, and the objects are destroyed in OnEndDecreaseScale. With no frame, the
	/// closing flag stays true.
	/// </summary>
	public static void CloseMgHelp()
	{
		F_mg_help_closing = true;
		ControlMouseEvents.UnLockMouseEvent(
			ControlMouseEvents.En_typeLockMouse.all_but_plus_inv
		);
		
		if (PMgHelpFrameObj != null)
		{
			// -- фон-подсказка, все текстовые объекты и картинки удаятся в классе mg_frame_help_class
			Animator an = PMgHelpFrameObj.GetComponent<Animator>();
			if (an != null)
			{
				an.SetTrigger("F_start_scale_decrease");
			}
		}
	}
}


public class mg_frame_help_class : MonoBehaviour 
// - Скрипт повешен на объект, на который накладывается заставка с текстом игры
{
	
	void Start()
	{

	}
	
	/// <summary>
	/// The full lock is lifted before the all_but_plus_inv lock is applied, so the overlay moves
	/// from fully blocked to partly blocked input.
	/// </summary>
	void OnEndIncreaseScale()
	{
		ManagerMinigame.F_mg_help_opening = false;
		ManagerMinigame.F_mg_help_opened = true;
		ControlMouseEvents.UnLockMouseEvent(
			ControlMouseEvents.En_typeLockMouse.full
		);
		ControlMouseEvents.LockMouseEvent(
			ControlMouseEvents.En_typeLockMouse.all_but_plus_inv
		);
	}
	
	/// <summary>
	/// The picture and every text line turn white at 0.4 alpha, while the frame sprite itself is
	/// left unchanged.
	/// </summary>
	void OnStartReduceAlpha()
	{
		Color clrInVis = Color.white;
		clrInVis.a = 0.4f;
		
		if (ManagerMinigame.PMgPictHelpFrameObj != null)
		{
			ManagerMinigame.PMgPictHelpFrameObj.GetComponent<SpriteRenderer>().color = clrInVis;
		}
		
		if (ManagerMinigame.ListMgTextHelpFrameObj != null)
		{
			foreach (GameObject txtOpt_iter in ManagerMinigame.ListMgTextHelpFrameObj)
			{
				txtOpt_iter.GetComponent<TextMesh>().color = clrInVis;
			}
		}
	}
	
	/// <summary>
	/// The mask is released and the flags cleared first, so a new help overlay can be opened from
	/// inside the closing handler called at the end.
	/// </summary>
	void OnEndDecreaseScale()
	{
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.mghelp);
		ManagerMinigame.F_mg_help_opened = false;
		ManagerMinigame.F_mg_help_closing = false;
		// удаляем объекты текстов
		if (ManagerMinigame.PMgPictHelpFrameObj != null)
		{
			// The picture is detached before its own Destroy, so removing the frame with
			// Destroy(gameObject) does not touch it.
			ManagerMinigame.PMgPictHelpFrameObj.transform.parent = null;
			UnityEngine.Object.Destroy(ManagerMinigame.PMgPictHelpFrameObj);
		}
		
		// -- тексты
		if (ManagerMinigame.ListMgTextHelpFrameObj != null)
		{
			while(ManagerMinigame.ListMgTextHelpFrameObj.Count > 0)
			{
				// берём сначала, при этом удаляя из списка
				GameObject txtOptTobeDel = ManagerMinigame.ListMgTextHelpFrameObj[0];
				ManagerMinigame.ListMgTextHelpFrameObj.RemoveAt(0);
				UnityEngine.Object.Destroy(txtOptTobeDel);
			}
		}
		
		// удаляем объекта фона-подсказки
		UnityEngine.Object.Destroy(gameObject);
		ControlMouseEvents.UnLockMouseEvent(
			ControlMouseEvents.En_typeLockMouse.full
		);
		// событие на закрытие подскахи
		ManagerGlobaLFunc.OnHelpMinigameClosedHandler();
	}
}







public class mg_table_overlay_skipfon_class : MonoBehaviour 
// - Пообъектный скрипт для каждого спрайта, повешен на объект, который накладывается на изображение таблицы мини-игры
{
	
	void Start()
	{
		// Registering in ListBufMinigameObjs lets the panel slide unparent this object when it
		// finishes.
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
		DontDestroyOnLoad(gameObject);
	}
}


public class mg_text_str_class : MonoBehaviour 
// - Скрипт повешен на объект, на который накладывается текст
{
	
	/// <summary>
	/// The object name picks one of four text slots in Awake, so the references exist before any
	/// Start runs. A name outside the four registers nothing but is still kept across scene loads.
	/// </summary>
	void Awake()
	{
		if (this.gameObject.name == "TextMinigame_string1")
		{
			ManagerMinigame.SetReferenceTextMgStr1(this.gameObject);
		}
		else if (this.gameObject.name == "TextMinigame_string2")
		{
			ManagerMinigame.SetReferenceTextMgStr2(this.gameObject);
		}
		else if (this.gameObject.name == "TextMinigame_string3")
		{
			ManagerMinigame.SetReferenceTextMgStr3(this.gameObject);
		}
		else if (this.gameObject.name == "TextMinigame_string4")
		{
			ManagerMinigame.SetReferenceTextMgStr4(this.gameObject);
		}
		
		DontDestroyOnLoad(gameObject);
	}
	
	void Start()
	{
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
	}
}




// ------------------------------------------------
public class MinigameBgClass : MonoBehaviour
{
	/// <summary>
	/// The position at Awake is the visible resting place, and the hidden place is that point
	/// lowered by GetMaximumMinigameHeight.
	/// </summary>
	public Vector3	InitialCoordV3;
	ManagerGlobaLFunc	PMClobalFunc;
	
	float	startMinigameTime;
	
	bool	bInVisible;
	
	bool	bDisableParent;
	
	void Awake()
	{
		InitialCoordV3 = gameObject.transform.position;
		PMClobalFunc = ManagerGlobaLFunc.Instance;
		// InitSettingMinigame runs once for each MinigameBgClass that wakes.
		PMClobalFunc.InitSettingMinigame();
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
		DontDestroyOnLoad(gameObject);
	}
	
	/// <summary>
	/// StopAllCoroutines cancels a slide already running so two slides do not fight. Each slide is
	/// computed from fixed end points, so a restart begins at the far end rather than at the
	/// current spot.
	/// </summary>
	public void StartSwimming(bool toVisible)
	{
		bInVisible = toVisible;	// в видимое положение или в скрытое
		startMinigameTime = Time.time;
		bDisableParent = false;
		StopAllCoroutines();
		StartCoroutine(SwimMinigameProcess());
	}
	
	IEnumerator SwimMinigameProcess()
	{
		
		float fintemTake;
		Vector3 newPosVect3;
		
		while(true)
		{
			
			// This is the fraction of DEF_Time_Interface_Move elapsed. With a 0.5 s move, 0.1 s in
			// gives 0.2, so showing puts y at the start point minus 0.8 times the height and
			// hiding puts it at minus 0.2 times the height.
			fintemTake = (Time.time - startMinigameTime) / ManagerGlobaLFunc.DEF_Time_Interface_Move;
			newPosVect3 = InitialCoordV3;
			
			if (bInVisible)
			{
				if (fintemTake <= 1f)
				{
					newPosVect3.y = newPosVect3.y - (1f - fintemTake) * PMClobalFunc.GetMaximumMinigameHeight();
					this.gameObject.transform.position = newPosVect3;
				}
				else
				{
					// выходим из цикла корутины
					if (!bDisableParent)
					{
						// Finishing takes two frames: the first snaps to the exact end point, and
						// the next unparents the other registered objects, reports the end of the
						// show and stops the coroutine.
						this.gameObject.transform.position = InitialCoordV3;
						bDisableParent = true;
					}
					else
					{
						foreach(GameObject Gg in ManagerGlobaLFunc.ListBufMinigameObjs)
						{
							if (!Gg.Equals(this.gameObject)) // здесь оставляли из-за "UI_my_account_input_window" (почему, не понятно)
							{
								Gg.transform.parent = null;
							}
						}
						ManagerGlobaLFunc.IntefaceEndSwimmingHandler(En_typeInterface.minigame);
						yield break;
					}
				}
			}
			else
			{
				if (fintemTake <= 1f)
				{
					newPosVect3.y -= fintemTake * PMClobalFunc.GetMaximumMinigameHeight();
					this.gameObject.transform.position = newPosVect3;
				}
				else
				{
					if (!bDisableParent)
					{
						// Hiding also snaps to the exact lowered point first. On the next frame it
						// leaves the loop and goes to the unparenting below, without any end
						// handler call.
						newPosVect3.y -= PMClobalFunc.GetMaximumMinigameHeight();
						this.gameObject.transform.position = newPosVect3;
						bDisableParent = true;
					}
					else
					{
						break;
					}
				}
			}
			
			yield return null;
		}
		
		
		// Only the hide path reaches this step.
		foreach(GameObject Gg in ManagerGlobaLFunc.ListBufMinigameObjs)
		{
			if (!Gg.Equals(this.gameObject))	// здесь оставляли из-за "UI_my_account_input_window" (почему, не понятно)
			{
				Gg.transform.parent = null;
			}
		}
		// выходим из цикла корутины
	}
}
// ------------------------------------------------


// ------------------------------------------------
public class particle_mg_skip_class : MonoBehaviour 
// - Скрипт повешен на объекты - частицы заполнения кнопки skip
{
	
	public Vector3	InitialCoordV3;
	
	/// <summary>
	/// The particle object registers, persists and hands itself to the manager, then deactivates so
	/// it stays hidden until activated. OnEndAnimation hides it again.
	/// </summary>
	void Start()
	{
		InitialCoordV3 = transform.position;
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
		DontDestroyOnLoad(gameObject);
		ManagerMinigame.SetReferenceSkipParticleAnim(gameObject);
		gameObject.SetActive(false);
	}
	
	void OnEndAnimation()
	{
		gameObject.SetActive(false);
	}
}
// ------------------------------------------------


public class rotate_mg_skip_class : MonoBehaviour 
// - Пообъектный скрипт для каждого спрайта, повешен на объекты изображений заполнения skip в мини-игре
{
	/// <summary>
	/// This time is shared by all four ring objects, so a press on any of them blocks the others
	/// for 0.07 s. Each Start resets it, which also ignores presses in the first 0.07 s.
	/// </summary>
	static float TimeMDownFireOnce;
	
	void Awake()
	{
		// Separate checks mean each name maps to its own ring part, and an unmatched object still
		// persists and registers in Start.
		if (this.gameObject.name == "SkipEmptyFillMinigameTable")
		{
			ManagerMinigame.SetReferenceSkipEmptyFill(this.gameObject);
		}
		if (this.gameObject.name == "SkipEmptyFillMinigameTable2")
		{
			ManagerMinigame.SetReferenceSkipEmptyFill2(this.gameObject);
		}
		if (this.gameObject.name == "SkipFullFillMinigameTable")
		{
			ManagerMinigame.SetReferenceSkipFullFill(this.gameObject);
		}
		if (this.gameObject.name == "SkipFullFillMinigameTable2")
		{
			ManagerMinigame.SetReferenceSkipFullFill2(this.gameObject);
		}
		DontDestroyOnLoad(gameObject);
	}
	
	void Start()
	{
		TimeMDownFireOnce = Time.time;
		ManagerGlobaLFunc.ListBufMinigameObjs.Add(gameObject);
	}
	
	/// <summary>
	/// A press counts only if more than 0.07 s have passed since the last one accepted. For
	/// example, presses at 10.00 s and 10.08 s are accepted while one at 10.05 s is ignored, and
	/// each accepted press starts the fill with atStart false.
	/// </summary>
	void OnMouseDown()	// только при нажатии левой кнопки мыши
	{
		// защита от двойных клика
		if (TimeMDownFireOnce + 0.07 < Time.time)
		{
			TimeMDownFireOnce = Time.time;
			ManagerMinigame.StartFillingMinigameSkip(false);
		}
	}
}



public class text_template_mg_help_class : MonoBehaviour 
// - Пообъектный скрипт для каждого текста, повешен на объект ТЕКСТА ПОМОЩИ мини-игры
{
	/// <summary>
	/// The width limit is read before the template deactivates itself. OpenMiniGameHelp later
	/// clones the inactive template for each help line.
	/// </summary>
	void Start()
	{
		DontDestroyOnLoad(gameObject);
		ManagerMinigame.SetReferenceTextTemplateMgHelp(this.gameObject);
		gameObject.SetActive(false);
	}
}
