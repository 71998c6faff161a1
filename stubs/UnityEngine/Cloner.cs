// Stand-in for the engine's object cloning (Object.Instantiate): copies a GameObject tree with its
// components' serialized fields; references into the cloned tree point at the clones.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    internal static class Cloner
    {
        internal static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map)
        {
            List<(Component, Component)> pairs = new List<(Component, Component)>();
            GameObject clone = CreateTree(source, map, pairs);
            foreach ((Component from, Component to) in pairs)
            {
                CopyFields(from, to, map);
            }

            return clone;
        }

        private static GameObject CreateTree(GameObject source, Dictionary<Object, Object> map, List<(Component, Component)> pairs)
        {
            GameObject clone = new GameObject(source.name);
            clone.tag = source.tag;
            clone.layer = source.layer;
            if (!source.activeSelf)
            {
                clone.SetActive(false);
            }

            map[source] = clone;
            if (source.transform is RectTransform)
            {
                clone.ReplaceTransform(new RectTransform());
            }

            map[source.transform] = clone.transform;
            pairs.Add((source.transform, clone.transform));
            foreach (Component component in source.m_Components)
            {
                if (component is Transform)
                {
                    continue;
                }

                Component copy = (Component)Activator.CreateInstance(component.GetType(), true);
                clone.Attach(copy);
                map[component] = copy;
                pairs.Add((component, copy));
            }

            foreach (Transform child in source.transform.Children)
            {
                GameObject childClone = CreateTree(child.gameObject, map, pairs);
                childClone.transform.SetParent(clone.transform);
            }

            return clone;
        }

        private static void CopyFields(Component from, Component to, Dictionary<Object, Object> map)
        {
            if (from is Transform t)
            {
                // Only position, scale and a RectTransform's sizeDelta carry over here, whereas
                // Unity's Instantiate also copies the rotation and the rest of a RectTransform's
                // layout.
                Transform target = (Transform)to;
                target.localPosition = t.localPosition;
                target.localScale = t.localScale;
                if (t is RectTransform rt)
                {
                    ((RectTransform)target).sizeDelta = rt.sizeDelta;
                }

                return;
            }

            if (from is Behaviour b)
            {
                ((Behaviour)to).enabled = b.enabled;
            }

            CopyObject(from, to, typeof(Component), map);
        }

        private static void CopyObject(object from, object to, Type stop, Dictionary<Object, Object> map)
        {
            for (Type type = from.GetType(); type != null && type != stop && type != typeof(object); type = type.BaseType)
            {
                foreach (FieldInfo field in type.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (IsSerialized(field))
                    {
                        field.SetValue(to, CopyValue(field.GetValue(from), map));
                    }
                }
            }
        }

        internal static bool IsSerialized(FieldInfo field)
        {
            if (field.IsInitOnly || field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false) || typeof(Delegate).IsAssignableFrom(field.FieldType))
            {
                return false;
            }

            return field.IsPublic || field.IsDefined(typeof(SerializeField), true);
        }

        private static object CopyValue(object value, Dictionary<Object, Object> map)
        {
            if (value == null || value is string || value.GetType().IsPrimitive || value.GetType().IsEnum)
            {
                return value;
            }

            if (value is Object obj)
            {
                return map.TryGetValue(obj, out Object mapped) ? mapped : obj;
            }

            if (value is Array array)
            {
                Array copy = Array.CreateInstance(array.GetType().GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyValue(array.GetValue(i), map), i);
                }

                return copy;
            }

            Type type = value.GetType();
            if (value is IList list && type.IsGenericType)
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in list)
                {
                    copy.Add(CopyValue(item, map));
                }

                return copy;
            }

            if (type.IsValueType)
            {
                return value;
            }

            // Any other class instance is deep-copied field by field here, unlike Unity, which
            // serializes only classes marked Serializable.
            object clone = Activator.CreateInstance(type, true);
            CopyObject(value, clone, typeof(object), map);
            return clone;
        }
    }
}
