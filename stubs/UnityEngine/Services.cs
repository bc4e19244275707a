// Stand-in for the Unity engine's static services (Unity is the host and is not rebuilt here):
// time, input fed by the host runner, screen, application paths, PlayerPrefs kept in a file,
// logging, layers, cursor and quality settings, attributes and yield instructions.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

namespace UnityEngine
{
    public static class Time
    {
        public static float time { get; private set; }
        public static float deltaTime { get; private set; }
        /// <summary>
        /// Unlike Unity, where the unscaled values ignore timeScale, this one returns the scaled
        /// deltaTime, so it drops to 0 when timeScale is 0.
        /// </summary>
        public static float unscaledDeltaTime { get { return deltaTime; } }
        public static float unscaledTime { get { return time; } }
        /// <summary>
        /// This is game time, which only moves in Advance and is scaled by timeScale; Unity gives
        /// real elapsed time here.
        /// </summary>
        public static float realtimeSinceStartup { get { return time; } }
        public static float timeSinceLevelLoad { get { return time - levelStart; } }
        public static float fixedDeltaTime { get; set; } = 0.02f;
        public static float timeScale { get; set; } = 1f;
        public static int frameCount { get; private set; }
        static float levelStart;
        internal static void Advance(float dt) { deltaTime = dt * timeScale; time += deltaTime; frameCount++; }
        internal static void LevelLoaded() { levelStart = time; }
        internal static void Reset() { time = 0; deltaTime = 0; frameCount = 0; levelStart = 0; }
    }

    public enum KeyCode
    {
        None = 0, Backspace = 8, Tab = 9, Return = 13, Escape = 27, Space = 32,
        Alpha0 = 48, Alpha1, Alpha2, Alpha3, Alpha4, Alpha5, Alpha6, Alpha7, Alpha8, Alpha9,
        A = 97, B, C, D, E, F, G, H, I, J, K, L, M, N, O, P, Q, R, S, T, U, V, W, X, Y, Z,
        Delete = 127, KeypadEnter = 271, UpArrow = 273, DownArrow = 274, RightArrow = 275, LeftArrow = 276,
        F1 = 282, F2, F3, F4, F5, F6, F7, F8, F9, F10, F11, F12,
        LeftShift = 304, LeftControl = 306, Mouse0 = 323, Mouse1 = 324, Mouse2 = 325
    }

    public static class Input
    {
        public static Vector3 mousePosition;
        public static string inputString = "";
        static readonly bool[] held = new bool[3], down = new bool[3], up = new bool[3];
        static readonly HashSet<KeyCode> keysHeld = new HashSet<KeyCode>(), keysDown = new HashSet<KeyCode>(), keysUp = new HashSet<KeyCode>();
        static readonly Dictionary<string, float> axes = new Dictionary<string, float>();
        public static bool anyKey { get { return keysHeld.Count > 0 || held.Any(b => b); } }
        public static bool anyKeyDown { get { return keysDown.Count > 0 || down.Any(b => b); } }
        public static bool GetMouseButton(int b) { return held[b]; }
        public static bool GetMouseButtonDown(int b) { return down[b]; }
        public static bool GetMouseButtonUp(int b) { return up[b]; }
        public static bool GetKey(KeyCode k) { return keysHeld.Contains(k); }
        public static bool GetKeyDown(KeyCode k) { return keysDown.Contains(k); }
        public static bool GetKeyUp(KeyCode k) { return keysUp.Contains(k); }
        public static bool GetKey(string k) { return GetKey(ParseKey(k)); }
        public static bool GetKeyDown(string k) { return GetKeyDown(ParseKey(k)); }
        public static bool GetKeyUp(string k) { return GetKeyUp(ParseKey(k)); }
        /// <summary>
        /// An axis the host never set gives 0 here, whereas Unity throws for an axis name it does
        /// not know.
        /// </summary>
        public static float GetAxis(string name) { float v; return axes.TryGetValue(name, out v) ? v : 0f; }
        public static float GetAxisRaw(string name) { return GetAxis(name); }
        /// <summary>
        /// A name that is not known ends up as KeyCode.None, so GetKey returns false; Unity throws
        /// for an unknown key name instead.
        /// </summary>
        internal static KeyCode ParseKey(string k)
        {
            KeyCode kc;
            if (Enum.TryParse(k, true, out kc)) return kc;
            if (k == "enter") return KeyCode.Return;
            if (k == "escape" || k == "esc") return KeyCode.Escape;
            return k.Length == 1 ? (KeyCode)char.ToLowerInvariant(k[0]) : KeyCode.None;
        }

