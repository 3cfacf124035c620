// Stand-in for Unity's Instantiate: deep-clones a GameObject tree with its components' serialized fields, remapping inner references.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Runtime.CompilerServices;

namespace UnityEngine
{
    /// <summary>
    /// Does Instantiate's copying. For a GameObject, or a Component's GameObject, it rebuilds the
    /// tree with fresh components, then fills each copied component's serialized fields. References
    /// into the copied tree are remapped through the map, and references outside it are kept. The
    /// root is then parented or added as a root, positioned, and its components registered, then
    /// activated if it is active in the hierarchy. Any other Object is shallow-copied.
    /// </summary>
    internal static class Cloner
    {
        private const int MaxDepth = 7;

        internal static Object Clone(Object original, Transform parent)
        {
            return Clone(original, parent, null, null);
        }

        internal static Object Clone(Object original, Transform parent, Vector3 position, Quaternion rotation)
        {
            return Clone(original, parent, (Vector3?)position, (Quaternion?)rotation);
        }

        private static Object Clone(Object original, Transform parent, Vector3? position, Quaternion? rotation)
        {
            if (Object.IsNull(original))
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            GameObject source = original as GameObject;
            if (source == null && original is Component)
            {
                source = ((Component)original).gameObject;
            }
            if (source == null)
            {
                Object copy = original.ShallowCopy();
                copy.name = original.name + "(Clone)";
                return copy;
            }
            Dictionary<object, object> map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            List<Component> pairs = new List<Component>();
            GameObject root = CloneTree(source, map, pairs);
            foreach (Component c in pairs)
            {
                CopyFields(c, (Component)map[c], map, 0);
            }
            root.name = source.name + "(Clone)";
            if (parent != null)
            {
                root.transform.m_Parent = parent;
                parent.m_Children.Add(root.transform);
            }
            else
            {
                LifeCycle.AddRoot(root);
            }
            if (position.HasValue)
            {
                root.transform.position = position.Value;
                root.transform.rotation = rotation.Value;
            }
            foreach (Component c in pairs)
            {
                LifeCycle.Register((Component)map[c]);
            }
            if (root.activeInHierarchy)
            {
                LifeCycle.ActiveChanged(root, true);
            }
            return (Object)map[original];
        }

        private static GameObject CloneTree(GameObject source, Dictionary<object, object> map, List<Component> pairs)
        {
            GameObject clone = new GameObject(source.name, true);
            clone.m_IsAsset = false;
            clone.m_ActiveSelf = source.m_ActiveSelf;
            clone.layer = source.layer;
            clone.tag = source.tag;
            map[source] = clone;
            Transform st = source.transform;
            Transform ct = clone.transform;
            map[st] = ct;
            ct.m_LocalPosition = st.m_LocalPosition;
            ct.m_LocalRotation = st.m_LocalRotation;
            ct.m_LocalScale = st.m_LocalScale;
            foreach (Component c in source.m_Components)
            {
                if (c is Transform || c.m_Destroyed)
                {
                    continue;
                }
                Component copy = (Component)Activator.CreateInstance(c.GetType(), true);
                copy.m_GameObject = clone;
                clone.m_Components.Add(copy);
                map[c] = copy;
                pairs.Add(c);
            }
            foreach (Transform child in st.m_Children)
            {
                if (child.gameObject.m_Destroyed)
                {
                    continue;
                }
                GameObject cc = CloneTree(child.gameObject, map, pairs);
                cc.transform.m_Parent = ct;
                ct.m_Children.Add(cc.transform);
            }
            return clone;
        }

        private static void CopyFields(object source, object target, Dictionary<object, object> map, int depth)
        {
            const BindingFlags flags = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly;
            for (Type t = source.GetType(); t != null && t != typeof(Object) && t != typeof(object); t = t.BaseType)
            {
                foreach (FieldInfo f in t.GetFields(flags))
                {
                    if (IsSerialized(f))
                    {
                        f.SetValue(target, CloneValue(f.GetValue(source), map, depth));
                    }
                }
            }
        }

        private static bool IsSerialized(FieldInfo f)
        {
            if (f.IsInitOnly || f.IsLiteral || f.IsDefined(typeof(NonSerializedAttribute), false))
            {
                return false;
            }
            if (!f.IsPublic && !f.IsDefined(typeof(SerializeField), true))
            {
                return false;
            }
            return IsSerializableType(f.FieldType);
        }

        private static bool IsSerializableType(Type t)
        {
            if (t.IsPrimitive || t.IsEnum || t == typeof(string) || typeof(Object).IsAssignableFrom(t))
            {
                return true;
            }
            if (t.IsPointer || typeof(Delegate).IsAssignableFrom(t) || t.IsInterface || t.IsAbstract)
            {
                return false;
            }
            if (t.IsArray)
            {
                return t.GetArrayRank() == 1 && IsSerializableType(t.GetElementType());
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                return IsSerializableType(t.GetGenericArguments()[0]);
            }
            if (t.IsValueType)
            {
                return true;
            }
            return t.IsDefined(typeof(SerializableAttribute), false) && !t.IsGenericType
                && (t.Namespace == null || !t.Namespace.StartsWith("System"));
        }

        private static object CloneValue(object value, Dictionary<object, object> map, int depth)
        {
            // A null field stays null here, where Unity's serializer gives a field of a custom
            // serializable class a new instance.
            if (value == null)
            {
                return null;
            }
            Type t = value.GetType();
            if (value is Object)
            {
                object mapped;
                return map.TryGetValue(value, out mapped) ? mapped : value;
            }
            if (t.IsValueType || value is string)
            {
                return value;
            }
            if (t.IsArray)
            {
                Array src = (Array)value;
                Array dst = Array.CreateInstance(t.GetElementType(), src.Length);
                for (int i = 0; i < src.Length; ++i)
                {
                    dst.SetValue(CloneValue(src.GetValue(i), map, depth), i);
                }
                return dst;
            }
            if (t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList dst = (IList)Activator.CreateInstance(t);
                foreach (object item in (IList)value)
                {
                    dst.Add(CloneValue(item, map, depth));
                }
                return dst;
            }
            if (depth >= MaxDepth)
            {
                return null;
            }
            // Copies by the value's runtime type, where Unity serializes a plain class field by
            // its declared type, so a subclass instance there would come back as the base class.
            object copy = t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, null, Type.EmptyTypes, null) != null
                ? Activator.CreateInstance(t, true)
                : RuntimeHelpers.GetUninitializedObject(t);
            CopyFields(value, copy, map, depth + 1);
            return copy;
        }
    }
}
