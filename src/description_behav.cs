/*
 * Turns the object it sits on into a tooltip that follows the mouse. InitDescription creates a
 * background sprite and a clone of Text3dDescTemplate, keeps both across scene loads and hides
 * them. SetText changes the caption and, at the end of the frame, resizes the background to fit
 * it. OnMouseEnter and OnMouseExit only set fade flags and a start time, and Update then ramps the
 * alpha of both parts and moves them to the cursor. InitDescription must run before any other
 * member, because they all use the objects it creates.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class description_behav : MonoBehaviour {
	
	private GameObject		objBgDesc;
	private GameObject		objTextDesc;
	private SpriteRenderer	spRenderBgDesc;
	private MeshRenderer	mhRenderTextDesc;
	private TextMesh		tmeshTextDesc;
	
	private bool			F_show_text;
	private bool			F_appearing_text;
	private bool			F_disappearing_text;
	
	private const float		def_time_appear = 0.1f;
	
	private float			startTime;
	
	/// <summary>
	/// SetText sets this when it had to show hidden objects only to measure them, so that
	/// SetTextDelayed hides them again.
	/// </summary>
	private bool			F_need_disable;
	
	public void InitDescription()
	{
		this.objBgDesc = new GameObject();
		this.spRenderBgDesc = this.objBgDesc.AddComponent<SpriteRenderer>();
		Sprite spht = Resources.Load("Images/Interface/red", typeof (Sprite)) as Sprite;
		if(spht != null)
		{
			this.spRenderBgDesc.sprite = spht;		
		}
		this.objBgDesc.name = this.gameObject.name+"_desc_bg";

		GameObject clone;
		GameObject tmpl = GameObject.Find("Text3dDescTemplate");
		clone = (GameObject)Instantiate(tmpl);
		this.objTextDesc = clone;
		
		this.objTextDesc.name = this.gameObject.name+"_desc_text";
		this.mhRenderTextDesc = this.objTextDesc.GetComponent<MeshRenderer>();
		this.mhRenderTextDesc.enabled = true;
		this.tmeshTextDesc = this.objTextDesc.GetComponent<TextMesh>();
		
		DontDestroyOnLoad(this.objBgDesc);
		DontDestroyOnLoad(this.objTextDesc);
		this.objTextDesc.layer = LayerMask.NameToLayer("Interface");
		this.objBgDesc.layer = this.objTextDesc.layer;
				
		this.objBgDesc.SetActive(false);
		this.objTextDesc.SetActive(false);
		
		this.F_show_text = false;
		this.F_appearing_text = false;
		this.F_disappearing_text = false;
	}
	
	public void SetText(string cText)
	{
		this.tmeshTextDesc.text = cText;
		// Hidden parts are shown fully transparent so that their renderers have bounds to measure.
		if(!this.objBgDesc.activeSelf)
		{
			this.tmeshTextDesc.color = new Color(1.0f,1.0f,1.0f,0.0f);
			this.spRenderBgDesc.color = new Color(1.0f,1.0f,1.0f,0.0f);
			this.objBgDesc.SetActive(true);
			this.objTextDesc.SetActive(true);
			this.F_need_disable = true;
		}
		else
		{
			this.F_need_disable = false;
		}
		StartCoroutine(this.SetTextDelayed());
	}
	
	private IEnumerator SetTextDelayed()
	{
		// Waiting until the end of the frame lets the TextMesh rebuild its mesh for the new text
		// before its bounds are read.
		yield return new WaitForEndOfFrame();
		Vector3 cTextSize = this.mhRenderTextDesc.bounds.size;
		cTextSize.x = cTextSize.x * 1.2f;
		cTextSize.y = cTextSize.y * 1.2f;
		
		Vector3 cBgSize = this.spRenderBgDesc.bounds.size;
		
		Vector3 cScale = this.objBgDesc.transform.localScale;
		// Current scale divided by current world width gives scale per unit. Example: a background
		// 2 units wide at scale 1, and text 1.5 wide (1.8 with the 20% margin), gives scale 0.9.
		cScale.x = (cScale.x / cBgSize.x) * cTextSize.x;
		cScale.y = (cScale.y / cBgSize.y) * cTextSize.y;
		this.objBgDesc.transform.localScale = cScale;	
		
		
		if(this.F_need_disable)
		{
			this.objBgDesc.SetActive(false);
			this.objTextDesc.SetActive(false);	
		}
	}
	
	void OnMouseEnter()
	{
		
		this.tmeshTextDesc.font = GameObject.Find("AudioSystem").GetComponent<sound_play_ctrl>().font_desc_inv;
		
		this.F_show_text = true;
		this.F_appearing_text = true;
		this.F_disappearing_text = false;
		this.startTime = Time.time;
		this.objBgDesc.SetActive(true);
		this.objTextDesc.SetActive(true);
	}
	
	void OnMouseExit()
	{
		this.F_show_text = true;
		this.F_disappearing_text = true;
		this.F_appearing_text = false;
		this.startTime = Time.time;
	}
	
	void Update ()
	{
		if(this.F_show_text)
		{
			Color tColorTextBg = this.tmeshTextDesc.color;
			Color tColorSprBg = this.spRenderBgDesc.color;
			
			float CurTime;
			if(this.F_appearing_text)
			{
				CurTime = Time.time;
				tColorTextBg = this.tmeshTextDesc.color;
				// Alpha is the share of def_time_appear that has passed. 0.05 s after entering it
				// is 0.5, and from 0.1 s on it stays at 1.
				if((CurTime-startTime) < def_time_appear)
				{
					tColorSprBg.a = tColorTextBg.a  = (CurTime - startTime) / def_time_appear;	
				}
				else
				{
					tColorSprBg.a = tColorTextBg.a = 1.0f;	
					this.F_appearing_text = false;
				}
			}
			else if(this.F_disappearing_text)
			{
				CurTime = Time.time;
				tColorTextBg = this.tmeshTextDesc.color;
				// The same ramp in reverse. When it ends, both parts are hidden and Update does
				// nothing until the next OnMouseEnter.
				if((CurTime-startTime) < def_time_appear)
				{
					tColorSprBg.a = tColorTextBg.a = 1.0f-(CurTime - startTime) / def_time_appear;	
				}
				else
				{
					tColorSprBg.a = tColorTextBg.a = 0.0f;	
					F_show_text = false;
					F_disappearing_text = false;
					this.objBgDesc.SetActive(false);
					this.objTextDesc.SetActive(false);
				}
			}
			this.spRenderBgDesc.color = tColorSprBg;
			this.tmeshTextDesc.color = tColorTextBg;
			
			// The text goes to z 16 and the background to z 17, both 0.13 up from the cursor. The
			// position is recomputed every frame while F_show_text holds, including during the
			// fade-out.
			Vector3 pos = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			pos.z = 16.0f;
			pos.y += 0.13f;
			this.objTextDesc.transform.position = pos;
			
			pos.z = 17.0f;
			this.objBgDesc.transform.position = pos;
	
		}
	}
}
