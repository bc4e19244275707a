/*
 * Switches a sprite button between its normal, hover, pressed and inactive images, and passes
 * pointer events to other components on the same object as mOnMouseEnter, mOnMouseExit,
 * mOnMouseDown and mOnMouseUp messages. InitMyButton must run first: it takes or builds the four
 * sprites, finds or adds a 2D collider, enables it as a trigger and shows the normal image. Awake
 * disables an existing collider, so the button ignores the pointer until it is initialised.
 * SetInActive switches between the normal and inactive looks by turning the collider on or off,
 * and the exit and up handlers also check that collider.
 */
using UnityEngine;

public class button_chang_img_behav : MonoBehaviour
{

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

    /// <summary>
    /// These hold the times of the last accepted press and release; another press or release within
    /// 0.05 s of them is ignored. They start at 0, so the first click counts once 0.05 s of game
    /// time has passed.
    /// </summary>
    float TimeMDownFireOnce;
    float TimeMUpFireOnce;

    /// <summary>
    /// Only when the renderer already shows a sprite: uses a Box, Polygon or Circle collider, in
    /// that order, or else adds a Box. It then disables it so that pointer events wait for
    /// InitMyButton.
    /// </summary>
    void Awake()
    {
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();

        if (sprenderComp.sprite != null)
        {
            coll2dComp = gameObject.GetComponent<BoxCollider2D>();

            if (coll2dComp == null)
            {
                coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

                if (coll2dComp == null)
                {
                    coll2dComp = gameObject.GetComponent<CircleCollider2D>();

                    if (coll2dComp == null)
                    {
                        coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                    }
                }
            }

            coll2dComp.enabled = false;
        }
    }

    /// <summary>
    /// Finds the collider again in the same order, but leaves its enabled state unchanged.
    /// </summary>
    void OnEnable()
    {
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();
        if (sprenderComp.sprite != null)
        {
            coll2dComp = gameObject.GetComponent<BoxCollider2D>();

            if (coll2dComp == null)
            {
                coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

                if (coll2dComp == null)
                {
                    coll2dComp = gameObject.GetComponent<CircleCollider2D>();

                    if (coll2dComp == null)
                    {
                        coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                    }
                }
            }
        }
    }

    /// <summary>
    /// With SpriteNorm set, all four sprites are taken as given, even if the other three are null.
    /// Otherwise the four textures come from the atlas numbered numAtlas, and each sprite covers
    /// the whole texture with a centred pivot. If no atlas is found, the sprites keep whatever they
    /// held before.
    /// </summary>
    public void InitMyButton(StructDefineGuiBtn StrGuiBtn)
    {
        Vector2 V2pivot;

        V2pivot.x = 0.5f;
        V2pivot.y = 0.5f;

        if (StrGuiBtn.SpriteNorm != null)
        {
            sp_TexNorm = StrGuiBtn.SpriteNorm;
            sp_TexHover = StrGuiBtn.SpriteHover;
            sp_TexPressed = StrGuiBtn.SpritePressed;
            sp_TexInactive = StrGuiBtn.SpriteInActive;
        }
        else
        {
            HAtlas = ManagerGlobaLFunc.PLoadResTexGuiClass.getAtlasHandle(StrGuiBtn.numAtlas);

            if (HAtlas != null)
            {
                TexNorm = HAtlas.getUnityTexture(StrGuiBtn.nameNorm);
                TexHover = HAtlas.getUnityTexture(StrGuiBtn.nameHover);
                TexPressed = HAtlas.getUnityTexture(StrGuiBtn.namePressed);
                TexInactive = HAtlas.getUnityTexture(StrGuiBtn.nameInActive);

                sp_TexNorm = Sprite.Create(TexNorm, new Rect(0f, 0f, TexNorm.width, TexNorm.height), V2pivot);
                sp_TexHover = Sprite.Create(TexHover, new Rect(0f, 0f, TexHover.width, TexHover.height), V2pivot);
                sp_TexPressed = Sprite.Create(TexPressed, new Rect(0f, 0f, TexPressed.width, TexPressed.height), V2pivot);
                sp_TexInactive = Sprite.Create(TexInactive, new Rect(0f, 0f, TexInactive.width, TexInactive.height), V2pivot);
            }
        }

        // The collider is searched for here as well, because Awake skips the search when the
        // renderer starts without a sprite.
        sprenderComp = gameObject.GetComponent<SpriteRenderer>();

        coll2dComp = gameObject.GetComponent<BoxCollider2D>();
        if (coll2dComp == null)
        {
            coll2dComp = gameObject.GetComponent<PolygonCollider2D>();

            if (coll2dComp == null)
            {
                coll2dComp = gameObject.GetComponent<CircleCollider2D>();

                if (coll2dComp == null)
                {
                    coll2dComp = gameObject.AddComponent<BoxCollider2D>();
                }
            }
        }

        coll2dComp.enabled = true;

        sprenderComp.sprite = sp_TexNorm;

        /* Для работы объекта как триггера из OnMouseEnter...OnMouseExit */
        coll2dComp.isTrigger = true;

    }

