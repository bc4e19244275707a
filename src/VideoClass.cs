/*
 * Plays a movie from Resources on this object's renderer, stretched to fill the orthographic
 * camera view, with its sound routed through an AudioSource, and runs a coroutine that shows timed
 * subtitle phrases read from the intro_video XML. Awake finds the fade sprite, skip button and
 * subtitle objects by name and creates the subtitle list, which Start then fills before it starts
 * the movie, so Awake must run first. Closing begins in CloseVideoPlaying. When the movie stops by
 * itself, Update instead calls the skip button's mOnMouseDown once. While closing, Update squashes
 * the picture vertically over about thirty frames, stops the movie, hides the object and asks the
 * global manager to load the scene tied to this video name.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

/// <summary>
/// One subtitle phrase as parsed by GetSubtitlesFromXml; both colours hold channel values already
/// divided into the 0 to 1 range.
/// </summary>
public class SubtitleMemberClass
{
    public string text;
    public string font;
    public int fontSize;
    public int alignment;
    public Color colorText;
    /// <summary>
    /// ShowSubtitle treats 1 as middle, 2 as top and any other value as bottom; the stored number
    /// is the XML value as read.
    /// </summary>
    public int vertPosition;
    public float speedFading; // fading duration - in seconds (read in milliseconds)
    public Color colorBgnd;
    public int timeBegin; // the time to show - in milliseconds (after begin the video)
    /// <summary>
    /// A phrase is held for timeEnd minus timeBegin, and the next phrase waits its timeBegin minus
    /// this timeEnd, so a next start earlier than this end leaves no gap.
    /// </summary>
    public int timeEnd; // the time to disappear - in milliseconds
}

public class VideoClass : MonoBehaviour
{
    /// <summary>
    /// Cached in Start and used again by Update to load the next scene, so the closing path relies
    /// on Start having run.
    /// </summary>
    private ManagerGlobaLFunc PMClobalFunc;

    // play video
    private MovieTexture movTexture;

    // actions on end
    private bool F_start_closing;
    /// <summary>
    /// Scale at the moment closing began; Update interpolates only y from this toward 0.015.
    /// </summary>
    private Vector3 startScale;
    /// <summary>
    /// Update frame counter for the close: values 0 to 30 are scale steps, and passing 31 triggers
    /// the scene switch.
    /// </summary>
    private int countClosing;

    // effect on exit
    private GameObject ObjFadeSp;
    private Animator animator_fade_sp;
    /// <summary>
    /// Set once the movie has stopped by itself and the skip handler was called, so Update does not
    /// call it every frame.
    /// </summary>
    private bool F_need_closing_on_end;
    private btn_skip_video_class PVideoBtnClass;

    // subtitle machine - BG object
    private GameObject ObjBgSubtitleVideo;

    // subtitle machine - text object
    private GameObject ObjTextSubtitleVideo;
    private GameObject ObjTextSubtitleVideo2;
    /// <summary>
    /// Fade helpers on the two subtitle lines; ShowSubtitle starts fade-in and fade-out on both
    /// with the same duration.
    /// </summary>
    private text_subtitle_class TextSubtitleComp;
    private text_subtitle_class TextSubtitleComp2;

    private void Awake()
    {
        // FadeVideo, Btn_skip_video and both TextSubTitle objects are dereferenced right after
        // lookup, so a missing one throws here.
        ObjFadeSp = GameObject.Find("FadeVideo");
        animator_fade_sp = ObjFadeSp.GetComponent<Animator>();
        F_need_closing_on_end = false;
        GameObject tmpObj = GameObject.Find("Btn_skip_video");
        PVideoBtnClass = tmpObj.GetComponent<btn_skip_video_class>();

        // Created here rather than in Start so the list exists before GetSubtitlesFromXml adds to
        // it.
        ListSubTitle = new List<SubtitleMemberClass>();
        ObjBgSubtitleVideo = GameObject.Find("BgSubtitleVideo");
        ObjTextSubtitleVideo = GameObject.Find("TextSubTitle");
        TextSubtitleComp = ObjTextSubtitleVideo.GetComponent<text_subtitle_class>();

        ObjTextSubtitleVideo2 = GameObject.Find("TextSubTitle2");
        TextSubtitleComp2 = ObjTextSubtitleVideo2.GetComponent<text_subtitle_class>();
}

    void Start() {

        // calc scale of video display
        float width = GetComponent<Renderer>().bounds.size.x;
        float height = GetComponent<Renderer>().bounds.size.y;

        var camera = Camera.main;
        var screenHeight = camera.orthographicSize;
        var screenWidth = screenHeight * camera.aspect;

        // orthographicSize is half the visible height in world units, so the factor 2 gives the
        // full view, and multiplying by the current scale makes the bounds match it. Example:
        // orthographicSize 5, aspect 1.6 and bounds 1 by 1 at scale 1 give scale 16 by 10.
        Vector3 tmpVect = transform.localScale;
        tmpVect.x = (screenWidth / width) * 2 * transform.localScale.x;
        tmpVect.y = (screenHeight / height) * 2 * transform.localScale.y;
        transform.localScale = tmpVect;

        // Read before the movie starts so the count check below sees the full list.
        GetSubtitlesFromXml();

        // start playing of video
        PMClobalFunc = ManagerGlobaLFunc.Instance;
        // An empty name skips everything below: no movie, no sound and no subtitles.
        nameVideo = UserDefinedClass.GetNameVideoFile();
        if (nameVideo.Length > 0)
        {
            PMClobalFunc.ShowUserControls(false, false, false, false);
            string NameFile = "Images/Video/" + nameVideo;
            // A missing asset or one of another type yields null through the as cast, and then
            // nothing plays.
            movTexture = Resources.Load(NameFile, typeof(MovieTexture)) as MovieTexture;

            if (movTexture != null)
            {
                //this line of code will make the movie play on the texture of the assigned GameObject
                GetComponent<Renderer>().material.mainTexture = movTexture;
                // Reuses an AudioSource already on the object or adds one, then gives it the
                // movie's own audio track.
                AudioSource audioSource = gameObject.GetComponent<AudioSource>();
                if (audioSource == null)
                {
                    audioSource = gameObject.AddComponent<AudioSource>();
                }
                audioSource.clip = movTexture.audioClip;

                // Muting takes precedence over the stored music volume.
                if (ManagerGlobaLFunc.PStrCurThrowScenes.musicMuting == false)
                {
                    audioSource.volume = ManagerGlobaLFunc.PStrCurThrowScenes.musicVolume;
                }
                else
                {
                    audioSource.volume = 0;
                }

                movTexture.Play();
                audioSource.Play();
                // The subtitle coroutine runs only when at least one phrase was read; it starts at
                // phrase 0 in the fadeIn state.
                if (ListSubTitle.Count > 0)
                {
                    CurSubtitleCount = 0;
                    stateSubT = En_stateSubT.fadeIn;
                    StartCoroutine(ShowSubtitle());
                }
            }
        }
    }

    /// <summary>
    /// Steps of each phrase's cycle: fadeIn lays out the text and fades it in, showing holds it,
    /// and fadeOut fades it out and advances to the next phrase.
    /// </summary>
    private enum En_stateSubT
    {
        fadeIn,
        showing,
        fadeOut
    };

    /// <summary>
    /// Index into ListSubTitle of the current phrase; when it reaches Count, the coroutine ends.
    /// </summary>
    private int CurSubtitleCount;
    private En_stateSubT stateSubT;

    /// <summary>
    /// Loops through the states once per phrase, yielding a wait at each step, so phrase timing
    /// comes only from these waits and not from the movie clock after the first start.
    /// </summary>
    IEnumerator ShowSubtitle()
    {
        // Phrase times count from the moment the movie reports playing, not from the moment the
        // coroutine started.
        while (IsVideoPlaying() == false)
        {
            yield return new WaitForEndOfFrame();
        }
        // Only the first phrase's start is waited from zero; later ones are timed by the gaps
        // waited in fadeOut.
        yield return new WaitForSeconds(ListSubTitle[0].timeBegin / 1000f);
        while (CurSubtitleCount < ListSubTitle.Count)
        {
            switch (stateSubT)
            {
                case En_stateSubT.fadeIn:
                    // set colors and parameters
                    ObjBgSubtitleVideo.SetActive(true);
                    ObjTextSubtitleVideo.SetActive(true);
                    ObjTextSubtitleVideo2.SetActive(true);
                    ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().color = ListSubTitle[CurSubtitleCount].colorBgnd;
                    ObjTextSubtitleVideo.GetComponent<TextMesh>().color = ListSubTitle[CurSubtitleCount].colorText;
                    ObjTextSubtitleVideo2.GetComponent<TextMesh>().color = ListSubTitle[CurSubtitleCount].colorText;

                    // split of subtitle text for two parts if need
                    string[] words = ListSubTitle[CurSubtitleCount].text.Split(new string[] { " " }, System.StringSplitOptions.None);
                    TextMesh tmpPTextM = ObjTextSubtitleVideo.GetComponent<TextMesh>();
                    tmpPTextM.text = "";
                    ObjTextSubtitleVideo2.GetComponent<TextMesh>().text = "";

                    var textBounds = ObjTextSubtitleVideo.GetComponent<MeshRenderer>().bounds;
                    string curPart1 = "", prevPart1 = "";
                    // The usable line width is the background sprite width minus 1 world unit.
                    float maxWidth = ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.x - 1; // - 1 from two side
                    int i;
                    // Greedy wrap: words are appended to line one while its rendered width stays
                    // under maxWidth. The first word that makes it too wide ends line one at the
                    // previous fit and leaves i on that word. Example: if ' a b c' fits but ' a b
                    // c d' does not, line one is ' a b c' and line two is ' d'. If the first word
                    // alone is too wide, line one is empty.
                    for (i = 0; i < words.Length; i++)
                    {
                        curPart1 += " " + words[i];
                        tmpPTextM.text = curPart1;
                        textBounds = ObjTextSubtitleVideo.GetComponent<MeshRenderer>().bounds;
                        if (textBounds.size.x < maxWidth)
                        {
                            prevPart1 = curPart1;
                            continue;
                        }
                        else // set line1
                        {
                            tmpPTextM.text = prevPart1;
                            break;
                        }
                    }
                    // Line two takes all remaining words without measuring them; when every word
                    // fit, i equals words.Length and line two stays empty.
                    if (i < words.Length) // set line2
                    {
                        curPart1 = "";
                        for (int j = i; j < words.Length; j++)
                        {
                            curPart1 += " " + words[j];
                        }
                        ObjTextSubtitleVideo2.GetComponent<TextMesh>().text = curPart1;
                    }
                    // set position subtitle
                    Vector3 tmpPos;
                    // Text heights are fixed world values for each layout; only the background
                    // height is derived.
                    if (ListSubTitle[CurSubtitleCount].vertPosition == 1) // at middle of screen
                    {
                        tmpPos = ObjBgSubtitleVideo.transform.position;
                        tmpPos.y = 0;
                        ObjBgSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo.transform.position;
                        tmpPos.y = 0.7f;
                        ObjTextSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo2.transform.position;
                        tmpPos.y = 0.15f;
                        ObjTextSubtitleVideo2.transform.position = tmpPos;
                    }
                    else if (ListSubTitle[CurSubtitleCount].vertPosition == 2) // at top of screen
                    {
                        tmpPos = ObjBgSubtitleVideo.transform.position;
                        // Puts the background's top edge on the camera's top edge:
                        // orthographicSize minus half the sprite height.
                        tmpPos.y = Camera.main.orthographicSize - ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.y / 2;
                        ObjBgSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo.transform.position;
                        tmpPos.y = 3.6f;
                        ObjTextSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo2.transform.position;
                        tmpPos.y = 3.05f;
                        ObjTextSubtitleVideo2.transform.position = tmpPos;
                    }
                    else // at bottom of screen
                    {
                        tmpPos = ObjBgSubtitleVideo.transform.position;
                        // Mirror of the top case: the bottom edge sits on the camera's bottom
                        // edge.
                        tmpPos.y = -Camera.main.orthographicSize + ObjBgSubtitleVideo.GetComponent<SpriteRenderer>().bounds.size.y / 2;
                        ObjBgSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo.transform.position;
                        tmpPos.y = -2.75f;
                        ObjTextSubtitleVideo.transform.position = tmpPos;
                        tmpPos = ObjTextSubtitleVideo2.transform.position;
                        tmpPos.y = -3.3f;
                        ObjTextSubtitleVideo2.transform.position = tmpPos;
                    }

                    // The state is set before the wait so the next loop pass goes to showing.
                    stateSubT = En_stateSubT.showing;
                    TextSubtitleComp.StartFadeIn(ListSubTitle[CurSubtitleCount].speedFading);
                    TextSubtitleComp2.StartFadeIn(ListSubTitle[CurSubtitleCount].speedFading);
                    yield return new WaitForSeconds(ListSubTitle[CurSubtitleCount].speedFading);
                    break;
                case En_stateSubT.showing:
                    stateSubT = En_stateSubT.fadeOut;
                    // The hold is counted after the fade-in, so a phrase spans timeEnd minus
                    // timeBegin plus two fade durations. Example: 1000 to 4000 ms with 500 ms
                    // fading gives 0.5 s in, 3 s held and 0.5 s out.
                    yield return new WaitForSeconds((ListSubTitle[CurSubtitleCount].timeEnd - ListSubTitle[CurSubtitleCount].timeBegin) / 1000f);
                    break;
                case En_stateSubT.fadeOut:
                    TextSubtitleComp.StartFadeOut(ListSubTitle[CurSubtitleCount].speedFading);
                    TextSubtitleComp2.StartFadeOut(ListSubTitle[CurSubtitleCount].speedFading);
                    yield return new WaitForSeconds(ListSubTitle[CurSubtitleCount].speedFading);
                    // Only the background is deactivated; the text objects stay active after
                    // fading out.
                    ObjBgSubtitleVideo.SetActive(false);
                    CurSubtitleCount++;
                    stateSubT = En_stateSubT.fadeIn;
                    // After the last phrase no gap is waited and the loop ends.
                    if (CurSubtitleCount < ListSubTitle.Count)
                        yield return new WaitForSeconds((ListSubTitle[CurSubtitleCount].timeBegin - ListSubTitle[CurSubtitleCount - 1].timeEnd) / 1000f);
                    break;
            }
        }
    }

    public List<SubtitleMemberClass> ListSubTitle;
    /// <summary>
    /// Reads tags phraze0, phraze1 and onward until a read fails, so a missing index ends the list
    /// there. Each attribute is required: a missing one makes GetNamedItem return null and Value
    /// throw, and a bad number makes Parse throw.
    /// </summary>
    void GetSubtitlesFromXml()
    {
        int i = 0;
        string find = "phraze" + i;
        xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, find);

        while (xml_processing.GetLastXmlOperState() == true)
        {
            // read attributes
            var attributes = xml_processing.GetXmlTagAttributes();

            SubtitleMemberClass tmpSubT = new SubtitleMemberClass();
            tmpSubT.text = attributes.GetNamedItem("text").Value;
            tmpSubT.font = attributes.GetNamedItem("font").Value;
            tmpSubT.fontSize = int.Parse(attributes.GetNamedItem("fontSize").Value);
            tmpSubT.alignment = int.Parse(attributes.GetNamedItem("alignment").Value);
            tmpSubT.speedFading = float.Parse(attributes.GetNamedItem("speedFading").Value) / 1000;
            tmpSubT.timeBegin = int.Parse(attributes.GetNamedItem("timeBegin").Value);
            tmpSubT.timeEnd = int.Parse(attributes.GetNamedItem("timeEnd").Value);
            tmpSubT.vertPosition = int.Parse(attributes.GetNamedItem("vertPosition").Value);
            // colorText
            string tmpStr = attributes.GetNamedItem("colorText").Value;
            // Colour strings hold four space-separated numbers r g b a from 0 to 255, peeled off
            // from the end with LastIndexOf, and what remains is r. Example: '255 128 0 255' gives
            // a 1, b 0, g about 0.5 and r 1.
            int posSpase = tmpStr.LastIndexOf(" ");
            string subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorText.a = float.Parse(subStr)/255;
            posSpase = tmpStr.LastIndexOf(" ");
            subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorText.b = float.Parse(subStr) / 255;
            posSpase = tmpStr.LastIndexOf(" ");
            subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorText.g = float.Parse(subStr) / 255;
            tmpSubT.colorText.r = float.Parse(tmpStr) / 255;
            // colorBgnd
            tmpStr = attributes.GetNamedItem("colorBgnd").Value;
            // Same four-number format and parsing as colorText.
            posSpase = tmpStr.LastIndexOf(" ");
            subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorBgnd.a = float.Parse(subStr) / 255;
            posSpase = tmpStr.LastIndexOf(" ");
            subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorBgnd.b = float.Parse(subStr) / 255;
            posSpase = tmpStr.LastIndexOf(" ");
            subStr = tmpStr.Substring(posSpase);
            tmpStr = tmpStr.Remove(posSpase);
            tmpStr = tmpStr.Trim();
            tmpSubT.colorBgnd.g = float.Parse(subStr) / 255;
            tmpSubT.colorBgnd.r = float.Parse(tmpStr) / 255;
            ListSubTitle.Add(tmpSubT);

            i++;
            find = "phraze" + i;
            xml_processing.ReadTagFromXmlFile(En_typeXml.intro_video, find);
        }
    }

    // this method is called for clicking on close button - start closing
    public void CloseVideoPlaying()
    {
        // The guard makes repeated clicks during the squash do nothing; Update clears it when it
        // ends the close.
        if (F_start_closing == false)
        {
            F_start_closing = true;
            startScale = transform.localScale;
            countClosing = 0;

            ObjFadeSp.SetActive(true);
            animator_fade_sp.SetTrigger("F_start_fade_in");
            // Parented to the video so the fade sprite follows the video's transform while it
            // shrinks.
            ObjFadeSp.transform.parent = gameObject.transform;

            ObjBgSubtitleVideo.SetActive(false);
            ObjTextSubtitleVideo.SetActive(false);
            ObjTextSubtitleVideo2.SetActive(false);
        }
    }

    /// <summary>
    /// Polled by both ShowSubtitle and Update; it reflects the movie texture's own state.
    /// </summary>
    public bool IsVideoPlaying()
    {
        return movTexture != null && movTexture.isPlaying;
    }

    void Update()
    {
        if (F_start_closing == true)
        {
            if (countClosing <= 30)
            {
                Vector3 tmpV = startScale;
                // Linear squash of y only: count 0 keeps the full height, 15 gives 0.015 plus half
                // the difference, and 30 gives 0.015. x and z keep startScale.
                tmpV.y = 0.015f + (startScale.y - 0.015f) * (1 - (float)countClosing / 30);
                transform.localScale = tmpV;
            }
            countClosing++;
            // The close finishes on the 32nd closing frame, one frame after the last scale step.
            if (countClosing > 31)
            {
                if (movTexture != null)
                    movTexture.Stop();
                F_start_closing = false;
                countClosing = 0;
                // Deactivating the object also stops its coroutines, including ShowSubtitle, and
                // its Update calls.
                gameObject.SetActive(false);
                PMClobalFunc.ExitCurrentSceneAndLoadNext(UserDefinedClass.GetSceneNameAfterVideo(nameVideo), true, false);
            }
        }
        else if (IsVideoPlaying() == false && F_need_closing_on_end == false)
        {
            // The flag is set first so the skip handler runs only once, even though this branch is
            // checked every frame.
            F_need_closing_on_end = true;
            PVideoBtnClass.mOnMouseDown();
        }
    }

/// <summary>
/// Video resource name from UserDefinedClass, kept so Update can ask which scene follows this
/// video.
/// </summary>
private string nameVideo;
}
