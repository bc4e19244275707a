/*
 * Gives a sprite button the same state images as the plain button, plus a TextMesh label whose
 * colour follows the state. InitMyButton loads the sprites and enables the collider as a trigger.
 * It then either builds the label from a font template, when the object has no children, or reuses
 * the first child. It also stores the four label colours and marks the button active. When
 * button_scale_behav is on the object, enter and exit messages are left to that component. It
 * sends them, because it looks only for button_chang_img_behav. Press and release messages are
 * always sent from here.
 */
using UnityEngine;

public class buttonfont_chang_img_behav : MonoBehaviour {
	
	Texture2D TexNorm;
	Texture2D TexHover;
	Texture2D TexPressed;
	Texture2D TexInactive;
	
	Sprite sp_TexNorm;
	Sprite sp_TexHover;
	Sprite sp_TexPressed;
	Sprite sp_TexInactive;

	TPAtlas HAtlas;
	Animator animatorComp;

	SpriteRenderer sprenderComp;
	Collider2D coll2dComp;
	
	Color colorTextNorm;
	Color colorTextHover;
	Color colorTextPressed;
	Color colorTextInActive;

    /// <summary>
    /// Для мента кнопок в главном меню
    /// </summary>
	TextMesh TMeshText;
    GameObject gTextObj;
	
    /// <summary>
    /// This is false until InitMyButton sets it to true. After that it is the value last passed to
    /// SetInActive.
    /// </summary>
    bool st_active;

    float TimeMDownFireOnce;
    float TimeMUpFireOnce;

	
	/// <summary>
	/// Same as the plain button: the collider is found or added and disabled only when a sprite is
	/// already shown, and it stays off until InitMyButton.
	/// </summary>
	void Awake ()
	{
		sprenderComp = gameObject.GetComponent<SpriteRenderer>();

		if( sprenderComp.sprite != null )
		{
			coll2dComp = gameObject.GetComponent<BoxCollider2D>();

			if( coll2dComp == null )
			{
				coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

                if(coll2dComp==null)
                {
    				coll2dComp= gameObject.GetComponent<CircleCollider2D>();

                    if(coll2dComp==null)
                    {
    					coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                    }
                }
			}

			coll2dComp.enabled = false;
		}
	}

	void OnEnable()
	{
		sprenderComp = gameObject.GetComponent<SpriteRenderer>();
		if( sprenderComp.sprite != null)
		{
			coll2dComp = gameObject.GetComponent<BoxCollider2D>();

            if(coll2dComp==null)
            {
                coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

                if(coll2dComp==null)
                {
                    coll2dComp = gameObject.GetComponent<CircleCollider2D>();

                    if(coll2dComp==null)
                    {
                        coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                    }
                }
            }
		}
	}

