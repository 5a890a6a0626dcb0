// Stand-in for Unity's UnityEngine.Debug and Resources: warnings, errors and exceptions go to stderr (and are
// kept for tests); plain logs go to stdout only when UNITY_STUB_VERBOSE=1. Nothing to unload.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class Debug
    {
        internal static bool Verbose = Environment.GetEnvironmentVariable("UNITY_STUB_VERBOSE") == "1";

        /// <summary>The errors and exceptions logged since the last EngineHost.Reset (the latest 1000).</summary>
        internal static readonly List<string> Errors = new List<string>();

        public static void Log(object message)
        {
            if (Verbose)
            {
                Console.Out.WriteLine(message);
            }
        }

        public static void LogError(object message) => Keep("Error: " + message);

        public static void LogException(Exception exception) => Keep("Exception: " + exception);

        private static void Keep(string text)
        {
            Console.Error.WriteLine(text);
            lock (Errors)
            {
                if (Errors.Count >= 1000)
                {
                    Errors.RemoveAt(0);
                }
                Errors.Add(text);
            }
        }
    }

    public partial class Resources
    {
        /// <summary>Nothing is loaded from disk here, so the unload is done at once.</summary>
        public static AsyncOperation UnloadUnusedAssets() => new AsyncOperation { isDone = true };
    }
}