    /// <summary>
    /// True shows the normal sprite and enables the collider. False shows the inactive sprite and
    /// disables the collider, so the pointer handlers stop reacting. Either path needs the renderer
    /// and collider fields set by Awake or InitMyButton.
    /// </summary>
    public void SetInActive(bool active)
    {
        if (active)
        {
            sprenderComp.sprite = sp_TexNorm;
            coll2dComp.enabled = true;
        }
        else
        {
            sprenderComp.sprite = sp_TexInactive;
            coll2dComp.enabled = false;
        }
    }

    /// <summary>
    /// Only stores the sprite. The renderer keeps its current image until the next
    /// SetInActive(false).
    /// </summary>
    public void SetSpriteInActState(Sprite Sp_inact)
    {
        sp_TexInactive = Sp_inact;
    }


    /// <summary>
    /// Unlike exit and release, this handler does not check the collider's enabled state.
    /// </summary>
    void OnMouseEnter()
    {
        sprenderComp.sprite = sp_TexHover;

        gameObject.SendMessage("mOnMouseEnter", SendMessageOptions.DontRequireReceiver);

        Debug.Log("OnMouseEnter");
    }
    

    void OnMouseExit()
    {
        // On a disabled button this returns early, so the inactive sprite stays in place instead
        // of being replaced by the normal one.
        if (!coll2dComp.enabled)
            return;

        sprenderComp.sprite = sp_TexNorm;

        gameObject.SendMessage("mOnMouseExit", SendMessageOptions.DontRequireReceiver);

        Debug.Log("OnMouseExit");
    }

    void OnMouseDown()
    {
        // Debounce: with the last accepted press at 3.00 s, a press at 3.04 s is ignored and one
        // at 3.06 s is accepted.
        if (TimeMDownFireOnce + 0.05 < Time.time)
        {
            /* Если мы находимся в процессе drag&drop GUI-элемента */
            if (GUIUtility.hotControl == 0)
            {
                // The pressed look and the message happen only while no IMGUI control holds the
                // pointer.
                sprenderComp.sprite = sp_TexPressed;

                gameObject.SendMessage("mOnMouseDown", SendMessageOptions.DontRequireReceiver);

                Debug.Log("down clicked");
            } 

            // The timestamp is updated even when the press was skipped, so a blocked press still
            // starts its own 0.05 s window.
            TimeMDownFireOnce = Time.time;
        }
    }

    void OnMouseUp()
    {
        Debug.Log("up clicked");

        if (!coll2dComp.enabled)
            return;

        if (TimeMUpFireOnce + 0.05 < Time.time)
        {
            Vector3 V3Curmouse_pos = Input.mousePosition;

            // Converts the pointer from screen to world coordinates. z is then set to the bounds
            // centre, so Contains effectively tests only x and y.
            V3Curmouse_pos = Camera.main.ScreenToWorldPoint(V3Curmouse_pos);
            V3Curmouse_pos.z = GetComponent<Renderer>().bounds.center.z;

            // On release, the hover image returns if the pointer is still over the sprite, and the
            // normal image if it is not.
            if ( GetComponent<Renderer>().bounds.Contains(V3Curmouse_pos) )
            {
                sprenderComp.sprite = sp_TexHover;
            }
            else
            {
                sprenderComp.sprite = sp_TexNorm;
            }

            // This is sent for every accepted release, whether or not the pointer is still over
            // the button, so receivers must check that themselves.
            gameObject.SendMessage("mOnMouseUp", SendMessageOptions.DontRequireReceiver);

            TimeMUpFireOnce = Time.time;
        }
    }
}
