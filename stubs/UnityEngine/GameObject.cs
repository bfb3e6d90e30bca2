// Stand-in for the Unity engine's GameObject: plain holder, not the real engine.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal List<Component> components = new List<Component>();
        internal bool activeSelfValue = true;
        internal bool prefab;
        /// <summary>
        /// Any string is taken as a tag here, unlike Unity, which throws when a tag not defined in
        /// the project's tag list is assigned.
        /// </summary>
        public string tag = "Untagged";
        public readonly Transform transform;

        public GameObject(string name)
        {
            this.name = name;
            transform = (Transform)Attach(typeof(Transform));
            Host.objects.Add(this);
        }

        public bool activeSelf { get { return activeSelfValue; } }
        public bool activeInHierarchy
        {
            get { return activeSelfValue && !destroyed && !prefab && (transform.parentTransform == null || transform.parentTransform.gameObject.activeInHierarchy); }
        }
        public void SetActive(bool value)
        {
            if (activeSelfValue == value) return;
            activeSelfValue = value;
            Host.Refresh(this);
        }

        public T GetComponent<T>()
        {
            foreach (Component c in components) if (c is T t) return t;
            return default(T);
        }
        public Component GetComponent(Type type)
        {
            foreach (Component c in components) if (type.IsInstanceOfType(c)) return c;
            return null;
        }

        public T[] GetComponents<T>() { return components.FindAll(c => c is T).ConvertAll(c => (T)(object)c).ToArray(); }

        // Adds the [RequireComponent] types first; Awake/OnEnable run at once on an active object
        // (inside Host.BeginScene/EndScene they wait for EndScene).
        public T AddComponent<T>() where T : Component { return (T)AddComponent(typeof(T)); }
        public Component AddComponent(Type type)
        {
            foreach (RequireComponent r in type.GetCustomAttributes(typeof(RequireComponent), true))
                if (GetComponent(r.m_Type0) == null) AddComponent(r.m_Type0);
            Component c = Attach(type);
            Host.Sync(c);
            return c;
        }
        internal Component Attach(Type type)
        {
            Component c = (Component)Activator.CreateInstance(type, true);
            c.go = this;
            components.Add(c);
            return c;
        }

        public Animation animation { get { return GetComponent<Animation>(); } }
        public AudioSource audio { get { return GetComponent<AudioSource>(); } }

        // Calls the method (private too) on every script of this active object that has it.
        public void SendMessage(string methodName, object value = null)
        {
            if (!activeInHierarchy) return;
            bool received = false;
            foreach (Component c in components.ToArray())
                if (c is MonoBehaviour && Host.Method(c.GetType(), methodName, value != null) != null)
                {
                    received = true;
                    Host.Call(c, methodName, value);
                }
            if (!received) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }

        // By name or by "Parent/Child" path; active objects only.
        public static GameObject Find(string name) { return Find(name, true); }
        internal static GameObject Find(string name, bool activeOnly)
        {
            string[] parts = name.Split('/');
            foreach (GameObject go in Host.objects)
            {
                if (activeOnly ? !go.activeInHierarchy : InPrefab(go.transform)) continue;
                Transform t = go.transform;
                int i = parts.Length - 1;
                while (i >= 0 && t != null && t.gameObject.name == parts[i]) { t = t.parentTransform; i--; }
                if (i < 0) return go;
            }
            return null;
        }
        static bool InPrefab(Transform t) { return t != null && (t.gameObject.prefab || InPrefab(t.parentTransform)); }
        /// <summary>
        /// An unknown tag just gives null here, while Unity throws for a tag that is not defined.
        /// </summary>
        public static GameObject FindGameObjectWithTag(string tag)
        {
            foreach (GameObject go in Host.objects) if (go.activeInHierarchy && go.tag == tag) return go;
            return null;
        }
    }
}
