/*
 * Drives the game's on-screen messages: the speaker dialogue box, rejection notices, animated
 * scene titles, the end-of-minigame celebration, found-item messages, tutorial hints and the
 * double-or-nothing prompt. Scene objects are handed in once through the SetReference* methods and
 * kept in static fields, so those calls must come before the matching show methods; above all,
 * SetReferenceTextDialog supplies the text template that every text builder clones and whose width
 * sets the dialogue wrap limit. OpenDialog is called repeatedly. The first call builds the frame,
 * portrait and word-wrapped lines from the tag's XML attributes. While the box stays open, each
 * later pair of calls first lights a glow and then loads the phrase named by next_dlg, until a
 * phrase without next_dlg makes the next call close the box and release the mouse lock. The F_*
 * flags are shared with the frame and rejection components, which act on them from outside this
 * class.
 */
using UnityEngine;
using System;
using System.Xml;
using System.Collections.Generic;

public static class ManagerDialog {
	
	/// <summary>
	/// Hidden template whose TextMesh is cloned for every dialogue, rejection and title text line,
	/// so all of them start from its font, size and anchor.
	/// </summary>
	private static GameObject PTemplateTextDialogObj = null;
	/// <summary>
	/// Wrap limit for dialogue lines in world units, taken from the template's rendered width in
	/// SetReferenceTextDialog; it stays 0 until that call.
	/// </summary>
	private static float maxLengthDlgTextString = 0.0f;
	/// <summary>
	/// Fixed wrap limit for rejection lines in world units, independent of the template's width.
	/// </summary>
	private static float	maxLengthRejectTextString = 10.0f;
	public static GameObject PDialogFrameObj = null;
	public static GameObject PDialogPictPersonObj = null;
	public static GameObject PDialogGlowFrameObj = null;
	/// <summary>
	/// Tag from the current phrase's next_dlg attribute; it is set to null when the attribute is
	/// absent, which makes the next advance close the dialogue instead of loading a phrase.
	/// </summary>
	public static string NextDlgTagToOpen = String.Empty;
	/// <summary>
	/// Two-stage switch for advancing: while false, the next advance only starts the glow and sets
	/// it true; while true, the next advance loads the following phrase and sets it back to false.
	/// </summary>
	private static bool bShowNextText = false;
	public static bool F_opening = false;					//если открывается
	/// <summary>
	/// Not set anywhere in this class; CloseDialog only acts while it is true.
	/// </summary>
	public static bool F_opened = false;					//если уже открылся
	public static bool F_closing = false;					//если закрывается
	/// <summary>
	/// Read by OnClickCloseRejection to ignore clicks while the rejection is still appearing; it is
	/// not set in this class.
	/// </summary>
	public static bool F_opening_reject = false;			//если открывается
	private static Animator spAnimDialogFrame = null;
	private static Animator spAnimRejectBg = null;
	/// <summary>
	/// Component on the current rejection background that carries the InvokeCloseReject timer.
	/// </summary>
	private static bg_reject_class Pbg_reject_class = null;
	
	//всегда царствовать этому значения времени ожидания перед автоматическим открытием след. диалога или конец рассказа диалога
	public static float	DEF_IdleTime_Change_DlgPhraze = 15.0f;
	/// <summary>
	/// Tag of the phrase on screen; it is the key for voice playback and for
	/// DialogPhrazeChangedHandler. An opening call takes its argument only when this is empty, and
	/// it becomes null when a dialogue branch ends, so the next dialogue starts from its own tag.
	/// </summary>
	private static string cur_dialog_phraze = String.Empty;
	
	/// <summary>
	/// One TextMesh clone per wrapped dialogue line, parented to the dialogue frame and rebuilt for
	/// every phrase.
	/// </summary>
	public static List<GameObject> 	ListTextDlgStrings;
	
	/// <summary>
	/// One clone per wrapped rejection line; these are placed in world space and are not parented
	/// to the rejection background.
	/// </summary>
	public static List<GameObject> 	ListTextRejectStrings;
	public static GameObject PRejectBgObj = null;

	public static GameObject PTextStringEffectObj = null;
	public static GameObject PBegunokEffectObj = null;
	public static GameObject PFrameEffectTitleObj = null;
	/// <summary>
	/// Characters of the title currently shown by ShowTitleWithEffect.
	/// </summary>
	public static char[] BufTitleWithEffect;
	/// <summary>
	/// Characters of the end-of-minigame text; their count also sets the effect's duration and
	/// particle offsets.
	/// </summary>
	public static char[] BufEndOfMgWithEffect;
	public static GameObject PText3dEndOfMgObj = null;
	public static GameObject PFrameEndOfMgObj = null;
	public static GameObject PParticleMoveEndOfMgObj = null;
	public static GameObject PParticleFrameEndOfMgObj = null;
	
	/// <summary>
	/// Width of the title frame sprite when it was registered; it is the divisor for both axes when
	/// the frame is scaled to fit a title.
	/// </summary>
	private static float initial_width_eff_title = 0.0f;
	public static Text3dEndOfMgClass PText3dEndOfMgClass;
	/// <summary>
	/// Width of the end-of-minigame frame sprite when it was registered; it is the divisor for that
	/// frame's uniform scale.
	/// </summary>
	public static float initsizeX_FrameEndOfMg = 0.0f;
	/// <summary>
	/// Tag the end-of-minigame text was read from; it is empty when the text was passed in directly
	/// or the XML read failed.
	/// </summary>
	public static string tagNameShowEndOfMg = String.Empty;

	public static GameObject ObjBgMsgFound = null;
	/// <summary>
	/// Inventory object last placed on the found-message background.
	/// </summary>
	public static GameObject InvObjOnMsgFound = null;
	
	public static GameObject ObjDoubleGameControl = null;
	public static void SetReferenceObjDoubleGameControl(GameObject ObjDoubleCtrl) {
		ObjDoubleGameControl = ObjDoubleCtrl;
	}
	private static GameObject ObjBgAskDouble = null;
	public static void SetReferenceObjBgAskDouble(GameObject ObjBgAskD) {
		ObjBgAskDouble = ObjBgAskD;
	}
	
	private static GameObject ObjBgTutor = null;
	private static bg_tutorial_class Pbg_tutorial_class = null;
	/// <summary>
	/// Prefab instantiated by the end-of-minigame variant that shows no text.
	/// </summary>
	private static GameObject PrefObjEffEndOfGame = null;
	/// <summary>
	/// Instance created from PrefObjEffEndOfGame by that variant.
	/// </summary>
	private static GameObject ObjMinigameEnd = null;
	
		
	public static void SetReferencePrefObjEffEndOfGame(GameObject prefObj) {
		PrefObjEffEndOfGame = prefObj;
	}
	
