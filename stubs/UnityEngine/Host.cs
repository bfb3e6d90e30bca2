// Stand-in for the Unity engine's player loop: the host that drives frames, not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public static class Host
    {
        internal class Invocation { public MonoBehaviour owner; public string method; public float time; }

        internal static List<GameObject> objects = new List<GameObject>();
        internal static List<KeyValuePair<Object, float>> destroyQueue = new List<KeyValuePair<Object, float>>();
        internal static List<Coroutine> coroutines = new List<Coroutine>();
        internal static List<Invocation> invokes = new List<Invocation>();
        internal static int frame;
        // Objects kept through level loads (DontDestroyOnLoad).
        internal static HashSet<GameObject> kept = new HashSet<GameObject>();
        static bool inScene;
        static Dictionary<(Type, string, bool), MethodInfo> methods = new Dictionary<(Type, string, bool), MethodInfo>();

        // Exceptions thrown by scripts: logged and kept here, as Unity logs them and goes on.
        public static readonly List<Exception> Errors = new List<Exception>();

        // The scenes the start can build, by name and in the build's order, for Application.LoadLevel;
        // and the names asked for that are not among them.
        public static readonly OrderedDictionary<string, Action> Scenes = new OrderedDictionary<string, Action>();
        public static readonly List<string> Unbuilt = new List<string>();

        // Between BeginScene and EndScene, AddComponent/SetActive/Instantiate call no Awake/OnEnable;
        // EndScene calls Awake on every script of the active objects, then OnEnable on them.
        public static void BeginScene() { inScene = true; }
        public static void EndScene()
        {
            inScene = false;
            foreach (Component c in Components())
                if (!c.awoken && !c.destroyed && c.gameObject.activeInHierarchy) { c.awoken = true; if (c is MonoBehaviour) Call(c, "Awake", null); }
            foreach (Component c in Components()) Sync(c);
        }

        // Makes the object a prefab asset: outside the scene (never awoken, updated or found), while
        // Instantiate copies it into the scene as a normal, active object.
        public static GameObject Prefab(GameObject go)
        {
            go.prefab = true;
            Refresh(go);
            return go;
        }

        // Destroys every object (OnDisable/OnDestroy as a scene unload), time back to 0, input,
        // PlayerPrefs, Application and GUI records cleared.
        public static void Reset()
        {
            inScene = false;
            foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parentTransform == null) DestroyNow(go);
            objects.Clear();
            kept.Clear();
            destroyQueue.Clear();
            coroutines.Clear();
            invokes.Clear();
            Physics.contacts.Clear();
            frame = 0;
            Input.Clear();
            PlayerPrefs.Reset();
            Application.Reset();
            GUI.Reset();
            Random.seed = 0;
            Errors.Clear();
            Unbuilt.Clear();
        }

        public static void Run(float seconds)
        {
            for (int i = (int)Math.Round(seconds / Time.deltaTime); i > 0; i--) Step();
        }

        // One frame of 0.02 s.
        public static void Step()
        {
            frame++;
            Input.BeginFrame();
            foreach (MonoBehaviour b in Behaviours(false)) if (b.live && !b.started) { b.started = true; object r = Call(b, "Start", null); if (r is IEnumerator e) StartCoroutine(b, e, null); }
            Each("FixedUpdate");
            Physics.Step();
            Each("Update");
            foreach (Coroutine co in coroutines.ToArray()) if (!co.done && Ready(co)) Advance(co);
            coroutines.RemoveAll(co => co.done);
            foreach (Invocation inv in invokes.ToArray())
                if (inv.time <= Time.time + 1e-4f) { invokes.Remove(inv); if (!inv.owner.destroyed) Call(inv.owner, inv.method, null); }
            foreach (Component c in Components()) if (c.live && c is Animation a) a.Advance(Time.deltaTime);
            Each("LateUpdate");
            foreach (Component c in Components()) if (c.live && c is UI.Graphic g) g.Rebuild();
            GUI.BeginFrame();
            Each("OnGUI");
            GUI.EndFrame();
            foreach (KeyValuePair<Object, float> d in destroyQueue.ToArray())
                if (d.Value <= Time.time + 1e-4f) { destroyQueue.Remove(d); if (!d.Key.destroyed) DestroyNow(d.Key); }
            if (Application.pendingLevel != null) LoadLevel();
            Input.EndFrame();
        }

        // Application.LoadLevel at the end of the frame: a scene the start has replaces every
        // object not kept by DontDestroyOnLoad; another name leaves the scene as it is.
        static void LoadLevel()
        {
            string name = Application.pendingLevel;
            Application.pendingLevel = null;
            if (!Scenes.TryGetValue(name, out Action build)) { Unbuilt.Add(name); return; }
            Application.loadedLevelName = name;
            foreach (GameObject go in objects.ToArray()) if (!go.destroyed && go.transform.parentTransform == null && !kept.Contains(go)) DestroyNow(go);
            build();
        }

        // By name or "Parent/Child" path, active or not, as the editor's hierarchy shows it (prefabs left out).
        public static GameObject FindAny(string name) { return GameObject.Find(name, false); }

        internal static void Keep(Object target) { kept.Add(target is Component c ? c.gameObject : (GameObject)target); }

        static void Each(string message)
        {
            foreach (MonoBehaviour b in Behaviours(true)) if (b.live && b.started) Call(b, message, null);
        }

        static List<Component> Components()
        {
            List<Component> list = new List<Component>();
            foreach (GameObject go in objects.ToArray()) if (go.activeInHierarchy) list.AddRange(go.components);
            return list;
        }

        static List<MonoBehaviour> Behaviours(bool started)
        {
            List<MonoBehaviour> list = new List<MonoBehaviour>();
            foreach (Component c in Components()) if (c is MonoBehaviour b && c.live && (!started || b.started)) list.Add(b);
            return list;
        }

        // Awake once the object is active, then OnEnable/OnDisable as the component starts or stops running.
        internal static void Sync(Component c)
        {
            bool active = !c.destroyed && c.gameObject.activeInHierarchy;
            if (active && !c.awoken && !inScene)
            {
                c.awoken = true;
                if (c is MonoBehaviour) Call(c, "Awake", null);
                active = !c.destroyed && c.gameObject.activeInHierarchy;
            }
            bool on = active && c.awoken && c.IsOn;
            if (on != c.live && (!on || !inScene)) { c.live = on; c.Live(on); }
        }

        internal static void Refresh(GameObject go)
        {
            foreach (Component c in go.components.ToArray()) Sync(c);
            foreach (Transform t in go.transform.children.ToArray()) Refresh(t.gameObject);
        }

        internal static void DestroyNow(Object o)
        {
            if (o is GameObject go)
            {
                foreach (Transform t in go.transform.children.ToArray()) DestroyNow(t.gameObject);
                foreach (Component c in go.components.ToArray()) DestroyNow(c);
                go.destroyed = true;
                objects.Remove(go);
                if (go.transform.parentTransform != null) go.transform.parentTransform.children.Remove(go.transform);
            }
            else if (o is Component c)
            {
                if (c.live) { c.live = false; c.Live(false); }
                StopCoroutines(co => co.owner == c);
                if (c.awoken && c is MonoBehaviour) Call(c, "OnDestroy", null);
                c.destroyed = true;
                if (!(c is Transform)) c.gameObject.components.Remove(c);
            }
            else o.destroyed = true;
        }

        // The method of that name, private and inherited ones included; with withArgument the
        // one-parameter overload comes first, otherwise the parameterless one.
        internal static MethodInfo Method(Type type, string name, bool withArgument)
        {
            var key = (type, name, withArgument);
            if (methods.TryGetValue(key, out MethodInfo found)) return found;
            MethodInfo fallback = null;
            for (Type t = type; t != null && found == null; t = t.BaseType)
                foreach (MethodInfo m in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (m.Name != name || m.IsGenericMethod || m.GetParameters().Length > 1) continue;
                    if (m.GetParameters().Length == (withArgument ? 1 : 0)) { found = m; break; }
                    if (fallback == null) fallback = m;
                }
            return methods[key] = found ?? fallback;
        }

        // Calls a script's method by name; an exception is logged and kept in Errors.
        internal static object Call(Component target, string name, object argument)
        {
            MethodInfo m = Method(target.GetType(), name, argument != null);
            if (m == null) return null;
            try { return m.Invoke(target, m.GetParameters().Length == 1 ? new object[] { argument } : null); }
            catch (TargetInvocationException e) { Fail(e.InnerException); return null; }
        }

        internal static void Fail(Exception e)
        {
            Errors.Add(e);
            Console.WriteLine(e);
        }

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine, string name)
        {
            if (!owner.gameObject.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + owner.name + "' is inactive!");
                return null;
            }
            Coroutine co = new Coroutine { owner = owner, root = routine, methodName = name };
            co.stack.Push(routine);
            coroutines.Add(co);
            Advance(co);
            return co;
        }

        internal static void StopCoroutines(Predicate<Coroutine> which)
        {
            foreach (Coroutine co in coroutines) if (which(co)) co.done = true;
        }

        // A coroutine goes on the frame after its yield, or once its WaitForSeconds has passed.
        static bool Ready(Coroutine co)
        {
            return frame > co.waitFrame && Time.time >= co.until - 1e-4f;
        }

        // Runs the coroutine to its next yield; a yielded IEnumerator runs nested at once.
        static void Advance(Coroutine co)
        {
            while (!co.done)
            {
                IEnumerator top = co.stack.Peek();
                bool more;
                try { more = top.MoveNext(); }
                catch (Exception e) { Fail(e); co.done = true; return; }
                if (co.done) return;
                if (!more)
                {
                    co.stack.Pop();
                    co.done = co.stack.Count == 0;
                    continue;
                }
                if (top.Current is IEnumerator inner) { co.stack.Push(inner); continue; }
                co.waitFrame = frame;
                co.until = top.Current is WaitForSeconds w ? Time.time + w.seconds : 0f;
                return;
            }
        }
    }
}
