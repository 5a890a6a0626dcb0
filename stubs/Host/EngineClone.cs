// Stand-in for Unity's Object.Instantiate (part of the engine host): clones a GameObject with its children and
// components, copying their fields by reflection (Unity's serialization rule for the game's scripts: public or
// [SerializeField]; every field for the stand-ins' own components), remapping references into the cloned
// hierarchy to the clones; arrays, lists and [Serializable] classes are copied, delegates are not.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using Object = UnityEngine.Object;

namespace Host
{
    public static partial class EngineHost
    {
        private static readonly object Keep = new object();
        private static readonly MethodInfo MemberwiseCloneMethod =
            typeof(object).GetMethod("MemberwiseClone", BindingFlags.Instance | BindingFlags.NonPublic);

        internal static Object Clone(Object original, Transform parent, bool placed, Vector3? position, Quaternion? rotation)
        {
            if (!original)
            {
                throw new ArgumentException("The Object you want to instantiate is null.");
            }
            Dictionary<Object, Object> map = new Dictionary<Object, Object>();
            GameObject source = original as GameObject ?? (original as Component)?.gameObject;
            if (source == null)
            {
                Object asset = original.CloneAsset();
                CopyFields(original, asset, map, 0);
                return asset;
            }
            List<KeyValuePair<Component, Component>> pairs = new List<KeyValuePair<Component, Component>>();
            GameObject copy = CloneTree(source, map, pairs);
            copy.activeSelfValue = false;
            foreach (KeyValuePair<Component, Component> pair in pairs)
            {
                if (pair.Key is Transform from)
                {
                    ((Transform)pair.Value).CopyPoseFrom(from);
                }
                if (pair.Key is Behaviour behaviour)
                {
                    ((Behaviour)pair.Value).enabled = behaviour.enabled;
                }
                CopyFields(pair.Key, pair.Value, map, 0);
            }
            Transform t = copy.transform;
            if (parent != null)
            {
                t.parentValue = parent;
                parent.children.Add(t);
            }
            if (placed)
            {
                t.position = position.Value;
                t.rotation = rotation.Value;
            }
            else if (parent == null)
            {
                t.localPosition = source.transform.position;
                t.localRotation = source.transform.rotation;
            }
            copy.name = source.name + "(Clone)";
            copy.activeSelfValue = source.activeSelf;
            RefreshActivation(copy);
            return original is Component ? map[original] : copy;
        }

        /// <summary>Builds the clone's objects and components, inactive and silent (no messages yet).</summary>
        private static GameObject CloneTree(GameObject source, Dictionary<Object, Object> map, List<KeyValuePair<Component, Component>> pairs)
        {
            GameObject copy = new GameObject(source.name);
            copy.liveActive = false;
            copy.activeSelfValue = source.activeSelf;
            copy.tag = source.tag;
            copy.layer = source.layer;
            copy.hideFlags = source.hideFlags;
            if (source.transform.GetType() != copy.transform.GetType())
            {
                copy.ReplaceTransform((Transform)Activator.CreateInstance(source.transform.GetType(), true));
            }
            map[source] = copy;
            foreach (Component c in source.components)
            {
                Component d = c is Transform ? copy.transform : null;
                if (d == null)
                {
                    try
                    {
                        d = (Component)Activator.CreateInstance(c.GetType(), true);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e.InnerException ?? e);
                        continue;
                    }
                    Attach(copy, d);
                }
                map[c] = d;
                pairs.Add(new KeyValuePair<Component, Component>(c, d));
            }
            foreach (Transform child in source.transform.children)
            {
                GameObject childCopy = CloneTree(child.gameObject, map, pairs);
                childCopy.transform.parentValue = copy.transform;
                copy.transform.children.Add(childCopy.transform);
            }
            return copy;
        }

        private static void CopyFields(object source, object target, Dictionary<Object, Object> map, int depth)
        {
            for (Type t = source.GetType(); t != typeof(object) && !IsCoreBase(t); t = t.BaseType)
            {
                // Inside nested [Serializable] objects (depth above zero), every field is copied,
                // private ones included, while Unity copies only public or [SerializeField] fields
                // there too.
                bool all = depth > 0 || t.Assembly == typeof(Object).Assembly;
                foreach (FieldInfo field in t.GetFields(DeclaredFields))
                {
                    if (field.IsLiteral || field.IsDefined(typeof(NonSerializedAttribute), false) || !(all || IsSerialized(field)))
                    {
                        continue;
                    }
                    object value = CopyValue(field.GetValue(source), map, depth);
                    if (value != Keep)
                    {
                        field.SetValue(target, value);
                    }
                }
            }
        }

        /// <summary>The value for the clone, or Keep when the clone keeps its own (delegates, other classes).</summary>
        private static object CopyValue(object value, Dictionary<Object, Object> map, int depth)
        {
            // A null field of a [Serializable] class stays null in the clone, while Unity's
            // serializer gives such a field a new instance.
            if (value == null)
            {
                return null;
            }
            if (value is Object o)
            {
                return map.TryGetValue(o, out Object clone) ? clone : o;
            }
            Type type = value.GetType();
            // Past depth 4, the clone keeps its own value. Unity's serialization depth limit is
            // 10, so this stub stops sooner.
            if (value is Delegate || depth > 4)
            {
                return Keep;
            }
            if (type.IsValueType || value is string)
            {
                return value;
            }
            if (value is Array array && array.Rank == 1)
            {
                Array copy = Array.CreateInstance(type.GetElementType(), array.Length);
                for (int i = 0; i < array.Length; i++)
                {
                    copy.SetValue(CopyElement(array.GetValue(i), map, depth), i);
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>))
            {
                IList copy = (IList)Activator.CreateInstance(type);
                foreach (object item in (IList)value)
                {
                    if (!(item is Delegate))
                    {
                        copy.Add(CopyElement(item, map, depth));
                    }
                }
                return copy;
            }
            if (type.IsGenericType && type.GetGenericTypeDefinition() == typeof(Dictionary<,>))
            {
                // The dictionary is copied shallowly, and its keys and values are not remapped to
                // clones. Unity does not serialize dictionaries, so its clone keeps the value its
                // field initializer gives.
                Type source = typeof(IDictionary<,>).MakeGenericType(type.GetGenericArguments());
                return type.GetConstructor(new[] { source }).Invoke(new[] { value });
            }
            if (type.IsDefined(typeof(SerializableAttribute), false) && (type.Namespace == null || !type.Namespace.StartsWith("System")))
            {
                object copy = MemberwiseCloneMethod.Invoke(value, null);
                CopyFields(value, copy, map, depth + 1);
                return copy;
            }
            return Keep;
        }

        private static object CopyElement(object item, Dictionary<Object, Object> map, int depth)
        {
            object copy = CopyValue(item, map, depth + 1);
            return copy != Keep ? copy : item is Delegate ? null : item;
        }
    }
}
