// Stand-in for Unity's UnityEngine.Input: no devices; it answers what the host (a test) set through its hooks.
// A key or button pressed or released counts as Down or Up until the end of the next frame's Update.
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<KeyCode> held = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> down = new HashSet<KeyCode>();
        private static readonly HashSet<KeyCode> up = new HashSet<KeyCode>();
        private static readonly Dictionary<string, float> axes = new Dictionary<string, float>();

        static Input()
        {
            EngineHost.UpdateHook += () =>
            {
                down.Clear();
                up.Clear();
            };
            EngineHost.ResetHook += () =>
            {
                held.Clear();
                down.Clear();
                up.Clear();
                axes.Clear();
                mousePosition = Vector3.zero;
            };
        }

        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) => held.Contains(key);

        public static bool GetKeyDown(KeyCode key) => down.Contains(key);

        public static bool GetKeyUp(KeyCode key) => up.Contains(key);

        public static bool GetMouseButtonDown(int button) => GetKeyDown(KeyCode.Mouse0 + button);

        public static bool GetMouseButtonUp(int button) => GetKeyUp(KeyCode.Mouse0 + button);
    }
}