        // ---- fed by the host runner ----
        internal static void Press(int b) { held[b] = true; down[b] = true; }
        internal static void Release(int b) { held[b] = false; up[b] = true; }
        internal static void PressKey(KeyCode k) { keysHeld.Add(k); keysDown.Add(k); }
        internal static void ReleaseKey(KeyCode k) { keysHeld.Remove(k); keysUp.Add(k); }
        internal static void SetAxis(string name, float v) { axes[name] = v; }
        internal static void DispatchMouse() { }
        internal static void EndFrame()
        {
            for (int i = 0; i < 3; i++) { down[i] = false; up[i] = false; }
            keysDown.Clear();
            foreach (KeyCode k in keysUp) keysHeld.Remove(k);
            keysUp.Clear();
            inputString = "";
        }
    }

    public struct Resolution
    {
        public int width, height, refreshRate;
        public override string ToString() { return width + " x " + height + " @ " + refreshRate + "Hz"; }
    }
    public enum FullScreenMode { ExclusiveFullScreen, FullScreenWindow, MaximizedWindow, Windowed }

    public static class Screen
    {
        public static int width { get; private set; } = 1366;
        public static int height { get; private set; } = 768;
        public static bool fullScreen { get; set; } = true;
        /// <summary>
        /// Setting ExclusiveFullScreen or MaximizedWindow reads back as FullScreenWindow; Unity
        /// keeps the mode that was set.
        /// </summary>
        public static FullScreenMode fullScreenMode { get { return fullScreen ? FullScreenMode.FullScreenWindow : FullScreenMode.Windowed; } set { fullScreen = value != FullScreenMode.Windowed; } }
        public static float dpi { get { return 96f; } }
        /// <summary>
        /// This is fixed at 1366 x 768 at 60 Hz, even after SetResolution, and dpi is fixed at 96;
        /// Unity reports the real display.
        /// </summary>
        public static Resolution currentResolution { get { return new Resolution { width = 1366, height = 768, refreshRate = 60 }; } }
        public static Resolution[] resolutions { get { return new[] { currentResolution }; } }
        public static void SetResolution(int w, int h, bool full) { width = w; height = h; fullScreen = full; }
        public static void SetResolution(int w, int h, FullScreenMode mode) { width = w; height = h; fullScreenMode = mode; }
    }

    public enum RuntimePlatform { OSXEditor = 0, OSXPlayer = 1, WindowsPlayer = 2, WindowsEditor = 7, IPhonePlayer = 8, Android = 11, LinuxPlayer = 13, LinuxEditor = 16 }

    public static class Application
    {
        static string dataFolder;
        /// <summary>A folder of this machine; GAME_DATA_DIR points it elsewhere (the tests use their own).</summary>
        public static string persistentDataPath
        {
            get
            {
                if (dataFolder == null)
                {
                    dataFolder = Environment.GetEnvironmentVariable("GAME_DATA_DIR");
                    if (string.IsNullOrEmpty(dataFolder))
                        dataFolder = Path.Combine(Environment.GetFolderPath(Environment.SpecialFolder.LocalApplicationData), "game-data");
                    Directory.CreateDirectory(dataFolder);
                }
                return dataFolder;
            }
            internal set { dataFolder = value; Directory.CreateDirectory(value); }
        }
        public static string dataPath { get { return AppContext.BaseDirectory; } }
        public static string productName { get { return "game"; } }
        public static string version { get { return "1.0"; } }
        /// <summary>The desktop player whose saves the game keeps under persistentDataPath.</summary>
        public static RuntimePlatform platform { get { return RuntimePlatform.OSXPlayer; } }
        public static bool isPlaying { get { return true; } }
        public static bool isEditor { get { return false; } }
        public static int targetFrameRate { get; set; }
        public static bool runInBackground { get; set; }
        /// <summary>Set by Quit; the host runner stops its loop.</summary>
        internal static bool quitRequested;
        /// <summary>
        /// Unlike Unity, Quit does not end the process; it only logs and sets the flag, and the
        /// host runner checks that flag.
        /// </summary>
        public static void Quit() { Debug.Log("Application.Quit"); quitRequested = true; }
        /// <summary>
        /// Only logs the address; Unity opens it in a browser.
        /// </summary>
        public static void OpenURL(string url) { Debug.Log("Application.OpenURL " + url); }
    }