	/// <summary>
	/// Must run before any text builder, because the template is cloned there and its width at
	/// registration, with its current text and scale, becomes maxLengthDlgTextString.
	/// </summary>
	public static void SetReferenceTextDialog(GameObject gObj) {
		PTemplateTextDialogObj = gObj;
		maxLengthDlgTextString = gObj.GetComponent<MeshRenderer>().bounds.size.x;
	}
	
	public static void SetReferenceBegunokEffect(GameObject gObj) {
		PBegunokEffectObj = gObj;
	}
	
	public static void SetReferenceFrameEffectTitle(GameObject gObj) {
		PFrameEffectTitleObj = gObj;
		// The frame's starting width is recorded so that later scales are relative to the unscaled
		// sprite.
		initial_width_eff_title = gObj.GetComponent<SpriteRenderer>().bounds.size.x;
	}
	
	public static void SetReferenceText3dEndOfMg(GameObject gObj) {
		PText3dEndOfMgObj 	= gObj;
		// Caches the text controller component so other code can reach it without a lookup.
		PText3dEndOfMgClass	= gObj.GetComponent<Text3dEndOfMgClass>();
	}
	
	public static void SetReferenceFrameEndOfMg(GameObject gObj) {
		PFrameEndOfMgObj	= gObj;
		// Records the frame's starting width, used as the divisor for its uniform scale in
		// ShowEndOfMinigameWithEffect.
		initsizeX_FrameEndOfMg = gObj.GetComponent<SpriteRenderer>().bounds.size.x;
	}
	
	public static void SetReferenceParticleMoveEndOfMg(GameObject gObj) {
		PParticleMoveEndOfMgObj = gObj;
	}
	
	public static void SetReferenceParticleFrameEndOfMg(GameObject gObj) {
		PParticleFrameEndOfMgObj = gObj;
	}
	
	public static void SetReferenceObjBgMsgFound(GameObject gObj) {
		ObjBgMsgFound = gObj;
	}
	
	public static void SetReferenceObjBgTutor(GameObject gObj) {
		ObjBgTutor 	= gObj;
		// Caches the tutorial component so the tutorial methods can call it without a lookup.
		Pbg_tutorial_class = ObjBgTutor.GetComponent<bg_tutorial_class>();
	}
	
	//********************************** функции работы с Диалогами ***************************************************************************//
	
	public static void OpenDialog(string tagNameDlg) {
		// Opens or advances the dialogue without voice playback.
		OpenDialog(tagNameDlg, false);
	}
	
