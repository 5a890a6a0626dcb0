/*
 * Routes gameplay sounds to five AudioSources assigned in the Inspector. Ambient, general, powerup
 * and bomb clips are layered with PlayOneShot, while the music source swaps its single clip. Music
 * fades in from silence on Start. Fade-out and delayed pitch changes run as coroutines on this
 * component.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

    public class AudioGameplayManager : MonoBehaviour
    {
        [Header("Audio Sources")]
        public AudioSource audioSourceAmbient;
        public AudioSource audioSourceGeneral;
        public AudioSource audioSourceMusic;
        public AudioSource audioSourcePowerup;
        public AudioSource audioSourceBomb;

        private void Start()
        {
            FadeInMusic(audioSourceMusic);
        }

        public void PlayAudioOnAmbientSource(AudioClip clipToPlay)
        {
            audioSourceAmbient.PlayOneShot(clipToPlay);
        }

        public void PlayAudioOnGeneralSource(AudioClip clipToPlay)
        {
            audioSourceGeneral.PlayOneShot(clipToPlay);
        }

        /// <summary>
        /// Replaces the music clip. With stop true, an already-playing track is halted first; in
        /// every case Play starts the new clip from its beginning.
        /// </summary>
        public void PlayAudioOnMusicSource(AudioClip clipToPlay, bool stop)
        {
            if (audioSourceMusic.isPlaying)
            {
                if (stop)
                {
                    audioSourceMusic.Stop();
                }

                audioSourceMusic.clip = clipToPlay;
                audioSourceMusic.Play();
            }
            else
            {
                audioSourceMusic.clip = clipToPlay;
                audioSourceMusic.Play();
            }
        }

        public void PlayAudioOnPowerupSource(AudioClip clipToPlay)
        {
            audioSourcePowerup.PlayOneShot(clipToPlay);
        }

        public void PlayAudioOnBombSource(AudioClip clipToPlay)
        {
            audioSourceBomb.PlayOneShot(clipToPlay);
        }

        /// <summary>
        /// The caller must run this through StartCoroutine. It waits one second of scaled time
        /// before it applies the pitch.
        /// </summary>
        public IEnumerator SetMusicSourcePitch_Coroutine(float pitchValue)
        {
            yield return new WaitForSeconds(1f);

            audioSourceMusic.pitch = pitchValue;
        }

        public void FadeOutMusic(AudioSource source)
        {
            source.volume = 1f;
            StartCoroutine(FadeOutMusic_Coroutine(source));
        }

        IEnumerator FadeOutMusic_Coroutine(AudioSource source)
        {
            // Starts from the full volume set by FadeOutMusic and drops 0.05 per frame, so it
            // reaches zero after about 20 frames.
            while (source.volume > 0)
            {
                source.volume -= 0.05f;
                yield return null;
            }
        }

        public void FadeInMusic(AudioSource source)
        {
            source.volume = 0f;
            StartCoroutine(FadeInMusic_Coroutine(source));
        }

        IEnumerator FadeInMusic_Coroutine(AudioSource source)
        {
            // Each frame adds 0.05, so a fade from 0 to 1 takes about 20 frames. AudioSource
            // clamps volume to 0..1, so the comparison eventually fails and the loop ends.
            while (source.volume < 1f)
            {
                source.volume += 0.05f;
                yield return null;
            }
        }
    }