	/// <summary>
	/// Sprites are chosen exactly as in the plain button: they are taken as given when SpriteNorm
	/// is set, and otherwise built from full atlas textures with a centred pivot.
	/// </summary>
	public void InitMyButton( StructDefineGuiBtnWithFont StrGuiBtn )
	{
		Vector2 V2pivot;
        
		V2pivot.x = 0.5f;
		V2pivot.y = 0.5f;

		if( StrGuiBtn.SpriteNorm != null )
		{
			sp_TexNorm =  StrGuiBtn.SpriteNorm;
			sp_TexHover = StrGuiBtn.SpriteHover;
			sp_TexPressed =  StrGuiBtn.SpritePressed;
			sp_TexInactive = StrGuiBtn.SpriteInActive;
		}
		else
		{
			HAtlas = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle( StrGuiBtn.numAtlas );
			
			if( HAtlas != null )
			{
				TexNorm = HAtlas.getUnityTexture( StrGuiBtn.nameNorm );
				TexHover = HAtlas.getUnityTexture( StrGuiBtn.nameHover );
				TexPressed = HAtlas.getUnityTexture( StrGuiBtn.namePressed );
				TexInactive = HAtlas.getUnityTexture( StrGuiBtn.nameInActive );

				sp_TexNorm = Sprite.Create( TexNorm, new Rect(0, 0, TexNorm.width, TexNorm.height), V2pivot );
				sp_TexHover = Sprite.Create( TexHover, new Rect(0, 0, TexHover.width, TexHover.height), V2pivot) ;
				sp_TexPressed = Sprite.Create( TexPressed, new Rect(0, 0, TexPressed.width, TexPressed.height), V2pivot );
				sp_TexInactive = Sprite.Create( TexInactive, new Rect(0, 0, TexInactive.width, TexInactive.height), V2pivot );
			}
		}

		sprenderComp = gameObject.GetComponent<SpriteRenderer>();	
        sprenderComp.sprite = sp_TexNorm;
		
		coll2dComp = gameObject.GetComponent<BoxCollider2D>();

		if( coll2dComp == null )
		{
			coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

            if(coll2dComp==null)
            {
    			coll2dComp= gameObject.GetComponent<CircleCollider2D>();

                if(coll2dComp==null)
                {
        			coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                }
            }
		}

		coll2dComp.enabled = true;
		
		// A label is created only when the object has no children. Otherwise child 0 is used as
		// the label and must carry a TextMesh.
		if( gameObject.transform.childCount == 0)
		{
			// Надо текст создать, все его установки произвести и только потом привязать TextMesh к TMeshText
            if(StrGuiBtn.fontTemplateType == En_typeFontTemplate.arial_font)
            {
			    gTextObj = (GameObject) GameObject.Instantiate( MainMenuGlobClass.PFontArialTemplateObj );
            }else if(StrGuiBtn.fontTemplateType == En_typeFontTemplate.georgia_font)
            {
                gTextObj = (GameObject) GameObject.Instantiate( MainMenuGlobClass.PFontGeorgiaTemplateObj );
            }else
            {
        		gTextObj = (GameObject) GameObject.Instantiate( MainMenuGlobClass.PFontBtnMenuTemplateObj );
            }
            
			// The copy loses the template's font_btnmenu_template_class at once, before it is
			// activated.
			DestroyImmediate(gTextObj.GetComponent<font_btnmenu_template_class>());
			gTextObj.name = "Title_"+gameObject.name;
			Vector3 V3poscalc = gameObject.transform.position;
			V3poscalc.z--; // Находится по оси z чуть впереди кнопки.
			// For example, a button at (2,1,0) with offset (0,0.2,0) gets its label at (2,1.2,-1).
			gTextObj.transform.position = V3poscalc + StrGuiBtn.posOffset;
			gTextObj.layer = gameObject.layer;
            gTextObj.transform.rotation = StrGuiBtn.textRotation;
			
			if( StrGuiBtn.bCopyTag )
			{
				gTextObj.tag = gameObject.tag; 
			}
			
			if( StrGuiBtn.bMakeAsChild )
			{
				// Setting the parent this way keeps the label's world position, rotation and scale
				// that were set above.
				gTextObj.transform.parent = gameObject.transform; // Делается объект-child
			}

			// The copy is activated in case the template object is stored inactive.
			gTextObj.SetActive(true);
		}else
		{
			gTextObj = gameObject.transform.GetChild(0).gameObject;
		}
		
		TMeshText = gTextObj.GetComponent<TextMesh>();
		TMeshText.text = StrGuiBtn.Text;
		TMeshText.characterSize = StrGuiBtn.characterSize;
		TMeshText.fontSize = StrGuiBtn.fontSize;
		TMeshText.fontStyle = StrGuiBtn.fontStyle;
		
		TMeshText.color = StrGuiBtn.ColorNormal;
		
		colorTextNorm = StrGuiBtn.ColorNormal;
		colorTextHover = StrGuiBtn.ColorHover;
		colorTextPressed = StrGuiBtn.ColorPressed;
		colorTextInActive = StrGuiBtn.ColorInActive;
		
		/* Для работы объекта как триггера из OnMouseEnter...OnMouseExit */
		coll2dComp.isTrigger = true;

		st_active = true;

	}

	/// <summary>
	/// 0 gives the normal colour, 1 hover, 2 pressed and 3 inactive. Any other value gives the
	/// normal colour.
	/// </summary>
	public Color GetTextColor(int definedState)
	{
		switch( definedState )
		{
		case 0:
			return colorTextNorm;
		case 1:
			return colorTextHover;
		case 2:
			return colorTextPressed;
		case 3:
			return colorTextInActive;
		}

		return colorTextNorm;
	}

