// Stand-in for the part Unity's player does (not Unity API): the frame loop (FixedUpdate, Start, Update,
// coroutines, LateUpdate, end of frame, destruction, scene loads), Reset for tests, and LoadSerializedFields,
// which plays the scene loader by giving blank placeholders to a component's unset object fields.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using UnityEngine;
using UnityEngine.SceneManagement;
using Object = UnityEngine.Object;

namespace Host
{
    public static partial class EngineHost
    {
        private static double fixedTimeOwed;

        /// <summary>Frames run since the start or the last Reset.</summary>
        public static int Frame { get; private set; }

        /// <summary>Raised with the scene's name when a load happens, after the old objects are destroyed and
        /// before sceneLoaded, so a host can build the scene's objects.</summary>
        public static event Action<string> SceneLoading;

        /// <summary>Raised each frame right after the scripts' FixedUpdate: physics, rigidbodies, triggers.</summary>
        internal static event Action FixedUpdateHook;

        /// <summary>Raised each frame after Update and coroutines: tweens.</summary>
        internal static event Action UpdateHook;

        /// <summary>Raised by Reset(): stand-ins clear their static state.</summary>
        internal static event Action ResetHook;

        public static void Step(int frames = 1)
        {
            for (int i = 0; i < frames; i++)
            {
                RunFrame();
            }
        }

        /// <summary>Runs frames until the condition holds (true) or maxFrames have run (false).</summary>
        public static bool RunUntil(Func<bool> condition, int maxFrames)
        {
            for (int i = 0; !condition(); i++)
            {
                if (i >= maxFrames)
                {
                    return false;
                }
                RunFrame();
            }
            return true;
        }

        /// <summary>A fresh empty scene: every object destroyed now, time, PlayerPrefs and registries cleared.</summary>
        public static void Reset()
        {
            foreach (GameObject go in objects.ToArray())
            {
                if (!go.isDestroyed && go.transform.parent == null)
                {
                    DestroyNow(go);
                }
            }
            foreach (GameObject go in objects)
            {
                go.isDestroyed = true;
            }
            objects.Clear();
            live.Clear();
            coroutines.Clear();
            pendingDestroy.Clear();
            Frame = 0;
            fixedTimeOwed = 0;
            Time.ResetClock();
            PlayerPrefs.Store.Clear();
            SceneManager.ResetState();
            Application.ResetState();
            Screen.sleepTimeout = SleepTimeout.SystemSetting;
            lock (Debug.Errors)
            {
                Debug.Errors.Clear();
            }
            Raise(ResetHook);
        }

        private static void RunFrame()
        {
            Frame++;
            double step = Time.FrameStep * Time.timeScale;
            Time.scaledTime += step;
            RunStarts();
            fixedTimeOwed += step;
            for (int n = 0; n < 10 && fixedTimeOwed + 1e-7 >= Time.fixedDeltaTime && Time.fixedDeltaTime > 0f; n++)
            {
                fixedTimeOwed -= Time.fixedDeltaTime;
                Time.inFixedStep = true;
                try
                {
                    SendToAll("FixedUpdate");
                    Raise(FixedUpdateHook);
                    RunCoroutines(co => co.waitFor is WaitForFixedUpdate);
                }
                finally
                {
                    Time.inFixedStep = false;
                }
            }
            RunStarts();
            SendToAll("Update");
            RunCoroutines(Ready);
            Raise(UpdateHook);
            SendToAll("LateUpdate");
            RunCoroutines(co => co.waitFor is WaitForEndOfFrame);
            RunDestroys();
            RunSceneLoads();
            coroutines.RemoveAll(co => co.done);
        }

