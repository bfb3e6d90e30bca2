// Stand-in for the Unity engine's Object (base of every engine object): plain holder, not the real engine.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string objectName;
        internal bool destroyed;

        public virtual string name { get { return objectName; } set { objectName = value; } }

        // As in Unity, a destroyed object equals null and converts to false.
        static bool Alive(Object o) { return !ReferenceEquals(o, null) && !o.destroyed; }
        public static implicit operator bool(Object exists) { return Alive(exists); }
        public static bool operator ==(Object a, Object b)
        {
            if (ReferenceEquals(a, b)) return true;
            if (ReferenceEquals(a, null)) return !Alive(b);
            if (ReferenceEquals(b, null)) return !Alive(a);
            return false;
        }
        public static bool operator !=(Object a, Object b) { return !(a == b); }
        public override bool Equals(object other) { return other is Object o ? this == o : other == null && !Alive(this); }
        public override int GetHashCode() { return base.GetHashCode(); }
        public override string ToString() { return name + " (" + GetType().Name + ")"; }

        // Destroyed at the end of the frame (or once t seconds have passed).
        public static void Destroy(Object obj, float t = 0f) { if (Alive(obj)) Host.destroyQueue.Add(new KeyValuePair<Object, float>(obj, Time.time + t)); }
        public static void DontDestroyOnLoad(Object target) { Host.Keep(target); }

        /// <summary>
        /// Only components are searched, so asking for GameObject gives an empty array here, where
        /// Unity returns every active GameObject.
        /// </summary>
        public static T[] FindObjectsOfType<T>() where T : Object
        {
            List<T> found = new List<T>();
            foreach (GameObject go in Host.objects.ToArray())
                if (go.activeInHierarchy)
                    foreach (Component c in go.components) if (c is T t) found.Add(t);
            return found.ToArray();
        }

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation) { return Clone(original, true, position, rotation); }
        public static Object Instantiate(Object original) { return Clone(original, false, Vector3.zero, Quaternion.identity); }

        // Copies the object, its children and its components' serialized fields (public or
        // [SerializeField]); references into the copied hierarchy point at the copies. The copy
        // has no parent; Awake/OnEnable run on it at once if it is active (not inside a scene block).
        static Object Clone(Object original, bool placed, Vector3 position, Quaternion rotation)
        {
            GameObject root = original is Component oc ? oc.gameObject : original as GameObject;
            if (root == null) return (Object)original.MemberwiseClone();
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject copy = CopyTree(root, null, map);
            copy.name = root.name + "(Clone)";
            if (placed) { copy.transform.localPosition = position; copy.transform.localRotation = rotation; }
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component from && !(from is Transform)) CopyFields(from, (Component)pair.Value, map);
            Host.Refresh(copy);
            return map[original];
        }

        static GameObject CopyTree(GameObject from, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject to = new GameObject(from.name) { tag = from.tag };
            to.activeSelfValue = from.activeSelf;
            to.transform.parentTransform = parent;
            if (parent != null) parent.children.Add(to.transform);
            to.transform.localPosition = parent == null ? from.transform.position : from.transform.localPosition;
            to.transform.localRotation = parent == null ? from.transform.rotation : from.transform.localRotation;
            to.transform.localScale = from.transform.localScale;
            map[from] = to;
            map[from.transform] = to.transform;
            foreach (Component c in from.components)
                if (!(c is Transform)) map[c] = to.Attach(c.GetType());
            foreach (Transform child in from.transform.children.ToArray()) CopyTree(child.gameObject, to.transform, map);
            return to;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != typeof(Component) && type != typeof(object); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if ((f.IsPublic || f.IsDefined(typeof(SerializeField), false)) && !f.IsDefined(typeof(NonSerializedAttribute), false) && !f.IsInitOnly)
                        f.SetValue(to, CopyValue(f.GetValue(from), map));
        }

        static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Array a)
            {
                Array b = Array.CreateInstance(a.GetType().GetElementType(), a.Length);
                for (int i = 0; i < a.Length; i++) b.SetValue(CopyValue(a.GetValue(i), map), i);
                return b;
            }
            if (value is IList list && value.GetType().IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(value.GetType());
                foreach (object item in list) copy.Add(CopyValue(item, map));
                return copy;
            }
            if (value != null && value.GetType().IsClass && value.GetType().IsSerializable && !(value is string) && !(value is Delegate))
            {
                // A [Serializable] class is copied by value, as the Inspector stores it.
                object copy = Activator.CreateInstance(value.GetType(), true);
                CopyFields(value, copy, map);
                return copy;
            }
            return value;
        }
    }

    // Attributes the scripts carry; they change nothing here except SerializeField for Instantiate.
    public sealed class HideInInspector : Attribute { }
    public sealed class SerializeField : Attribute { }
    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true, Inherited = true)]
    public sealed class RequireComponent : Attribute
    {
        public Type m_Type0;
        public RequireComponent(Type requiredComponent) { m_Type0 = requiredComponent; }
    }
    [AttributeUsage(AttributeTargets.Class)]
    public sealed class AddComponentMenu : Attribute
    {
        /// <summary>
        /// Both arguments are dropped here; Unity uses them to place the script in the editor's Add
        /// Component menu, at that order.
        /// </summary>
        public AddComponentMenu(string menuName, int order) { }
    }
}

// Kept only for LetterSpacing.cs's `using UnityEngine.Serialization;`.
namespace UnityEngine.Serialization
{
    /// <summary>
    /// Unity's attribute takes a field's old name and maps data saved under it onto the field; this
    /// one takes no argument and has no effect.
    /// </summary>
    public class FormerlySerializedAsAttribute : Attribute { }
}