    public static class PlayerPrefs
    {
        static Dictionary<string, string> values;
        static string FilePath { get { return Path.Combine(Application.persistentDataPath, "playerprefs.txt"); } }
        static Dictionary<string, string> Values
        {
            get
            {
                if (values == null)
                {
                    values = new Dictionary<string, string>();
                    if (File.Exists(FilePath))
                        foreach (string line in File.ReadAllLines(FilePath))
                        {
                            int i = line.IndexOf('=');
                            if (i > 0) values[Uri.UnescapeDataString(line.Substring(0, i))] = Uri.UnescapeDataString(line.Substring(i + 1));
                        }
                }
                return values;
            }
        }
        internal static void Reload() { values = null; }
        /// <summary>
        /// Each set, delete and clear writes the whole file at once, whereas Unity writes to disk
        /// only on Save or quit.
        /// </summary>
        static void Set(string k, string v) { Values[k] = v; Save(); }
        public static void SetInt(string k, int v) { Set(k, v.ToString(CultureInfo.InvariantCulture)); }
        public static void SetFloat(string k, float v) { Set(k, v.ToString("R", CultureInfo.InvariantCulture)); }
        public static void SetString(string k, string v) { Set(k, v); }
        public static int GetInt(string k, int def = 0) { string v; int r; return Values.TryGetValue(k, out v) && int.TryParse(v, NumberStyles.Integer, CultureInfo.InvariantCulture, out r) ? r : def; }
        public static float GetFloat(string k, float def = 0f) { string v; float r; return Values.TryGetValue(k, out v) && float.TryParse(v, NumberStyles.Float, CultureInfo.InvariantCulture, out r) ? r : def; }
        public static string GetString(string k, string def = "") { string v; return Values.TryGetValue(k, out v) ? v : def; }
        public static bool HasKey(string k) { return Values.ContainsKey(k); }
        public static void DeleteKey(string k) { Values.Remove(k); Save(); }
        public static void DeleteAll() { Values.Clear(); Save(); }
        public static void Save()
        {
            File.WriteAllLines(FilePath, Values.Select(p => Uri.EscapeDataString(p.Key) + "=" + Uri.EscapeDataString(p.Value)));
        }
    }

    public enum LogType { Error, Assert, Warning, Log, Exception }

