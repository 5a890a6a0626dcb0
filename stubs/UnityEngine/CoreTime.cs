// Stand-in for Unity's UnityEngine.Time: each frame of the host advances a fixed step (0.02 s) times timeScale.
namespace UnityEngine
{
    public partial class Time
    {
        /// <summary>The real seconds one host frame stands for.</summary>
        internal const double FrameStep = 0.02;

        internal static double scaledTime;
        internal static bool inFixedStep;
        private static float scale = 1f;

        public static float time => (float)scaledTime;

        /// <summary>The frame's step times timeScale; inside FixedUpdate, fixedDeltaTime (as Unity).</summary>
        public static float deltaTime => inFixedStep ? fixedDeltaTime : (float)(FrameStep * scale);

        public static float fixedDeltaTime { get; set; } = 0.02f;

        public static float timeScale
        {
            get => scale;
            set => scale = value < 0f ? 0f : value;
        }

        internal static void ResetClock()
        {
            scaledTime = 0;
            inFixedStep = false;
            scale = 1f;
            fixedDeltaTime = 0.02f;
        }
    }
}
