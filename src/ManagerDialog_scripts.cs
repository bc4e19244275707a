/*
 * Fades and removes the dialog, rejection and tutorial popups, whose objects ManagerDialog holds
 * in static fields and lists. bg_reject_class and dialog_frame_class run coroutines that lower the
 * alpha each frame, then destroy the shared objects and empty the lists. dialog_frame_class and
 * dialog_glow_class also chain the next dialog phrase through ManagerDialog.OpenDialog after an
 * idle delay. bg_tutorial_class wraps tutorial text into its fixed line objects and fades the
 * panel and its children in or out in Update, locking mouse events during each fade. The OK,
 * Cancel and Close button classes build their look in Start and pass their name to
 * ManagerDialog.CloseTutorial.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class bg_reject_class : MonoBehaviour {
	private float def_close_time = 0.2f;
	private float StartTime;
	
	/// <summary>
	/// The fade is timed from this call. With no reject strings, nothing fades and nothing is
	/// destroyed, the background included.
	/// </summary>
	public void StartCloseReject()
	{
		this.StartTime = Time.time;
		if(ManagerDialog.ListTextRejectStrings.Count != 0)
		{
			StartCoroutine(this.CloseRejectProcess());
		}
	}
		
	public void DelayOneFrameForOpen()
	{
		StartCoroutine(DelayOneFrameForOpenProcess());
	}
	
	/// <summary>
	/// Keeps ManagerDialog.F_opening_reject true for exactly one frame, because yield return null
	/// resumes on the next frame.
	/// </summary>
	private IEnumerator DelayOneFrameForOpenProcess()
	{
		ManagerDialog.F_opening_reject = true;
		yield return null;
		ManagerDialog.F_opening_reject = false;
	}
	
	private IEnumerator CloseRejectProcess()
	{
		// Every string gets the first string's colour with the fading alpha, so all of them share
		// its RGB.
		Color colorT = ManagerDialog.ListTextRejectStrings[0].GetComponent<TextMesh>().color;
		
		float a;
		while(true)
		{
			// Linear fade over def_close_time: 0.1 s after the start, a is 0.5. The loop leaves
			// once a reaches 0 without writing a final zero, because the objects are destroyed
			// next.
			a = 1.0f - (Time.time - this.StartTime) / def_close_time;
			if(a <= 0.0f)
				break;
			
			colorT.a = a;
			foreach(GameObject obj1 in ManagerDialog.ListTextRejectStrings)
			{
				obj1.GetComponent<TextMesh>().color = colorT;
			}
			yield return null;
		}
	
		if(ManagerDialog.PRejectBgObj != null)
		{
			Destroy(ManagerDialog.PRejectBgObj);
		}
		
		// Each object is taken off the shared list and detached before Destroy. Destroy takes
		// effect only after the frame, while the list and the hierarchy are emptied at once.
		while(ManagerDialog.ListTextRejectStrings.Count != 0)
		{
			GameObject objToDestr = ManagerDialog.ListTextRejectStrings[0];
			ManagerDialog.ListTextRejectStrings.RemoveAt(0);
			objToDestr.transform.parent = null;
			Destroy(objToDestr);
		}
	}
	
	private void InvokeCloseReject()
	{
		ManagerDialog.CloseRejection();
	}

}



public class bg_tutorial_class : MonoBehaviour {
	public GameObject[] BufTextObj;
	public GameObject ObjArrow;
	public GameObject ObjBtnOk;
	public GameObject ObjBtnCancel;
	
	private const float def_time_oper = 0.3f;
	private bool b_opening;
	private bool b_closing;
	SpriteRenderer spRendBg;
	private float StartTime;
	/// <summary>
	/// Width of the first line object as it is laid out when Start runs. Every line is filled only
	/// while its width stays below this value.
	/// </summary>
	private float maxTextWidth;
	
	void Start () 
	{
		this.b_opening = false;
		this.b_closing = false;
		this.spRendBg = this.GetComponent<SpriteRenderer>();
		
		this.maxTextWidth = BufTextObj[0].GetComponent<MeshRenderer>().bounds.size.x;
		
		ManagerDialog.SetReferenceObjBgTutor(this.gameObject);
		this.gameObject.SetActive(false);
		this.ObjArrow.SetActive(false);
		this.ObjBtnOk.SetActive(false);
		this.ObjBtnCancel.SetActive(false);
		DontDestroyOnLoad(this.gameObject);
		DontDestroyOnLoad(this.ObjArrow);
		
		for(int n = 0; n < this.BufTextObj.Length; n++)
		{
			DontDestroyOnLoad(this.BufTextObj[n]);
		}
		
	}
	
	/// <summary>
	/// Does nothing for an empty tag, a failed XML read or empty text. Otherwise it wraps the text,
	/// places the panel and either the arrow or the OK/Cancel pair, makes everything transparent
	/// and starts the fade-in that Update carries out.
	/// </summary>
	public void StartOpenTutorial(string tag_name, Vector2 win_pos_v2, Vector2 arrow_pos_v2, Vector3 arrow_angle_v3, bool b_OkCancelEnabled)
	{
		if(tag_name != "")
		{
			string sText = string.Empty;
			xml_processing.ReadTagFromXmlFile(En_typeXml.tutorial, tag_name);
			if(xml_processing.GetLastXmlOperState())
			{
				sText = xml_processing.GetXmlAttrValue("text");
			}
			
			if(!string.IsNullOrEmpty(sText))
			{
				// здесь бьем на слова - расписываем, сколько слов влезет
				string[] masStrBuf = sText.Split(new char[] {' '});
				
				// All lines are cleared first, so lines left from a longer earlier text do not
				// remain.
				for(int n = 0; n < this.BufTextObj.Length; n++)
				{
					this.BufTextObj[n].GetComponent<TextMesh>().text = string.Empty;
				}
				
				int bufPos = 0;
				for(int n = 0; n < this.BufTextObj.Length; n++)
				{
					string buf_local = string.Empty;
					string result = string.Empty;
					for(int k = bufPos; k < masStrBuf.Length; k++)
					{
						if(string.IsNullOrEmpty(buf_local))
						{
							buf_local = masStrBuf[k];
						}
						else
						{
							buf_local = buf_local + " " + masStrBuf[k];
						}
						this.BufTextObj[n].GetComponent<TextMesh>().text = buf_local;
						if(this.BufTextObj[n].GetComponent<MeshRenderer>().bounds.size.x < this.maxTextWidth)
						{
							bufPos++;
							result = buf_local;
						}
						else
						{
							// On overflow the line goes back to the last text that fit. A single
							// word wider than maxTextWidth leaves the line empty and bufPos
							// unchanged, so every later line stops at that same word. Words left
							// after the last line are not shown.
							this.BufTextObj[n].GetComponent<TextMesh>().text = result;
							break;
						}
					}
				}
				
				// Only x and y come from the arguments, and z keeps the current depth. The arrow
				// is placed the same way.
				Vector3 vPos = this.transform.position;
				vPos.x = win_pos_v2.x;
				vPos.y = win_pos_v2.y;
				this.transform.position = vPos;
				
				// The arrow is shown only when the OK/Cancel pair is not, and it is rotated by the
				// given Euler angles.
				if(!b_OkCancelEnabled)
				{
					this.ObjArrow.SetActive(true);
					vPos = this.ObjArrow.transform.position;
					vPos.x = arrow_pos_v2.x;
					vPos.y = arrow_pos_v2.y;
					this.ObjArrow.transform.position = vPos;
					this.ObjArrow.transform.rotation = Quaternion.Euler(arrow_angle_v3);
				}
				else
				{
					this.ObjArrow.SetActive(false);
				}
				if(b_OkCancelEnabled)
				{
					this.ObjBtnOk.SetActive(true);
					this.ObjBtnCancel.SetActive(true);
				}
				else
				{
					this.ObjBtnOk.SetActive(false);
					this.ObjBtnCancel.SetActive(false);
				}
				
				this.b_opening = true;
				this.b_closing = false;
				Color tLocClr = new Color(1.0f, 1.0f, 1.0f, 0.0f);
				tLocClr.a = 0.0f;
				this.spRendBg.color = tLocClr;
				Transform tLocTrsf;
				SpriteRenderer tLocSprRend;
				Color tColor;
				// A direct child with a SpriteRenderer also fades the TextMesh on its own first
				// child. Other children fade their own TextMesh if they have one. Update repeats
				// this same walk on every fade step.
				for(int n = 0; n < this.transform.childCount; n++)
				{
					tLocSprRend = this.transform.GetChild(n).GetComponent<SpriteRenderer>();
					if(tLocSprRend != null)
					{
						tLocSprRend.color = tLocClr;
						if(tLocSprRend.transform.childCount != 0)
						{
							tLocTrsf = tLocSprRend.transform.GetChild(0);
							if(tLocTrsf != null)
							{
								tColor = tLocTrsf.GetComponent<TextMesh>().color;
								tColor.a = 0.0f;
								tLocTrsf.GetComponent<TextMesh>().color = tColor;
							}
						}
					}
					else
					{
						TextMesh tLocText = this.transform.GetChild(n).GetComponent<TextMesh>();
						if(tLocText != null)
						{
							tColor = tLocText.color;
							tColor.a = 0.0f;
							tLocText.color = tColor;
						}
					}
				}
				this.StartTime = Time.time;
				// Mouse input stays fully locked until Update finishes the fade-in.
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			}
		}
	}
	
	/// <summary>
	/// Name of the pressed button, handed to ManagerGlobaLFunc.OnTutorialClosedHandler when the
	/// fade-out ends.
	/// </summary>
	private string btnTutPressedName = string.Empty;
	
	/// <summary>
	/// Starts the fade-out from full opacity, however far the fade-in had got, and locks mouse
	/// input until Update completes it.
	/// </summary>
	public void StartCloseTutorial(string btn_pressed_name)
	{
		this.b_opening = false;
		this.b_closing = true;
		this.spRendBg.color = Color.white;
		this.StartTime = Time.time;
		this.btnTutPressedName = btn_pressed_name;
		ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
	}
	
	/// <summary>
	/// Hides the panel and the arrow at once, with no fade and no call to the closed handler. Both
	/// fade flags are cleared, so no fade carries on if the panel is shown again.
	/// </summary>
	public void FastCloseTutorial()
	{
		ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
		ControlMouseEvents.UnLockObjectsForTutorial();
		this.b_opening = false;
		this.b_closing = false;
		this.gameObject.SetActive(false);
		this.ObjArrow.SetActive(false);
	
	}
	
	void Update () 
	{
		// t is the share of def_time_oper passed since the last start. At 0.15 s, t is 0.5, which
		// gives alpha 0.5 when opening and 1 - 0.5 = 0.5 when closing. At most one of b_opening
		// and b_closing is set, because each start method clears the other.
		float t = (Time.time - this.StartTime) / def_time_oper;
		Color colorT = Color.white;
		
		if(this.b_opening)
		{
			Transform tLocTrsf;
			SpriteRenderer tLocSprRend;
			Color tColor;
			// When the fade-in ends, everything is made fully opaque and mouse input is unlocked.
			if(t >= 1.0f)
			{
				this.b_opening = false;
				this.spRendBg.color = Color.white;
				for(int n = 0; n < this.transform.childCount; n++)
				{
					tLocSprRend = this.transform.GetChild(n).GetComponent<SpriteRenderer>();
					if(tLocSprRend != null)
					{
						tLocSprRend.color = Color.white;
						if(tLocSprRend.transform.childCount != 0)
						{
							tLocTrsf = tLocSprRend.transform.GetChild(0);
							if(tLocTrsf != null)
							{
								tColor = tLocTrsf.GetComponent<TextMesh>().color;
								tColor.a = 1.0f;
								tLocTrsf.GetComponent<TextMesh>().color = tColor;
							}
						}
					}
					else
					{
						TextMesh tLocText = this.transform.GetChild(n).GetComponent<TextMesh>();
						if(tLocText != null)
						{
							tColor = tLocText.color;
							tColor.a = 1.0f;
							tLocText.color = tColor;
						}
					}
				}
				
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			}
			else
			{
				colorT.a = t;
				this.spRendBg.color = colorT;
				for(int n = 0; n < this.transform.childCount; n++)
				{
					tLocSprRend = this.transform.GetChild(n).GetComponent<SpriteRenderer>();
					if(tLocSprRend != null)
					{
						tLocSprRend.color = colorT;
						if(tLocSprRend.transform.childCount != 0)
						{
							tLocTrsf = tLocSprRend.transform.GetChild(0);
							if(tLocTrsf != null)
							{
								tColor = tLocTrsf.GetComponent<TextMesh>().color;
								tColor.a = t;
								tLocTrsf.GetComponent<TextMesh>().color = tColor;
							}
						}
					}
					else
					{
						TextMesh tLocText = this.transform.GetChild(n).GetComponent<TextMesh>();
						if(tLocText != null)
						{
							tColor = tLocText.color;
							tColor.a = t;
							tLocText.color = tColor;
						}
					}
				}
			}
		}
		
		if(this.b_closing)
		{
			Transform tLocTrsf;
			SpriteRenderer tLocSprRend;
			Color tColor;
			// When the fade-out ends, everything is made transparent, the mouse locks are
			// released, and the handler gets the pressed button's name. Only then are the panel
			// and the arrow hidden.
			if(t >= 1.0f)
			{
				this.b_closing = false;
				colorT = new Color(1.0f, 1.0f, 1.0f, 0.0f);
				this.spRendBg.color = colorT;
				for(int n = 0; n < this.transform.childCount; n++)
				{
					tLocSprRend = this.transform.GetChild(n).GetComponent<SpriteRenderer>();
					if(tLocSprRend != null)
					{
						tLocSprRend.color = colorT;
						if(tLocSprRend.transform.childCount != 0)
						{
							tLocTrsf = tLocSprRend.transform.GetChild(0);
							if(tLocTrsf != null)
							{
								tColor = tLocTrsf.GetComponent<TextMesh>().color;
								tColor.a = 0.0f;
								tLocTrsf.GetComponent<TextMesh>().color = tColor;
							}
						}
					}
					else
					{
						TextMesh tLocText = this.transform.GetChild(n).GetComponent<TextMesh>();
						if(tLocText != null)
						{
							tColor = tLocText.color;
							tColor.a = 0.0f;
							tLocText.color = tColor;
						}
					}
				}
				ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
				ControlMouseEvents.UnLockObjectsForTutorial();
				ManagerGlobaLFunc.OnTutorialClosedHandler(this.btnTutPressedName);

				this.gameObject.SetActive(false);
				this.ObjArrow.SetActive(false);
			}
			else
			{
				colorT.a = 1.0f - t;
				this.spRendBg.color = colorT;
				for(int n = 0; n < this.transform.childCount; n++)
				{
					tLocSprRend = this.transform.GetChild(n).GetComponent<SpriteRenderer>();
					if(tLocSprRend != null)
					{
						tLocSprRend.color = colorT;
						if(tLocSprRend.transform.childCount != 0)
						{
							tLocTrsf = tLocSprRend.transform.GetChild(0);
							if(tLocTrsf != null)
							{
								tColor = tLocTrsf.GetComponent<TextMesh>().color;
								tColor.a = 1.0f - t;
								tLocTrsf.GetComponent<TextMesh>().color = tColor;
							}
						}
					}
					else
					{
						TextMesh tLocText = this.transform.GetChild(n).GetComponent<TextMesh>();
						if(tLocText != null)
						{
							tColor = tLocText.color;
							tColor.a = 1.0f - t;
							tLocText.color = tColor;
						}
					}
				}
			}
		}
	}
}


/// <summary>
/// Sets up the tutorial Cancel button as a button with a text label taken from the interfaces XML,
/// and keeps the button and its label across scene loads.
/// </summary>
public class btn_cancel_tutor_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	void Start () 
	{
		StructDefineGuiBtnWithFont param;
		param.SpriteNorm = SpriteNorm;
		param.SpriteHover = SpriteHover;
		param.SpritePressed = SpritePressed;
		param.SpriteInActive = SpriteInActive;
					
		buttonfont_chang_img_behav but = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		param.numAtlas = 8;
		param.nameNorm = "";
		param.nameHover = "";
		param.namePressed = "";
		param.nameInActive = "";
		param.characterSize = 0.1f;
		param.ColorHover = Color.white;
		param.ColorInActive = Color.white;
		param.ColorNormal = Color.white;
		param.ColorPressed = Color.white;
		param.fontSize = 28;
		param.fontStyle = FontStyle.Bold;
		
		param.bCopyTag = false;
		param.bMakeAsChild = true;
		param.fontTemplateType = En_typeFontTemplate.georgia_font;
		param.textRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		param.posOffset = Vector3.zero;
		
		// имя кнопки - Cancel
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_cancel_profile_submenu_mm");
		// A failed XML read sets the label to an empty string, because every field of the struct
		// must be assigned before it can be passed.
		if(xml_processing.GetLastXmlOperState())
		{
			param.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			param.Text = "";
		}
		
		but.InitMyButton(param);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		GameObject objText = but.GetTitleTextObj();
		if(objText != null)
			DontDestroyOnLoad(objText);
		DontDestroyOnLoad(this.gameObject);
	}
	
	/// <summary>
	/// Closes the tutorial through ManagerDialog, naming this button "Cancel".
	/// </summary>
	void mOnMouseDown()
	{
		ManagerDialog.CloseTutorial("Cancel");
	}
}




/// <summary>
/// Close button built from named sprites in atlas 14 instead of a text label. It reports "Close".
/// </summary>
public class btn_close_tutor_class : MonoBehaviour {
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	// Use this for initialization
	void Start () 
	{
		button_chang_img_behav but = this.gameObject.GetComponent<button_chang_img_behav>();
		// 14-й атлас будет всегда ( в локализации тоже), кнопки - тоже всегда 
		
		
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
		
		but.InitMyButton(param);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		DontDestroyOnLoad(this.gameObject);
		
	}
	
	void mOnMouseDown()
	{
		ManagerDialog.CloseTutorial("Close");
	}
}

/// <summary>
/// Same setup as the Cancel button, with its label read from a different interfaces tag. It reports
/// "Ok".
/// </summary>
public class btn_ok_tutor_class : MonoBehaviour {
	
	public Sprite SpriteNorm;
	public Sprite SpriteHover;
	public Sprite SpritePressed;
	public Sprite SpriteInActive;
	
	void Start () 
	{
		StructDefineGuiBtnWithFont param;
		param.SpriteNorm = SpriteNorm;
		param.SpriteHover = SpriteHover;
		param.SpritePressed = SpritePressed;
		param.SpriteInActive = SpriteInActive;
					
		buttonfont_chang_img_behav but = this.gameObject.GetComponent<buttonfont_chang_img_behav>();
		param.numAtlas = 8;
		param.nameNorm = "";
		param.nameHover = "";
		param.namePressed = "";
		param.nameInActive = "";
		param.characterSize = 0.1f;
		param.ColorHover = Color.white;
		param.ColorInActive = Color.white;
		param.ColorNormal = Color.white;
		param.ColorPressed = Color.white;
		param.fontSize = 28;
		param.fontStyle = FontStyle.Bold;
		
		param.bCopyTag = false;
		param.bMakeAsChild = true;
		param.fontTemplateType = En_typeFontTemplate.georgia_font;
		param.textRotation = Quaternion.Euler(0.0f, 0.0f, 0.0f);
		param.posOffset = Vector3.zero;
		
		// имя кнопки - OK
		xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_ok_profile_submenu_mm");
		if(xml_processing.GetLastXmlOperState())
		{
			param.Text = xml_processing.GetXmlAttrValue("name");
		}
		else
		{
			param.Text = "";
		}
		but.InitMyButton(param);
		
		this.gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
		
		GameObject objText = but.GetTitleTextObj();
		if(objText != null)
			DontDestroyOnLoad(objText);
		DontDestroyOnLoad(this.gameObject);
	}
	
	void mOnMouseDown()
	{
		ManagerDialog.CloseTutorial("Ok");
	}
}

public class dialog_frame_class : MonoBehaviour {
	private float def_time_close_dialog = 0.3f;
	private float StartTime;
	
	/// <summary>
	/// Marks the dialog as opened, then after DEF_IdleTime_Change_DlgPhraze seconds opens
	/// ManagerDialog.NextDlgTagToOpen through InvokeChangePhrazeDlg.
	/// </summary>
	private void OnEndOpen()
	{
		ManagerDialog.F_opening = false;
		ManagerDialog.F_opened = true;
		
		Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
	}
	
	public void StartCloseDialog()
	{
		this.StartTime = Time.time;
		StartCoroutine(CloseDialogProcess());
	}

	/// <summary>
	/// The frame and the person picture fade with the frame's own colour, and the text keeps the
	/// first line's colour. All use alpha 1 - elapsed/0.3, so 0.15 s in they are at 0.5.
	/// </summary>
	private IEnumerator CloseDialogProcess()
	{
		Color colorT = Color.white;
		Color color = this.gameObject.GetComponent<SpriteRenderer>().color;
		
		if(ManagerDialog.ListTextDlgStrings.Count != 0)
		{
			colorT = ManagerDialog.ListTextDlgStrings[0].GetComponent<TextMesh>().color; // взяли альфу текста
		}
		
		float a;
		while(true)
		{
			a = (Time.time - this.StartTime) / def_time_close_dialog;
			if(a >= 1.0f)
				break;
			color.a = 1.0f - a;
			colorT.a = color.a;
			this.gameObject.GetComponent<SpriteRenderer>().color = color;
			ManagerDialog.PDialogPictPersonObj.GetComponent<SpriteRenderer>().color = color;
			foreach(GameObject obj1 in ManagerDialog.ListTextDlgStrings)
			{
				obj1.GetComponent<TextMesh>().color = colorT;
			}
			
			yield return null;
		}
		// After the fade, the dialog bit of the interface mask is cleared, the shared objects are
		// destroyed and the ManagerDialog flags are reset. Destroy takes effect only after the
		// frame, so these steps finish even if one of the destroyed objects is this frame.
		ManagerGlobaLFunc.SetMaskOpenedInterface(false, En_maskInterface.dialog);
		
		if(ManagerDialog.PDialogPictPersonObj != null)
		{
			ManagerDialog.PDialogPictPersonObj.transform.parent = null;
			Destroy(ManagerDialog.PDialogPictPersonObj);
		}
		
		if(ManagerDialog.PDialogGlowFrameObj != null)
		{
			ManagerDialog.PDialogGlowFrameObj.transform.parent = null;
			Destroy(ManagerDialog.PDialogGlowFrameObj);
		}
		
		if(ManagerDialog.PDialogFrameObj != null)
		{
			Destroy(ManagerDialog.PDialogFrameObj);
		}
		
		while(ManagerDialog.ListTextDlgStrings.Count != 0)
		{
			GameObject objToDestr = ManagerDialog.ListTextDlgStrings[0];
			ManagerDialog.ListTextDlgStrings.RemoveAt(0);
			objToDestr.transform.parent = null;
			Destroy(objToDestr);
		}
		
		ManagerDialog.F_opening = false;
		ManagerDialog.F_opened = false;
		ManagerDialog.F_closing = false;
	}

	private void InvokeChangePhrazeDlg()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
}

/// <summary>
/// OnCenterGlow opens ManagerDialog.NextDlgTagToOpen. OnEndGlow marks the dialog as opened and
/// schedules the next phrase, the same way dialog_frame_class.OnEndOpen does.
/// </summary>
public class dialog_glow_class : MonoBehaviour {
	void Start()
	{
		
	}
	
	private void OnCenterGlow()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
	
	private void OnEndGlow()
	{
		
		ManagerDialog.F_opening = false;
		ManagerDialog.F_opened = true;
		
		Invoke("InvokeChangePhrazeDlg", ManagerDialog.DEF_IdleTime_Change_DlgPhraze);
		
	}
	
	private void InvokeChangePhrazeDlg()
	{
		ManagerDialog.OpenDialog(ManagerDialog.NextDlgTagToOpen);
	}
}
