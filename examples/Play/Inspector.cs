using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Globalization;
using System.Reflection;

/// <summary>
/// What the editor's inspector shows of an object (the start's `look`): its active state, position
/// and children, then a line per component with its public fields and properties of plain types,
/// an AudioSource's clip, an Animation's playing clips and a Renderer's material.
/// </summary>
static class Inspector
{
    public static string Show(GameObject go)
    {
        List<string> children = new List<string>();
        foreach (Transform t in go.transform) children.Add(t.name);
        string lines = go.name + ": " + (go.activeInHierarchy ? "active" : go.activeSelf ? "inactive (a parent is off)" : "inactive")
            + ", position " + Format(go.transform.position) + ", children: " + (children.Count == 0 ? "none" : string.Join(", ", children));
        foreach (Component c in go.GetComponents<Component>())
        {
            List<string> values = Members(c);
            if (c is AudioSource audio) values.Insert(0, "clip " + (audio.clip == null ? "none" : audio.clip.name));
            if (c is Animation animation)
                foreach (AnimationState s in animation)
                    if (s.enabled) values.Insert(0, "playing " + s.clip.name + " at normalizedTime " + Format(s.normalizedTime));
            if (c is Renderer renderer)
            {
                values.AddRange(Members(renderer.material));
                foreach (string name in renderer.material.floatNames) values.Add(name + " " + Format(renderer.material.GetFloat(name)));
            }
            lines += "\n  " + c.GetType().Name + ": " + (values.Count == 0 ? "(nothing to show)" : string.Join(", ", values));
        }
        return lines;
    }

    // "name value" for each public field and property of a plain type, those every object has left out.
    static List<string> Members(object target)
    {
        List<string> values = new List<string>();
        foreach (MemberInfo m in target.GetType().GetMembers(BindingFlags.Public | BindingFlags.Instance))
        {
            if (m.DeclaringType == typeof(UnityEngine.Object) || m.DeclaringType == typeof(Component)) continue;
            FieldInfo f = m as FieldInfo;
            PropertyInfo p = m as PropertyInfo;
            if (p != null && (!p.CanRead || p.GetIndexParameters().Length > 0)) continue;
            Type type = f != null ? f.FieldType : p != null ? p.PropertyType : null;
            if (type == null || !Plain(type)) continue;
            values.Add(m.Name + " " + Format(f != null ? f.GetValue(target) : p.GetValue(target)));
        }
        return values;
    }

    // Numbers, bools, strings, enums, vectors, colours and UI vertices, and arrays or lists of those.
    static bool Plain(Type t)
    {
        if (t.IsArray) return Plain(t.GetElementType());
        if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)) return Plain(t.GetGenericArguments()[0]);
        return t.IsPrimitive || t.IsEnum || t == typeof(string) || t == typeof(Vector2) || t == typeof(Vector3) || t == typeof(Quaternion) || t == typeof(Color)
            || t == typeof(UIVertex);
    }

    static string Format(object v)
    {
        if (v == null) return "null";
        if (v is float || v is double) return ((IFormattable)v).ToString("0.###", CultureInfo.InvariantCulture);
        if (v is string) return "\"" + v + "\"";
        List<string> parts = new List<string>();
        if (v is IEnumerable list)
        {
            foreach (object item in list) parts.Add(Format(item));
            return "[" + string.Join(", ", parts) + "]";
        }
        if (v.GetType().IsPrimitive || v.GetType().IsEnum) return Convert.ToString(v, CultureInfo.InvariantCulture);
        // A vector, quaternion or colour: its float fields.
        foreach (FieldInfo f in v.GetType().GetFields(BindingFlags.Public | BindingFlags.Instance)) parts.Add(Format(f.GetValue(v)));
        return "(" + string.Join(", ", parts) + ")";
    }
}
