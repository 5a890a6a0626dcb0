/*
 * Animates the player's eyes by swapping the main texture of material slot 4 on a skinned mesh
 * through per-mood texture arrays. The mood comes from PlayerAnimatorPractice's
 * ChangeAnimState_Action event, and it is forced to CRAZY whenever a confusing powerup type other
 * than NONE is active. Update advances a frame counter at the mood's speed. The mood's method then
 * shows the matching texture, holds the last frame for a delay and restarts. The prisoner mood
 * also switches a crying particle effect on and off within each cycle.
 */
using UnityEngine;

public class PlayerEyesPractice : MonoBehaviour {
    [Header("Eyes Config")]
    [SerializeField] private SkinnedMeshRenderer skinnedMeshRenderer;
    [SerializeField] private bool canPlayTimeChangeEyes;

    [SerializeField] private PlayerPowerupManagerPractice playerPowerupManager;
    [SerializeField] private PlayerAnimatorPractice playerAnimatorClass;
    [SerializeField] private EyesAnimationState m_eyesAnimState = EyesAnimationState.IDLE;
    [Header("Current Eyes anim state")]
    public EyesAnimationState EyesAnimStateTesteTeste;
    /// <summary>
    /// Each real change restarts the texture sequence at frame 0 and loads that mood's delay and
    /// speed. Leaving PRISONER hides the crying effect if it is showing. NONE keeps the previous
    /// delay and speed.
    /// </summary>
    public EyesAnimationState EyesAnimState {
        get => m_eyesAnimState;
        set {
            if (m_eyesAnimState == value) return;
            m_eyesAnimState = value;
            if (value != EyesAnimationState.PRISONER && cryingEffectDad != null && cryingEffectDad.activeSelf) {
                cryingEffectDad.SetActive(false);
                cryingEffectLeft.Stop();
                cryingEffectRight.Stop();
            }
            timeChangeEyes = 0f;
            if (value == EyesAnimationState.IDLE) {
                delayRestartAnimation = 120;
                speedEyesAnimation = 40;
            }
            if (value == EyesAnimationState.WALKING) {
                delayRestartAnimation = 30;
                speedEyesAnimation = 40;
            }
            if (value == EyesAnimationState.ANGRY) {
                delayRestartAnimation = 30;
                speedEyesAnimation = 15;
            }
            if (value == EyesAnimationState.WORRIED) {
                delayRestartAnimation = 30;
                speedEyesAnimation = 10;
            }
            if (value == EyesAnimationState.CRAZY) {
                delayRestartAnimation = 0;
                speedEyesAnimation = 30;
            }
            if (value == EyesAnimationState.PRISONER) {
                delayRestartAnimation = 30;
                speedEyesAnimation = 30;
            }
        }
    }
    [Header("TexturesForIdle")]
    [SerializeField] private Texture[] eyesTextureIdle;
    [Header("TexturesForwalk")]
    [SerializeField] private Texture[] eyesTextureWalk;
    [Header("TexturesForRunning")]
    [SerializeField] private Texture[] eyesTextureAngry;
    [Header("TexturesForWorried")]
    [SerializeField] private Texture[] eyesTextureWorried;
    [Header("TexturesForCrazy")]
    [SerializeField] private Texture[] eyesTextureCrazy;
    [Header("TexturesForPrisoner")]
    [SerializeField] private Texture[] eyesTexturePrisoner;
    [SerializeField] private GameObject cryingEffectDad;
    [SerializeField] private ParticleSystem cryingEffectRight;
    [SerializeField] private ParticleSystem cryingEffectLeft;

    [Header("Time reference for Set Image")]
    [SerializeField] private float timeChangeEyes;
    /// <summary>
    /// Frames advanced per second. At 40, each texture stays on screen for 1/40 s.
    /// </summary>
    [SerializeField] private int speedEyesAnimation;

    [Header("Coroutine Delay configs")]
    [SerializeField] private int nextFrameToPlay;
    /// <summary>
    /// Extra frame units to hold the last texture before restarting. With 0, the sequence loops as
    /// soon as it passes the last frame.
    /// </summary>
    [SerializeField] private int delayRestartAnimation;
    [SerializeField] private bool coroutineDelayIsRunning;

    public enum EyesAnimationState { NONE, IDLE, WALKING, ANGRY, WORRIED, CRAZY, PRISONER }

    void Start() {
        // Shows the first idle texture immediately, before any state event arrives.
        skinnedMeshRenderer.materials[4].mainTexture = eyesTextureIdle[0];
        playerAnimatorClass = GetComponentInParent<PlayerAnimatorPractice>();
        playerPowerupManager = GetComponentInParent<PlayerPowerupManagerPractice>();
        // Without an animator parent, no state events will come, so the idle default of a 120-unit
        // delay is applied directly.
        if (playerAnimatorClass != null) playerAnimatorClass.ChangeAnimState_Action += OnChangeAnimState;
        else delayRestartAnimation = 120;
    }

    private void OnDestroy() {
        // Unsubscribing stops the animator's event from calling this component after it has been
        // destroyed.
        if (playerAnimatorClass != null) playerAnimatorClass.ChangeAnimState_Action -= OnChangeAnimState;
    }

