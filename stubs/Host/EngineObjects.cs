// Stand-in for Unity's object registry and script life cycle (part of the engine host): the live objects,
// Awake/OnEnable/Start/OnDisable/OnDestroy, messages found by reflection (private ones too), and destruction.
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
        private const BindingFlags DeclaredFields = BindingFlags.DeclaredOnly | BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;
        private const BindingFlags DeclaredMethods = DeclaredFields;

        private static readonly List<GameObject> objects = new List<GameObject>();
        private static readonly List<Component> live = new List<Component>();
        private static readonly List<KeyValuePair<Object, double>> pendingDestroy = new List<KeyValuePair<Object, double>>();
        private static readonly Dictionary<(Type, string, int), MethodInfo> methodCache = new Dictionary<(Type, string, int), MethodInfo>();

        /// <summary>Every live GameObject, in creation order.</summary>
        internal static IEnumerable<GameObject> AllObjects => objects.FindAll(go => !go.isDestroyed);

        /// <summary>Calls the method (private too) on every enabled MonoBehaviour of the object that has it.</summary>
        internal static void SendMessageTo(GameObject target, string method, params object[] args)
        {
            if (!target)
            {
                return;
            }
            // When no component has the method, nothing is logged here, while Unity's SendMessage,
            // with its default SendMessageOptions.RequireReceiver, logs an error for a message
            // that has no receiver.
            foreach (Component c in target.components.ToArray())
            {
                if (c is MonoBehaviour mb && mb.enabled && !mb.isDestroyed)
                {
                    CallMessage(c, method, args);
                }
            }
        }

        /// <summary>SendMessageTo on every active object.</summary>
        internal static void Broadcast(string method, params object[] args)
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (go.activeInHierarchy)
                {
                    SendMessageTo(go, method, args);
                }
            }
        }

        internal static void Register(GameObject go) => objects.Add(go);

        internal static void Attach(GameObject go, Component c)
        {
            c.owner = go;
            go.components.Add(c);
            live.Add(c);
        }

        internal static void ReplaceLive(Component old, Component replacement) => live[live.IndexOf(old)] = replacement;

        internal static List<Object> FindObjects(Type type, bool firstOnly)
        {
            List<Object> found = new List<Object>();
            foreach (GameObject go in objects)
            {
                if (go.isDestroyed || !go.activeInHierarchy)
                {
                    continue;
                }
                if (type.IsInstanceOfType(go))
                {
                    found.Add(go);
                }
                foreach (Component c in go.components)
                {
                    if (type.IsInstanceOfType(c))
                    {
                        found.Add(c);
                    }
                }
                if (firstOnly && found.Count > 0)
                {
                    break;
                }
            }
            return found;
        }

        private static bool IsEnabled(Component c) => !(c is Behaviour b) || b.enabled;

        /// <summary>The component's object became active (or it was added to an active one): Awake, OnEnable.</summary>
        internal static void Wake(Component c)
        {
            if (!c.awoken)
            {
                c.awoken = true;
                CallMessage(c, "Awake");
            }
            if (!c.isDestroyed && c.owner.liveActive && IsEnabled(c) && !c.enabledDelivered)
            {
                c.enabledDelivered = true;
                CallMessage(c, "OnEnable");
            }
        }

        /// <summary>The component's object became inactive: OnDisable, and its coroutines stop.</summary>
        private static void Sleep(Component c)
        {
            if (c.enabledDelivered)
            {
                c.enabledDelivered = false;
                CallMessage(c, "OnDisable");
            }
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, co => true);
            }
        }

        /// <summary>Delivers Awake/OnEnable or OnDisable where activeInHierarchy changed, through the children.</summary>
        internal static void RefreshActivation(GameObject go)
        {
            bool now = go.activeInHierarchy;
            if (now != go.liveActive)
            {
                go.liveActive = now;
                foreach (Component c in go.components.ToArray())
                {
                    if (go.liveActive != now)
                    {
                        break;
                    }
                    if (c.isDestroyed)
                    {
                        continue;
                    }
                    if (now)
                    {
                        Wake(c);
                    }
                    else
                    {
                        Sleep(c);
                    }
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                RefreshActivation(child.gameObject);
            }
        }

        internal static void RefreshEnabled(Behaviour b)
        {
            if (b.isDestroyed || !b.awoken || !b.owner.liveActive)
            {
                return;
            }
            if (b.enabled && !b.enabledDelivered)
            {
                b.enabledDelivered = true;
                CallMessage(b, "OnEnable");
            }
            else if (!b.enabled && b.enabledDelivered)
            {
                b.enabledDelivered = false;
                CallMessage(b, "OnDisable");
            }
        }

        private static bool Runs(Component c) => !c.isDestroyed && c.owner.liveActive && IsEnabled(c);

        private static void RunStarts()
        {
            foreach (Component c in live.ToArray())
            {
                if (!c.started && c.awoken && Runs(c))
                {
                    c.started = true;
                    CallMessage(c, "Start");
                }
            }
        }

        private static void SendToAll(string message)
        {
            foreach (Component c in live.ToArray())
            {
                if (c.started && Runs(c))
                {
                    CallMessage(c, message);
                }
            }
        }

        /// <summary>Calls a message by name; a returned IEnumerator runs as a coroutine; exceptions are logged.</summary>
        internal static bool CallMessage(Component target, string name, params object[] args)
        {
            int count = args?.Length ?? 0;
            MethodInfo method = FindMethod(target.GetType(), name, count);
            if (method == null)
            {
                return false;
            }
            try
            {
                object result = method.Invoke(target, method.GetParameters().Length == 0 ? null : args);
                if (result is IEnumerator routine && target is MonoBehaviour mb)
                {
                    mb.StartCoroutine(routine);
                }
            }
            catch (TargetInvocationException e)
            {
                Debug.LogException(e.InnerException ?? e);
            }
            catch (ArgumentException e)
            {
                Debug.LogException(e);
            }
            return true;
        }

        /// <summary>The method with that name taking argCount parameters (else none), up the class chain.</summary>
        private static MethodInfo FindMethod(Type type, string name, int argCount)
        {
            if (methodCache.TryGetValue((type, name, argCount), out MethodInfo cached))
            {
                return cached;
            }
            MethodInfo exact = null;
            MethodInfo noArgs = null;
            for (Type t = type; exact == null && t != null && t != typeof(Component) && t != typeof(Object); t = t.BaseType)
            {
                foreach (MethodInfo m in t.GetMethods(DeclaredMethods))
                {
                    if (m.Name != name || m.IsGenericMethodDefinition)
                    {
                        continue;
                    }
                    int n = m.GetParameters().Length;
                    if (n == argCount && exact == null)
                    {
                        exact = m;
                    }
                    else if (n == 0 && noArgs == null)
                    {
                        noArgs = m;
                    }
                }
            }
            MethodInfo found = exact ?? noArgs;
            methodCache[(type, name, argCount)] = found;
            return found;
        }

        internal static void ScheduleDestroy(Object obj, float delay)
        {
            if (obj)
            {
                pendingDestroy.Add(new KeyValuePair<Object, double>(obj, Time.scaledTime + delay));
            }
        }

        private static void RunDestroys()
        {
            for (int round = 0; round < 10; round++)
            {
                List<KeyValuePair<Object, double>> due = pendingDestroy.FindAll(d => d.Value <= Time.scaledTime + 1e-6);
                if (due.Count == 0)
                {
                    return;
                }
                pendingDestroy.RemoveAll(due.Contains);
                foreach (KeyValuePair<Object, double> d in due)
                {
                    DestroyNow(d.Key);
                }
            }
        }

        /// <summary>Destroys now: a GameObject with its children and components (OnDisable, OnDestroy), or one component.</summary>
        internal static void DestroyNow(Object obj)
        {
            if (!obj)
            {
                return;
            }
            if (obj is GameObject go)
            {
                Deactivate(go);
                DestroyTree(go);
                go.transform.parentValue?.children.Remove(go.transform);
                go.transform.parentValue = null;
            }
            else if (obj is Transform)
            {
                Debug.LogError("Destroying the Transform component is not allowed; destroy the GameObject instead.");
            }
            else if (obj is Component c)
            {
                Sleep(c);
                Finish(c);
                c.owner.components.Remove(c);
            }
            else
            {
                obj.isDestroyed = true;
            }
        }

        private static void Deactivate(GameObject go)
        {
            if (go.liveActive)
            {
                go.liveActive = false;
                foreach (Component c in go.components.ToArray())
                {
                    Sleep(c);
                }
            }
            foreach (Transform child in go.transform.children.ToArray())
            {
                Deactivate(child.gameObject);
            }
        }

        private static void DestroyTree(GameObject go)
        {
            foreach (Component c in go.components.ToArray())
            {
                Finish(c);
            }
            go.isDestroyed = true;
            objects.Remove(go);
            foreach (Transform child in go.transform.children.ToArray())
            {
                DestroyTree(child.gameObject);
            }
        }

        private static void Finish(Component c)
        {
            if (c.isDestroyed)
            {
                return;
            }
            if (c.awoken)
            {
                CallMessage(c, "OnDestroy");
            }
            c.isDestroyed = true;
            live.Remove(c);
            if (c is MonoBehaviour mb)
            {
                StopCoroutines(mb, co => true);
            }
        }

        private static bool IsCoreBase(Type t)
        {
            return t == null || t == typeof(Object) || t == typeof(Component) || t == typeof(Behaviour)
                || t == typeof(MonoBehaviour) || t == typeof(Transform);
        }
    }
}
