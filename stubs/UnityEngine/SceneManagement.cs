// Stand-in for the Unity engine's scene manager (Unity is the host and is not rebuilt here). A scene
// is a plain text list under stubs/scenes/NAME.txt (see Host/SceneFile.cs); LoadScene switches to it
// at the start of the next frame, as the engine does, keeping the objects marked DontDestroyOnLoad.
using System;
using System.Linq;
using UnityEngine.Events;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode { Single, Additive }

    public struct Scene
    {
        public string name { get; internal set; }
        public int buildIndex { get; internal set; }
        public bool isLoaded { get { return name != null; } }
        public bool IsValid() { return name != null; }
        public string path { get { return "stubs/scenes/" + name + ".txt"; } }
    }

    public static class SceneManager
    {
        static Scene active;
        static string pending;
        /// <summary>Builds a scene's objects by name; set by the host runner.</summary>
        internal static Action<string> Builder;
        public static event UnityAction<Scene, LoadSceneMode> sceneLoaded;
        public static event UnityAction<Scene> sceneUnloaded;
        public static int sceneCount { get { return 1; } }
        public static int sceneCountInBuildSettings { get { return Host.SceneFile.Names().Count; } }

        public static Scene GetActiveScene() { return active; }
        public static void LoadScene(string name) { pending = name; }
        public static void LoadScene(string name, LoadSceneMode mode) { pending = name; }
        public static void LoadScene(int index) { pending = Host.SceneFile.Names()[index]; }
        public static AsyncOperation LoadSceneAsync(string name) { pending = name; return new AsyncOperation(); }

        /// <summary>Runs at the start of a frame: drops the old scene's objects and builds the new one.</summary>
        internal static void ApplyPendingLoad()
        {
            if (pending == null) return;
            string name = pending;
            pending = null;
            Load(name);
        }

        internal static void Load(string name)
        {
            Scene old = active;
            foreach (GameObject go in Engine.AllObjects().Where(g => g.transform.parent == null && !g.keepOnLoad).ToList())
                Engine.DestroyNow(go);
            if (old.name != null) sceneUnloaded?.Invoke(old);
            active = new Scene { name = name, buildIndex = Host.SceneFile.Names().IndexOf(name) };
            Time.LevelLoaded();
            Engine.Output("[scene] " + name);
            Builder?.Invoke(name);
            foreach (GameObject go in Engine.AllObjects().Where(g => g.activeInHierarchy).ToList())
                Engine.Send(go, "OnLevelWasLoaded", active.buildIndex, true, SendMessageOptions.DontRequireReceiver);
            sceneLoaded?.Invoke(active, LoadSceneMode.Single);
        }

        internal static void Reset() { active = new Scene(); pending = null; sceneLoaded = null; sceneUnloaded = null; }
    }
}
