// Stand-in for Unity's UnityEngine.GameObject: name, tag, layer, active state, its components (a Transform first)
// and the searches over the live objects (Find, FindGameObjectWithTag(s)).
using System;
using System.Collections.Generic;
using Host;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public sealed partial class GameObject : Object
    {
        /// <summary>The components in the order they were added; [0] is the Transform.</summary>
        internal readonly List<Component> components = new List<Component>();

        /// <summary>activeInHierarchy as last delivered to the scripts (Awake/OnEnable/OnDisable sent for it).</summary>
        internal bool liveActive;

        /// <summary>Set on a root by DontDestroyOnLoad.</summary>
        internal bool keepOnLoad;

        internal bool activeSelfValue = true;

        /// <summary>Set on a prefab by EngineHost.MakePrefab: an asset outside the scene, never active in it.</summary>
        internal bool isAsset;
        private Transform transformValue;

        public GameObject()
            : this("New Game Object")
        {
        }

        public GameObject(string name, params Type[] components)
        {
            this.name = name;
            transformValue = new Transform();
            EngineHost.Attach(this, transformValue);
            EngineHost.Register(this);
            liveActive = true;
            foreach (Type type in components)
            {
                AddComponent(type);
            }
        }

        /// <summary>
        /// Any string is taken as a tag in this stub, unlike Unity, which throws when the tag is
        /// not defined in the project's tag list.
        /// </summary>
        public string tag { get; set; } = "Untagged";

        /// <summary>
        /// Any int is kept as the layer here; Unity accepts only layers 0 to 31.
        /// </summary>
        public int layer { get; set; }

        public Transform transform => transformValue;

        public GameObject gameObject => this;

        public bool activeSelf => activeSelfValue;

        public bool activeInHierarchy
        {
            get
            {
                Transform parent = transformValue.parent;
                return activeSelfValue && !isDestroyed && (parent == null ? !isAsset : parent.gameObject.activeInHierarchy);
            }
        }

        public void SetActive(bool value)
        {
            if (isDestroyed || activeSelfValue == value)
            {
                return;
            }
            activeSelfValue = value;
            EngineHost.RefreshActivation(this);
        }

        public T AddComponent<T>() where T : Component
        {
            return (T)AddComponent(typeof(T));
        }

        /// <summary>Adds the component (and those its [RequireComponent] names); Awake/OnEnable run if the object is active.</summary>
        public Component AddComponent(Type componentType)
        {
            if (componentType == null || !typeof(Component).IsAssignableFrom(componentType) || componentType.IsAbstract)
            {
                Debug.LogError("AddComponent: cannot add " + componentType);
                return null;
            }
            if (typeof(Transform).IsAssignableFrom(componentType))
            {
                if (componentType == typeof(RectTransform) && !(transformValue is RectTransform))
                {
                    ReplaceTransform(new RectTransform());
                }
                return transformValue;
            }
            foreach (RequireComponent require in componentType.GetCustomAttributes(typeof(RequireComponent), true))
            {
                foreach (Type needed in new[] { require.m_Type0, require.m_Type1, require.m_Type2 })
                {
                    if (needed != null && !needed.IsAbstract && GetComponent(needed) == null)
                    {
                        AddComponent(needed);
                    }
                }
            }
            Component component;
            try
            {
                component = (Component)Activator.CreateInstance(componentType, true);
            }
            catch (Exception e)
            {
                Debug.LogException(e.InnerException ?? e);
                return null;
            }
            EngineHost.Attach(this, component);
            if (liveActive)
            {
                EngineHost.Wake(component);
            }
            return component;
        }

        /// <summary>Swaps the Transform for a RectTransform that keeps its pose, parent, place and children.</summary>
        internal void ReplaceTransform(Transform replacement)
        {
            Transform old = transformValue;
            replacement.owner = this;
            replacement.CopyPoseFrom(old);
            replacement.parentValue = old.parentValue;
            if (old.parentValue != null)
            {
                List<Transform> siblings = old.parentValue.children;
                siblings[siblings.IndexOf(old)] = replacement;
            }
            foreach (Transform child in old.children)
            {
                child.parentValue = replacement;
                replacement.children.Add(child);
            }
            old.children.Clear();
            old.parentValue = null;
            components[components.IndexOf(old)] = replacement;
            EngineHost.ReplaceLive(old, replacement);
            replacement.awoken = old.awoken;
            replacement.started = old.started;
            old.isDestroyed = true;
            transformValue = replacement;
        }

        public T GetComponent<T>() => (T)(object)GetComponent(typeof(T));

        public Component GetComponent(Type type) => components.Find(type.IsInstanceOfType);

        public T[] GetComponents<T>() => Array.ConvertAll(GetComponents(typeof(T)), c => (T)(object)c);

        public Component[] GetComponents(Type type) => components.FindAll(type.IsInstanceOfType).ToArray();

        public T GetComponentInChildren<T>(bool includeInactive = false) => (T)(object)Collect(typeof(T), includeInactive, true).Find(c => true);

        public T[] GetComponentsInChildren<T>(bool includeInactive = false) => Array.ConvertAll(Collect(typeof(T), includeInactive, false).ToArray(), c => (T)(object)c);

        public T GetComponentInParent<T>() => (T)(object)GetComponentInParent(typeof(T));

        /// <summary>The first component of the type on this object or a parent (active objects only).</summary>
        public Component GetComponentInParent(Type type)
        {
            for (Transform t = transformValue; t != null; t = t.parent)
            {
                Component c = t.gameObject.activeInHierarchy ? t.gameObject.GetComponent(type) : null;
                if (c != null)
                {
                    return c;
                }
            }
            return null;
        }

        /// <summary>Components of the type on this object and its descendants, depth first.</summary>
        private List<Component> Collect(Type type, bool includeInactive, bool firstOnly, List<Component> found = null)
        {
            found = found ?? new List<Component>();
            if (includeInactive || activeInHierarchy)
            {
                found.AddRange(components.FindAll(type.IsInstanceOfType));
                foreach (Transform child in transformValue.children)
                {
                    if (firstOnly && found.Count > 0)
                    {
                        break;
                    }
                    child.gameObject.Collect(type, includeInactive, firstOnly, found);
                }
            }
            return found;
        }

        public void SendMessage(string methodName) => EngineHost.SendMessageTo(this, methodName);

        public void SendMessage(string methodName, object value) => EngineHost.SendMessageTo(this, methodName, value);

        /// <summary>The first active object with that name, or at that path ("a/b", "/root/child").</summary>
        public static GameObject Find(string name)
        {
            string[] parts = name.Split('/', StringSplitOptions.RemoveEmptyEntries);
            if (parts.Length == 0)
            {
                return null;
            }
            string rest = string.Join("/", parts, 1, parts.Length - 1);
            foreach (GameObject go in EngineHost.AllObjects)
            {
                if (go.name != parts[0] || !go.activeInHierarchy || (name.StartsWith("/") && go.transform.parent != null))
                {
                    continue;
                }
                Transform found = rest.Length == 0 ? go.transform : go.transform.Find(rest);
                if (found != null && found.gameObject.activeInHierarchy)
                {
                    return found.gameObject;
                }
            }
            return null;
        }

        public static GameObject FindGameObjectWithTag(string tag)
        {
            // A tag that is not defined gives null in this stub, unlike Unity, which throws a
            // UnityException naming the undefined tag.
            GameObject[] all = FindGameObjectsWithTag(tag);
            return all.Length > 0 ? all[0] : null;
        }

        public static GameObject[] FindGameObjectsWithTag(string tag)
        {
            // An undefined tag yields an empty array here, while Unity throws for it as in
            // FindGameObjectWithTag; only the tags set on live objects are compared.
            List<GameObject> found = new List<GameObject>();
            foreach (GameObject go in EngineHost.AllObjects)
            {
                if (go.tag == tag && go.activeInHierarchy)
                {
                    found.Add(go);
                }
            }
            return found.ToArray();
        }
    }
}