	/// <summary>
	/// Voice flag from the opening call; advances read it so that each following phrase gets its
	/// voice as well.
	/// </summary>
	private static bool b_voice_exist_int = false;
	public static void OpenDialog(string tagNameDlg, bool b_voice_exist) {
		// Keeps a tag that is already set, so a leftover non-empty value wins over tagNameDlg.
		if (String.IsNullOrEmpty(cur_dialog_phraze)) {
			cur_dialog_phraze = tagNameDlg;
		}
		
		Sprite tmp_sp;
		Vector3 tmp_v3, tmp_in_v3;
		GameObject tmpStringObj;
		XmlNode tmpXmlNode;
		string[] tmpStrArray;
		int indStr, indNextSearchingPos;
		int tmp_i;
		string cur_str, tmp_str;
		TextMesh PtextMesh;
		MeshRenderer PmeshRender;

		
		// If the dialog interface may be opened, this is a fresh open; otherwise, if it is already
		// open, the call is treated as a click that advances the phrase.
		if (ManagerGlobaLFunc.CanOpenInterface(En_maskInterface.dialog)) {
			// The mask is set before anything is built, so a second call during the same open is
			// routed to the advance branch.
			ManagerGlobaLFunc.SetMaskOpenedInterface(true, En_maskInterface.dialog);
			
			b_voice_exist_int = b_voice_exist;

			if (b_voice_exist) {
				// Other sounds are lowered to 0.3 only when PlaySound does not return 255 for this
				// phrase's voice.
				if (ManagerSound.PlaySound(cur_dialog_phraze, 3) != 255) {
					ManagerSound.MuteBgAndAllSoundsExceptDlg(true, 0.3f);
				}
			}

			// An old frame is destroyed together with its parented portrait and text lines before
			// a new one is built.
			if (PDialogFrameObj != null) {
				UnityEngine.Object.Destroy(PDialogFrameObj);
			}
			
			tmp_sp = Resources.Load("Images/Interface/Dialog/dlg_fon", typeof(Sprite))as Sprite;
			PDialogFrameObj = new GameObject();
			PDialogFrameObj.name = "bg_dialog_frame";
			PDialogFrameObj.layer = LayerMask.NameToLayer("Interface");
			// Depth order used by the dialogue: frame at z 50, glow at 49, portrait at 47.
			PDialogFrameObj.transform.position = new Vector3(-0.17f, 0.09f, 50.0f);
			SpriteRenderer spRenderFrameDlg = PDialogFrameObj.AddComponent<SpriteRenderer>();
			spRenderFrameDlg.sprite = tmp_sp;
			dialog_frame_class frameDialogClass = PDialogFrameObj.AddComponent<dialog_frame_class>();
			spAnimDialogFrame = PDialogFrameObj.AddComponent<Animator>();
			RuntimeAnimatorController tmp_RAtmpController = Resources.Load("Animations/Persist/Dialog/dlg_fon", typeof(RuntimeAnimatorController))as RuntimeAnimatorController;
			spAnimDialogFrame.runtimeAnimatorController = tmp_RAtmpController;
			// With an empty tag, the frame is built but the open trigger, F_opening and the mouse
			// lock below are all skipped.
			if (!String.IsNullOrEmpty(tagNameDlg)) {
				xml_processing.ReadTagFromXmlFile(En_typeXml.dialog, tagNameDlg);
				if (xml_processing.GetLastXmlOperState()) {
					XmlAttributeCollection attrColl = xml_processing.GetXmlTagAttributes();
					// A portrait is built only when the person attribute maps to a non-empty path
					// and that path loads as a Sprite.
					tmpXmlNode = attrColl.GetNamedItem("person"); if (tmpXmlNode != null) {
						string tmp_pict_path = UserDefinedClass.GetPersonPathImageForDialog(tmpXmlNode.Value);
						if (!String.IsNullOrEmpty(tmp_pict_path)) {
							if (PDialogPictPersonObj != null) {
								UnityEngine.Object.Destroy(PDialogPictPersonObj);
							}
							tmp_sp = Resources.Load(tmp_pict_path, typeof(Sprite))as Sprite;
							if (tmp_sp != null) {
								PDialogPictPersonObj = new GameObject();
								PDialogPictPersonObj.name = "pict_image_person_dlg";
								PDialogPictPersonObj.layer = LayerMask.NameToLayer("Interface");
								tmp_v3 = new Vector3(-3.71f, 0.7457934f, 47.0f);
								Rect tmpRect_img = tmp_sp.rect;
								// Portraits are placed for a 476 px tall sprite; other heights
								// move them by (height - 476) / 200 units, e.g. 576 px raises y by
								// 0.5 to about 1.246.
								if (tmpRect_img.height != 476) {
									float tmp_dy = (tmpRect_img.height - 476.0f)/200.0f;
									tmp_v3.y += tmp_dy;
								}
								SpriteRenderer spRenderPictPersonDlg = PDialogPictPersonObj.AddComponent<SpriteRenderer>();
								spRenderPictPersonDlg.sprite = tmp_sp;
								tmp_in_v3 = spRenderPictPersonDlg.bounds.size;
								// Portraits wider than 2.33 units move right by a quarter of the
								// excess, e.g. a 3.13 unit sprite shifts x by 0.2 to -3.51.
								if (tmp_in_v3.x > 2.33f) {
									tmp_v3.x += (tmp_in_v3.x - 2.33f)/4.0f;
								}
								PDialogPictPersonObj.transform.position = tmp_v3;
								PDialogPictPersonObj.transform.parent = PDialogFrameObj.transform;
							}
						}
					}
					tmpXmlNode = attrColl.GetNamedItem("next_dlg"); if (tmpXmlNode != null) {
						NextDlgTagToOpen = tmpXmlNode.Value;
					} else {
						NextDlgTagToOpen = null;
					}
					// Lines left from an earlier phrase are removed and destroyed so the list
					// holds only the new phrase.
					if (ListTextDlgStrings == null) {
						ListTextDlgStrings = new List<GameObject> ();
					} else {
						while (ListTextDlgStrings.Count > 0) {
							tmpStringObj = ListTextDlgStrings[0];
							ListTextDlgStrings.RemoveAt(0);
							UnityEngine.Object.Destroy(tmpStringObj);
						}
					}
					tmpXmlNode = attrColl.GetNamedItem("phraze"); if (tmpXmlNode != null) {
						// Words are split on single spaces, so two spaces in a row produce an
						// empty word.
						tmpStrArray = tmpXmlNode.Value.Split(' ');
						indStr = 0;				//номер добавляемого текст-объекта (номер строки)
						indNextSearchingPos = 0;
						// Greedy word wrap: each outer pass creates one line object, and the inner
						// loop keeps appending words from indNextSearchingPos while the rendered
						// width stays under the limit. The outer loop has no increment of its own;
						// it ends when the inner loop's tmp_i reaches the word count. For the
						// words "a b c" where only "a b" fits, the first line gets "a b" and stops
						// with tmp_i at 2, and the second line starts at "c".
						for (tmp_i = 0; tmp_i < tmpStrArray.Length; ) {
							cur_str = String.Empty; tmp_str = String.Empty;
							// textcolor holds space-separated 0–255 values: one value sets red,
							// two set red and green, three or more set red, green and blue (extra
							// values are ignored); unset channels and alpha stay 1, so "255 128 0"
							// gives (1, 0.502, 0, 1).
							tmpXmlNode = attrColl.GetNamedItem("textcolor"); if (tmpXmlNode != null) {
								string[] tmpStrArr = tmpXmlNode.Value.Split(' ');
								float curRedValue = 1.0f, curGreenValue = 1.0f, curBlueValue = 1.0f, curAlfaValue = 1.0f;
								switch(tmpStrArr.Length) {
									case 1:
										curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
										break;
									case 2:
										curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
										curGreenValue	= float.Parse(tmpStrArr[1])/255.0f;
										break;
									default:
										curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
										curGreenValue	= float.Parse(tmpStrArr[1])/255.0f;
										curBlueValue	= float.Parse(tmpStrArr[2])/255.0f;
										break;
								}
								// The color goes on the template before cloning, so the clone
								// inherits it; the template keeps the last color applied.
								PTemplateTextDialogObj.GetComponent<TextMesh>().color = new Color(curRedValue, curGreenValue, curBlueValue, curAlfaValue);
							} else {
								PTemplateTextDialogObj.GetComponent<TextMesh>().color = Color.white;					//по умолчанию
							}
							tmpStringObj = UnityEngine.Object.Instantiate(PTemplateTextDialogObj);
							tmpStringObj.name = "dlg_text_string_" + indStr.ToString();
							// The template's own script is removed from each clone, so only the
							// text objects remain.
							UnityEngine.Object.Destroy(tmpStringObj.GetComponent<dlg_text_template_class>());
							tmpStringObj.SetActive (true);
							PtextMesh 	= tmpStringObj.GetComponent<TextMesh>();
							PtextMesh.text = String.Empty;
							PmeshRender	= tmpStringObj.GetComponent<MeshRenderer>();
							ListTextDlgStrings.Add (tmpStringObj);
							tmp_v3 = PTemplateTextDialogObj.transform.position;
							// Lines are spaced 0.35 units apart below the template, e.g. the third
							// line (index 2) sits 0.7 lower.
							tmp_v3.y -= 0.35f * indStr;
							tmpStringObj.transform.position = tmp_v3;
							tmpStringObj.transform.parent = PDialogFrameObj.transform;
							
							for (tmp_i = indNextSearchingPos; tmp_i < tmpStrArray.Length; tmp_i++) {
								if (String.IsNullOrEmpty(cur_str)) {
									cur_str = tmpStrArray[tmp_i];
								} else {
									cur_str = cur_str + " " + tmpStrArray[tmp_i];
								}
								PtextMesh.text = cur_str;
								// A word is kept while the whole line stays strictly narrower than
								// the limit, or when nothing has been kept on the line yet; the
								// word that overflows stays for the next line.
								if (PmeshRender.bounds.size.x < maxLengthDlgTextString || String.IsNullOrEmpty(tmp_str)) {
									indNextSearchingPos++;
									tmp_str = cur_str;
								} else {
									// The line goes back to the last text that fit, dropping the
									// word that overflowed.
									PtextMesh.text = tmp_str;
									break;
								}
							}
							indStr++;
			            }
					}
				} //иначе никуда мы не должны переходить, в диалоговых фразах должен быть тэг
				// The frame animation starts and F_opening marks the opening, then the method
				// returns before reaching the advance branch.
				spAnimDialogFrame.SetTrigger("F_start_open");
				F_opening = true;
				//вызываем функцию блокировки обработки нажатия мыши --*
				ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog, null);
				return;
			}
		} else {
			// Advance path, reached only when the dialog interface is already open.
			if (ManagerGlobaLFunc.IsInterfaceOpened(En_maskInterface.dialog)) {
				// The phrase-changed handler runs only in the first stage, so it fires once per
				// phrase, not once per click.
				if (!bShowNextText) {
					ManagerGlobaLFunc.DialogPhrazeChangedHandler(cur_dialog_phraze);
				}
				
				// Moves to the next phrase; this becomes null when the branch has no next_dlg.
				cur_dialog_phraze = NextDlgTagToOpen;
				
				if (!String.IsNullOrEmpty(NextDlgTagToOpen)) {
					// The glow object is created on the first advance and reused afterwards; when
					// it is created, pending invokes on the frame component are cancelled, and
					// later ones on the glow component are.
					if (PDialogGlowFrameObj == null) {
						tmp_sp = Resources.Load("Images/Interface/Dialog/dlg_fon_glow", typeof(Sprite))as Sprite;
						PDialogGlowFrameObj = new GameObject();
						PDialogGlowFrameObj.name = "dialog_frame_glow";
						PDialogGlowFrameObj.layer = LayerMask.NameToLayer("Interface");
						PDialogGlowFrameObj.transform.position = new Vector3(-0.17f, 0.09f, 49.0f);
						SpriteRenderer spRenderGlowDlg = PDialogGlowFrameObj.AddComponent<SpriteRenderer>();
						spRenderGlowDlg.sprite = tmp_sp;
						PDialogGlowFrameObj.AddComponent<dialog_glow_class>();
						RuntimeAnimatorController tmpRAtmp_controller = Resources.Load("Animations/Persist/Dialog/dlg_fon_glow", typeof(RuntimeAnimatorController))as RuntimeAnimatorController;
						PDialogGlowFrameObj.AddComponent<Animator>().runtimeAnimatorController = tmpRAtmp_controller;
						PDialogFrameObj.GetComponent<dialog_frame_class>().CancelInvoke();
					} else {
						PDialogGlowFrameObj.GetComponent<dialog_glow_class>().CancelInvoke();
					}
					// Plays the voice keyed by the new cur_dialog_phraze when the dialogue was
					// opened with voice.
					if (b_voice_exist_int) {
						ManagerSound.PlaySound(cur_dialog_phraze, 3);
					}
					// First stage: only starts the glow animation and returns, leaving the text
					// unchanged until the next call.
					if (!bShowNextText) {
						bShowNextText = true;
						Animator spAnimFrameGlow = PDialogGlowFrameObj.GetComponent<Animator>();
						spAnimFrameGlow.SetTrigger("F_start_glow");
						F_opening = true;
						
						return;
					} else {
						// Second stage: reads the next tag and rebuilds the portrait, next_dlg and
						// lines in the same way as the opening path, inside the existing frame.
						bShowNextText = false;
						xml_processing.ReadTagFromXmlFile(En_typeXml.dialog, NextDlgTagToOpen);
						if (xml_processing.GetLastXmlOperState()) {
							XmlAttributeCollection attrColl = xml_processing.GetXmlTagAttributes();
							tmpXmlNode = attrColl.GetNamedItem("person"); if (tmpXmlNode != null) {
								string tmp_pict_path = UserDefinedClass.GetPersonPathImageForDialog(tmpXmlNode.Value);
								if (!String.IsNullOrEmpty(tmp_pict_path)) {
									if (PDialogPictPersonObj != null) {
										UnityEngine.Object.Destroy(PDialogPictPersonObj);
									}
									Sprite tmpDlgPictPerson = Resources.Load(tmp_pict_path, typeof(Sprite))as Sprite;
									if (tmpDlgPictPerson != null) {
										PDialogPictPersonObj = new GameObject();
										PDialogPictPersonObj.name = "pict_image_person_dlg";
										PDialogPictPersonObj.layer = LayerMask.NameToLayer("Interface");
										tmp_v3 = new Vector3(-3.71f, 0.7457934f, 47.0f);
										Rect tmpRect_img = tmpDlgPictPerson.rect;
										if (tmpRect_img.height != 476) {
											float tmp_dy = (tmpRect_img.height - 476.0f)/200.0f;
											tmp_v3.y += tmp_dy;
										}
										SpriteRenderer tmp_spRenderPictPerson = PDialogPictPersonObj.AddComponent<SpriteRenderer>();
										tmp_spRenderPictPerson.sprite = tmpDlgPictPerson;
										tmp_in_v3 = tmp_spRenderPictPerson.bounds.size;
										if (tmp_in_v3.x > 2.33f) {
											tmp_v3.x += (tmp_in_v3.x - 2.33f)/4.0f;
										}
										PDialogPictPersonObj.transform.position = tmp_v3;
										PDialogPictPersonObj.transform.parent = PDialogFrameObj.transform;
									}
								}
							}
							tmpXmlNode = attrColl.GetNamedItem("next_dlg"); if (tmpXmlNode != null) {
								NextDlgTagToOpen = tmpXmlNode.Value;
							} else {
								NextDlgTagToOpen = null;
							}
							
							
							if (ListTextDlgStrings == null) {
								ListTextDlgStrings = new List<GameObject> ();
							} else {
								while (ListTextDlgStrings.Count > 0) {
									tmpStringObj = ListTextDlgStrings[0];
									ListTextDlgStrings.RemoveAt(0);
									// The frame stays alive here, so each line is detached before
									// it is destroyed; Destroy takes effect later, and detaching
									// removes the line from the frame's children at once.
									tmpStringObj.transform.parent = null;
									UnityEngine.Object.Destroy(tmpStringObj);
								}
							}
							tmpXmlNode = attrColl.GetNamedItem("phraze"); if (tmpXmlNode != null) {
								tmpStrArray = tmpXmlNode.Value.Split(' ');
								indStr = 0;				//номер добавляемого текст-объекта (номер строки)
								indNextSearchingPos = 0;
								for (tmp_i = 0; tmp_i < tmpStrArray.Length; ) {
									cur_str = String.Empty; tmp_str = String.Empty;
									
									tmpXmlNode = attrColl.GetNamedItem("textcolor"); if (tmpXmlNode != null) {
										string[] tmpStrArr = tmpXmlNode.Value.Split(' ');
										float curRedValue = 1.0f, curGreenValue = 1.0f, curBlueValue = 1.0f, curAlfaValue = 1.0f;
										switch(tmpStrArr.Length) {
											case 1:
												curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
												break;
											case 2:
												curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
												curGreenValue	= float.Parse(tmpStrArr[1])/255.0f;
												break;
											default:
												curRedValue		= float.Parse(tmpStrArr[0])/255.0f;
												curGreenValue	= float.Parse(tmpStrArr[1])/255.0f;
												curBlueValue	= float.Parse(tmpStrArr[2])/255.0f;
												break;
										}
										PTemplateTextDialogObj.GetComponent<TextMesh>().color = new Color(curRedValue, curGreenValue, curBlueValue, curAlfaValue);
									} else {
										PTemplateTextDialogObj.GetComponent<TextMesh>().color = Color.white;					//по умолчанию
									}
									tmpStringObj = UnityEngine.Object.Instantiate(PTemplateTextDialogObj);
									tmpStringObj.name = "dlg_text_string_" + indStr.ToString();
									UnityEngine.Object.Destroy(tmpStringObj.GetComponent<dlg_text_template_class>());
									tmpStringObj.SetActive (true);
									PtextMesh 	= tmpStringObj.GetComponent<TextMesh>();
									PtextMesh.text = String.Empty;
									PmeshRender	= tmpStringObj.GetComponent<MeshRenderer>();
									ListTextDlgStrings.Add (tmpStringObj);
									tmp_v3 = PTemplateTextDialogObj.transform.position;
									tmp_v3.y -= 0.35f * indStr;
									tmpStringObj.transform.position = tmp_v3;
									tmpStringObj.transform.parent = PDialogFrameObj.transform;
									
									for (tmp_i = indNextSearchingPos; tmp_i < tmpStrArray.Length; tmp_i++) {
										if (String.IsNullOrEmpty(cur_str)) {
											cur_str = tmpStrArray[tmp_i];
										} else {
											cur_str = cur_str + " " + tmpStrArray[tmp_i];
										}
										PtextMesh.text = cur_str;
										if (PmeshRender.bounds.size.x < maxLengthDlgTextString || String.IsNullOrEmpty(tmp_str)) {
											indNextSearchingPos++;
											tmp_str = cur_str;
										} else {
											PtextMesh.text = tmp_str;
											break;
										}
									}
									indStr++;
					            }
							}
							return;			//т.е. если есть эта фраза, то дальше переходить некуда, возвращаемся. Если нет - дальше нужно перейти к закрытию окна диалога
						}
					}
		    	} else {   //если конец ветки диалога
					// End of the branch: the box is closed, the dialogue voice channel is stopped
					// and the mouse lock taken in the opening path is released.
					CloseDialog();
		        	ManagerSound.StopSound(ManagerSound.DEF_Posit_Dlg_Channel);
					//возвращаем обработку нажатия мыши --*
					ControlMouseEvents.UnLockMouseEvent(ControlMouseEvents.En_typeLockMouse.except_dialog, null);
		    	}
	    	}
		}
	}
	
	/// <summary>
	/// Runs only once the frame has finished opening and is not already closing; the closing itself
	/// is handed to the frame's component.
	/// </summary>
	public static void CloseDialog() {
		if (!F_closing && F_opened) {
			F_closing = true;
			PDialogFrameObj.GetComponent<dialog_frame_class>().StartCloseDialog();
		}
	}
	
