// Stand-in for the Unity engine's immediate-mode GUI, UI components and events (Unity is the host
// and is not rebuilt here). Nothing is drawn: a text field takes the characters that the host
// runner typed this frame, and a button reports the press that the runner made on its label.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public enum ImagePosition { ImageLeft, ImageAbove, ImageOnly, TextOnly }
    public enum EventType { MouseDown = 0, MouseUp = 1, MouseMove = 2, MouseDrag = 3, KeyDown = 4, KeyUp = 5, ScrollWheel = 6, Repaint = 7, Layout = 8, Used = 12 }

    public class GUIStyleState
    {
        public Texture2D background;
        public Color textColor = Color.black;
    }

    public class RectOffset
    {
        public int left, right, top, bottom;
        public RectOffset() { }
        public RectOffset(int l, int r, int t, int b) { left = l; right = r; top = t; bottom = b; }
    }

    public class GUIStyle
    {
        public GUIStyleState normal = new GUIStyleState(), hover = new GUIStyleState(), active = new GUIStyleState(), focused = new GUIStyleState();
        public GUIStyleState onNormal = new GUIStyleState(), onHover = new GUIStyleState(), onActive = new GUIStyleState(), onFocused = new GUIStyleState();
        public int fontSize;
        public Font font;
        public FontStyle fontStyle;
        public TextAnchor alignment;
        public bool wordWrap, richText, clipping;
        public ImagePosition imagePosition;
        public RectOffset border = new RectOffset(), padding = new RectOffset(), margin = new RectOffset(), overflow = new RectOffset();
        public Vector2 contentOffset;
        public float fixedWidth, fixedHeight;
        public bool stretchWidth, stretchHeight;
        public GUIStyle() { }
        public GUIStyle(GUIStyle other)
        {
            // Only the four normal states, font settings, alignment, wrapping, rich text and image
            // position are taken, and those states are shared with other rather than copied.
            // Unity's copy constructor copies every property, including border, padding, margin
            // and the on-states.
            if (other == null) return;
            normal = other.normal; hover = other.hover; active = other.active; focused = other.focused;
            fontSize = other.fontSize; font = other.font; fontStyle = other.fontStyle; alignment = other.alignment;
            wordWrap = other.wordWrap; richText = other.richText; imagePosition = other.imagePosition;
        }
        public static GUIStyle none { get { return new GUIStyle(); } }
    }

    public class GUISkin : Object
    {
        public GUIStyle label = new GUIStyle(), button = new GUIStyle(), textField = new GUIStyle(), box = new GUIStyle(), textArea = new GUIStyle();
        public Font font;
    }

    public class GUIContent
    {
        public string text; public Texture image; public string tooltip;
        public GUIContent() { }
        public GUIContent(string t) { text = t; }
        public GUIContent(Texture i) { image = i; }
        public GUIContent(string t, Texture i) { text = t; image = i; }
    }

    public class Event
    {
        public EventType type;
        public KeyCode keyCode;
        public char character;
        public Vector2 mousePosition;
        public int button;
        public bool shift, control, alt;
        /// <summary>
        /// Event.current is never null here, and outside a GUI pass it holds a Repaint event; in
        /// Unity it is null outside OnGUI.
        /// </summary>
        public static Event current { get; internal set; } = new Event { type = EventType.Repaint };
        public void Use() { type = EventType.Used; }
        public bool isKey { get { return type == EventType.KeyDown || type == EventType.KeyUp; } }
        public bool isMouse { get { return type == EventType.MouseDown || type == EventType.MouseUp; } }
    }

    public class TextEditor
    {
        public string text = "";
        public int cursorIndex, selectIndex;
        public void MoveTextEnd() { cursorIndex = selectIndex = text.Length; }
        public void SelectAll() { selectIndex = 0; cursorIndex = text.Length; }
    }

    public static class GUIUtility
    {
        public static int hotControl { get; set; }
        public static int keyboardControl { get; set; }
        static readonly Dictionary<Type, object> states = new Dictionary<Type, object>();
        public static object GetStateObject(Type t, int id)
        {
            object o;
            // The id is ignored, so every call for one type gets the same object, while Unity
            // keeps a separate state object per control id.
            if (!states.TryGetValue(t, out o)) states[t] = o = Activator.CreateInstance(t);
            return o;
        }
    }

    public static class GUI
    {
        public static Color color { get; set; } = Color.white;
        public static Color backgroundColor { get; set; } = Color.white;
        public static Color contentColor { get; set; } = Color.white;
        public static Matrix4x4 matrix { get; set; } = Matrix4x4.identity;
        public static GUISkin skin { get; set; } = new GUISkin();
        public static bool enabled { get; set; } = true;
        public static int depth { get; set; }
        /// <summary>Characters typed this frame; the first text field drawn takes them.</summary>
        internal static string typed = "";
        /// <summary>Label of the button the runner pressed this frame.</summary>
        internal static string pressed;
        /// <summary>Labels of the buttons drawn in the last GUI pass, so the runner can press one.</summary>
        internal static readonly List<string> buttonsDrawn = new List<string>();
        static string nextControl, focus;

        internal static void BeginPass()
        {
            buttonsDrawn.Clear();
            Event.current = new Event { type = typed.Length > 0 ? EventType.KeyDown : EventType.Repaint, keyCode = typed.Length > 0 ? Input.ParseKey(typed.Substring(typed.Length - 1)) : KeyCode.None };
        }
        internal static void EndPass() { typed = ""; pressed = null; Event.current = new Event { type = EventType.Repaint }; }

        /// <summary>
        /// Labels, boxes and textures draw nothing in this stub, unlike Unity, which renders them
        /// during Repaint.
        /// </summary>
        public static void Label(Rect r, string text) { }
        public static void Label(Rect r, string text, GUIStyle s) { }
        public static void Label(Rect r, Texture t) { }
        public static void Label(Rect r, Texture t, GUIStyle s) { }
        public static void Label(Rect r, GUIContent c, GUIStyle s) { }
        public static void Box(Rect r, string text) { }
        public static void Box(Rect r, string text, GUIStyle s) { }
        public static void DrawTexture(Rect r, Texture t) { }
        public static bool Button(Rect r, string text) { return Button(r, text, null); }
        public static bool Button(Rect r, Texture t) { return Button(r, t != null ? t.name : "", null); }
        public static bool Button(Rect r, Texture t, GUIStyle s) { return Button(r, t != null ? t.name : "", s); }
        public static bool Button(Rect r, GUIContent c, GUIStyle s) { return Button(r, c.text, s); }
        public static bool Button(Rect r, string text, GUIStyle s)
        {
            buttonsDrawn.Add(text ?? "");
            // A press is matched by label text instead of mouse position, so only the first button
            // drawn this pass with that label reports it.
            if (pressed == null || pressed != text) return false;
            pressed = null;
            return true;
        }
        public static string TextField(Rect r, string text) { return TextField(r, text, int.MaxValue, null); }
        public static string TextField(Rect r, string text, int max) { return TextField(r, text, max, null); }
        public static string TextField(Rect r, string text, GUIStyle s) { return TextField(r, text, int.MaxValue, s); }
        /// <summary>The focused field takes this frame's typed characters; a backspace removes one.</summary>
        public static string TextField(Rect r, string text, int max, GUIStyle s)
        {
            string name = nextControl; nextControl = null;
            if (typed.Length == 0 || (focus != null && name != focus)) return text;
            string res = text ?? "";
            foreach (char ch in typed)
            {
                if (ch == '\b') { if (res.Length > 0) res = res.Substring(0, res.Length - 1); }
                else if (res.Length < max) res += ch;
            }
            typed = "";
            return res;
        }
        public static void SetNextControlName(string n) { nextControl = n; }
        public static void FocusControl(string n) { focus = n; }
        public static string GetNameOfFocusedControl() { return focus ?? ""; }
        public static void BeginGroup(Rect r) { }
        public static void EndGroup() { }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();
    public delegate void UnityAction<T0>(T0 a);
    public delegate void UnityAction<T0, T1>(T0 a, T1 b);

    public class UnityEvent
    {
        readonly List<UnityAction> calls = new List<UnityAction>();
        public void AddListener(UnityAction a) { calls.Add(a); }
        public void RemoveListener(UnityAction a) { calls.Remove(a); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke() { foreach (UnityAction a in calls.ToArray()) a(); }
    }
    public class UnityEvent<T0>
    {
        readonly List<UnityAction<T0>> calls = new List<UnityAction<T0>>();
        public void AddListener(UnityAction<T0> a) { calls.Add(a); }
        public void RemoveListener(UnityAction<T0> a) { calls.Remove(a); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke(T0 v) { foreach (UnityAction<T0> a in calls.ToArray()) a(v); }
    }
    public class UnityEvent<T0, T1>
    {
        readonly List<UnityAction<T0, T1>> calls = new List<UnityAction<T0, T1>>();
        public void AddListener(UnityAction<T0, T1> a) { calls.Add(a); }
        public void RemoveListener(UnityAction<T0, T1> a) { calls.Remove(a); }
        public void RemoveAllListeners() { calls.Clear(); }
        public void Invoke(T0 v, T1 w) { foreach (UnityAction<T0, T1> a in calls.ToArray()) a(v, w); }
    }
}

namespace UnityEngine.EventSystems
{
    public class EventSystem : MonoBehaviour { public static EventSystem current { get; set; } }
}

namespace UnityEngine.UI
{
    public class Graphic : MonoBehaviour
    {
        public Color color { get; set; } = Color.white;
        public Material material { get; set; }
        public bool raycastTarget { get; set; } = true;
    }
    public class RawImage : Graphic
    {
        public Texture texture { get; set; }
        public Rect uvRect { get; set; } = new Rect(0, 0, 1, 1);
    }
    public class Image : Graphic { public Sprite sprite { get; set; } }
    public class Text : Graphic { public string text { get; set; } = ""; public int fontSize { get; set; } public Font font { get; set; } }
    public class Button : MonoBehaviour { public Events.UnityEvent onClick = new Events.UnityEvent(); }
    public class GraphicRaycaster : MonoBehaviour { public bool ignoreReversedGraphics { get; set; } }
    public class CanvasScaler : MonoBehaviour
    {
        public enum ScaleMode { ConstantPixelSize, ScaleWithScreenSize, ConstantPhysicalSize }
        public enum ScreenMatchMode { MatchWidthOrHeight, Expand, Shrink }
        public ScaleMode uiScaleMode { get; set; }
        public Vector2 referenceResolution { get; set; }
        public ScreenMatchMode screenMatchMode { get; set; }
        public float matchWidthOrHeight { get; set; }
        public float scaleFactor { get; set; } = 1f;
        public float referencePixelsPerUnit { get; set; } = 100f;
    }
}

namespace UnityEngine
{
    public enum RenderMode { ScreenSpaceOverlay, ScreenSpaceCamera, WorldSpace }
    public class Canvas : Behaviour
    {
        public RenderMode renderMode { get; set; }
        public Camera worldCamera { get; set; }
        public float planeDistance { get; set; } = 100f;
        public int sortingOrder { get; set; }
        public string sortingLayerName { get; set; }
    }
    /// <summary>
    /// This is a separate Component here, reached from a Transform only through the conversion
    /// below, whereas Unity derives it from Transform. Its anchor, size and offset values are
    /// stored but drive no layout, and offsetMin and offsetMax are not tied to sizeDelta.
    /// </summary>
    public class RectTransform : Component
    {
        public Vector2 anchorMin { get; set; }
        public Vector2 anchorMax { get; set; }
        public Vector2 anchoredPosition { get; set; }
        public Vector2 sizeDelta { get; set; }
        public Vector2 pivot { get; set; }
        public Vector2 offsetMin { get; set; }
        public Vector2 offsetMax { get; set; }
        public Vector3 localPosition { get { return transform.localPosition; } set { transform.localPosition = value; } }
        public Vector3 localScale { get { return transform.localScale; } set { transform.localScale = value; } }
        public void SetParent(Transform p) { transform.SetParent(p); }
        public void SetParent(RectTransform p) { transform.SetParent(p.transform); }
        public void SetParent(Transform p, bool stays) { transform.SetParent(p, stays); }
        public static implicit operator Transform(RectTransform r) { return r.transform; }
    }
}
