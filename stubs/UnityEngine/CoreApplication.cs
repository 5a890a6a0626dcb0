// Stand-in for Unity's UnityEngine.Application, Screen and SleepTimeout: plain state a test can read
// (the URLs opened, whether Quit was asked), the legacy level loading forwarded to SceneManager.
using System;
using System.Collections.Generic;
using System.IO;
using UnityEngine.SceneManagement;

namespace UnityEngine
{
    public partial class Application
    {
        /// <summary>The URLs the game asked to open, in order.</summary>
        internal static readonly List<string> OpenedUrls = new List<string>();

        /// <summary>Set once the game called Quit.</summary>
        internal static bool QuitRequested;

        public static string version { get; internal set; } = "1.0";

        /// <summary>The folder "Data" under the program's base directory.</summary>
        public static string dataPath => Path.Combine(AppContext.BaseDirectory, "Data");

        public static int targetFrameRate { get; set; } = -1;

        public static string loadedLevelName => SceneManager.GetActiveScene().name;

        public static void OpenURL(string url) => OpenedUrls.Add(url);

        public static void Quit() => QuitRequested = true;

        public static AsyncOperation LoadLevelAsync(string name) => SceneManager.QueueLoad(name, LoadSceneMode.Single);

        internal static void ResetState()
        {
            OpenedUrls.Clear();
            QuitRequested = false;
            targetFrameRate = -1;
            version = "1.0";
        }
    }

    public partial class Screen
    {
        public static int width { get; internal set; } = 1920;

        public static int height { get; internal set; } = 1080;

        public static int sleepTimeout { get; set; } = SleepTimeout.SystemSetting;
    }

    public partial class SleepTimeout
    {
        public const int NeverSleep = -1;
        public const int SystemSetting = -2;
    }
}
