// Stand-in for Unity's engine (UnityEngine serialization): which fields are serialized, the values
// Unity's serializer leaves in a new component, and the copy Instantiate makes of a hierarchy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;
using System.Runtime.Serialization;

namespace UnityEngine
{
    internal static class Serialization
    {
        const BindingFlags Declared = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
        static readonly Dictionary<Type, FieldInfo[]> fieldCache = new Dictionary<Type, FieldInfo[]>();

        static bool IsEngineType(Type t)
        {
            return t.Assembly == typeof(Object).Assembly;
        }

        // Public or [SerializeField] instance fields, inherited ones included; for the engine's own
        // classes every field not marked [NonSerialized] (their state, as Unity serializes it).
        internal static FieldInfo[] SerializedFields(Type type)
        {
            if (fieldCache.TryGetValue(type, out FieldInfo[] cached))
                return cached;
            List<FieldInfo> fields = new List<FieldInfo>();
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                foreach (FieldInfo f in t.GetFields(Declared))
                    if (!f.IsNotSerialized && !f.IsInitOnly && (IsEngineType(t) || f.IsPublic || f.IsDefined(typeof(SerializeField), true)))
                        fields.Add(f);
            return fieldCache[type] = fields.ToArray();
        }

        internal static bool IsList(Type t)
        {
            return t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>);
        }

        // A class Unity serializes by value: [Serializable], not a Unity object, not from mscorlib.
        internal static bool IsSerializableClass(Type t)
        {
            return t.IsClass && !t.IsAbstract && !t.IsArray && (t.Attributes & TypeAttributes.Serializable) != 0
                && !typeof(Delegate).IsAssignableFrom(t) && !typeof(Object).IsAssignableFrom(t) && t.Assembly != typeof(object).Assembly;
        }

        internal static bool IsSerializableType(Type t)
        {
            // Nested arrays and lists pass here, though Unity's serializer skips a field that is
            // an array or List of arrays or Lists.
            if (t.IsArray)
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            if (IsList(t))
                return IsSerializableType(t.GetGenericArguments()[0]);
            // Every value type counts here, while Unity serializes a user-defined struct only when
            // it is marked [Serializable].
            return t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t) || IsSerializableClass(t);
        }

        static object Create(Type t)
        {
            return t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true) : FormatterServices.GetUninitializedObject(t);
        }

        // ---- the values Unity's serializer leaves: no null serializable class, List or array ----

        internal static void FillDefaults(object obj, bool strings)
        {
            if (obj != null)
                Fill(obj, strings, new HashSet<Type> { obj.GetType() });
        }

        static void Fill(object obj, bool strings, HashSet<Type> path)
        {
            foreach (FieldInfo f in SerializedFields(obj.GetType()))
            {
                if (IsEngineType(f.DeclaringType) && obj is Object)
                    continue;
                object value = f.GetValue(obj);
                object filled = FillValue(value, f.FieldType, strings, path);
                if (!ReferenceEquals(value, filled))
                    f.SetValue(obj, filled);
            }
        }

        static object FillValue(object value, Type type, bool strings, HashSet<Type> path)
        {
            if (type == typeof(string))
                return value == null && strings ? "" : value;
            if (type.IsArray && type.GetArrayRank() == 1)
            {
                Type element = type.GetElementType();
                Array array = (Array)value ?? Array.CreateInstance(element, 0);
                for (int i = 0; i < array.Length; i++)
                    array.SetValue(FillValue(array.GetValue(i), element, strings, path), i);
                return array;
            }
            if (IsList(type))
            {
                Type element = type.GetGenericArguments()[0];
                IList list = (IList)value ?? (IList)Activator.CreateInstance(type);
                for (int i = 0; i < list.Count; i++)
                    list[i] = FillValue(list[i], element, strings, path);
                return list;
            }
            if (!IsSerializableClass(type) || path.Contains(type))
                return value;
            if (value == null)
                value = Create(type);
            path.Add(type);
            Fill(value, strings, path);
            path.Remove(type);
            return value;
        }

        // ---- Instantiate ----

        sealed class Identity : IEqualityComparer<Object>
        {
            public bool Equals(Object x, Object y) { return ReferenceEquals(x, y); }
            public int GetHashCode(Object o) { return RuntimeHelpers.GetHashCode(o); }
        }

        internal static T Clone<T>(T original, Transform parent) where T : Object
        {
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            // Unity's Instantiate also copies other objects such as a ScriptableObject, but this
            // stub throws for anything that is not a GameObject or a component.
            if (source == null)
                throw new ArgumentException("Instantiate: the stand-in clones GameObjects and components only");
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(new Identity());
            GameObject root = CloneObjects(source, map);
            foreach (KeyValuePair<Object, Object> pair in map)
                if (pair.Key is Component)
                    CopyFields(pair.Key, pair.Value, map, 0);
            root.m_Name = source.m_Name + "(Clone)";
            root.transform.Attach(parent);
            Engine.ActivateTree(root);
            return (T)map[original];
        }

        static GameObject CloneObjects(GameObject source, Dictionary<Object, Object> map)
        {
            GameObject clone = new GameObject(source.m_Name);
            clone.m_ActiveSelf = source.m_ActiveSelf;
            map[source] = clone;
            map[source.transform] = clone.transform;
            foreach (Component c in source.components)
                if (!(c is Transform))
                    map[c] = Engine.CreateComponent(clone, c.GetType());
            foreach (Transform child in source.transform.children)
                CloneObjects(child.gameObject, map).transform.Attach(clone.transform);
            return clone;
        }

        static void CopyFields(object from, object to, Dictionary<Object, Object> map, int depth)
        {
            foreach (FieldInfo f in SerializedFields(from.GetType()))
                if (IsEngineType(f.DeclaringType) || IsSerializableType(f.FieldType))
                    f.SetValue(to, CopyValue(f.GetValue(from), map, depth));
        }

        // Unity objects inside the original map to their clones (others stay shared); lists, arrays
        // and serializable classes are copied by value; listeners on a component inside the
        // original are bound to its clone.
        static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            if (value == null)
                return null;
            if (value is Object o)
                return map.TryGetValue(o, out Object mapped) ? mapped : o;
            if (value is Delegate d)
                return d.Target is Object target && map.TryGetValue(target, out Object newTarget)
                    ? Delegate.CreateDelegate(d.GetType(), newTarget, d.Method) : d;
            Type t = value.GetType();
            if (t.IsValueType || t == typeof(string))
                return value;
            if (value is Array array)
            {
                Array copy = Array.CreateInstance(t.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                    copy.SetValue(CopyValue(array.GetValue(i), map, depth), i);
                return copy;
            }
            if (IsList(t))
            {
                IList copy = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                    copy.Add(CopyValue(item, map, depth));
                return copy;
            }
            if (!IsSerializableClass(t) || depth > 10)
                return value;
            object result = Create(t);
            CopyFields(value, result, map, depth + 1);
            return result;
        }
    }
}
