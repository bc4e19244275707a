/*
 * Places the skip-video button in the top-left corner of the screen, sets up its sprites and
 * localized caption, and switches its state after three seconds. Clicking it closes the playing
 * video through the VideoClass component on the object named VideoQuadScr. The click also returns
 * the button to its initial state.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class btn_skip_video_class : MonoBehaviour
{
    #region public_fields
    public Sprite SpriteNorm;
    public Sprite SpriteHover;
    public Sprite SpritePressed;
    public Sprite SpriteInActive;    
    #endregion public_fields

    #region private_fields
    VideoClass PVideoScr;
    buttonfont_chang_img_behav PBtnImgChBehav;
    private void Awake()
    {
        // An object named VideoQuadScr with a VideoClass component must exist when this
        // component's Awake runs.
        GameObject objstr = GameObject.Find("VideoQuadScr");
        PVideoScr = objstr.GetComponent<VideoClass>();
    }
    // Use this for initialization
    void Start()
    {
        PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();
        // The struct is declared without new, so every field must be assigned before InitMyButton
        // receives it; any new field added to the struct needs an assignment here.
        StructDefineGuiBtnWithFont pStructDefineGuiBtn;
        pStructDefineGuiBtn.numAtlas = 3;
        pStructDefineGuiBtn.nameNorm = "skip_video";
        pStructDefineGuiBtn.nameHover = "skip_video_h";
        pStructDefineGuiBtn.namePressed = "skip_video_d";
        pStructDefineGuiBtn.nameInActive = "skip_video_i";
        // Gives world units per screen pixel. With orthographicSize 5 and a height of 1080 pixels,
        // step_len_y is 10/1080, so the 15-pixel margin is about 0.14 units.
        float step_len_x = 2 * Camera.main.orthographicSize * Camera.main.aspect / Screen.width;
        float step_len_y = 2 * Camera.main.orthographicSize / Screen.height;
        Vector3 pos;
        // Puts the button's left edge 15 pixels from the left of the view and its top edge 15
        // pixels below the top; the view spans ±orthographicSize × aspect horizontally.
        pos.x = gameObject.GetComponent<SpriteRenderer>().bounds.size.x / 2 + 15 * step_len_x - Camera.main.orthographicSize * Camera.main.aspect;
        pos.y = Camera.main.orthographicSize - (gameObject.GetComponent<SpriteRenderer>().bounds.size.y / 2 + 15 * step_len_y);
        pos.z = gameObject.transform.position.z;
        gameObject.transform.position = pos;
        pStructDefineGuiBtn.SpriteNorm = SpriteNorm;
        pStructDefineGuiBtn.SpriteHover = SpriteHover;
        pStructDefineGuiBtn.SpritePressed = SpritePressed;
        pStructDefineGuiBtn.SpriteInActive = SpriteInActive;        
        PBtnImgChBehav = gameObject.GetComponent<buttonfont_chang_img_behav>();
        pStructDefineGuiBtn.numAtlas = 3;
        pStructDefineGuiBtn.nameNorm = "skip_video";
        pStructDefineGuiBtn.nameHover = "skip_video_h";
        pStructDefineGuiBtn.namePressed = "skip_video_d";
        pStructDefineGuiBtn.nameInActive = "skip_video_i";
        pStructDefineGuiBtn.characterSize = 0.1f;
        pStructDefineGuiBtn.ColorHover = Color.white;
        pStructDefineGuiBtn.ColorInActive = Color.white;
        pStructDefineGuiBtn.ColorNormal = Color.white;
        pStructDefineGuiBtn.ColorPressed = Color.white;
        pStructDefineGuiBtn.fontSize = 24;
        pStructDefineGuiBtn.fontStyle = FontStyle.Bold;
        pStructDefineGuiBtn.bCopyTag = false;
        pStructDefineGuiBtn.bMakeAsChild = true;
        pStructDefineGuiBtn.fontTemplateType = En_typeFontTemplate.georgia_font;
        pStructDefineGuiBtn.textRotation = Quaternion.Euler(0, 0, 0);
        pStructDefineGuiBtn.posOffset = new Vector3(0.1f, 0, 0);
        xml_processing.ReadTagFromXmlFile(En_typeXml.interfaces, "btn_skip_video");
        if (xml_processing.GetLastXmlOperState())
        {
            pStructDefineGuiBtn.Text = xml_processing.GetXmlAttrValue("name");
        }
        else
        {
            pStructDefineGuiBtn.Text = "";
        }
        PBtnImgChBehav.InitMyButton(pStructDefineGuiBtn);
        gameObject.GetComponent<button_scale_behav>().InitMyButton(0.1f, 1.07f);
        // The button starts in the SetInActive(false) state, and the coroutine switches it to
        // SetInActive(true) after three seconds.
        PBtnImgChBehav.SetInActive(false);
        StartCoroutine(EnableBtnSkipVideoCoroutine());
    }
    #endregion private_fields

    #region private_methods
    IEnumerator EnableBtnSkipVideoCoroutine()
    {
        yield return new WaitForSeconds(3.0f);
        PBtnImgChBehav.SetInActive(true);        
    }
    #endregion private_methods
    #region public_methods
    public void mOnMouseDown()
    {
        // Closes the video and puts the button back into its initial SetInActive(false) state.
        Debug.Log("in mOnMouseDown " + this.gameObject.name);
        PVideoScr.CloseVideoPlaying();
        PBtnImgChBehav.SetInActive(false);
    }
    #endregion public_methods
}
