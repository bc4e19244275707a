/*
 * Describes a text-labelled button for buttonfont_chang_img_behav.InitMyButton. It holds the same
 * state images as the plain button struct and a label colour for each state. It also holds the
 * label's text and TextMesh settings, the font template to copy, and the label's rotation and
 * position offset. Two flags choose whether the label copies the button's tag and whether it
 * becomes the button's child.
 */
using UnityEngine;

public struct StructDefineGuiBtnWithFont
{
    public byte numAtlas;
    public string nameNorm;
    public string nameHover;
    public string namePressed;
    public string nameInActive;

    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;

    public Color ColorNormal;
    public Color ColorHover;
    public Color ColorPressed;
    public Color ColorInActive;

    public string Text;
    public float characterSize;
    public int fontSize;
    public FontStyle fontStyle;
    public bool bCopyTag;
    public bool bMakeAsChild;
    public En_typeFontTemplate fontTemplateType;
    public Quaternion textRotation;
    public Vector3 posOffset;
    
    void Awake()
    {
        numAtlas = 0;
        nameNorm = "";
        nameHover = "";
        namePressed = "";
        nameInActive = ""; 
        
        ColorNormal = Color.white;
        ColorHover = Color.white;
        ColorPressed = Color.white;
        ColorInActive = Color.white;
        
        characterSize = 0.1f;
        fontSize = 20;
        fontStyle = FontStyle.Bold;
        bCopyTag = true;
        bMakeAsChild = true;
    }
}
