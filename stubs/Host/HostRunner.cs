// The host runner, part of the host stand-in (Unity is the host and is not rebuilt here). It does
// Unity's part and no more: loads the first scene, runs frames, and turns typed lines on standard
// input into the engine's input:
//   click NAME   moves the mouse over the named object (OnMouseEnter) a frame before it sends
//                OnMouseDown/OnMouseUp/OnMouseUpAsButton/OnMouseExit; with no such object, presses
//                the IMGUI button of that label
//   key NAME     presses and releases a key          type TEXT   types text into the focused field
//   wait SECONDS runs frames                         show NAME   prints what the screen shows of it,
//                                                                and the volume of its sound
//   load NAME    opens scene NAME the game's own way  quit
using System;
using System.IO;
using System.Linq;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace Host
{
    public static class HostRunner
    {
        public const float FrameTime = 1f / 30f;
        public const string FirstScene = "splash";

        public static int Main(string[] args)
        {
            string first = args.Length > 0 ? args[0] : FirstScene;
            Start(first);
            string line;
            while (!Application.quitRequested && (line = Console.ReadLine()) != null)
                if (!Command(line)) break;
            Quit();
            return 0;
        }

        /// <summary>Starts the game at a scene, as the player does, and runs its first frame.</summary>
        public static void Start(string scene)
        {
            SceneManager.Builder = SceneFile.Build;
            SceneManager.LoadScene(scene);
            Frame();
        }

        /// <summary>Forgets every object and setting of a previous run, so that a test starts the game afresh.</summary>
        internal static void ResetAll()
        {
            Engine.Reset(); Time.Reset(); Animator.Reset(); Physics2D.Reset(); SceneManager.Reset();
            PlayerPrefs.Reload(); Engine.Exceptions.Clear(); Application.quitRequested = false;
        }

        /// <summary>Tells every object that the game is closing, as the engine does on quit.</summary>
        public static void Quit()
        {
            foreach (GameObject go in Engine.AllObjects().Where(g => g.activeInHierarchy).ToList())
                Engine.Send(go, "OnApplicationQuit", null, false, SendMessageOptions.DontRequireReceiver);
        }

        public static void Frame() { Engine.Frame(FrameTime); }

        public static void Wait(float seconds)
        {
            int n = Math.Max(1, (int)Math.Round(seconds / FrameTime));
            for (int i = 0; i < n && !Application.quitRequested; i++) Frame();
        }

        /// <summary>Runs one typed line; false for quit.</summary>
        public static bool Command(string line)
        {
            line = line.Trim();
            if (line.Length == 0 || line.StartsWith("#")) return true;
            string[] w = line.Split(new[] { ' ' }, 2);
            string arg = w.Length > 1 ? w[1] : "";
            switch (w[0])
            {
                case "quit": return false;
                case "wait": Wait(float.Parse(arg, System.Globalization.CultureInfo.InvariantCulture)); break;
                case "click": Click(arg); break;
                case "key":
                    KeyCode k = Input.ParseKey(arg);
                    Input.PressKey(k); Frame(); Input.ReleaseKey(k); Frame();
                    break;
                case "type":
                    GUI.typed = arg.Replace("\\b", "\b");
                    Input.inputString = GUI.typed;
                    Frame();
                    break;
                case "show": Engine.Output(Show(arg)); break;
                case "seed": UnityEngine.Random.InitState(int.Parse(arg)); break;
                case "load": ManagerGlobaLFunc.Instance.ExitCurrentSceneAndLoadNext(arg, false, true); Frame(); break;
                default: Engine.Output("unknown command: " + line); break;
            }
            return true;
        }

        public static void Click(string name)
        {
            // "click X Y" clicks whatever collider lies under that point of the world, as the mouse would.
            string[] xy = name.Split(' ');
            float x = 0, y = 0;
            bool atPoint = xy.Length == 2 && float.TryParse(xy[0], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out x)
                && float.TryParse(xy[1], System.Globalization.NumberStyles.Float, System.Globalization.CultureInfo.InvariantCulture, out y);
            GameObject go = atPoint ? Physics2D.OverlapPointAll(new Vector2(x, y)).OrderBy(c => c.transform.position.z).Select(c => c.gameObject).FirstOrDefault() : Engine.Find(name);
            if (go == null && atPoint)
            {
                // Nothing there to receive it: the press still reaches whatever reads the mouse.
                if (Camera.main != null) Input.mousePosition = Camera.main.WorldToScreenPoint(new Vector3(x, y, 0));
                Frame();
                Input.Press(0); Frame(); Input.Release(0); Frame();
                return;
            }
            if (go == null)
            {
                GUI.pressed = name;
                Frame();
                if (GUI.pressed != null) { GUI.pressed = null; Engine.Output("nothing to click: " + name); }
                return;
            }
            // The engine sends mouse messages only through an enabled collider.
            Collider2D[] colliders = go.GetComponents<Collider2D>();
            if (colliders.Length > 0 && !colliders.Any(c => c.enabled)) { Engine.Output("nothing to click: " + name + " (its collider is off)"); return; }
            Camera cam = Camera.allCameras.Where(c => (c.cullingMask & (1 << go.layer)) != 0).OrderByDescending(c => c.depth).FirstOrDefault() ?? Camera.main;
            if (cam != null) Input.mousePosition = cam.WorldToScreenPoint(atPoint ? new Vector3(x, y, go.transform.position.z) : go.transform.position);
            Send(go, "OnMouseEnter");
            // A real mouse rests over the point for a frame before it presses, so what reads the hover has seen it.
            Frame();
            Input.Press(0);
            Send(go, "OnMouseDown");
            Frame();
            Input.Release(0);
            Send(go, "OnMouseUp");
            Send(go, "OnMouseUpAsButton");
            Frame();
            Send(go, "OnMouseExit");
        }

        static void Send(GameObject go, string msg)
        {
            if (!go.destroyed && go.activeInHierarchy) Engine.Send(go, msg, null, false, SendMessageOptions.DontRequireReceiver);
        }

        /// <summary>What the screen would show of an object: active flag, place, scale, sprite, text and the volume of its first sound source.</summary>
        public static string Show(string name)
        {
            GameObject go = Engine.Find(name) ?? Engine.AllObjects().FirstOrDefault(g => g.name == name);
            if (go == null) return name + ": not found";
            string s = go.name + ": active=" + go.activeInHierarchy + " position=" + go.transform.position + " scale=" + go.transform.lossyScale;
            SpriteRenderer sr = go.GetComponent<SpriteRenderer>();
            if (sr != null) s += " sprite=" + (sr.sprite != null ? sr.sprite.name : "none") + (sr.enabled ? "" : " (hidden)") + " alpha=" + sr.color.a.ToString("0.##");
            Renderer r = go.GetComponent<Renderer>();
            if (r != null && r.material.mainTexture != null) s += " texture=" + r.material.mainTexture.name;
            AudioSource au = go.GetComponent<AudioSource>();
            if (au != null) s += " volume=" + au.volume.ToString("0.##") + (au.mute ? " (muted)" : "");
            TextMesh tm = go.GetComponent<TextMesh>();
            if (tm != null) s += " text=\"" + tm.text + "\"";
            return s;
        }
    }
}
