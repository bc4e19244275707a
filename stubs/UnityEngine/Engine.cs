// Stand-in for the Unity host's player loop (Unity is the host and is not rebuilt here): keeps the
// live objects, sends Awake/OnEnable/Start/Update/LateUpdate and the other messages by name,
// runs coroutines, Invoke timers and deferred Destroy, and clones objects for Instantiate.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;

namespace UnityEngine
{
    internal static class Engine
    {
        static readonly List<GameObject> objects = new List<GameObject>();
        static readonly HashSet<Component> awoken = new HashSet<Component>();
        static readonly HashSet<Component> started = new HashSet<Component>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly List<Timer> timers = new List<Timer>();
        static readonly List<KeyValuePair<float, Object>> pendingDestroy = new List<KeyValuePair<float, Object>>();
        static readonly Dictionary<(Type, string, bool), MethodInfo> methodCache = new Dictionary<(Type, string, bool), MethodInfo>();
        /// <summary>Set while a scene is being built, so that components wait for their Awake.</summary>
        internal static bool loading;
        /// <summary>Printed lines go here; the runner points it at the console.</summary>
        internal static Action<string> Output = s => Console.WriteLine(s);

        class Timer { public MonoBehaviour owner; public string method; public float at; public float repeat; }

        /// <summary>Exceptions thrown by the scripts; the engine logs each one and goes on, and so does this host.</summary>
        internal static readonly List<Exception> Exceptions = new List<Exception>();
        internal static void Report(Exception e)
        {
            Exceptions.Add(e);
            Output("Exception: " + e.GetType().Name + ": " + e.Message + "\n" + e.StackTrace);
        }

        internal static IEnumerable<GameObject> AllObjects() { return objects.Where(o => !o.destroyed).ToList(); }
        internal static void Register(GameObject go) { objects.Add(go); }

        internal static void Reset()
        {
            foreach (GameObject go in objects) go.destroyed = true;
            objects.Clear(); awoken.Clear(); started.Clear(); routines.Clear(); timers.Clear(); pendingDestroy.Clear();
        }

        internal static GameObject Find(string name)
        {
            if (name.Contains("/"))
            {
                string[] parts = name.TrimStart('/').Split(new[] { '/' }, 2);
                foreach (GameObject r in AllObjects().Where(o => o.transform.parent == null && o.name == parts[0] && o.activeInHierarchy))
                {
                    Transform t = r.transform.Find(parts[1]);
                    if (t != null && t.gameObject.activeInHierarchy) return t.gameObject;
                }
                return null;
            }
            return AllObjects().FirstOrDefault(o => o.name == name && o.activeInHierarchy);
        }

        internal static MethodInfo FindMethod(Type t, string name, bool withArg)
        {
            var key = (t, name, withArg);
            if (methodCache.TryGetValue(key, out MethodInfo cached)) return cached;
            MethodInfo found = null;
            for (Type c = t; c != null && found == null; c = c.BaseType)
            {
                var ms = c.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly)
                          .Where(m => m.Name == name && m.GetParameters().Length <= 1).ToList();
                found = ms.FirstOrDefault(m => m.GetParameters().Length == (withArg ? 1 : 0)) ?? ms.FirstOrDefault();
            }
            methodCache[key] = found;
            return found;
        }

        /// <summary>Calls a message on one component, as the engine does: any visibility, no or one argument.</summary>
        internal static bool Call(Component c, string method, object arg = null, bool withArg = false)
        {
            MethodInfo mi = FindMethod(c.GetType(), method, withArg);
            if (mi == null) return false;
            object[] args = mi.GetParameters().Length == 1 ? new[] { arg } : null;
            object res;
            try { res = mi.Invoke(c, args); }
            catch (TargetInvocationException e) { Report(e.InnerException); return true; }
            // Any message whose method returns an IEnumerator is run as a coroutine here. Unity
            // does this for Start and some event messages, but rejects Update as a coroutine.
            if (res is IEnumerator en) StartCoroutine((MonoBehaviour)c, en, method);
            return true;
        }