//********************************** функции работы с Диалогами ***************************************************************************//
//*****************************************************************************************************************************************//

//********************************** функции работы с Отказами/Подтверждениями ************************************************************//
	
	public static void OpenRejection(string nameTag, float showingTime) {
		// Lines from an earlier rejection are destroyed first, so only one rejection is shown at a
		// time.
		if (ListTextRejectStrings == null) {
			ListTextRejectStrings = new List<GameObject> ();
		} else {
			while (ListTextRejectStrings.Count > 0) {
				GameObject tmpStringObj = ListTextRejectStrings[0];
				ListTextRejectStrings.RemoveAt(0);
				UnityEngine.Object.Destroy(tmpStringObj);
			}
		}
		xml_processing.ReadTagFromXmlFile(En_typeXml.rejection, nameTag);
		if (xml_processing.GetLastXmlOperState()) {
			XmlNode tmpXmlNode = xml_processing.GetXmlTagAttributes().GetNamedItem("phraze"); if (tmpXmlNode != null) {
				string[] tmpStrArray = tmpXmlNode.Value.Split(' ');
				int indStr = 0;				//номер добавляемого текст-объекта (номер строки)
				int indNextSearchingPos = 0;
				int tmp_i = 0;
				// Same greedy wrap as the dialogue, but limited to maxLengthRejectTextString and
				// always white.
				while (tmp_i < tmpStrArray.Length) {
					string cur_str = String.Empty; string tmp_str = String.Empty;
					PTemplateTextDialogObj.GetComponent<TextMesh>().color = Color.white;					//белый
					GameObject tmpStringObj = UnityEngine.Object.Instantiate(PTemplateTextDialogObj);
					tmpStringObj.name = "reject_text_string_" + indStr.ToString();
					UnityEngine.Object.Destroy(tmpStringObj.GetComponent<dlg_text_template_class>());
					tmpStringObj.SetActive(true);
					TextMesh PtextMesh 	= tmpStringObj.GetComponent<TextMesh>();
					PtextMesh.text 		= String.Empty;
					// Upper-center anchoring at x 0 centres each line horizontally around the
					// screen's middle.
					PtextMesh.anchor 	= TextAnchor.UpperCenter;
					MeshRenderer PmeshRender = tmpStringObj.GetComponent<MeshRenderer>();
					ListTextRejectStrings.Add(tmpStringObj);
					Vector3 tmp_v3;
					// Line rows run downward from 3.75 in steps of 0.3, e.g. the third line (index
					// 2) sits at 3.15.
					tmp_v3.y		= 3.75f - 0.3f * indStr;
					tmp_v3.x		= 0.0f;
					tmp_v3.z		= PTemplateTextDialogObj.transform.position.z;
					tmpStringObj.transform.position = tmp_v3;
					
					for (tmp_i = indNextSearchingPos; tmp_i < tmpStrArray.Length; tmp_i++) {
						if (String.IsNullOrEmpty(cur_str)) {
							cur_str = tmpStrArray[tmp_i];
						} else {
							cur_str = cur_str + " " + tmpStrArray[tmp_i];
						}
						PtextMesh.text = cur_str;
						if (PmeshRender.bounds.size.x < maxLengthRejectTextString || String.IsNullOrEmpty(tmp_str)) {
							indNextSearchingPos++;
							tmp_str = cur_str;
						} else {
							PtextMesh.text = tmp_str;
							break;
						}
	                }
					indStr++;
	            }
				//анимация контроллера для строк Отказа --*
				RuntimeAnimatorController tmpRAtmp_controller = Resources.Load("Animations/Persist/Interface/reject_text_template", typeof(RuntimeAnimatorController))as RuntimeAnimatorController;
				// Each rejection line gets its own Animator with the shared controller and starts
				// the rotate animation.
				foreach (GameObject tmpStObj in ListTextRejectStrings) {
					Animator tmpAnim = tmpStObj.AddComponent<Animator>();
					tmpAnim.runtimeAnimatorController = tmpRAtmp_controller;
					tmpAnim.SetTrigger("F_start_rotate");
				}
	        }
		} //иначе никуда мы не должны переходить, в диалоговых фразах должен быть тэг
		// A background still on screen has its pending close timer cancelled before it is
		// destroyed, so the old timer cannot close the new notice.
		if (PRejectBgObj != null) {
			Pbg_reject_class.CancelInvoke();
			UnityEngine.Object.DestroyObject(PRejectBgObj);
			PRejectBgObj = null;
		}
			Sprite tmpSp = Resources.Load("Images/Interface/Dialog/bg_rejection", typeof(Sprite))as Sprite;
			PRejectBgObj = new GameObject();
			PRejectBgObj.name = "background_rejection";
			PRejectBgObj.layer = LayerMask.NameToLayer("Interface");
			PRejectBgObj.transform.position = new Vector3(0.0f, 3.6f, 50.0f);
			SpriteRenderer spRenderFrameRejB = PRejectBgObj.AddComponent<SpriteRenderer>();
			spRenderFrameRejB.sprite = tmpSp;
			spAnimRejectBg = PRejectBgObj.AddComponent<Animator>();
			RuntimeAnimatorController tmpRAtmp_controller1 = Resources.Load("Animations/Persist/Dialog/bg_rejection", typeof(RuntimeAnimatorController))as RuntimeAnimatorController;
			spAnimRejectBg.runtimeAnimatorController = tmpRAtmp_controller1;
			Pbg_reject_class = PRejectBgObj.AddComponent<bg_reject_class>();
			//масштабируем задник Oтказа, чтобы писать на нем без ограничений (в соответствии с количеством строк) --*
			Vector3 tMinFonXYZ = ListTextRejectStrings[ListTextRejectStrings.Count - 1].GetComponent<MeshRenderer>().bounds.min;
			tMinFonXYZ.y -= 0.3f;
			Vector3 tSizeOldFon = spRenderFrameRejB.bounds.size;
			float Xtmp_scale = 42.6875f;		//ширина для растягивания нам не надо (она нужна для СМС-Сообщения)
			// The sprite was just created at scale 1, so its bounds height is the unscaled height;
			// the vertical scale stretches it from y = orthographicSize down to the margin point,
			// e.g. size 5, margin point 2.7 and height 1 give a scale of 2.3.
			float Ytmp_scale = (ManagerGlobaLFunc.PInterfaceCamera.orthographicSize - tMinFonXYZ.y)/tSizeOldFon.y;
			PRejectBgObj.transform.localScale = new Vector3(Xtmp_scale, Ytmp_scale, 1.0f);
			// The background's opening is delayed by one frame on its component before the appear
			// animation starts.
			Pbg_reject_class.DelayOneFrameForOpen();
			spAnimRejectBg.SetTrigger("F_start_appear");
			//устанавливаем таймер на закрытие и если есть текст Отказа (не подтверждения)
			if (showingTime <= 0.0f) {
				Pbg_reject_class.Invoke("InvokeCloseReject", DEF_IdleTime_Change_DlgPhraze);
			} else {
				Pbg_reject_class.Invoke("InvokeCloseReject", showingTime);
			}
	}
	
	/// <summary>
	/// A click closes the notice only while the background exists, is not still opening and its
	/// timer is still pending; the timer is cancelled so the notice is not closed a second time.
	/// </summary>
	public static void OnClickCloseRejection() {
		if (Pbg_reject_class != null) {
			if (!F_opening_reject) {
				if (Pbg_reject_class.IsInvoking("InvokeCloseReject")) {
					Pbg_reject_class.CancelInvoke("InvokeCloseReject");
					CloseRejection();
				}
			}
		}
	}
	
	/// <summary>
	/// Starts the close on the background's component and the disappear animation; it does nothing
	/// when no rejection background exists.
	/// </summary>
	public static void CloseRejection(){
		if (PRejectBgObj != null) {
			//отключаем перемещения Отказа по полю, если еще оставалось выполнение InvokeCloseReject
			Pbg_reject_class.StartCloseReject();
			spAnimRejectBg.SetTrigger("F_start_disappear");
		}
	}
	
