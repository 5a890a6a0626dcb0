// Stand-in for Unity's UnityEngine.AudioClip, AudioSource and AudioListener: nothing sounds; a source knows its clip,
// whether it plays (a clip that does not loop ends after its length in game time) and the one-shots it played.
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    public class AudioClip : Object
    {
        /// <summary>Seconds; a test may set it.</summary>
        public float length { get; internal set; } = 1f;
    }

    public class AudioSource : Behaviour
    {
        private static readonly List<AudioSource> playing = new List<AudioSource>();
        private float playedFor;

        static AudioSource()
        {
            EngineHost.UpdateHook += Advance;
            EngineHost.ResetHook += playing.Clear;
        }

        public AudioClip clip { get; set; }

        public bool loop { get; set; }

        public float pitch { get; set; } = 1f;

        public float volume { get; set; } = 1f;

        public bool isPlaying { get; private set; }

        /// <summary>Host hook: every clip given to PlayOneShot, in order.</summary>
        internal List<AudioClip> OneShots { get; } = new List<AudioClip>();

        /// <summary>Plays clip from its start; without a clip nothing plays.</summary>
        public void Play()
        {
            isPlaying = clip != null;
            playedFor = 0f;
            if (isPlaying && !playing.Contains(this))
            {
                playing.Add(this);
            }
        }

        public void PlayOneShot(AudioClip clip, float volumeScale = 1f)
        {
            OneShots.Add(clip);
        }

        public void Stop()
        {
            isPlaying = false;
        }

        private static void Advance()
        {
            foreach (AudioSource source in playing.ToArray())
            {
                if (source != null && source.isPlaying)
                {
                    source.playedFor += Time.deltaTime;
                    source.isPlaying = source.loop || source.clip == null || source.playedFor < source.clip.length;
                }
                if (source == null || !source.isPlaying)
                {
                    playing.Remove(source);
                }
            }
        }
    }

    public class AudioListener : Behaviour
    {
        static AudioListener()
        {
            EngineHost.ResetHook += () => volume = 1f;
        }

        public static float volume { get; set; } = 1f;
    }
}