        internal static void Send(GameObject go, string method, object value, bool withArg, SendMessageOptions opt)
        {
            bool any = false;
            foreach (Component c in go.components.ToArray())
            {
                if (c.destroyed || !(c is MonoBehaviour)) continue;
                any |= Call(c, method, value, withArg);
            }
            if (!any && opt == SendMessageOptions.RequireReceiver)
                Debug.LogError("SendMessage " + method + " has no receiver!");
        }

        // ---- life cycle ----
        internal static void ComponentAdded(Component c)
        {
            if (loading || c.gameObject.isPrefab) return;
            if (c.gameObject.activeInHierarchy) Wake(c);
        }

        /// <summary>Awake then OnEnable for a component whose object is active, once.</summary>
        internal static void Wake(Component c)
        {
            if (!(c is MonoBehaviour mb) || c.destroyed) return;
            if (awoken.Add(c)) Call(c, "Awake");
            if (mb.enabled && !c.destroyed && c.gameObject.activeInHierarchy) Call(c, "OnEnable");
        }

        internal static void WakeTree(GameObject go)
        {
            if (!go.activeInHierarchy) return;
            foreach (Component c in go.components.ToArray()) if (!awoken.Contains(c)) Wake(c); else if (c is Behaviour b && b.enabled) Call(c, "OnEnable");
            foreach (Transform ch in go.transform.children.ToArray()) WakeTree(ch.gameObject);
        }

        internal static void OnActiveChanged(GameObject go, bool before)
        {
            bool now = go.activeInHierarchy;
            if (before == now || go.isPrefab || loading) return;
            if (now) WakeTree(go);
            else DisableTree(go);
        }