	/// <summary>
	/// True restores the normal sprite and colour and enables the collider. False shows the
	/// inactive sprite and colour and disables the collider, so pointer handlers stop reacting. The
	/// label colour changes only once InitMyButton has found a TextMesh.
	/// </summary>
	public void SetInActive( bool active )
	{
        st_active = active;

		if(active)
		{
			sprenderComp.sprite = sp_TexNorm;
			coll2dComp.enabled = true;

			if( TMeshText != null )
			{ // Может отображаться в контроллере рута Title_название, если отсутствуют дети
                TMeshText.color = colorTextNorm;
            }
        }else
		{
								
			sprenderComp.sprite = sp_TexInactive;
			coll2dComp.enabled = false;

			if( TMeshText != null )
			{ // Может отображаться в контроллере рута Title_название, если отсутствуют дети
				TMeshText.color = colorTextInActive;
            }
		}
	}

    /// <summary>
    /// This returns st_active, which is true after InitMyButton or SetInActive(true).
    /// </summary>
    public bool GetInActive()
    {
        return st_active;
    }
	
	/// <summary>
	/// This is null until InitMyButton has created or found the label.
	/// </summary>
	public GameObject GetTitleTextObj()
	{
		return gTextObj;
	}

	/// <summary>
	/// The label colour is set without a null check, so this relies on InitMyButton having run.
	/// </summary>
	void OnMouseEnter()
	{
		sprenderComp.sprite = sp_TexHover;
		TMeshText.color =colorTextHover;
		
		// button_scale_behav still sends the enter message here, because its own check looks only
		// for button_chang_img_behav.
		if( gameObject.GetComponent<button_scale_behav>() == null)
		{ // если присутствует компонента button_scale_behav, то работа происходит в пределах функционала этой компоненты
			gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);
			Debug.Log("OnMouseEnter behavefont");
		}
	}
	
	void OnMouseExit()
	{
		// On a disabled button the inactive sprite and colour stay instead of being reset to
		// normal.
		if (!coll2dComp.enabled)
			return;

		sprenderComp.sprite = sp_TexNorm;
		TMeshText.color = colorTextNorm;
		
		if( gameObject.GetComponent<button_scale_behav>() == null)
		{ // если присутствует компонента button_scale_behav, то работа происходит в пределах функционала этой компоненты
			gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);
			Debug.Log("OnMouseExit");
		}
	}

	void OnMouseDown()
	{   
        // This is the same 0.05 s debounce as the plain button. The timestamp is updated even when
        // an active IMGUI control blocks the press.
        if( TimeMDownFireOnce + 0.05 < Time.time )
		{
            /* Если мы находимся в процессе drag&drop GUI-элемента */
            if (GUIUtility.hotControl == 0)
            {
				
				sprenderComp.sprite = sp_TexPressed;
				
                TMeshText.color = colorTextPressed;
				
                gameObject.SendMessage("mOnMouseDown", SendMessageOptions.DontRequireReceiver);
				
                Debug.Log("down clicked");
            }             

            TimeMDownFireOnce = Time.time;
		}
	}
	
	void OnMouseUp()
	{
		Debug.Log("up clicked");

        // This early return leaves a disabled button showing its inactive look after release.
        if (!coll2dComp.enabled)
            return;

        
		if( TimeMUpFireOnce + 0.05 < Time.time )
		{
			Vector3 V3Curmouse_pos = Input.mousePosition;
			
			V3Curmouse_pos = Camera.main.ScreenToWorldPoint( V3Curmouse_pos );
			// z is matched to the bounds centre, so the containment test below depends only on the
			// pointer's x and y.
			V3Curmouse_pos.z = GetComponent<Renderer>().bounds.center.z;
						
			// The message is sent before the look is updated; a receiver that disables the button
			// during it keeps its inactive look, as the update is then skipped.
			gameObject.SendMessage("mOnMouseUp", SendMessageOptions.DontRequireReceiver);
			if (!coll2dComp.enabled)
				return;
            
			if( GetComponent<Renderer>().bounds.Contains(V3Curmouse_pos) )
			{
				sprenderComp.sprite = sp_TexHover;
				TMeshText.color = colorTextHover;
			}
			else
			{					
				sprenderComp.sprite = sp_TexNorm;
				TMeshText.color = colorTextNorm;
			}
			
			TimeMUpFireOnce = Time.time;
		}
	}
}
