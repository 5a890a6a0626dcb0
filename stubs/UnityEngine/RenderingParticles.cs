// Stand-in for Unity's UnityEngine.ParticleSystem: no particles; it keeps whether it plays and its colours. The
// modules are structs that write through to their system, as Unity's do.
namespace UnityEngine
{
    public class ParticleSystem : Component
    {
        private MinMaxGradient startColorValue = new MinMaxGradient(Color.white);
        private MinMaxGradient lifetimeColor = new MinMaxGradient(Color.white);
        private bool lifetimeEnabled;

        private bool playing;
        private float playedAt;

        /// <summary>True from Play until Stop, or until Duration has passed when the host gave one.</summary>
        public bool isPlaying => playing && (Duration <= 0f || Time.time - playedAt < Duration);

        /// <summary>Host hook: Unity's main.playOnAwake: the system plays each time its object becomes active.</summary>
        internal bool PlayOnAwake { get; set; }

        /// <summary>Host hook: a system that does not loop stops this long after it started (0: it plays until Stop).</summary>
        internal float Duration { get; set; }

        public int maxParticles { get; set; } = 1000;

        /// <summary>The legacy single start colour: main.startColor's colour.</summary>
        public Color startColor
        {
            get { return startColorValue.color; }
            set { startColorValue = new MinMaxGradient(value); }
        }

        public MainModule main => new MainModule(this);

        public ColorOverLifetimeModule colorOverLifetime => new ColorOverLifetimeModule(this);

        public void Play()
        {
            playing = true;
            playedAt = Time.time;
        }

        public void Stop()
        {
            playing = false;
        }

        private void OnEnable()
        {
            if (PlayOnAwake)
            {
                Play();
            }
        }

        public struct MainModule
        {
            private readonly ParticleSystem system;

            internal MainModule(ParticleSystem system)
            {
                this.system = system;
            }

            public MinMaxGradient startColor
            {
                get { return system.startColorValue; }
                set { system.startColorValue = value; }
            }
        }

        public struct ColorOverLifetimeModule
        {
            private readonly ParticleSystem system;

            internal ColorOverLifetimeModule(ParticleSystem system)
            {
                this.system = system;
            }

            public bool enabled
            {
                get { return system.lifetimeEnabled; }
                set { system.lifetimeEnabled = value; }
            }

            public MinMaxGradient color
            {
                get { return system.lifetimeColor; }
                set { system.lifetimeColor = value; }
            }
        }

        /// <summary>One colour, two colours, or a gradient; color is the single (or the second) colour.</summary>
        public struct MinMaxGradient
        {
            internal MinMaxGradient(Color color)
                : this(color, color)
            {
            }

            public MinMaxGradient(Color min, Color max)
            {
                colorMin = min;
                colorMax = max;
                gradient = null;
            }

            public MinMaxGradient(Gradient gradient)
            {
                colorMin = colorMax = default;
                this.gradient = gradient;
            }

            internal Color colorMin { get; }

            internal Color colorMax { get; }

            internal Gradient gradient { get; }

            public Color color => colorMax;

            public static implicit operator MinMaxGradient(Gradient gradient) => new MinMaxGradient(gradient);
        }
    }
}
