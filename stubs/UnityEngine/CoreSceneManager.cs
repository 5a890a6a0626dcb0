// Stand-in for Unity's UnityEngine.SceneManagement (SceneManager, Scene, LoadSceneMode): there are no scene
// files; a load happens at the end of the frame, destroys what is not kept, and a host fills the new scene.
using System;
using System.Collections.Generic;

namespace UnityEngine.SceneManagement
{
    public enum LoadSceneMode
    {
        Single = 0,
    }

    public partial struct Scene
    {
        private readonly string sceneName;

        internal Scene(string name) => sceneName = name;

        public string name => sceneName ?? "";
    }

    public partial class SceneManager
    {
        internal static string activeSceneName = "";
        internal static readonly List<PendingLoad> PendingLoads = new List<PendingLoad>();

        /// <summary>Raised after a load, once the host has built the scene's objects.</summary>
        public static event Action<Scene, LoadSceneMode> sceneLoaded;

        public static Scene GetActiveScene() => new Scene(activeSceneName);

        public static void LoadScene(string sceneName) => QueueLoad(sceneName, LoadSceneMode.Single);

        public static void LoadScene(string sceneName, LoadSceneMode mode) => QueueLoad(sceneName, mode);

        internal static AsyncOperation QueueLoad(string sceneName, LoadSceneMode mode)
        {
            AsyncOperation operation = new AsyncOperation();
            PendingLoads.Add(new PendingLoad { Name = sceneName, Mode = mode, Operation = operation });
            return operation;
        }

        internal static void RaiseSceneLoaded(Scene scene, LoadSceneMode mode)
        {
            foreach (Delegate handler in sceneLoaded?.GetInvocationList() ?? Array.Empty<Delegate>())
            {
                try
                {
                    ((Action<Scene, LoadSceneMode>)handler)(scene, mode);
                }
                catch (Exception e)
                {
                    Debug.LogException(e);
                }
            }
        }

        internal static void ResetState()
        {
            activeSceneName = "";
            PendingLoads.Clear();
            sceneLoaded = null;
        }

        internal sealed class PendingLoad
        {
            public string Name;
            public LoadSceneMode Mode;
            public AsyncOperation Operation;
        }
    }
}
