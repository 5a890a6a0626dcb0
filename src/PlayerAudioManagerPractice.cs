/*
 * Plays player sound effects as one-shots on the ambient AudioSource taken from the scene's
 * AudioGameplayManager in Start. An AudioClipTypes value picks the clip by its index in
 * playerClips.
 */
using UnityEngine;

public class PlayerAudioManagerPractice : MonoBehaviour {
    [SerializeField] private AudioSource audioSource;

    public enum AudioClipTypes { DEAD, KICK_BOMB }
    [SerializeField] private AudioClip[] playerClips;
    public AudioClipTypes AudioClipType;

    void Start() {
        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioSource = audioGameplayManager.audioSourceAmbient;
    }

    public void StartPlayAudio(AudioClipTypes clipeToPlay) {
        AudioClipType = clipeToPlay;
        PlayAudio();
    }

    void PlayAudio() {
        // The playerClips order must match the enum: index 0 is the DEAD clip and index 1 is the
        // KICK_BOMB clip.
        audioSource.PlayOneShot(playerClips[(int)AudioClipType]);
    }

    [ContextMenu("Teste")]
    void PlayAudioTest() {
        audioSource.PlayOneShot(playerClips[(int)AudioClipTypes.KICK_BOMB]);
    }
}
