// Stand-in for Unity's UnityEngine.Object and HideFlags: names, Instantiate, Destroy (at the end
// of the frame), DontDestroyOnLoad, FindObjectOfType(s), and the rule that a destroyed object equals null.
using System;
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    [Flags]
    public enum HideFlags
    {
        DontSave = 52,
    }

    public partial class Object
    {
        private static int lastInstanceId;
        private int instanceId = ++lastInstanceId;
        private string objectName = "";

        /// <summary>Set once the object is destroyed; it then compares equal to null.</summary>
        internal bool isDestroyed;

        public virtual string name
        {
            get => objectName;
            set => objectName = value;
        }

        public HideFlags hideFlags { get; set; }

        public override string ToString() => name + " (" + GetType().FullName + ")";

        public override bool Equals(object other) => other is Object o ? this == o : other == null && isDestroyed;

        public override int GetHashCode() => instanceId;

        public static implicit operator bool(Object exists) => !ReferenceEquals(exists, null) && !exists.isDestroyed;

        public static bool operator ==(Object x, Object y)
        {
            bool xNull = ReferenceEquals(x, null);
            bool yNull = ReferenceEquals(y, null);
            if (xNull || yNull)
            {
                return (xNull || x.isDestroyed) && (yNull || y.isDestroyed);
            }
            return ReferenceEquals(x, y);
        }

        public static bool operator !=(Object x, Object y) => !(x == y);

        public static Object Instantiate(Object original) => EngineHost.Clone(original, null, false, null, null);

        public static Object Instantiate(Object original, Vector3 position, Quaternion rotation)
        {
            return EngineHost.Clone(original, null, true, position, rotation);
        }

        public static T Instantiate<T>(T original) where T : Object
        {
            return (T)Instantiate((Object)original);
        }

        public static T Instantiate<T>(T original, Vector3 position, Quaternion rotation) where T : Object
        {
            return (T)Instantiate((Object)original, position, rotation);
        }

        /// <summary>Destroys the object at the end of this frame, or t seconds (scaled time) later.</summary>
        public static void Destroy(Object obj, float t = 0f) => EngineHost.ScheduleDestroy(obj, t);

        public static void DestroyImmediate(Object obj) => EngineHost.DestroyNow(obj);

        /// <summary>Keeps the object's root (and so the whole hierarchy) through scene loads.</summary>
        public static void DontDestroyOnLoad(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go)
            {
                go.transform.root.gameObject.keepOnLoad = true;
            }
        }

        /// <summary>The first object of the type on an active GameObject (disabled components count).</summary>
        public static Object FindObjectOfType(Type type)
        {
            List<Object> found = EngineHost.FindObjects(type, true);
            return found.Count > 0 ? found[0] : null;
        }

        public static T FindObjectOfType<T>() where T : Object
        {
            return (T)FindObjectOfType(typeof(T));
        }

        /// <summary>Every object of the type on an active GameObject; the array's element type is the type asked for.</summary>
        public static Object[] FindObjectsOfType(Type type)
        {
            List<Object> found = EngineHost.FindObjects(type, false);
            Type elementType = typeof(Object).IsAssignableFrom(type) ? type : typeof(Object);
            Object[] result = (Object[])Array.CreateInstance(elementType, found.Count);
            found.CopyTo(result);
            return result;
        }

        public static T[] FindObjectsOfType<T>() where T : Object
        {
            return (T[])FindObjectsOfType(typeof(T));
        }

        /// <summary>A copy of a non-GameObject object (Material, RuntimeAnimatorController...) with a fresh id.</summary>
        internal Object CloneAsset()
        {
            Object copy = (Object)MemberwiseClone();
            copy.instanceId = ++lastInstanceId;
            copy.isDestroyed = false;
            copy.objectName = objectName + "(Clone)";
            return copy;
        }
    }
}
