// Stand-in for Unity's serialisation: a new script's [Serializable] fields are filled, and Instantiate copies a
// whole hierarchy, pointing references inside it at the copies and deep-copying [Serializable] classes and arrays.
using System;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;

        static bool Inline(Type t)
        {
            return t.IsClass && t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;
        }

        internal static void Fill(object target, int depth)
        {
            foreach (FieldInfo f in target.GetType().GetFields(BindingFlags.Instance | BindingFlags.Public))
            {
                if (f.IsInitOnly || f.GetValue(target) != null) continue;
                if (f.FieldType.IsArray) f.SetValue(target, Array.CreateInstance(f.FieldType.GetElementType(), 0));
                else if (Inline(f.FieldType) && depth < 7)
                {
                    object value = Activator.CreateInstance(f.FieldType, true);
                    Fill(value, depth + 1);
                    f.SetValue(target, value);
                }
            }
        }

        internal static GameObject Copy(GameObject original)
        {
            var map = new Dictionary<Object, Object>();
            GameObject copy = CopyObjects(original, null, map);
            copy.name = original.name + "(Clone)";
            // Every declared field without NonSerialized is copied, private ones included. Unity's
            // Instantiate copies only public and SerializeField fields.
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component c && !(c is Transform))
                    for (Type t = c.GetType(); t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
                        foreach (FieldInfo f in t.GetFields(Fields))
                            if (!f.IsDefined(typeof(NonSerializedAttribute)) && !f.IsInitOnly) f.SetValue(pair.Value, Convert(f.GetValue(c), map));
            return copy;
        }

        static GameObject CopyObjects(GameObject original, Transform parent, Dictionary<Object, Object> map)
        {
            var copy = new GameObject(original.name, original.transform is RectTransform ? new[] { typeof(RectTransform) } : new Type[0]);
            map[original] = copy;
            map[original.transform] = copy.transform;
            copy.tag = original.tag;
            copy.layer = original.layer;
            copy.SetActive(original.activeSelf);
            if (parent != null) copy.transform.SetParent(parent, false);
            copy.transform.localPosition = original.transform.localPosition;
            copy.transform.localRotation = original.transform.localRotation;
            if (original.transform is RectTransform rect) ((RectTransform)copy.transform).sizeDelta = rect.sizeDelta;
            foreach (Component c in original.components)
                if (!(c is Transform))
                {
                    Component made = (Component)Activator.CreateInstance(c.GetType(), true);
                    made.gameObject = copy;
                    copy.components.Add(made);
                    if (made is MonoBehaviour b) Engine.behaviours.Add(b);
                    map[c] = made;
                }
            foreach (Transform child in original.transform) CopyObjects(child.gameObject, copy.transform, map);
            return copy;
        }

        static object Convert(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string) return value;
            if (value is Object o) return map.TryGetValue(o, out Object mapped) ? mapped : o;
            Type t = value.GetType();
            if (t.IsPrimitive || t.IsEnum) return value;
            if (value is Array array)
            {
                Array result = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++) result.SetValue(Convert(array.GetValue(i), map), i);
                return result;
            }
            // A List or any other class that is not a [Serializable] user type is shared between
            // original and clone. Unity's Instantiate gives the clone its own list.
            if (!t.IsValueType && !Inline(t)) return value;
            object copy = RuntimeHelpers.GetUninitializedObject(t);
            for (Type type = t; type != null && type != typeof(object) && type != typeof(ValueType); type = type.BaseType)
                foreach (FieldInfo f in type.GetFields(Fields)) f.SetValue(copy, Convert(f.GetValue(value), map));
            return copy;
        }
    }
}
