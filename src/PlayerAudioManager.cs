/*
 * Plays one-shot player sounds on the scene's shared ambient AudioSource and repeats them on the
 * other peers. StartPlayAudio acts only on the owning instance: it plays the clip locally, then
 * sends its index by RPC so OnlinePlayAudio plays it there.
 */
using UnityEngine;

using Random = UnityEngine.Random;

public class PlayerAudioManager : MonoBehaviour
{
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private NetworkView networkView;

    [SerializeField] private AudioClip[] playerClips;

    public PlayerAudioManager.AudioClipTypes AudioClipType;
    public enum AudioClipTypes
    {
        DEAD                = 0,
        KICK_BOMB           = 1,

    }

    private void Start()
    {
        var audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioSource = audioGameplayManager.audioSourceAmbient;
        networkView = GetComponent<NetworkView>();
    }


    public void StartPlayAudio(PlayerAudioManager.AudioClipTypes clipeToPlay)
    {
        if (networkView.isMine)
        {
            AudioClipType = clipeToPlay;
            PlayAudio();
            networkView.RPC("OnlinePlayAudio", RPCMode.Others, (int)clipeToPlay);
        }
    }

    [RPC]
    private void OnlinePlayAudio(int newAudioClipType)
    {
        AudioClipType = (PlayerAudioManager.AudioClipTypes)newAudioClipType;
        PlayAudio();
    }

    private void PlayAudio()
    {
        // The enum's int value indexes playerClips, so the array order must follow the enum: DEAD
        // at 0, KICK_BOMB at 1.
        audioSource.PlayOneShot(playerClips[(int)AudioClipType]);

    }

    [ContextMenu("Teste")]
    void PlayAudioTest()
    {
        audioSource.PlayOneShot(playerClips[(int) AudioClipTypes.KICK_BOMB]);
    }

}
