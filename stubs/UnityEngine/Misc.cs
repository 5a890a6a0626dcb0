// Stand-in for Unity's UnityEngine.QualitySettings, GUI and Handheld: a kept quality level, no IMGUI input, and a
// count of vibrations.
using Host;

namespace UnityEngine
{
    public static class QualitySettings
    {
        private static int level;

        static QualitySettings()
        {
            EngineHost.ResetHook += () => level = 0;
        }

        public static void SetQualityLevel(int index, bool applyExpensiveChanges = true)
        {
            level = index;
        }

        public static int GetQualityLevel() => level;
    }

    public static class GUI
    {
        /// <summary>There is no IMGUI input here, so no button is ever clicked.</summary>
        public static bool Button(Rect position, string text) => false;
    }

    public static class Handheld
    {
        static Handheld()
        {
            EngineHost.ResetHook += () => VibrateCount = 0;
        }

        /// <summary>Host hook: how many times Vibrate was called.</summary>
        internal static int VibrateCount { get; private set; }

        public static void Vibrate()
        {
            VibrateCount++;
        }
    }
}