        static void DisableTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
                if (c is Behaviour b && b.enabled && awoken.Contains(c)) Call(c, "OnDisable");
            routines.RemoveAll(r => r.owner != null && r.owner.gameObject == go);
            foreach (Transform ch in go.transform.children.ToArray()) if (ch.gameObject.active) DisableTree(ch.gameObject);
        }

        internal static void OnEnabledChanged(Behaviour b)
        {
            if (b.gameObject == null || b.gameObject.isPrefab || !b.gameObject.activeInHierarchy || loading) return;
            if (b.enabled) { if (!awoken.Contains(b)) Wake(b); else Call(b, "OnEnable"); }
            else if (awoken.Contains(b)) Call(b, "OnDisable");
        }

        // ---- destroy ----
        internal static void Destroy(Object o, float delay)
        {
            if (ReferenceEquals(o, null)) return;
            pendingDestroy.Add(new KeyValuePair<float, Object>(Time.time + delay, o));
        }

        internal static void DestroyNow(Object o)
        {
            if (ReferenceEquals(o, null) || o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (Transform ch in go.transform.children.ToArray()) DestroyNow(ch.gameObject);
                foreach (Component c in go.components.ToArray())
                {
                    if (go.activeInHierarchy && c is Behaviour b && b.enabled && awoken.Contains(c)) Call(c, "OnDisable");
                    if (awoken.Contains(c)) Call(c, "OnDestroy");
                    c.destroyed = true;
                }
                go.destroyed = true;
                if (go.transform.parent != null) go.transform.parent.children.Remove(go.transform);
                routines.RemoveAll(r => r.owner != null && r.owner.gameObject == go);
                timers.RemoveAll(t => t.owner.gameObject == go);
                objects.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is Behaviour b && b.enabled && awoken.Contains(c) && c.gameObject.activeInHierarchy) Call(c, "OnDisable");
                if (awoken.Contains(c)) Call(c, "OnDestroy");
                c.destroyed = true;
                c.gameObject.components.Remove(c);
                routines.RemoveAll(r => r.owner == c);
                timers.RemoveAll(t => t.owner == c);
            }
            else o.destroyed = true;
        }

        // ---- coroutines and timers ----
        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            var co = new Coroutine { routine = routine, owner = owner, methodName = name };
            co.stack.Push(routine);
            // A coroutine on an inactive object is handed back already done, with no message.
            // Unity also refuses to start it, but logs an error.
            if (!owner.gameObject.activeInHierarchy) { co.done = true; return co; }
            Step(co);
            if (!co.done) routines.Add(co);
            return co;
        }

        internal static void StopCoroutines(MonoBehaviour owner, Func<Coroutine, bool> which)
        {
            foreach (Coroutine c in routines.Where(r => r.owner == owner && which(r)).ToList()) { c.done = true; routines.Remove(c); }
        }

        /// <summary>Runs a coroutine until its next yield, and records what it waits for.</summary>
        static void Step(Coroutine co)
        {
            co.wait = null;
            while (co.stack.Count > 0)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Report(e); co.done = true; return; }
                if (!more) { co.stack.Pop(); continue; }
                object y = top.Current;
                if (y is IEnumerator nested) { co.stack.Push(nested); continue; }
                if (y is Coroutine other && other.done) continue;
                co.wait = y ?? Coroutine.NextFrame;
                if (y is WaitForSeconds ws) ws.until = Time.time + ws.seconds;
                return;
            }
            co.done = true;
        }

        static bool Ready(Coroutine co, bool endOfFrame)
        {
            object w = co.wait;
            if (w is WaitForEndOfFrame) return endOfFrame;
            if (endOfFrame) return false;
            if (w is WaitForSeconds ws) return Time.time >= ws.until;
            if (w is Coroutine other) return other.done;
            if (w is CustomYieldInstruction cy) return !cy.keepWaiting;
            if (w is AsyncOperation ao) return ao.isDone;
            return true;
        }

        static void RunRoutines(bool endOfFrame)
        {
            foreach (Coroutine co in routines.ToList())
            {
                if (co.done || co.owner == null || co.owner.destroyed) { routines.Remove(co); continue; }
                if (co.startedFrame == Time.frameCount && !endOfFrame && !(co.wait is WaitForEndOfFrame)) continue;
                if (!Ready(co, endOfFrame)) continue;
                co.startedFrame = Time.frameCount;
                Step(co);
                if (co.done) routines.Remove(co);
            }
        }

        internal static void Invoke(MonoBehaviour owner, string method, float delay, float repeat)
        {
            timers.Add(new Timer { owner = owner, method = method, at = Time.time + delay, repeat = repeat });
        }
        internal static void CancelInvoke(MonoBehaviour owner, string method)
        {
            timers.RemoveAll(t => t.owner == owner && (method == null || t.method == method));
        }
        internal static bool IsInvoking(MonoBehaviour owner, string method)
        {
            return timers.Any(t => t.owner == owner && (method == null || t.method == method));
        }

        // ---- the frame ----
        /// <summary>Runs one frame: Start for new components, timers, Update, coroutines, LateUpdate, end of frame.</summary>
        internal static void Frame(float dt)
        {
            Time.Advance(dt);
            SceneManagement.SceneManager.ApplyPendingLoad();
            // As in the engine, a script destroyed before its first frame never starts.
            foreach (MonoBehaviour mb in Live()) if (!started.Contains(mb) && awoken.Contains(mb) && !pendingDestroy.Any(p => p.Key <= Time.time && (p.Value == mb || p.Value == mb.gameObject))) { started.Add(mb); Call(mb, "Start"); }
            Physics2D.Step(dt);
            // FixedUpdate runs exactly once per frame here, after Physics2D.Step. Unity runs it
            // zero or more times per frame at the fixed timestep, and steps physics after it.
            foreach (MonoBehaviour mb in Live()) if (started.Contains(mb)) Call(mb, "FixedUpdate");
            foreach (Timer t in timers.Where(t => t.at <= Time.time).ToList())
            {
                if (t.repeat > 0f) t.at += t.repeat; else timers.Remove(t);
                if (!t.owner.destroyed && t.owner.gameObject.activeInHierarchy) Call(t.owner, t.method);
            }
            Input.DispatchMouse();
            foreach (MonoBehaviour mb in Live()) if (started.Contains(mb)) Call(mb, "Update");
            RunRoutines(false);
            Animator.AdvanceAll(dt);
            foreach (MonoBehaviour mb in Live()) if (started.Contains(mb)) Call(mb, "LateUpdate");
            GUI.BeginPass();
            // OnGUI is called once per frame here, in a single pass. Unity calls it at least twice
            // per frame, for Layout and Repaint, and again for each input event.
            foreach (MonoBehaviour mb in Live()) if (started.Contains(mb)) Call(mb, "OnGUI");
            GUI.EndPass();
            RunRoutines(true);
            foreach (var p in pendingDestroy.Where(p => p.Key <= Time.time).ToList()) { pendingDestroy.Remove(p); DestroyNow(p.Value); }
            Input.EndFrame();
        }

        /// <summary>The enabled scripts on active objects, in creation order.</summary>
        internal static List<MonoBehaviour> Live()
        {
            var res = new List<MonoBehaviour>();
            foreach (GameObject go in objects.ToList())
                if (!go.destroyed && go.activeInHierarchy)
                    foreach (Component c in go.components.ToArray())
                        if (c is MonoBehaviour mb && mb.enabled && !mb.destroyed) res.Add(mb);
            return res;
        }

        // ---- cloning ----
        internal static Object Clone(Object original, Vector3? pos, Quaternion? rot, Transform parent)
        {
            if (original is GameObject go) return CloneTree(go, pos, rot, parent);
            if (original is Component c) return ((GameObject)CloneTree(c.gameObject, pos, rot, parent)).GetComponent(c.GetType());
            // Anything that is neither a GameObject nor a Component comes back as the same
            // instance. Unity's Instantiate makes a new copy of other objects, such as a
            // ScriptableObject.
            return original;
        }

        static Object CloneTree(GameObject src, Vector3? pos, Quaternion? rot, Transform parent)
        {
            var map = new Dictionary<Object, Object>();
            bool wasLoading = loading;
            loading = true;
            GameObject copy = CopyObject(src, map);
            foreach (Object o in map.Values.ToList()) if (o is Component comp) Remap(comp, map);
            if (parent != null) copy.transform.SetParent(parent, false);
            if (pos.HasValue) copy.transform.position = pos.Value;
            if (rot.HasValue) copy.transform.rotation = rot.Value;
            copy.name = src.name + "(Clone)";
            loading = wasLoading;
            if (!loading) WakeTree(copy);
            return copy;
        }

        static GameObject CopyObject(GameObject src, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(false, src.name) { tag = src.tag, layer = src.layer, active = src.active };
            map[src] = copy;
            map[src.transform] = copy.transform;
            copy.transform.localPosition = src.transform.localPosition;
            copy.transform.localRotation = src.transform.localRotation;
            copy.transform.localScale = src.transform.localScale;
            foreach (Component c in src.components)
            {
                if (c is Transform || c.destroyed) continue;
                Component cc = c.CloneShallow();
                cc.Attach(copy);
                if (cc is Animator an) an.ResetState();
                copy.components.Add(cc);
                map[c] = cc;
            }
            foreach (Transform ch in src.transform.children)
            {
                GameObject cch = CopyObject(ch.gameObject, map);
                cch.transform.SetParent(copy.transform, false);
            }
            return copy;
        }

        /// <summary>Points the copied fields that named objects inside the original at their copies.</summary>
        static void Remap(Component c, Dictionary<Object, Object> map)
        {
            for (Type t = c.GetType(); t != null && t != typeof(Component); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    object v = f.GetValue(c);
                    if (v is Object o && map.TryGetValue(o, out Object m)) f.SetValue(c, m);
                    else if (v is IList list && !(v is Array) && f.FieldType.IsGenericType)
                    {
                        var copy = (IList)Activator.CreateInstance(v.GetType());
                        foreach (object item in list) copy.Add(item is Object io && map.TryGetValue(io, out Object im) ? im : item);
                        f.SetValue(c, copy);
                    }
                    else if (v is Array arr && !f.FieldType.GetElementType().IsValueType)
                    {
                        var copy = (Array)arr.Clone();
                        for (int i = 0; i < copy.Length; i++) if (copy.GetValue(i) is Object ao && map.TryGetValue(ao, out Object am)) copy.SetValue(am, i);
                        f.SetValue(c, copy);
                    }
                }
        }
    }
}
