// Stand-in for Unity's UnityEngine.PlayerPrefs: in memory for the process (EngineHost.Reset clears it).
using System.Collections.Generic;

namespace UnityEngine
{
    public partial class PlayerPrefs
    {
        internal static readonly Dictionary<string, object> Store = new Dictionary<string, object>();

        public static int GetInt(string key, int defaultValue = 0)
        {
            return Store.TryGetValue(key, out object value) && value is int i ? i : defaultValue;
        }

        public static float GetFloat(string key, float defaultValue = 0f)
        {
            return Store.TryGetValue(key, out object value) && value is float f ? f : defaultValue;
        }

        public static string GetString(string key, string defaultValue = "")
        {
            return Store.TryGetValue(key, out object value) && value is string s ? s : defaultValue;
        }

        public static void SetInt(string key, int value) => Store[key] = value;

        public static void SetFloat(string key, float value) => Store[key] = value;

        public static void SetString(string key, string value) => Store[key] = value;

        public static bool HasKey(string key) => Store.ContainsKey(key);
    }
}
