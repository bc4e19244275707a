// Stand-in for the Unity engine's built-in components (Unity is the host and is not rebuilt here):
// renderers, text meshes, cameras, animators, audio, particles and lights are plain objects that
// hold their values and draw or play nothing. Animation clips are timed by Resources/animations.txt
// so that their events reach the scripts as the engine would send them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public class Renderer : Component
    {
        public bool enabled { get; set; } = true;
        /// <summary>
        /// True whenever the renderer is enabled on an active object in this stub; in Unity it is
        /// true only while some camera sees the renderer.
        /// </summary>
        public bool isVisible { get { return enabled && gameObject.activeInHierarchy; } }
        public Material material { get { return mat ?? (mat = new Material((Shader)null)); } set { mat = value; } }
        /// <summary>
        /// Both properties hand back one shared object here, so changing material changes
        /// sharedMaterial too; Unity's material getter makes a copy for this renderer.
        /// </summary>
        public Material sharedMaterial { get { return material; } set { mat = value; } }
        public Material[] materials { get { return new[] { material }; } set { if (value.Length > 0) mat = value[0]; } }
        Material mat;
        public string sortingLayerName { get; set; } = "Default";
        public int sortingLayerID { get; set; }
        public int sortingOrder { get; set; }
        /// <summary>Size of what the renderer shows, before the object's scale.</summary>
        internal virtual Vector3 LocalSize { get { return Vector3.zero; } }
        /// <summary>
        /// The box comes from the local size and the scale alone, so rotation never widens it here,
        /// unlike Unity's world bounds.
        /// </summary>
        public Bounds bounds
        {
            get
            {
                Vector3 s = Vector3.Scale(LocalSize, transform.lossyScale);
                return new Bounds(transform.position, new Vector3(Math.Abs(s.x), Math.Abs(s.y), Math.Abs(s.z)));
            }
        }
    }

    public class SpriteRenderer : Renderer
    {
        public Sprite sprite { get; set; }
        public Color color { get; set; } = Color.white;
        public bool flipX { get; set; }
        public bool flipY { get; set; }
        internal override Vector3 LocalSize { get { return sprite == null ? Vector3.zero : sprite.bounds.size; } }
    }

    public class MeshRenderer : Renderer
    {
        internal override Vector3 LocalSize
        {
            get
            {
                TextMesh tm = GetComponent<TextMesh>();
                if (tm != null) return tm.Size;
                MeshFilter mf = GetComponent<MeshFilter>();
                return mf != null && mf.mesh != null ? mf.mesh.bounds.size : Vector3.one;
            }
        }
    }

    public class MeshFilter : Component
    {
        public Mesh mesh { get; set; } = new Mesh { bounds = new Bounds(Vector3.zero, Vector3.one) };
        public Mesh sharedMesh { get { return mesh; } set { mesh = value; } }
    }

    public enum TextAnchor { UpperLeft, UpperCenter, UpperRight, MiddleLeft, MiddleCenter, MiddleRight, LowerLeft, LowerCenter, LowerRight }
    public enum TextAlignment { Left, Center, Right }

    public class TextMesh : Component
    {
        public string text { get; set; } = "";
        public Color color { get; set; } = Color.white;
        public int fontSize { get; set; }
        public float characterSize { get; set; } = 1f;
        public float lineSpacing { get; set; } = 1f;
        public float offsetZ { get; set; }
        public float tabSize { get; set; } = 4f;
        public bool richText { get; set; } = true;
        public TextAnchor anchor { get; set; }
        public TextAlignment alignment { get; set; }
        public FontStyle fontStyle { get; set; }
        public Font font { get; set; }
        /// <summary>A rough size of the text: each character half as wide as it is high.</summary>
        internal Vector3 Size
        {
            get
            {
                string[] lines = (text ?? "").Split('\n');
                float h = characterSize * (fontSize == 0 ? 13 : fontSize) / 10f;
                return new Vector3(lines.Max(l => l.Length) * h * 0.5f, lines.Length * h * lineSpacing, 0f);
            }
        }
    }

    public enum CameraClearFlags { Skybox = 1, Color = 2, SolidColor = 2, Depth = 3, Nothing = 4 }

    public enum CameraType { Game = 1, SceneView = 2, Preview = 4 }
    public class Camera : Behaviour
    {
        public CameraType cameraType { get; set; } = CameraType.Game;
        public bool orthographic { get; set; } = true;
        public float orthographicSize { get; set; } = 5f;
        public float fieldOfView { get; set; } = 60f;
        public float nearClipPlane { get; set; } = 0.3f;
        public float farClipPlane { get; set; } = 1000f;
        public float depth { get; set; }
        public int cullingMask { get; set; } = -1;
        public CameraClearFlags clearFlags { get; set; } = CameraClearFlags.Skybox;
        public Color backgroundColor { get; set; } = Color.black;
        public RenderTexture targetTexture { get; set; }
        public Rect rect { get; set; } = new Rect(0, 0, 1, 1);
        public Rect pixelRect { get { return new Rect(rect.x * Screen.width, rect.y * Screen.height, rect.width * Screen.width, rect.height * Screen.height); } }
        public int pixelWidth { get { return (int)pixelRect.width; } }
        public int pixelHeight { get { return (int)pixelRect.height; } }
        /// <summary>
        /// Setting aspect is ignored here, so it always follows the pixel rect; in Unity a set
        /// value holds until ResetAspect.
        /// </summary>
        public float aspect { get { return pixelRect.width / pixelRect.height; } set { } }
        public static Camera current { get; private set; }

        public static Camera main
        {
            get { return Engine.AllObjects().Where(g => g.tag == "MainCamera" && g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).FirstOrDefault(c => c != null && c.enabled); }
        }
        public static Camera[] allCameras
        {
            get { return Engine.AllObjects().Where(g => g.activeInHierarchy).Select(g => g.GetComponent<Camera>()).Where(c => c != null && c.enabled).ToArray(); }
        }
        public static int allCamerasCount { get { return allCameras.Length; } }

        float HalfHeight(float dist) { return orthographic ? orthographicSize : dist * (float)Math.Tan(fieldOfView * Math.PI / 360.0); }

        public Vector3 ScreenToWorldPoint(Vector3 p)
        {
            Rect r = pixelRect; float hh = HalfHeight(p.z);
            float vx = ((p.x - r.x) / r.width * 2f - 1f) * hh * aspect, vy = ((p.y - r.y) / r.height * 2f - 1f) * hh;
            return transform.TransformPoint(new Vector3(vx / Nz(transform.lossyScale.x), vy / Nz(transform.lossyScale.y), p.z / Nz(transform.lossyScale.z)));
        }
        static float Nz(float f) { return f == 0 ? 1 : f; }
        public Vector3 WorldToScreenPoint(Vector3 w)
        {
            Vector3 v = Vector3.Scale(transform.InverseTransformPoint(w), transform.lossyScale);
            Rect r = pixelRect; float hh = HalfHeight(v.z);
            return new Vector3((v.x / (hh * aspect) + 1f) / 2f * r.width + r.x, (v.y / hh + 1f) / 2f * r.height + r.y, v.z);
        }
        public Vector3 ViewportToWorldPoint(Vector3 p) { Rect r = pixelRect; return ScreenToWorldPoint(new Vector3(r.x + p.x * r.width, r.y + p.y * r.height, p.z)); }
        public Vector3 WorldToViewportPoint(Vector3 w) { Vector3 s = WorldToScreenPoint(w); Rect r = pixelRect; return new Vector3((s.x - r.x) / r.width, (s.y - r.y) / r.height, s.z); }
        public Vector3 ScreenToViewportPoint(Vector3 p) { Rect r = pixelRect; return new Vector3((p.x - r.x) / r.width, (p.y - r.y) / r.height, p.z); }
        public Ray ScreenPointToRay(Vector3 p)
        {
            Vector3 o = ScreenToWorldPoint(new Vector3(p.x, p.y, nearClipPlane));
            return new Ray(o, orthographic ? transform.forward : (o - transform.position));
        }
        /// <summary>Draws nothing; the scripts' render callbacks run as after a real render.</summary>
        public void Render()
        {
            current = this;
            Engine.Send(gameObject, "OnPreRender", null, false, SendMessageOptions.DontRequireReceiver);
            Engine.Send(gameObject, "OnPostRender", null, false, SendMessageOptions.DontRequireReceiver);
            current = null;
        }
        public void ResetAspect() { }
    }

    public struct AnimatorStateInfo
    {
        internal string state; internal float time, length;
        public float normalizedTime { get { return length <= 0 ? 1f : time / length; } }
        public float length_ { get { return length; } }
        public bool IsName(string n) { return state == n || (state != null && state.EndsWith("." + n)); }
    }

    public class Animator : Behaviour
    {
        class Clip { public string state; public float seconds; public string message; }
        static List<string[]> table;
        static readonly List<Animator> running = new List<Animator>();
        readonly Dictionary<string, float> floats = new Dictionary<string, float>();
        readonly Dictionary<string, bool> bools = new Dictionary<string, bool>();
        readonly Dictionary<string, int> ints = new Dictionary<string, int>();
        List<Clip> playing = new List<Clip>();
        string state = "";
        float stateTime, stateLength;
        public RuntimeAnimatorController runtimeAnimatorController { get; set; }
        public float speed { get; set; } = 1f;
        public float playbackTime { get; set; }
        public bool applyRootMotion { get; set; }

        /// <summary>Each line of animations.txt: controller trigger-or-state seconds [message].</summary>
        static List<string[]> Table
        {
            get
            {
                if (table == null)
                {
                    string f = Path.Combine(Resources.Root, "animations.txt");
                    table = File.Exists(f)
                        ? File.ReadAllLines(f).Select(l => l.Trim()).Where(l => l.Length > 0 && !l.StartsWith("#"))
                              .Select(l => l.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries)).Where(a => a.Length >= 3).ToList()
                        : new List<string[]>();
                }
                return table;
            }
        }

        static bool Matches(string entry, string controller)
        {
            if (entry == "*") return true;
            return controller != null && (controller == entry || controller.EndsWith("/" + entry));
        }

        internal void ResetState() { playing = new List<Clip>(); state = ""; }

        void Run(string trigger)
        {
            string ctl = runtimeAnimatorController != null ? runtimeAnimatorController.name : null;
            var rows = Table.Where(r => r[1] == trigger && Matches(r[0], ctl)).ToList();
            if (rows.Count == 0) return;
            // The controller's own rows win over the rows for any controller.
            if (rows.Any(r => r[0] != "*")) rows = rows.Where(r => r[0] != "*").ToList();
            state = trigger; stateTime = 0f; stateLength = 0f;
            playing = playing.Where(c => false).ToList();
            foreach (string[] r in rows)
            {
                float s = float.Parse(r[2], CultureInfo.InvariantCulture);
                stateLength = Math.Max(stateLength, s);
                if (r.Length > 3) playing.Add(new Clip { state = trigger, seconds = s, message = r[3] });
            }
            if (!running.Contains(this)) running.Add(this);
        }

        /// <summary>
        /// A trigger starts its rows of animations.txt at once here, without transitions; Unity
        /// only sets the parameter for the controller's transitions to use.
        /// </summary>
        public void SetTrigger(string name) { Run(name); }
        /// <summary>
        /// Does nothing here; Unity clears a trigger that has been set but not yet used.
        /// </summary>
        public void ResetTrigger(string name) { }
        public void Play(string name) { Run(name); }
        public void Play(string name, int layer) { Run(name); }
        public void Play(string name, int layer, float t) { Run(name); }
        /// <summary>
        /// Setting a bool to true also starts the state of the same name in this stub; in Unity it
        /// only changes the parameter.
        /// </summary>
        public void SetBool(string n, bool v) { bools[n] = v; if (v) Run(n); }
        public bool GetBool(string n) { bool v; return bools.TryGetValue(n, out v) && v; }
        public void SetFloat(string n, float v) { floats[n] = v; }
        public float GetFloat(string n) { float v; return floats.TryGetValue(n, out v) ? v : 0f; }
        public void SetInteger(string n, int v) { ints[n] = v; }
        public int GetInteger(string n) { int v; return ints.TryGetValue(n, out v) ? v : 0; }
        public AnimatorStateInfo GetCurrentAnimatorStateInfo(int layer) { return new AnimatorStateInfo { state = state, time = stateTime, length = stateLength }; }
        public void Rebind() { playing.Clear(); }
        /// <summary>
        /// Advances nothing here, since AdvanceAll moves the clips on; Unity's Update steps the
        /// animator by dt.
        /// </summary>
        public void Update(float dt) { }

        /// <summary>Moves every playing clip on and sends the events whose time has come.</summary>
        internal static void AdvanceAll(float dt)
        {
            foreach (Animator a in running.ToList())
            {
                if (a.destroyed || a.gameObject == null || a.gameObject.destroyed) { running.Remove(a); continue; }
                if (!a.enabled || !a.gameObject.activeInHierarchy) continue;
                a.stateTime += dt * a.speed;
                foreach (Clip c in a.playing.ToList())
                {
                    if (a.stateTime < c.seconds || !a.playing.Contains(c)) continue;
                    a.playing.Remove(c);
                    Engine.Send(a.gameObject, c.message, null, false, SendMessageOptions.DontRequireReceiver);
                }
                if (a.playing.Count == 0 && a.stateTime >= a.stateLength) running.Remove(a);
            }
        }
        internal static void Reset() { running.Clear(); table = null; }
    }

    public class AudioSource : Behaviour
    {
        float startedAt = -1f;
        bool paused;
        public AudioClip clip { get; set; }
        public float volume { get; set; } = 1f;
        public float pitch { get; set; } = 1f;
        public bool mute { get; set; }
        public bool loop { get; set; }
        public bool playOnAwake { get; set; }
        /// <summary>
        /// Setting time is ignored in this stub, where Unity moves the playback position.
        /// </summary>
        public float time { get { return startedAt < 0 ? 0f : Time.time - startedAt; } set { } }
        /// <summary>A clip plays for its length, or for ever when it loops.</summary>
        public bool isPlaying { get { return startedAt >= 0 && !paused && clip != null && (loop || Time.time - startedAt < clip.length); } }
        public void Play() { startedAt = Time.time; paused = false; }
        public void Play(ulong delay) { Play(); }
        /// <summary>
        /// Both delayed plays start at once here, ignoring the delay that Unity waits out.
        /// </summary>
        public void PlayDelayed(float d) { Play(); }
        public void PlayOneShot(AudioClip c) { }
        public void PlayOneShot(AudioClip c, float v) { }
        public void Stop() { startedAt = -1f; }
        public void Pause() { paused = true; }
        public void UnPause() { paused = false; }
    }

    public class AudioListener : Behaviour
    {
        public static float volume { get; set; } = 1f;
        public static bool pause { get; set; }
    }

    public enum LightType { Spot, Directional, Point, Area }
    public class Light : Behaviour
    {
        public LightType type { get; set; } = LightType.Point;
        public Color color { get; set; } = Color.white;
        public float intensity { get; set; } = 1f;
        public float range { get; set; } = 10f;
        public float spotAngle { get; set; } = 30f;
        public int cullingMask { get; set; } = -1;
    }

    public enum ParticleSystemStopBehavior { StopEmittingAndClear, StopEmitting }
    public enum ParticleSystemGradientMode { Color, TwoColors }
    public class ParticleSystem : Component
    {
        public struct MinMaxGradient
        {
            public Color color;
            public Color colorMin, colorMax;
            public ParticleSystemGradientMode mode { get; set; }
            public MinMaxGradient(Color c) { color = c; colorMin = colorMax = c; mode = ParticleSystemGradientMode.Color; }
            public MinMaxGradient(Color min, Color max) { color = max; colorMin = min; colorMax = max; mode = ParticleSystemGradientMode.TwoColors; }
            public static implicit operator MinMaxGradient(Color c) { return new MinMaxGradient(c); }
        }
        public struct MinMaxCurve
        {
            public float constant;
            public MinMaxCurve(float c) { constant = c; }
            public static implicit operator MinMaxCurve(float c) { return new MinMaxCurve(c); }
        }
        public class Settings
        {
            public MinMaxGradient startColor = new MinMaxGradient(Color.white);
            public MinMaxCurve startSize = 1f, startLifetime = 5f, startSpeed = 5f;
            public float duration = 5f, simulationSpeed = 1f;
            public bool loop = true, playOnAwake = true;
            public int maxParticles = 1000;
            public bool emissionEnabled = true;
            public MinMaxCurve rateOverTime = 10f;
        }
        /// <summary>Views over the system's settings; copies change the system, as in the engine.</summary>
        public struct MainModule
        {
            internal Settings s;
            public MinMaxGradient startColor { get { return s.startColor; } set { s.startColor = value; } }
            public MinMaxCurve startSize { get { return s.startSize; } set { s.startSize = value; } }
            public MinMaxCurve startLifetime { get { return s.startLifetime; } set { s.startLifetime = value; } }
            public MinMaxCurve startSpeed { get { return s.startSpeed; } set { s.startSpeed = value; } }
            public float duration { get { return s.duration; } set { s.duration = value; } }
            public float simulationSpeed { get { return s.simulationSpeed; } set { s.simulationSpeed = value; } }
            public bool loop { get { return s.loop; } set { s.loop = value; } }
            public bool playOnAwake { get { return s.playOnAwake; } set { s.playOnAwake = value; } }
            public int maxParticles { get { return s.maxParticles; } set { s.maxParticles = value; } }
        }
        public struct EmissionModule
        {
            internal Settings s;
            public bool enabled { get { return s.emissionEnabled; } set { s.emissionEnabled = value; } }
            public MinMaxCurve rateOverTime { get { return s.rateOverTime; } set { s.rateOverTime = value; } }
        }
        Settings settings = new Settings();
        bool playingNow;
        int count;
        public MainModule main { get { return new MainModule { s = settings }; } }
        public EmissionModule emission { get { return new EmissionModule { s = settings }; } }
        public Color startColor { get { return settings.startColor.color; } set { settings.startColor = value; } }
        public float startSize { get { return settings.startSize.constant; } set { settings.startSize = value; } }
        public float duration { get { return settings.duration; } }
        public bool loop { get { return settings.loop; } set { settings.loop = value; } }
        public bool isPlaying { get { return playingNow; } }
        public bool isStopped { get { return !playingNow; } }
        public bool isPaused { get; private set; }
        /// <summary>
        /// Only Emit raises this count in the stub; playing emits nothing, whereas Unity's count
        /// follows the live particles.
        /// </summary>
        public int particleCount { get { return count; } }
        public float time { get; set; }
        public void Play() { Play(true); }
        float startedAt;
        /// <summary>A playing system lives while it loops, or for its duration and one particle lifetime.</summary>
        public bool IsAlive() { return playingNow && (settings.loop || Time.time - startedAt < settings.duration + settings.startLifetime.constant); }
        public void Play(bool withChildren) { playingNow = true; startedAt = Time.time; isPaused = false; if (withChildren) foreach (var c in Children()) c.Play(false); }
        public void Stop() { Stop(true); }
        public void Stop(bool withChildren) { playingNow = false; if (withChildren) foreach (var c in Children()) c.Stop(false); }
        public void Stop(bool withChildren, ParticleSystemStopBehavior b) { Stop(withChildren); if (b == ParticleSystemStopBehavior.StopEmittingAndClear) count = 0; }
        public void Pause() { isPaused = true; }
        public void Clear() { count = 0; }
        /// <summary>
        /// Children are left uncleared here even when withChildren is true, unlike Unity.
        /// </summary>
        public void Clear(bool withChildren) { count = 0; }
        public void Emit(int n) { count += n; }
        /// <summary>
        /// Advances nothing here; Unity fast-forwards the system by t seconds.
        /// </summary>
        public void Simulate(float t) { }
        IEnumerable<ParticleSystem> Children() { return GetComponentsInChildren<ParticleSystem>(true).Where(p => p != this); }
        internal ParticleSystem CopySettings() { settings = new Settings(); return this; }
    }

    public class ParticleSystemRenderer : Renderer { }
    public class LineRenderer : Renderer
    {
        public int positionCount { get; set; }
        public float startWidth { get; set; }
        public float endWidth { get; set; }
        public void SetPosition(int i, Vector3 p) { }
    }
    public class TrailRenderer : Renderer
    {
        public float time { get; set; }
        public void Clear() { }
    }

    public struct Keyframe
    {
        public float time, value, inTangent, outTangent;
        public Keyframe(float t, float v) { time = t; value = v; inTangent = 0; outTangent = 0; }
        public Keyframe(float t, float v, float i, float o) { time = t; value = v; inTangent = i; outTangent = o; }
    }

    public class AnimationCurve
    {
        public Keyframe[] keys;
        public AnimationCurve(params Keyframe[] k) { keys = k.OrderBy(x => x.time).ToArray(); }
        public int length { get { return keys.Length; } }
        public void AddKey(float t, float v) { keys = keys.Concat(new[] { new Keyframe(t, v) }).OrderBy(x => x.time).ToArray(); }
        public static AnimationCurve Linear(float t0, float v0, float t1, float v1) { float s = (v1 - v0) / (t1 - t0); return new AnimationCurve(new Keyframe(t0, v0, 0, s), new Keyframe(t1, v1, s, 0)); }
        public static AnimationCurve EaseInOut(float t0, float v0, float t1, float v1) { return new AnimationCurve(new Keyframe(t0, v0), new Keyframe(t1, v1)); }
        /// <summary>Hermite interpolation between the two keys around t, held at the ends.</summary>
        public float Evaluate(float t)
        {
            if (keys.Length == 0) return 0f;
            if (t <= keys[0].time) return keys[0].value;
            if (t >= keys[keys.Length - 1].time) return keys[keys.Length - 1].value;
            int i = 0; while (keys[i + 1].time < t) i++;
            Keyframe a = keys[i], b = keys[i + 1];
            float dt = b.time - a.time, u = (t - a.time) / dt, u2 = u * u, u3 = u2 * u;
            return (2 * u3 - 3 * u2 + 1) * a.value + (u3 - 2 * u2 + u) * dt * a.outTangent + (-2 * u3 + 3 * u2) * b.value + (u3 - u2) * dt * b.inTangent;
        }
    }

    public static class Graphics
    {
        /// <summary>
        /// Every method here does nothing, so no pixels are copied or drawn; Unity copies or draws
        /// the source.
        /// </summary>
        public static void Blit(Texture src, RenderTexture dst) { }
        public static void Blit(Texture src, RenderTexture dst, Material m) { }
        public static void Blit(Texture src, RenderTexture dst, Material m, int pass) { }
        public static void CopyTexture(Texture src, Texture dst) { }
        public static void DrawTexture(Rect r, Texture t) { }
    }
}
