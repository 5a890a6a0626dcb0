// Stand-in for Unity's UnityEngine.Component, Behaviour and MonoBehaviour: the link to the GameObject, the
// GetComponent family forwarded to it, enabled (OnEnable/OnDisable) and coroutines.
using System;
using System.Collections;
using Host;

namespace UnityEngine
{
    public partial class Component : Object
    {
        internal GameObject owner;
        internal bool awoken;
        internal bool started;

        /// <summary>True while OnEnable has been delivered and OnDisable not yet.</summary>
        internal bool enabledDelivered;

        public GameObject gameObject => owner;

        public Transform transform => owner?.transform;

        public string tag
        {
            get => owner.tag;
            set => owner.tag = value;
        }

        public override string name
        {
            get { return owner != null ? owner.name : base.name; }
            set
            {
                if (owner != null)
                {
                    owner.name = value;
                }
                else
                {
                    base.name = value;
                }
            }
        }

        public T GetComponent<T>() => owner.GetComponent<T>();

        public T GetComponentInChildren<T>(bool includeInactive = false)
        {
            return owner.GetComponentInChildren<T>(includeInactive);
        }

        public T[] GetComponentsInChildren<T>(bool includeInactive = false)
        {
            return owner.GetComponentsInChildren<T>(includeInactive);
        }

        public Component GetComponentInParent(Type type) => owner.GetComponentInParent(type);

        public T GetComponentInParent<T>() => owner.GetComponentInParent<T>();

        public void SendMessage(string methodName, object value = null)
        {
            if (value == null)
            {
                owner.SendMessage(methodName);
            }
            else
            {
                owner.SendMessage(methodName, value);
            }
        }
    }

    public partial class Behaviour : Component
    {
        private bool enabledValue = true;

        /// <summary>Setting it sends OnEnable/OnDisable when the object is active; a disabled one gets no Update.</summary>
        public bool enabled
        {
            get { return enabledValue; }
            set
            {
                if (enabledValue != value)
                {
                    enabledValue = value;
                    EngineHost.RefreshEnabled(this);
                }
            }
        }

        public bool isActiveAndEnabled => enabledValue && owner != null && owner.activeInHierarchy;
    }

    public partial class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now; the rest on the frames to come.</summary>
        public Coroutine StartCoroutine(IEnumerator routine)
        {
            if (routine == null)
            {
                Debug.LogError("StartCoroutine: routine is null");
                return null;
            }
            if (isDestroyed || owner == null || !owner.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the game object '" + name + "' is inactive!");
                return null;
            }
            return EngineHost.StartCoroutine(this, routine);
        }

        public void StopCoroutine(IEnumerator routine) => EngineHost.StopCoroutines(this, c => c.routine == routine);

        public void StopCoroutine(Coroutine routine) => EngineHost.StopCoroutines(this, c => c == routine);

        public void StopAllCoroutines() => EngineHost.StopCoroutines(this, c => true);
    }
}