    public static class Debug
    {
        public static bool isDebugBuild { get { return true; } }
        public static void Log(object m) { Engine.Output(m == null ? "Null" : m.ToString()); }
        public static void Log(object m, Object ctx) { Log(m); }
        public static void LogFormat(string f, params object[] a) { Log(string.Format(f, a)); }
        public static void LogWarning(object m) { Log("Warning: " + m); }
        public static void LogWarning(object m, Object ctx) { LogWarning(m); }
        public static void LogError(object m) { Log("Error: " + m); }
        public static void LogError(object m, Object ctx) { LogError(m); }
        public static void LogErrorFormat(string f, params object[] a) { LogError(string.Format(f, a)); }
        public static void LogException(Exception e) { LogError(e); }
        public static void DrawLine(Vector3 a, Vector3 b) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c) { }
        public static void DrawLine(Vector3 a, Vector3 b, Color c, float d) { }
        public static void DrawRay(Vector3 a, Vector3 b) { }
        public static void DrawRay(Vector3 a, Vector3 b, Color c) { }
        public static void Break() { }
    }

    public struct LayerMask
    {
        static readonly List<string> names = new List<string> { "Default", "TransparentFX", "Ignore Raycast", "", "Water", "UI", "", "" };
        public int value;
        public static implicit operator int(LayerMask m) { return m.value; }
        public static implicit operator LayerMask(int v) { return new LayerMask { value = v }; }
        /// <summary>Built-in layers keep their numbers; each new name gets the next free one from 8 up.</summary>
        public static int NameToLayer(string name)
        {
            if (string.IsNullOrEmpty(name)) return -1;
            int i = names.IndexOf(name);
            if (i >= 0) return i;
            // Unity gives -1 for any layer name that is not defined, while this stub adds the name
            // as a new layer, so GetMask never drops it.
            if (names.Count >= 32) return -1;
            names.Add(name);
            return names.Count - 1;
        }
        public static string LayerToName(int layer) { return layer >= 0 && layer < names.Count ? names[layer] : ""; }
        public static int GetMask(params string[] layerNames) { int m = 0; foreach (string n in layerNames) { int l = NameToLayer(n); if (l >= 0) m |= 1 << l; } return m; }
    }

    public enum CursorMode { Auto, ForceSoftware }
    public enum CursorLockMode { None, Locked, Confined }
    public static class Cursor
    {
        public static bool visible { get; set; } = true;
        public static CursorLockMode lockState { get; set; }
        /// <summary>The texture last set; nothing is drawn.</summary>
        internal static Texture2D current;
        public static void SetCursor(Texture2D tex, Vector2 hotspot, CursorMode mode) { current = tex; }
    }

    public static class QualitySettings
    {
        public static int antiAliasing { get; set; }
        public static int vSyncCount { get; set; }
    }

    public static class SystemInfo
    {
        public static bool supportsImageEffects { get { return false; } }
        public static bool supportsRenderTextures { get { return false; } }
        public static string deviceUniqueIdentifier { get { return "host"; } }
    }

    // ---- attributes ----
    [AttributeUsage(AttributeTargets.Field)] public class HideInInspector : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Field)] public class RangeAttribute : Attribute { public RangeAttribute(float min, float max) { } }
    [AttributeUsage(AttributeTargets.Field)] public class HeaderAttribute : Attribute { public HeaderAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TooltipAttribute : Attribute { public TooltipAttribute(string h) { } }
    [AttributeUsage(AttributeTargets.Field)] public class TextAreaAttribute : Attribute { public TextAreaAttribute() { } public TextAreaAttribute(int a, int b) { } }
    [AttributeUsage(AttributeTargets.Field)] public class MultilineAttribute : Attribute { public MultilineAttribute() { } }
    [AttributeUsage(AttributeTargets.Field)] public class SpaceAttribute : Attribute { public SpaceAttribute() { } public SpaceAttribute(float h) { } }
    [AttributeUsage(AttributeTargets.Class)] public class ExecuteInEditMode : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class DisallowMultipleComponent : Attribute { }
    [AttributeUsage(AttributeTargets.Class)] public class AddComponentMenu : Attribute { public AddComponentMenu(string m) { } }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)] public class RequireComponent : Attribute { public RequireComponent(Type t) { } public RequireComponent(Type a, Type b) { } }

    // ---- yield instructions ----
    public class YieldInstruction { }
    public sealed class WaitForSeconds : YieldInstruction { internal float seconds, until; public WaitForSeconds(float s) { seconds = s; } }
    public sealed class WaitForEndOfFrame : YieldInstruction { }
    public sealed class WaitForFixedUpdate : YieldInstruction { }
    public abstract class CustomYieldInstruction : System.Collections.IEnumerator
    {
        public abstract bool keepWaiting { get; }
        public object Current { get { return null; } }
        public bool MoveNext() { return keepWaiting; }
        public void Reset() { }
    }
    public sealed class WaitWhile : CustomYieldInstruction { readonly Func<bool> f; public WaitWhile(Func<bool> f) { this.f = f; } public override bool keepWaiting { get { return f(); } } }
    public sealed class WaitUntil : CustomYieldInstruction { readonly Func<bool> f; public WaitUntil(Func<bool> f) { this.f = f; } public override bool keepWaiting { get { return !f(); } } }
    public class AsyncOperation : YieldInstruction
    {
        /// <summary>
        /// This is done as soon as it is created, although the scene load itself waits for the next
        /// frame; allowSceneActivation is stored but has no effect.
        /// </summary>
        public bool isDone { get; internal set; } = true;
        public float progress { get { return isDone ? 1f : 0f; } }
        public bool allowSceneActivation { get; set; } = true;
    }
}