        private static void Raise(Action hook)
        {
            foreach (Delegate handler in hook?.GetInvocationList() ?? Array.Empty<Delegate>())
            {
                try
                {
                    ((Action)handler)();
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        private static void RunSceneLoads()
        {
            List<SceneManager.PendingLoad> loads = SceneManager.PendingLoads.FindAll(l => l.Operation.allowSceneActivation);
            SceneManager.PendingLoads.RemoveAll(loads.Contains);
            foreach (SceneManager.PendingLoad load in loads)
            {
                if (load.Mode == LoadSceneMode.Single)
                {
                    foreach (GameObject go in objects.ToArray())
                    {
                        if (!go.isDestroyed && go.transform.parent == null && !go.keepOnLoad)
                        {
                            DestroyNow(go);
                        }
                    }
                    SceneManager.activeSceneName = load.Name;
                }
                foreach (Delegate handler in SceneLoading?.GetInvocationList() ?? Array.Empty<Delegate>())
                {
                    try
                    {
                        ((Action<string>)handler)(load.Name);
                    }
                    catch (Exception e)
                    {
                        Debug.LogException(e);
                    }
                }
                load.Operation.isDone = true;
                SceneManager.RaiseSceneLoaded(new Scene(load.Name), load.Mode);
            }
        }

        /// <summary>
        /// Plays the scene loader for one component: every serialized field (public or [SerializeField]) of a
        /// UnityEngine.Object type that is still null gets a blank (a new GameObject, a new GameObject holding
        /// the component type, or a new blank asset); null or empty arrays and lists of them get three. A null string
        /// becomes "" and a null array or list of plain values an empty one, as the serializer gives them.
        /// </summary>
        public static void LoadSerializedFields(Component component)
        {
            for (Type t = component.GetType(); !IsCoreBase(t); t = t.BaseType)
            {
                foreach (FieldInfo field in t.GetFields(DeclaredFields))
                {
                    if (!IsSerialized(field))
                    {
                        continue;
                    }
                    Type type = field.FieldType;
                    object value = field.GetValue(component);
                    Type element = type.IsArray ? type.GetElementType()
                        : type.IsGenericType && type.GetGenericTypeDefinition() == typeof(List<>) ? type.GetGenericArguments()[0] : null;
                    if (value == null && (type == typeof(string) || element != null && !typeof(Object).IsAssignableFrom(element)))
                    {
                        // The serializer gives a serialized string "" and a serialized array or list of plain values none.
                        field.SetValue(component, type == typeof(string) ? "" : type.IsArray ? Array.CreateInstance(element, 0) : Activator.CreateInstance(type));
                    }
                    else if (typeof(Object).IsAssignableFrom(type))
                    {
                        if (ReferenceEquals(value, null))
                        {
                            Object blank = MakeBlank(type, field.Name);
                            if (!ReferenceEquals(blank, null))
                            {
                                field.SetValue(component, blank);
                            }
                        }
                    }
                    else if (element != null && typeof(Object).IsAssignableFrom(element) && (value == null || ((IList)value).Count == 0))
                    {
                        Object[] blanks = new Object[3];
                        for (int i = 0; i < blanks.Length; i++)
                        {
                            blanks[i] = MakeBlank(element, field.Name + i);
                        }
                        if (ReferenceEquals(blanks[0], null))
                        {
                            continue;
                        }
                        IList filled = type.IsArray ? Array.CreateInstance(element, 3) : (IList)(value ?? Activator.CreateInstance(type));
                        for (int i = 0; i < blanks.Length; i++)
                        {
                            if (type.IsArray)
                            {
                                filled[i] = blanks[i];
                            }
                            else
                            {
                                filled.Add(blanks[i]);
                            }
                        }
                        field.SetValue(component, filled);
                    }
                }
            }
        }

        /// <summary>
        /// Makes a root object a prefab asset, as the scene loader hands prefabs to serialized fields: it stays out
        /// of the scene (its scripts get no messages, Find and FindObjectOfType skip it, a scene load keeps it),
        /// and Instantiate makes an active copy of it in the scene.
        /// </summary>
        public static GameObject MakePrefab(GameObject go)
        {
            go.isAsset = true;
            go.keepOnLoad = true;
            RefreshActivation(go);
            return go;
        }

        private static Object MakeBlank(Type type, string name)
        {
            if (type.IsAbstract)
            {
                return null;
            }
            if (type == typeof(GameObject))
            {
                return new GameObject(name);
            }
            if (typeof(Component).IsAssignableFrom(type))
            {
                return new GameObject(name).AddComponent(type);
            }
            try
            {
                Object blank = (Object)Activator.CreateInstance(type, true);
                blank.name = name;
                return blank;
            }
            catch (MissingMethodException)
            {
                return null;
            }
        }

        private static bool IsSerialized(FieldInfo field)
        {
            return (field.IsPublic || field.IsDefined(typeof(SerializeField), false))
                && !field.IsDefined(typeof(NonSerializedAttribute), false) && !field.IsInitOnly && !field.IsLiteral;
        }
    }
}
