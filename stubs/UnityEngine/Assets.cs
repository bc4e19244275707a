// Stand-in for the Unity engine's assets and Resources (Unity is the host and is not rebuilt here).
// Art, sound and animation controllers are blank placeholders that hold their names and sizes and
// draw or play nothing; Resources.Load gives one for each path listed in Resources/art.txt and
// reads text assets from the files under Resources/.
using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public enum FilterMode { Point, Bilinear, Trilinear }
    public enum TextureWrapMode { Repeat, Clamp }
    public enum TextureFormat { Alpha8 = 1, RGB24 = 3, RGBA32 = 4, ARGB32 = 5 }
    public enum RenderTextureFormat { ARGB32 = 0, Depth = 1, Default = 7 }
    public enum SpriteMeshType { FullRect, Tight }

    public class Texture : Object
    {
        public virtual int width { get; set; } = 100;
        public virtual int height { get; set; } = 100;
        public FilterMode filterMode { get; set; }
        public TextureWrapMode wrapMode { get; set; }
        public int anisoLevel { get; set; }
    }

    public class Texture2D : Texture
    {
        Color[] pixels;
        public Texture2D(int w, int h) { width = w; height = h; pixels = new Color[w * h]; }
        public Texture2D(int w, int h, TextureFormat f, bool mip) : this(w, h) { }
        internal Texture2D(string name) : this(100, 100) { this.name = name; }
        /// <summary>
        /// Out-of-range coordinates are always clamped to the edge here, whatever wrapMode says;
        /// Unity clamps or repeats them according to the texture's wrap mode.
        /// </summary>
        public Color GetPixel(int x, int y) { return pixels[Mathf.Clamp(y, 0, height - 1) * width + Mathf.Clamp(x, 0, width - 1)]; }
        public void SetPixel(int x, int y, Color c) { if (x >= 0 && y >= 0 && x < width && y < height) pixels[y * width + x] = c; }
        public Color[] GetPixels() { return (Color[])pixels.Clone(); }
        public Color[] GetPixels(int x, int y, int w, int h)
        {
            var res = new Color[w * h];
            for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) res[j * w + i] = GetPixel(x + i, y + j);
            return res;
        }
        public void SetPixels(Color[] c) { Array.Copy(c, pixels, Math.Min(c.Length, pixels.Length)); }
        public void SetPixels(int x, int y, int w, int h, Color[] c) { for (int j = 0; j < h; j++) for (int i = 0; i < w; i++) SetPixel(x + i, y + j, c[j * w + i]); }
        /// <summary>Reads the screen: nothing is rendered, so the pixels read are clear.</summary>
        public void ReadPixels(Rect r, int dx, int dy) { ReadPixels(r, dx, dy, false); }
        public void ReadPixels(Rect r, int dx, int dy, bool mip)
        {
            for (int j = 0; j < (int)r.height; j++) for (int i = 0; i < (int)r.width; i++) SetPixel(dx + i, dy + j, Color.clear);
        }
        public void Apply() { }
        public void Apply(bool mip) { }
        public bool Resize(int w, int h) { width = w; height = h; pixels = new Color[w * h]; return true; }
        /// <summary>
        /// Gives an empty array in this stub, where Unity gives the texture encoded as PNG bytes.
        /// </summary>
        public byte[] EncodeToPNG() { return new byte[0]; }
    }

    public class RenderTexture : Texture
    {
        public static RenderTexture active { get; set; }
        public int depth { get; set; }
        public RenderTexture(int w, int h, int d) { width = w; height = h; depth = d; }
        public RenderTexture(int w, int h, int d, RenderTextureFormat f) : this(w, h, d) { }
        public bool Create() { return true; }
        public void Release() { }
        public bool IsCreated() { return true; }
        /// <summary>
        /// Each call makes a new texture here; Unity may hand back a pooled one that was released
        /// before.
        /// </summary>
        public static RenderTexture GetTemporary(int w, int h) { return new RenderTexture(w, h, 0); }
        public static RenderTexture GetTemporary(int w, int h, int d) { return new RenderTexture(w, h, d); }
        public static void ReleaseTemporary(RenderTexture t) { }
    }

    /// <summary>A movie draws nothing; once played it runs its length (listed after its path in Resources/art.txt), or for good if it loops.</summary>
    public class MovieTexture : Texture
    {
        bool playing;
        float started;
        public bool isPlaying { get { return playing && (loop || Time.time - started < duration); } }
        public bool loop { get; set; }
        public float duration { get; set; } = 1f;
        public AudioClip audioClip { get; set; }
        internal MovieTexture(string name, float length) { this.name = name; duration = length; audioClip = new AudioClip(name) { length = length }; }
        public void Play() { if (!isPlaying) started = Time.time; playing = true; }
        public void Pause() { playing = false; }
        public void Stop() { playing = false; }
    }

    public class Sprite : Object
    {
        public Texture2D texture { get; private set; }
        public Rect rect { get; private set; }
        public Rect textureRect { get { return rect; } }
        public Vector2 pivot { get; private set; }
        public float pixelsPerUnit { get; private set; }
        public Bounds bounds { get { return new Bounds(Vector3.zero, new Vector3(rect.width / pixelsPerUnit, rect.height / pixelsPerUnit, 0.2f)); } }
        public static Sprite Create(Texture2D tex, Rect r, Vector2 pivot) { return Create(tex, r, pivot, 100f); }
        public static Sprite Create(Texture2D tex, Rect r, Vector2 pivot, float ppu)
        {
            return new Sprite { texture = tex, rect = r, pivot = pivot, pixelsPerUnit = ppu, name = tex != null ? tex.name : "" };
        }
        public static Sprite Create(Texture2D tex, Rect r, Vector2 pivot, float ppu, uint extrude, SpriteMeshType mesh) { return Create(tex, r, pivot, ppu); }
        internal static Sprite Blank(string name)
        {
            var s = Create(new Texture2D(name), new Rect(0, 0, 100, 100), new Vector2(0.5f, 0.5f), 100f);
            s.name = name;
            return s;
        }
    }

    public class AudioClip : Object
    {
        public float length { get; set; } = 1f;
        /// <summary>
        /// The frequency is fixed at 44100 in this stub, so samples follows length alone; Unity
        /// gives the clip's own sample rate.
        /// </summary>
        public int samples { get { return (int)(length * frequency); } }
        public int frequency { get { return 44100; } }
        internal AudioClip(string name) { this.name = name; }
    }

    public class TextAsset : Object
    {
        readonly string content;
        public TextAsset(string text) { content = text; }
        public string text { get { return content; } }
        public byte[] bytes { get { return System.Text.Encoding.UTF8.GetBytes(content); } }
        public override string ToString() { return content; }
    }

    public class Shader : Object
    {
        /// <summary>
        /// Any name gives a shader here, and every shader reports itself supported; Unity gives
        /// null when no shader of that name is found.
        /// </summary>
        public static Shader Find(string name) { return new Shader { name = name }; }
        public bool isSupported { get { return true; } }
    }

    public class Material : Object
    {
        readonly Dictionary<string, object> props = new Dictionary<string, object>();
        public Shader shader { get; set; }
        public Material(Shader s) { shader = s; name = s != null ? s.name : ""; }
        public Material(Material m) { shader = m.shader; name = m.name; foreach (var p in m.props) props[p.Key] = p.Value; }
        public Color color { get { return GetColor("_Color"); } set { SetColor("_Color", value); } }
        public Texture mainTexture { get { return GetTexture("_MainTex"); } set { SetTexture("_MainTex", value); } }
        public Vector2 mainTextureOffset { get; set; }
        public Vector2 mainTextureScale { get; set; } = Vector2.one;
        public int renderQueue { get; set; }
        public void SetFloat(string n, float v) { props[n] = v; }
        public float GetFloat(string n) { object v; return props.TryGetValue(n, out v) ? (float)v : 0f; }
        public void SetInt(string n, int v) { props[n] = (float)v; }
        readonly HashSet<string> keywords = new HashSet<string>();
        public void EnableKeyword(string k) { keywords.Add(k); }
        public void DisableKeyword(string k) { keywords.Remove(k); }
        public bool IsKeywordEnabled(string k) { return keywords.Contains(k); }
        public void SetTextureOffset(string n, Vector2 offset) { props[n + "_ST_offset"] = offset; if (n == "_MainTex") mainTextureOffset = offset; }
        public void SetColor(string n, Color v) { props[n] = v; }
        public Color GetColor(string n) { object v; return props.TryGetValue(n, out v) ? (Color)v : Color.white; }
        public void SetVector(string n, Vector4 v) { props[n] = v; }
        public Vector4 GetVector(string n) { object v; return props.TryGetValue(n, out v) ? (Vector4)v : Vector4.zero; }
        public void SetTexture(string n, Texture t) { props[n] = t; }
        public Texture GetTexture(string n) { object v; return props.TryGetValue(n, out v) ? (Texture)v : null; }
        /// <summary>
        /// True only for a name set on this material in this stub; Unity checks the properties the
        /// shader declares.
        /// </summary>
        public bool HasProperty(string n) { return props.ContainsKey(n); }
    }

    public enum FontStyle { Normal, Bold, Italic, BoldAndItalic }
    public class Font : Object
    {
        public Material material { get; set; }
        internal Font(string name) { this.name = name; }
    }

    public class Mesh : Object
    {
        public Vector3[] vertices { get; set; } = new Vector3[0];
        public int[] triangles { get; set; } = new int[0];
        public Vector2[] uv { get; set; } = new Vector2[0];
        public Bounds bounds { get; set; }
        public void RecalculateBounds() { }
        public void RecalculateNormals() { }
    }

    /// <summary>A controller names its animations; the clips and their events come from Resources/animations.txt.</summary>
    public class RuntimeAnimatorController : Object
    {
        internal RuntimeAnimatorController(string name) { this.name = name; }
    }

    public static class Resources
    {
        static List<string> listed;
        internal static string Root { get { return Path.Combine(AppContext.BaseDirectory, "Resources"); } }

        static bool Listed(string path)
        {
            if (listed == null)
            {
                string f = Path.Combine(Root, "art.txt");
                listed = File.Exists(f) ? File.ReadAllLines(f).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#")).ToList() : new List<string>();
            }
            return listed.Any(e => e.EndsWith("/") ? path.StartsWith(e, StringComparison.Ordinal) : e.Split(' ')[0] == path);
        }

        /// <summary>The frame names listed after an atlas path in Resources/art.txt.</summary>
        internal static string[] Frames(string path)
        {
            Listed(path);
            string line = listed.FirstOrDefault(e => e.Split(' ')[0] == path);
            return line == null ? new string[0] : line.Split(new[] { ' ' }, StringSplitOptions.RemoveEmptyEntries).Skip(1).ToArray();
        }

        static string Leaf(string path) { int i = path.LastIndexOf('/'); return i < 0 ? path : path.Substring(i + 1); }

        public static Object Load(string path) { return Load(path, typeof(Object)); }
        public static T Load<T>(string path) where T : Object { return Load(path, typeof(T)) as T; }
        public static Object Load(string path, Type type)
        {
            if (type == typeof(TextAsset) || type == typeof(Object))
            {
                foreach (string ext in new[] { ".xml", ".txt", ".bytes" })
                {
                    string f = Path.Combine(Root, path + ext);
                    if (File.Exists(f)) return new TextAsset(File.ReadAllText(f)) { name = Leaf(path) };
                }
                if (type == typeof(TextAsset)) return null;
            }
            if (!Listed(path)) return null;
            string n = Leaf(path);
            // A path loaded as plain Object comes back as a blank sprite here when no text file
            // matches; Unity gives the asset in whatever type it was imported as.
            if (type == typeof(Sprite) || type == typeof(Object)) return Sprite.Blank(n);
            if (type == typeof(Texture2D) || type == typeof(Texture)) return new Texture2D(n);
            if (type == typeof(AudioClip)) return new AudioClip(n);
            if (type == typeof(MovieTexture)) return new MovieTexture(n, Frames(path).Select(f => float.Parse(f, System.Globalization.CultureInfo.InvariantCulture)).FirstOrDefault());
            if (type == typeof(RuntimeAnimatorController)) return new RuntimeAnimatorController(path);
            if (type == typeof(Font)) return new Font(n);
            if (type == typeof(Material)) return new Material((Shader)null) { name = n };
            return null;
        }
        /// <summary>
        /// Always an empty array in this stub, where Unity loads every asset of that type at the
        /// path or in that folder.
        /// </summary>
        public static T[] LoadAll<T>(string path) where T : Object { return new T[0]; }
        public static AsyncOperation UnloadUnusedAssets() { return new AsyncOperation(); }
        public static void UnloadAsset(Object o) { }
    }
}

namespace UnityEngine.Rendering
{
    public enum BlendMode { Zero = 0, One = 1, SrcAlpha = 5, OneMinusSrcAlpha = 10 }
}