//********************************** функции работы с Отказами/Подтверждениями ************************************************************//
//*****************************************************************************************************************************************//
	
	public static void ShowTitleWithEffect(string showingText, string tagName, Vector3 posText, string showing_layer) {
		// Half the width of the runner sprite, used to place it to the left of the text and to pad
		// the frame.
		float BegunokSizeX= PBegunokEffectObj.GetComponent<SpriteRenderer>().bounds.extents.x;
			//если нужно, то убираем объекты перед объявлением новых --*
			if (PTextStringEffectObj != null) {
				UnityEngine.Object.Destroy(PTextStringEffectObj);
			}
			// With no text given, the title is taken from the name attribute of the scene_name
			// tag; if that also gives nothing, nothing is shown.
			if (String.IsNullOrEmpty(showingText)) {
				xml_processing.ReadTagFromXmlFile(En_typeXml.scene_name, tagName);
				if (xml_processing.GetLastXmlOperState()) {
					showingText = xml_processing.GetXmlAttrValue("name");
				}
			}
			if (!String.IsNullOrEmpty(showingText)) {
				BufTitleWithEffect = showingText.ToCharArray();
				PTextStringEffectObj = UnityEngine.Object.Instantiate(PTemplateTextDialogObj);
				PTextStringEffectObj.layer = LayerMask.NameToLayer(showing_layer);
				PTextStringEffectObj.name = "title_effect_text_string";
				UnityEngine.Object.Destroy(PTextStringEffectObj.GetComponent<dlg_text_template_class>());
				PTextStringEffectObj.SetActive (true);
				// Depth order used by the title: text at z 31, runner at 30, frame at 32.
				posText.z 	= 31.0f;
				PTextStringEffectObj.transform.position =  posText;
				TextMesh PtextMesh 							= PTextStringEffectObj.GetComponent<TextMesh>();
				PtextMesh.characterSize = 0.07f;
				PtextMesh.color		= Color.white;
				// The full bold-italic title is rendered once only to measure its width, then
				// cleared so the runner can reveal it.
				PtextMesh.text 		= "<b><i>" + showingText + "</i></b>";
				MeshRenderer PmeshRender 					= PTextStringEffectObj.GetComponent<MeshRenderer>();
				float stTextSize 							= PmeshRender.bounds.size.x + BegunokSizeX;		//длина всей строки, которую необходимо выводить (вместе с начальным спрайтом PBegunokEffectObj)
				PtextMesh.text 								= String.Empty;
				PtextMesh.anchor 							= TextAnchor.MiddleLeft;
				PtextMesh.alignment 						= TextAlignment.Left;
				//переменная для масштабирования объектов, которые требуют такого масштабирования (т.е. Спрайтов) --*
				Vector3 tmSIZE_v3;
				
				PBegunokEffectObj.SetActive(true);
				PBegunokEffectObj.layer = LayerMask.NameToLayer(showing_layer);
				PBegunokEffectObj.transform.parent = null;
				// The runner starts half its own width left of the text start.
				posText.x 		-= BegunokSizeX;
				posText.z		-= 1.0f;
				PBegunokEffectObj.GetComponent<SpriteRenderer>().color = Color.white;
				PBegunokEffectObj.transform.position = posText;
				PFrameEffectTitleObj.SetActive(true);
				PFrameEffectTitleObj.layer 					= LayerMask.NameToLayer(showing_layer);
				tmSIZE_v3.z									= 1.0f;
				// Both axes are divided by the frame's starting width: x fits the text plus
				// runner, and y fits the text height plus 0.07.
				tmSIZE_v3.y									= (PmeshRender.bounds.size.y + 0.07f) / initial_width_eff_title;
				tmSIZE_v3.x									= stTextSize / initial_width_eff_title;
				PFrameEffectTitleObj.transform.localScale	= tmSIZE_v3;
				posText.z									+= (1.0f + 1.0f);
				// Centres the frame over the text and runner, e.g. start x 0, runner half-width
				// 0.5 and text width 4 give stTextSize 4.5, runner at -0.5 and frame centre at
				// 2.0.
				posText.x									+= stTextSize/2.0f + BegunokSizeX/2.0f;
				PFrameEffectTitleObj.transform.position		= posText;
				Animator AnimPFTitle 						= PFrameEffectTitleObj.GetComponent<Animator>();
				AnimPFTitle.SetTrigger("F_start_appear");
				// Text and runner are parented to the frame so they follow its appear and
				// disappear animations.
				PTextStringEffectObj.transform.parent = PFrameEffectTitleObj.transform;
				PBegunokEffectObj.transform.parent = PFrameEffectTitleObj.transform;
				eff_begunok_class effBegunokClass			= PBegunokEffectObj.GetComponent<eff_begunok_class>();
				// The runner is given the full length it has to travel.
				effBegunokClass.StartMoveBegunok(stTextSize);
			}
	}
	
	
	/// <summary>
	/// Removes the title text at once, but the runner and frame only get their disappear
	/// animations, and only if they are active.
	/// </summary>
	public static void CloseTitleWithEffect() {
		if (PTextStringEffectObj != null) {
			UnityEngine.Object.Destroy(PTextStringEffectObj);
		}
		if (PBegunokEffectObj.activeSelf == true) {
			PBegunokEffectObj.GetComponent<eff_begunok_class>().StopAllCoroutines();
			PBegunokEffectObj.GetComponent<Animator>().SetTrigger("F_start_disappear");
		}
		if (PFrameEffectTitleObj.activeSelf == true) {
			PFrameEffectTitleObj.GetComponent<Animator>().SetTrigger("F_start_disappear");
		}
	}
	
	/// <summary>
	/// Per-letter reveal time of the end-of-minigame text.
	/// </summary>
	public static float				timeShowNextLetter_exel;
	public static readonly float	def_timeShowNextLetter_exel = 0.1f;
	/// <summary>
	/// Time the end-of-minigame effect stays on screen.
	/// </summary>
	public static float				wait_show_time_exel;
	public static readonly float	def_wait_show_time_exel = 3.2f;
	/// <summary>
	/// Whether blinking stars are shown with the end-of-minigame effect.
	/// </summary>
	public static bool				b_show_blink_stars_exel;
	
	/// <summary>
	/// Uses the default timings and b_without_text set to true, so it only instantiates the prefab
	/// and ignores the text and position.
	/// </summary>
	public static void ShowEndOfMinigameWithEffect(string showingText, string tagName, Vector3 posLeftMiddleText) {
		ShowEndOfMinigameWithEffect_e(showingText, tagName, posLeftMiddleText,
			def_timeShowNextLetter_exel, def_wait_show_time_exel, true, Vector3.zero, true);
	}
	
	public static void ShowEndOfMinigameWithEffect_e(string showingText, string tagName, Vector3 posLeftMiddleText, float timeShowOneLetter, float wait_time, bool show_blink_stars, Vector3 posOffset_v3, bool b_without_text) {
		//для новых функций в этаком виде (с совмещением старых функций, но с новыми переменными
		if (b_without_text) {
			// When b_without_text is true the prefab effect replaces the text effect completely.
			ObjMinigameEnd = GameObject.Instantiate(PrefObjEffEndOfGame);
			return;
		}
		ShowEndOfMinigameWithEffect(showingText, tagName, posLeftMiddleText,
			timeShowOneLetter, wait_time, show_blink_stars, posOffset_v3);
	}
	
	/// <summary>
	/// Stores the timings in static fields for the effect code, then resolves the text, from the
	/// messages XML text attribute when none is given.
	/// </summary>
	public static void ShowEndOfMinigameWithEffect(string showingText, string tagName, Vector3 posLeftMiddleText, float timeShowOneLetter, float wait_time, bool show_blink_stars, Vector3 posOffset_v3) {
		timeShowNextLetter_exel = timeShowOneLetter;
		wait_show_time_exel = wait_time;
		b_show_blink_stars_exel = show_blink_stars;
		// Every position below is measured from the offset start point.
		posLeftMiddleText += posOffset_v3;
		if (String.IsNullOrEmpty(showingText)) {
			xml_processing.ReadTagFromXmlFile(En_typeXml.messages, tagName);
			if (xml_processing.GetLastXmlOperState()) {
				showingText = xml_processing.GetXmlAttrValue("text");
				tagNameShowEndOfMg = tagName;
			} else {
				tagNameShowEndOfMg = String.Empty;
			}
		} else {
			tagNameShowEndOfMg = String.Empty;
		}
		if (!String.IsNullOrEmpty(showingText)) {
			BufEndOfMgWithEffect = showingText.ToCharArray();
			PText3dEndOfMgObj.GetComponent<MeshRenderer>().enabled = true;
			PText3dEndOfMgObj.SetActive (true);
			PText3dEndOfMgObj.transform.localScale = Vector3.one;
			PText3dEndOfMgObj.transform.position = posLeftMiddleText;
			TextMesh PtextMesh 							= PText3dEndOfMgObj.GetComponent<TextMesh>();
			// Light green, (109, 255, 134) on a 0–255 scale.
			PtextMesh.color		= new Color(109.0f/255, 1.0f, 134.0f/255);
			PtextMesh.text 		= "<b><i>" + showingText + "</i></b>";
			// Measured on the full bold-italic text, then cleared so the letters can be revealed
			// one at a time.
			float stTextSize 							= PText3dEndOfMgObj.GetComponent<MeshRenderer>().bounds.size.x;		//длина всей строки, которую необходимо выводить
			PtextMesh.text 								= String.Empty;
			PFrameEndOfMgObj.SetActive(true);
			Vector3 tmSIZE_v3;
			Vector3 tmPOS_v3								= posLeftMiddleText;
			tmPOS_v3.x										+= stTextSize/2.0f;
			tmPOS_v3.z										= posLeftMiddleText.z + 1.0f;
			// Square scale at 1.5 times the text width over the frame's starting width, e.g. text
			// 4 and frame 2 give 3 on both axes.
			tmSIZE_v3										= new Vector3(stTextSize*1.5f/initsizeX_FrameEndOfMg, stTextSize*1.5f/initsizeX_FrameEndOfMg, 1.0f);
			PFrameEndOfMgObj.transform.localScale			= tmSIZE_v3;
			PFrameEndOfMgObj.transform.position				= tmPOS_v3;
			Animator AnimPFTitle 							= PFrameEndOfMgObj.GetComponent<Animator>();
			AnimPFTitle.SetTrigger("F_start_appear");
			tmPOS_v3										= posLeftMiddleText;
			tmPOS_v3.x										+= stTextSize/2.0f;
			tmPOS_v3.y										-= 0.5f;
			tmPOS_v3.z										= posLeftMiddleText.z - 1.0f;
			PParticleFrameEndOfMgObj.transform.position		= tmPOS_v3;
			// Duration is letters times per-letter time and speed is width over duration, e.g. 10
			// characters at 0.1 s over width 4 give 1 s and 4 units per second.
			float total_duration = timeShowNextLetter_exel * ((float)BufEndOfMgWithEffect.Length);
			float tmSpeed = stTextSize / (total_duration);
			tmPOS_v3										= posLeftMiddleText;
			// Moving particles start half a character width in, e.g. 4 / (10 × 2) = 0.2.
			tmPOS_v3.x										+= (float)((stTextSize)/(BufEndOfMgWithEffect.Length*2));
			tmPOS_v3.z										= posLeftMiddleText.z - 1.0f;
			PParticleMoveEndOfMgObj.transform.position		= tmPOS_v3;
			PParticleMoveEndOfMgObj.SetActive(true);
			ParticleSystem tmPartSystem						= PParticleMoveEndOfMgObj.GetComponent<ParticleSystem>();
			// Clearing before playing removes particles left from an earlier run.
			tmPartSystem.Clear();
			tmPartSystem.Play();
			tmPOS_v3										= posLeftMiddleText;
			// The end point is half a character width past the text's end, e.g. 4.2 for the
			// numbers above.
			tmPOS_v3.x										+= stTextSize + (float)((stTextSize)/(BufEndOfMgWithEffect.Length*2));
			tmPOS_v3.z										= posLeftMiddleText.z - 1.0f;
			// Sound control starts the end effect with the computed speed and end point.
			ManagerSound.PscriptSoundCtrl.DelayedStartEffectEndOfMinigame(tmSpeed, tmPOS_v3);
			ManagerSound.PlaySound("excelent", 2);
		}
	}
	
	/// <summary>
	/// Hides every end-of-minigame object at once without animation; the text is reset to scale 1
	/// and its renderer disabled.
	/// </summary>
	public static void CloseFastEndOfMinigameWithEffect() {
		PFrameEndOfMgObj.SetActive(false);
		PText3dEndOfMgObj.transform.localScale = Vector3.one;
		PText3dEndOfMgObj.GetComponent<MeshRenderer>().enabled = false;
		PText3dEndOfMgObj.SetActive(false);
		PParticleMoveEndOfMgObj.SetActive(false);
		PParticleFrameEndOfMgObj.SetActive(false);
		PParticleFrameEndOfMgObj.SetActive(false);
	}
	
	/// <summary>
	/// The text object's active state is what marks the effect as running.
	/// </summary>
	public static bool IsActiveEndOfMinigameWithEffect() {
		return PText3dEndOfMgObj.activeSelf;
	}
	//********************************** функции работы с Поисковыми Минииграми ***************************************************************************//
	public static void OpenMsgFound(GameObject gInvObj) {
		// A null item does nothing; otherwise the item is placed one unit in front of the
		// background on the Interface layer and parented to it.
		if (gInvObj != null) {
			ObjBgMsgFound.SetActive(true);
				gInvObj.SetActive(true);
				Vector3 tPos = ObjBgMsgFound.transform.position;
				tPos.z--;
				gInvObj.layer = LayerMask.NameToLayer("Interface");
				gInvObj.transform.position = tPos;
				gInvObj.transform.SetParent(ObjBgMsgFound.transform);
				InvObjOnMsgFound = gInvObj;
			//блокируем обработку мыши --*
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			MainMenuGlobClass.PrepareForOpenSubMenu(MainMenuGlobClass.En_typeSubMenu.msg_found);
		}
	}
	
	/// <summary>
	/// Activates the tutorial background and hands the tag, window and arrow placement and button
	/// setting to its component.
	/// </summary>
	public static void OpenTutorial(string tag_name, Vector2 win_pos_v2, Vector2 arrow_pos_v2, Vector3 arrow_angle, bool b_OkCancelEnabled) {
		ObjBgTutor.SetActive(true);
		Pbg_tutorial_class.StartOpenTutorial(tag_name, win_pos_v2, arrow_pos_v2, arrow_angle, b_OkCancelEnabled);
	}
	
	/// <summary>
	/// Closing is passed to the component only while the tutorial background is active.
	/// </summary>
	public static void CloseTutorial(string btn_press_name) {
		if (ObjBgTutor.activeSelf) {
			Pbg_tutorial_class.StartCloseTutorial(btn_press_name);
		}
	}
	
	/// <summary>
	/// Quick close, also passed on only while the tutorial background is active.
	/// </summary>
	public static void FastCloseTutorial() {
		if (ObjBgTutor.activeSelf) {
			Pbg_tutorial_class.FastCloseTutorial();
		}
	}
	
	/// <summary>
	/// The control object is activated on every call, but the prompt is set up only if it is not
	/// already showing.
	/// </summary>
	public static void ShowAskDoubleMessage() {
		ObjDoubleGameControl.SetActive(true);
		if(!ObjBgAskDouble.activeSelf) {
			bg_ask_double_class Pbg_ask_double_class = ObjBgAskDouble.GetComponent<bg_ask_double_class>();
			ObjBgAskDouble.SetActive(true);
			// Switching the prompt's Rigidbody2D to Dynamic lets physics move it.
			ObjBgAskDouble.GetComponent<Rigidbody2D>().bodyType = RigidbodyType2D.Dynamic;
			// The Yes, No and Close buttons are reset before the prompt appears.
			Pbg_ask_double_class.ObjBtnYes.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
			Pbg_ask_double_class.ObjBtnNo.GetComponent<buttonfont_chang_img_behav>().SetInActive(true);
			Pbg_ask_double_class.ObjBtnClose.GetComponent<button_chang_img_behav>().SetInActive(true);
			Pbg_ask_double_class.ObjBtnDisable.GetComponent<btn_disable_double_class>().SetBeforeOpen();
			ControlMouseEvents.LockMouseEvent(ControlMouseEvents.En_typeLockMouse.full, null);
			// Marks the current run as being in the double game.
			ManagerGlobaLFunc.PStrCurThrowScenes.b_in_double_game = true;
			ManagerSound.PlaySound("double_fon", 2);
		}
	}
	//*****************************************************************************************************************************************//
}