    /// <summary>
    /// Animation types not listed here (such as kicking, creating or throwing) leave the eye mood
    /// unchanged. Any active confusing powerup overrides the mapping with CRAZY.
    /// </summary>
    void OnChangeAnimState(PlayerAnimatorPractice.AnimationTypes animState) {
        if(playerPowerupManager.ConfunsingPowerupType == PlayerPowerupManagerPractice.ConfunsingPowerupTypes.NONE) {
            switch (animState) {
                case PlayerAnimatorPractice.AnimationTypes.IDLE:
                    EyesAnimState = EyesAnimationState.IDLE;
                    break;
                case PlayerAnimatorPractice.AnimationTypes.WALKING:
                    EyesAnimState = EyesAnimationState.WALKING;
                    break;
                case PlayerAnimatorPractice.AnimationTypes.RUNNING:
                    EyesAnimState = EyesAnimationState.ANGRY;
                    break;
                case PlayerAnimatorPractice.AnimationTypes.PUSHING_BOMB:
                    EyesAnimState = EyesAnimationState.WORRIED;
                    break;
                case PlayerAnimatorPractice.AnimationTypes.DEAD:
                    EyesAnimState = EyesAnimationState.CRAZY;
                    break;
                case PlayerAnimatorPractice.AnimationTypes.PRISONER:
                    EyesAnimState = EyesAnimationState.PRISONER;
                    break;
                default:
                    break;
            }
        }
        else EyesAnimState = EyesAnimationState.CRAZY;
        
    }

    private void Update() {
        // Uses frame time, so the sequence runs at the same rate whatever the frame rate.
        timeChangeEyes += speedEyesAnimation * Time.deltaTime;
        switch (EyesAnimState) {
            case EyesAnimationState.IDLE:
                // The fields are passed as arguments, so the methods read the same values the
                // setter stored.
                DoEyesAnimationIdle(delayRestartAnimation, speedEyesAnimation);
                break;
            case EyesAnimationState.WALKING:
                DoEyesAnimationWalk(delayRestartAnimation, speedEyesAnimation);
                break;
            case EyesAnimationState.ANGRY:
                DoEyesAnimationAngry(delayRestartAnimation, speedEyesAnimation);
                break;
            case EyesAnimationState.WORRIED:
                DoEyesAnimationWorried(delayRestartAnimation, speedEyesAnimation);
                break;
            case EyesAnimationState.CRAZY:
                DoEyesAnimationCrazy(delayRestartAnimation, speedEyesAnimation);
                break;
            case EyesAnimationState.PRISONER:
                DoEyesAnimationPrisoner(delayRestartAnimation, speedEyesAnimation);
                break;
            default:
                break;
        }
    }

    void DoEyesAnimationIdle(int delayRestartAnimation, int speedEyesAnimation) {
        // The +0.5 bound still keeps the index in range, because truncation maps any value up to
        // length-0.5 to at most length-1. For example, with 4 textures, speed 40 and delay 120,
        // frames 0–3 play in about 0.09 s. The last frame then holds until the counter passes 124
        // (about 3.1 s in all), and the counter then resets.
        if (timeChangeEyes <= eyesTextureIdle.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTextureIdle[(int)timeChangeEyes];
        else if (delayRestartAnimation > 0)  {
            if (timeChangeEyes > delayRestartAnimation + eyesTextureIdle.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;
    }

    void DoEyesAnimationWalk(int delayRestartAnimation, int speedEyesAnimation) {
        if (timeChangeEyes <= eyesTextureWalk.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTextureWalk[(int)timeChangeEyes];
        else if(delayRestartAnimation > 0)  {
            if (timeChangeEyes > delayRestartAnimation + eyesTextureWalk.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;
    }

    void DoEyesAnimationAngry(int delayRestartAnimation, int speedEyesAnimation) {
        if (timeChangeEyes <= eyesTextureAngry.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTextureAngry[(int)timeChangeEyes];
        else if (delayRestartAnimation > 0) {
            if (timeChangeEyes > delayRestartAnimation + eyesTextureAngry.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;
    }

    void DoEyesAnimationWorried(int delayRestartAnimation, int speedEyesAnimation) {
        if (timeChangeEyes <= eyesTextureWorried.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTextureWorried[(int)timeChangeEyes];
        else if (delayRestartAnimation > 0)  {
            if (timeChangeEyes > delayRestartAnimation + eyesTextureWorried.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;
    }

    void DoEyesAnimationCrazy(int delayRestartAnimation, int speedEyesAnimation) {
        // CRAZY has delay 0, so this takes the final else branch and restarts as soon as the last
        // frame passes, looping without a pause.
        if (timeChangeEyes <= eyesTextureCrazy.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTextureCrazy[(int)timeChangeEyes];
        else if (delayRestartAnimation > 0)  {
            if (timeChangeEyes > delayRestartAnimation + eyesTextureCrazy.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;      
    }

    void DoEyesAnimationPrisoner(int delayRestartAnimation, int speedEyesAnimation) {
        // The counter restarts at 0 each cycle, so crying starts between counter values 5 and 6
        // and stops between 3 and 4 of the next cycle. At speed 30, each of these windows lasts
        // 1/30 s, and the activeSelf checks make each toggle happen once per window.
        if(timeChangeEyes >5 && timeChangeEyes < 6 && cryingEffectDad.activeSelf == false) {
            cryingEffectDad.SetActive(true);
            cryingEffectLeft.Play();
            cryingEffectRight.Play();
        }
        if (timeChangeEyes > 3 && timeChangeEyes < 4 && cryingEffectDad.activeSelf == true) {
            cryingEffectDad.SetActive(false);
            cryingEffectLeft.Stop();
            cryingEffectRight.Stop();
        }

        if (timeChangeEyes <= eyesTexturePrisoner.Length - 1 + 0.5) skinnedMeshRenderer.materials[4].mainTexture = eyesTexturePrisoner[(int)timeChangeEyes];
        else if(delayRestartAnimation > 0)  {
            if (timeChangeEyes > delayRestartAnimation + eyesTexturePrisoner.Length) timeChangeEyes = 0f;
        }
        else timeChangeEyes = 0f;
    }
}
