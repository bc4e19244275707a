/*
 * Holds a button's four state images, either as ready sprites or as an atlas number with four
 * texture names. The button scripts use the sprites whenever the normal sprite is set.
 */
using UnityEngine;

public struct StructDefineGuiBtn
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

    void Awake()
    {
        numAtlas = 0;
        nameNorm = "";
        nameHover = "";
        namePressed = "";
        nameInActive = "";

        SpriteNorm = null;
        SpriteHover = null;
        SpritePressed = null;
        SpriteInActive = null;
    }
}
