// Stand-in for Unity's UnityEngine.Input: no devices; it answers what the host (a test) set through its hooks,
// SetMouseButton and mousePosition. No key is held (there is no keyboard). A mouse button pressed or released
// counts as Down or Up in the next frame's Update.
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    public static class Input
    {
        private static readonly HashSet<int> down = new HashSet<int>();
        private static readonly HashSet<int> up = new HashSet<int>();

        static Input()
        {
            EngineHost.UpdateHook += () =>
            {
                down.Clear();
                up.Clear();
            };
            EngineHost.ResetHook += () =>
            {
                down.Clear();
                up.Clear();
                mousePosition = Vector3.zero;
            };
        }

        /// <summary>Set by the host.</summary>
        public static Vector3 mousePosition { get; internal set; }

        public static bool GetKey(KeyCode key) => false;

        public static bool GetMouseButtonDown(int button) => down.Contains(button);

        public static bool GetMouseButtonUp(int button) => up.Contains(button);

        /// <summary>The host presses (true) or releases (false) a mouse button, as a finger on the screen would.</summary>
        internal static void SetMouseButton(int button, bool pressed)
        {
            (pressed ? down : up).Add(button);
        }
    }
}
