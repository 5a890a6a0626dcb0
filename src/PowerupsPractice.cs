/*
 * Runs a single pickup entirely locally. InitPowerup shows the pickup, plays the start sound on
 * AudioGameplayManager's powerup source and immediately rolls a weighted random type, which picks
 * the texture and particle color. FinalizePowerup hides the pickup, plays a collect sound that
 * depends on the type, and deactivates the object after the particle effect stops. No network
 * messages are sent.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;

public class PowerupsPractice : MonoBehaviour
{
    /// <summary>
    /// The rolled integer is cast straight to this enum and also indexes powerupTextures, so the
    /// order of members must match the texture array.
    /// </summary>
    public enum PowerupTypes
    {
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
    private Animator anim;
    [SerializeField]
    private MeshRenderer meshRenderer;
    [SerializeField]
    private Texture[] powerupTextures;
    [SerializeField]
    public ParticleSystem particleSystem;
    [SerializeField]
    private GameObject fakeShadowGO;

    public bool powerupUsed;
    public bool isStarted;

    [SerializeField]
    private AudioSource powerupAudioSource;
    [SerializeField]
    private AudioClip powerupStartSound;
    [SerializeField]
    private AudioClip powerupFinalizeSound;
    [SerializeField]
    private AudioClip powerupFinalizeSoundConfuse;

    /// <summary>
    /// Called on every InitPowerup. powerupToSet can return indices 0..8, so powerupTextures needs
    /// at least nine entries in enum order.
    /// </summary>
    private void SetPowerUp()
    {
        int randomPowerupRange = UnityEngine.Random.Range(0, 100);

        powerupToSet(randomPowerupRange);
        randomPowerupRange = powerupToSet(randomPowerupRange);

        meshRenderer.material.mainTexture = powerupTextures[randomPowerupRange];
        PowerupType = (PowerupTypes)randomPowerupRange;

        // The three confusing types listed share one color. CONFUSING_ULTRA_LOW_SPEED falls to
        // default, leaving the current start color.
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

        // Re-fetches the scene's AudioGameplayManager on each init. FinalizePowerup uses the
        // source stored here, so it expects InitPowerup to have run first.
        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        powerupAudioSource = audioGameplayManager.audioSourcePowerup;

        powerupAudioSource.transform.localPosition = transform.localPosition;
        powerupAudioSource.PlayOneShot(powerupStartSound);

        fakeShadowGO.SetActive(true);
        anim.gameObject.SetActive(true);
        meshRenderer.gameObject.SetActive(true);

        // isStarted becomes true one second later and is reset in FinalizePowerup.
        StartCoroutine(AllowPowerup_Coroutine());

        SetPowerUp();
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

        // The pickup stays active until its particle effect finishes.
        StartCoroutine(WaitParticleEffectFinish());
    }

    private void PlayFinalizePowerupSound()
    {
        // Types 0..5 use the normal collect clip, and the four confusing types use the confuse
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

    /// <summary>
    /// Checks the particle system once per frame. When it is no longer playing, the effect and the
    /// pickup both go inactive, which happens immediately if it was not playing at the first check.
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

    /// <summary>
    /// The ranges below are tested in sequence: 0..10 becomes 0, 11..20 becomes 1, 21..30 becomes
    /// 2, 31..35 becomes 3, 36..50 becomes 4, 51..70 becomes 5, and 71..99 becomes a random 6, 7 or
    /// 8. A replaced value is too small to match any later range. Example: a roll of 65 gives 5,
    /// BOMB_EXPLOSION_RANGE.
    /// </summary>
    int powerupToSet(int randomPowerup)
    {
        if (randomPowerup >= 0 && randomPowerup <= 10)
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
            randomPowerup = Random.Range(6, 9);
        }

        return randomPowerup;
    }
}
