// Stand-in for Unity's Instantiate copy: the GameObject tree with its components' serialized fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        private static readonly Dictionary<Type, List<FieldInfo>> s_fields = new Dictionary<Type, List<FieldInfo>>();

        internal static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (original == null)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject sourceGo = original as GameObject;
            if (sourceGo == null && original is Component)
            {
                sourceGo = ((Component)original).gameObject;
            }
            if (sourceGo == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>(ReferenceComparer.Instance);
            GameObject clone;
            PlayerLoop.BeginDeferActivation();
            try
            {
                clone = CopyTree(sourceGo.transform, null, map);
                clone.name = sourceGo.name + "(Clone)";
                foreach (KeyValuePair<Object, Object> pair in map)
                {
                    if (pair.Key is Component && !(pair.Key is Transform))
                    {
                        CopyFields((Component)pair.Key, (Component)pair.Value, map);
                    }
                }
                if (parent != null)
                {
                    clone.transform.SetParent(parent, false);
                }
                if (position.HasValue)
                {
                    clone.transform.position = position.Value;
                }
                if (rotation.HasValue)
                {
                    clone.transform.rotation = rotation.Value;
                }
                PlayerLoop.ActivateTree(clone);
            }
            finally
            {
                PlayerLoop.EndDeferActivation();
            }
            return original is Component ? map[original] : clone;
        }

        private static GameObject CopyTree(Transform source, Transform parent, Dictionary<Object, Object> map)
        {
            GameObject src = source.gameObject;
            GameObject go = new GameObject(src.name);
            go.m_activeSelf = src.m_activeSelf;
            go.layer = src.layer;
            go.tag = src.tag;
            if (parent != null)
            {
                go.transform.SetParent(parent, false);
            }
            go.transform.CopyLocal(source);
            map[src] = go;
            map[source] = go.transform;
            foreach (Component c in src.m_components)
            {
                if (c is Transform || c.m_destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_gameObject = go;
                go.m_components.Add(copy);
                Behaviour b = c as Behaviour;
                if (b != null)
                {
                    ((Behaviour)copy).m_enabled = b.m_enabled;
                }
                map[c] = copy;
            }
            foreach (Transform child in source.m_children)
            {
                CopyTree(child, go.transform, map);
            }
            return go;
        }

        private static void CopyFields(Component source, Component target, Dictionary<Object, Object> map)
        {
            foreach (FieldInfo f in SerializedFields(source.GetType()))
            {
                f.SetValue(target, CopyValue(f.GetValue(source), map));
            }
            FillSerializedDefaults(target);
            if (source.m_prefabValues != null)
            {
                target.m_prefabValues = new List<KeyValuePair<MemberInfo, object>>();
                foreach (KeyValuePair<MemberInfo, object> pv in source.m_prefabValues)
                {
                    object value = CopyValue(pv.Value, map);
                    target.m_prefabValues.Add(new KeyValuePair<MemberInfo, object>(pv.Key, value));
                    PrefabText.SetMember(target, pv.Key, value);
                }
            }
        }

        // Fields Unity would copy: public or [SerializeField], not static, readonly or [NonSerialized];
        // on the engine's own component types, every field they declare.
        internal static List<FieldInfo> SerializedFields(Type type)
        {
            List<FieldInfo> list;
            if (s_fields.TryGetValue(type, out list))
            {
                return list;
            }
            list = new List<FieldInfo>();
            Assembly engine = typeof(Component).Assembly;
            for (Type t = type; t != null && t != typeof(MonoBehaviour) && t != typeof(Behaviour) && t != typeof(Component); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || HasAttribute(f, "NonSerialized") || typeof(Delegate).IsAssignableFrom(f.FieldType))
                    {
                        continue;
                    }
                    if (t.Assembly == engine || ((f.IsPublic || HasAttribute(f, "SerializeField")) && IsSerializable(f.FieldType)))
                    {
                        list.Add(f);
                    }
                }
            }
            s_fields[type] = list;
            return list;
        }

        // Field types Unity serializes: primitives, strings, enums, structs, engine objects,
        // [Serializable] classes of the game, and one-level arrays and lists of those.
        private static bool IsSerializable(Type t)
        {
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableElement(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableElement(t.GetGenericArguments()[0]);
            }
            return IsSerializableElement(t);
        }

        private static bool IsSerializableElement(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsArray || t.IsInterface || t.IsAbstract || t == typeof(object) || (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>)))
            {
                return false;
            }
            // Any struct passes here, whereas Unity serializes only its own structs, such as
            // Vector3, and structs marked [Serializable]; a public field of an unmarked game
            // struct is therefore copied and filled by this stub but not by Unity.
            if (t.IsValueType)
            {
                return true;
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && t.Assembly != typeof(object).Assembly && !typeof(Delegate).IsAssignableFrom(t);
        }

        private static bool HasAttribute(FieldInfo f, string name)
        {
            foreach (object a in f.GetCustomAttributes(true))
            {
                string n = a.GetType().Name;
                if (n == name || n == name + "Attribute")
                {
                    return true;
                }
            }
            return false;
        }

        // As Unity's serializer leaves them on a loaded object: no null array, list or [Serializable] class
        // in a serialized field of a game component.
        internal static void FillSerializedDefaults(Component c)
        {
            if (c.GetType().Assembly == typeof(Component).Assembly)
            {
                return;
            }
            foreach (FieldInfo f in SerializedFields(c.GetType()))
            {
                if (f.GetValue(c) == null)
                {
                    f.SetValue(c, NewSerializedValue(f.FieldType, 0));
                }
            }
        }

        private static object NewSerializedValue(Type type, int depth)
        {
            if (type.IsArray)
            {
                return Array.CreateInstance(type.GetElementType(), 0);
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                return Activator.CreateInstance(type);
            }
            if (type == typeof(string))
            {
                return "";
            }
            if (type.IsValueType || typeof(Object).IsAssignableFrom(type) || depth >= 7 || !IsSerializableElement(type) || type.GetConstructor(Type.EmptyTypes) == null)
            {
                return null;
            }
            object obj = Activator.CreateInstance(type);
            for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (!HasAttribute(f, "NonSerialized") && !f.IsInitOnly && (f.IsPublic || HasAttribute(f, "SerializeField")) && IsSerializable(f.FieldType) && f.GetValue(obj) == null)
                    {
                        f.SetValue(obj, NewSerializedValue(f.FieldType, depth + 1));
                    }
                }
            }
            return obj;
        }

        // Objects inside the copied tree map to their copies; arrays, lists and [Serializable] classes are copied deep.
        internal static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null)
            {
                return null;
            }
            Object unityObject = value as Object;
            if (!ReferenceEquals(unityObject, null))
            {
                Object mapped;
                return map.TryGetValue(unityObject, out mapped) ? mapped : value;
            }
            Type type = value.GetType();
            // A struct is returned as the same boxed value, so an array, list or class object held
            // inside a struct field stays shared between the original and the clone, whereas
            // Unity's serialized copy gives the clone its own.
            if (type.IsPrimitive || type.IsEnum || value is string || type.IsValueType)
            {
                return value;
            }
            if (type.IsArray)
            {
                Array source = (Array)value;
                Array copy = Array.CreateInstance(type.GetElementType(), source.Length);
                for (int i = 0; i < source.Length; i++)
                {
                    copy.SetValue(CopyValue(source.GetValue(i), map), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList source = (IList)value;
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in source)
                {
                    copy.Add(CopyValue(item, map));
                }
                return copy;
            }
            if (value is IDictionary)
            {
                IDictionary source = (IDictionary)value;
                IDictionary copy = (IDictionary)Activator.CreateInstance(type);
                foreach (DictionaryEntry entry in source)
                {
                    copy[CopyValue(entry.Key, map)] = CopyValue(entry.Value, map);
                }
                return copy;
            }
            if (IsSerializableElement(type) && type.GetConstructor(Type.EmptyTypes) != null)
            {
                object copy = Activator.CreateInstance(type);
                for (Type t = type; t != null && t != typeof(object); t = t.BaseType)
                {
                    foreach (FieldInfo f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    {
                        if (!HasAttribute(f, "NonSerialized") && !f.IsInitOnly && (f.IsPublic || HasAttribute(f, "SerializeField")) && IsSerializable(f.FieldType))
                        {
                            f.SetValue(copy, CopyValue(f.GetValue(value), map));
                        }
                    }
                }
                return copy;
            }
            return value;
        }
    }

    internal sealed class ReferenceComparer : IEqualityComparer<Object>
    {
        internal static readonly ReferenceComparer Instance = new ReferenceComparer();

        public bool Equals(Object x, Object y)
        {
            return ReferenceEquals(x, y);
        }

        public int GetHashCode(Object obj)
        {
            return System.Runtime.CompilerServices.RuntimeHelpers.GetHashCode(obj);
        }
    }
}
