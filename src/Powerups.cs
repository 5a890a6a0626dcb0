/*
 * Drives one multiplayer pickup through spawn, type selection and collection, with the server
 * deciding and other peers mirroring it through NetworkView RPCs. InitPowerup shows the pickup and
 * plays a start sound on AudioGameplayManager's shared powerup source. On the server, it then
 * tells other peers to run the same init and rolls a weighted random type, sending the index so
 * every peer shows the same texture and particle color. FinalizePowerup hides the pickup, plays a
 * collect sound chosen by type and deactivates the object once its particle effect stops, and the
 * server relays this step as well.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class Powerups : MonoBehaviour
{
    /// <summary>
    /// Order matters here: the integer index rolled in SetPowerUp and sent over RPC is cast to this
    /// enum and also indexes powerupTextures.
    /// </summary>
    public enum PowerupTypes {
        SPEED_UP,
        KICK_BOMB,
        PUSING_BOMB,
        REMOTE_CONTROLLED_BOMB,
        BOMB_COUNT,
        BOMB_EXPLOSION_RANGE,
        CONFUSING_INVERTED_CONTROLLER,
        CONFUSING_LOWER_BOMB_RANGE,
        CONFUSING_ULTRA_MAX_SPEED,
        CONFUSING_ULTRA_LOW_SPEED
    }
    public PowerupTypes PowerupType;

    [Header("Configs")]
    [SerializeField]
    private NetworkView networkView;
    [SerializeField]
    private Animator anim;
    [SerializeField]
    private MeshRenderer meshRenderer;
    [SerializeField]
    private Texture[] powerupTextures;
    [SerializeField]
    public ParticleSystem particleSystem;
    [SerializeField]
    private GameObject fakeShadowGO;

    public bool powerupUsed, isStarted;

    [SerializeField]
    private AudioSource powerupAudioSource;
    [SerializeField]
    private AudioClip powerupStartSound;
    [SerializeField]
    private AudioClip powerupFinalizeSound;
    [SerializeField]
    private AudioClip powerupFinalizeSoundConfuse;

    /// <summary>
    /// Reached from InitPowerup only on the server. The rolled index is broadcast before the local
    /// texture and type are set.
    /// </summary>
    private void SetPowerUp()
    {
        if (Network.isServer)
        {
            // Integer Random.Range excludes its upper bound, so the roll is 0..99.
            int randomPowerupRange = Random.Range(0, 100);

            powerupToSet(randomPowerupRange);
            randomPowerupRange = powerupToSet(randomPowerupRange);

            networkView.RPC("OnlineSetPowerUp", RPCMode.Others, randomPowerupRange);

            // powerupTextures must hold at least nine entries ordered like PowerupTypes, because
            // powerupToSet can return indices 0..8.
            meshRenderer.material.mainTexture = powerupTextures[randomPowerupRange];
            PowerupType = (PowerupTypes)randomPowerupRange;
        }

        // The three confusing types listed share one color. CONFUSING_ULTRA_LOW_SPEED falls to
        // default and keeps the existing start color.
        switch (PowerupType)
        {
            case PowerupTypes.SPEED_UP:
                particleSystem.startColor = new Color32(0, 210, 74, 255);
                break;
            case PowerupTypes.KICK_BOMB:
                particleSystem.startColor = new Color32(210, 196, 0, 255);
                break;
            case PowerupTypes.PUSING_BOMB:
                particleSystem.startColor = new Color32(210, 0, 48, 255);
                break;
            case PowerupTypes.REMOTE_CONTROLLED_BOMB:
                particleSystem.startColor = new Color32(0, 175, 210, 255);
                break;
            case PowerupTypes.BOMB_COUNT:
                particleSystem.startColor = new Color32(131, 0, 41, 255);
                break;
            case PowerupTypes.BOMB_EXPLOSION_RANGE:
                particleSystem.startColor = new Color32(255, 111, 0, 255);
                break;
            case PowerupTypes.CONFUSING_INVERTED_CONTROLLER:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            case PowerupTypes.CONFUSING_ULTRA_MAX_SPEED:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            case PowerupTypes.CONFUSING_LOWER_BOMB_RANGE:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            default:
                break;
        }
    }

    [ContextMenu("Init Powerup")]
    public void InitPowerup()
    {
        gameObject.SetActive(true);
        powerupUsed = false;

        // Looks up the scene's AudioGameplayManager on each init and borrows its powerup source,
        // so the finalize sound relies on init having run first.
        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        powerupAudioSource = audioGameplayManager.audioSourcePowerup;

        powerupAudioSource.transform.localPosition = transform.localPosition;
        powerupAudioSource.PlayOneShot(powerupStartSound);

        fakeShadowGO.SetActive(true);
        anim.gameObject.SetActive(true);
        meshRenderer.gameObject.SetActive(true);

        // isStarted stays false for the first second after spawning.
        StartCoroutine(AllowPowerup_Coroutine());

        // The init RPC goes out before SetPowerUp, so other peers activate the pickup and then
        // receive its type. On a client this block is skipped, so the call is not echoed back.
        if (Network.isServer)
        {
            networkView.RPC("OnlineInitPowerup", RPCMode.Others);
            SetPowerUp();
        }
    }

    IEnumerator AllowPowerup_Coroutine()
    {
        yield return new WaitForSeconds(1f);

        isStarted = true;
    }

    public void FinalizePowerup()
    {
        powerupUsed = true;

        powerupAudioSource.transform.localPosition = transform.localPosition;
        PlayFinalizePowerupSound();

        fakeShadowGO.SetActive(false);
        anim.gameObject.SetActive(false);
        particleSystem.gameObject.SetActive(true);

        isStarted = false;
        StartCoroutine(WaitParticleEffectFinish());

        if (Network.isServer)
        {
            networkView.RPC("OnlineFinalizePowerup", RPCMode.Others);
        }
    }

    /// <summary>
    /// Polls once per frame until the particle system stops playing, then hides the effect and the
    /// whole pickup. If it is not playing at the first check, both go inactive right away.
    /// </summary>
    IEnumerator WaitParticleEffectFinish()
    {
        while (particleSystem.isPlaying)
        {
            yield return null;
        }

        particleSystem.gameObject.SetActive(false);
        gameObject.SetActive(false);
    }

    [RPC]
    void OnlineSetPowerUp(int newPowerupParameter)
    {
        meshRenderer.material.mainTexture = powerupTextures[newPowerupParameter];
        PowerupType = (PowerupTypes)newPowerupParameter;

        switch (PowerupType)
        {
            case PowerupTypes.SPEED_UP:
                particleSystem.startColor = new Color32(0, 210, 74, 255);
                break;
            case PowerupTypes.KICK_BOMB:
                particleSystem.startColor = new Color32(210, 196, 0, 255);
                break;
            case PowerupTypes.PUSING_BOMB:
                particleSystem.startColor = new Color32(210, 0, 48, 255);
                break;
            case PowerupTypes.REMOTE_CONTROLLED_BOMB:
                particleSystem.startColor = new Color32(0, 175, 210, 255);
                break;
            case PowerupTypes.BOMB_COUNT:
                particleSystem.startColor = new Color32(131, 0, 41, 255);
                break;
            case PowerupTypes.BOMB_EXPLOSION_RANGE:
                particleSystem.startColor = new Color32(255, 111, 0, 255);
                break;
            case PowerupTypes.CONFUSING_INVERTED_CONTROLLER:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            case PowerupTypes.CONFUSING_ULTRA_MAX_SPEED:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            case PowerupTypes.CONFUSING_LOWER_BOMB_RANGE:
                particleSystem.startColor = new Color32(57, 23, 158, 255);
                break;
            default:
                break;
        }
    }

    private void PlayFinalizePowerupSound()
    {
        // Types 0..5 play the normal collect clip, and the four confusing types play the confuse
        // clip.
        switch (PowerupType)
        {
            case PowerupTypes.SPEED_UP:
            case PowerupTypes.KICK_BOMB:
            case PowerupTypes.PUSING_BOMB:
            case PowerupTypes.REMOTE_CONTROLLED_BOMB:
            case PowerupTypes.BOMB_COUNT:
            case PowerupTypes.BOMB_EXPLOSION_RANGE:
                powerupAudioSource.PlayOneShot(powerupFinalizeSound);
                break;

            case PowerupTypes.CONFUSING_INVERTED_CONTROLLER:
            case PowerupTypes.CONFUSING_LOWER_BOMB_RANGE:
            case PowerupTypes.CONFUSING_ULTRA_MAX_SPEED:
            case PowerupTypes.CONFUSING_ULTRA_LOW_SPEED:
                powerupAudioSource.PlayOneShot(powerupFinalizeSoundConfuse);
                break;

            default:
                break;
        }
    }

    [RPC]
    void OnlineInitPowerup()
    {
        InitPowerup();
    }

    [RPC]
    void OnlineFinalizePowerup()
    {
        powerupUsed = true;

        powerupAudioSource.transform.localPosition = transform.localPosition;
        PlayFinalizePowerupSound();

        fakeShadowGO.SetActive(false);
        anim.gameObject.SetActive(false);
        particleSystem.gameObject.SetActive(true);

        isStarted = false;
        StartCoroutine(WaitParticleEffectFinish());
    }

    /// <summary>
    /// Maps a 0..99 roll to a type index through consecutive ranges. Once a value is replaced by a
    /// small index, no later range can match it. 0..10 gives SPEED_UP (11%), 11..20 KICK_BOMB
    /// (10%), 21..30 PUSING_BOMB (10%), 31..35 REMOTE_CONTROLLED_BOMB (5%), 36..50 BOMB_COUNT
    /// (15%), 51..70 BOMB_EXPLOSION_RANGE (20%), and 71..99 one of indices 6..8 (29%). Example: a
    /// roll of 42 gives 4, BOMB_COUNT.
    /// </summary>
    int powerupToSet(int randomPowerup)
    {
        if(randomPowerup >= 0 && randomPowerup <= 10)
        {
            randomPowerup = 0;
        }

        if (randomPowerup > 10 && randomPowerup <= 20)
        {
            randomPowerup = 1;
        }

        if (randomPowerup > 20 && randomPowerup <= 30)
        {
            randomPowerup = 2;
        }

        if (randomPowerup > 30 && randomPowerup <= 35)
        {
            randomPowerup = 3;
        }

        if (randomPowerup > 35 && randomPowerup <= 50)
        {
            randomPowerup = 4;
        }

        if (randomPowerup > 50 && randomPowerup <= 70)
        {
            randomPowerup = 5;
        }

        if (randomPowerup > 70 && randomPowerup <= 100)
        {
            // Integer Random.Range(6, 9) returns 6, 7 or 8, so index 9, CONFUSING_ULTRA_LOW_SPEED,
            // is never produced here.
            randomPowerup = Random.Range(6, 9);
        }

        return randomPowerup;
    }
}
