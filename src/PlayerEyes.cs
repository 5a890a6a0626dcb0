/*
 * Animates a player's eyes by swapping the main texture of material index 4 on a skinned mesh
 * through per-mood texture sequences. The mood comes from PlayerAnimator's ChangeAnimState_Action,
 * which OnChangeAnimState maps onto EyesAnimState; that setter resets the shared counter
 * timeChangeEyes and picks a playback speed and restart delay. Update advances the counter by
 * speed × deltaTime and hands off to the sequence for the current mood, which shows frame
 * (int)counter, then holds until the delay runs out and restarts. The prisoner sequence also turns
 * a crying effect on and off at fixed counter windows.
 */
using UnityEngine;

public class PlayerEyes : MonoBehaviour
{
    [Header("Eyes Config")]
    [SerializeField] private SkinnedMeshRenderer skinnedMeshRenderer;
    [SerializeField] private bool canPlayTimeChangeEyes = false;
    [SerializeField] private PlayerAnimator playerAnimatorClass;

    [Header("Current Eyes anim state")]
    public EyesAnimationState EyesAnimStateTesteTeste;
    /// <summary>
    /// Starts as IDLE, so the setter's IDLE branch never runs for the first idle; until another
    /// state is set, speed and delay come from the serialized values or from Start.
    /// </summary>
    [SerializeField] private EyesAnimationState m_eyesAnimState = EyesAnimationState.IDLE;

    [Header("TexturesForIdle")]
    [SerializeField] private Texture[] eyesTextureIdle = null;

    [Header("TexturesForwalk")]
    [SerializeField] private Texture[] eyesTextureWalk = null;

    [Header("TexturesForRunning")]
    [SerializeField] private Texture[] eyesTextureAngry = null;

    [Header("TexturesForWorried")]
    [SerializeField] private Texture[] eyesTextureWorried = null;

    [Header("TexturesForCrazy")]
    [SerializeField] private Texture[] eyesTextureCrazy = null;

    [Header("TexturesForPrisoner")]
    [SerializeField] private Texture[] eyesTexturePrisoner = null;

    [SerializeField] private GameObject cryingEffectDad = null;
    [SerializeField] private ParticleSystem cryingEffectRight = null;
    [SerializeField] private ParticleSystem cryingEffectLeft = null;

    [Header("Time reference for Set Image")]
    [SerializeField] private float timeChangeEyes = 0f;
    /// <summary>
    /// Counter units per second, which is texture frames per second; at 40 and 60 fps the counter
    /// grows by about 0.67 per frame.
    /// </summary>
    [SerializeField] private int speedEyesAnimation;

    [Header("Coroutine Delay configs")]
    [SerializeField] private int nextFrameToPlay;
    /// <summary>
    /// Counter units to wait after the last frame; divided by the speed it gives seconds, so IDLE's
    /// 120 at speed 40 holds about 3 seconds.
    /// </summary>
    [SerializeField] private int delayRestartAnimation;
    [SerializeField] private bool coroutineDelayIsRunning = false;

    public enum EyesAnimationState
    {
        NONE                        = 0,
        IDLE                        = 1,
        WALKING                     = 2,
        ANGRY                       = 3,
        WORRIED                     = 4,
        CRAZY                       = 5,
        PRISONER                    = 6,
    }

    public EyesAnimationState EyesAnimState 
    { get => m_eyesAnimState;
      set
        {
            if(m_eyesAnimState == value) return;
            m_eyesAnimState = value;
            // Leaving PRISONER switches off crying that may still be showing; the null and
            // activeSelf checks skip the work when there is no effect object or it is already off.
            if (value != EyesAnimationState.PRISONER && cryingEffectDad != null && cryingEffectDad.activeSelf)
            {
                cryingEffectDad.SetActive(false);
                cryingEffectLeft.Stop();
                cryingEffectRight.Stop();
            }
            timeChangeEyes = 0;
            if (value == EyesAnimationState.IDLE)
            {
                delayRestartAnimation = 120;
                speedEyesAnimation = 40;
            }
            if (value == EyesAnimationState.WALKING)
            {
                delayRestartAnimation = 30;
                speedEyesAnimation = 40;
            }
            if (value == EyesAnimationState.ANGRY)
            {
                delayRestartAnimation = 30;
                speedEyesAnimation = 15;
            }
            if (value == EyesAnimationState.WORRIED)
            {
                delayRestartAnimation = 30;
                speedEyesAnimation = 10;
            }
            if (value == EyesAnimationState.CRAZY)
            {
                delayRestartAnimation = 0;
                speedEyesAnimation = 30;
            }
            if (value == EyesAnimationState.PRISONER)
            {
                delayRestartAnimation = 30;
                speedEyesAnimation = 30;
            }
        }
    
    }

    private void Start()
    {
        // Needs at least one idle texture and at least five materials on the renderer; the first
        // idle frame is shown before Update runs.
        skinnedMeshRenderer.materials[4].mainTexture = eyesTextureIdle[0];
        playerAnimatorClass = GetComponentInParent<PlayerAnimator>();

        if (playerAnimatorClass != null)
        {
            playerAnimatorClass.ChangeAnimState_Action += OnChangeAnimState;
        }
        else
        {
            // Without a PlayerAnimator above, no animator events arrive, so this delay sets the
            // gap between idle cycles.
            delayRestartAnimation = 120;
        }
    }

    private void OnDestroy()
    {
        if (playerAnimatorClass != null)
        {
            // Unsubscribing stops the animator's event from calling into this destroyed component.
            playerAnimatorClass.ChangeAnimState_Action -= OnChangeAnimState;
        }
    }

    /// <summary>
    /// Types not listed, such as kicking, creating, exploding, the flashbang and blind states and
    /// the winner run, leave the current eye mood unchanged.
    /// </summary>
    void OnChangeAnimState(PlayerAnimator.AnimationTypes animState)
    {
        switch (animState)
        {
            case PlayerAnimator.AnimationTypes.IDLE:
                EyesAnimState = EyesAnimationState.IDLE;
                break;
            case PlayerAnimator.AnimationTypes.WALKING:
                EyesAnimState = EyesAnimationState.WALKING;
                break;
            case PlayerAnimator.AnimationTypes.RUNNING:
                EyesAnimState = EyesAnimationState.ANGRY;
                break;
            case PlayerAnimator.AnimationTypes.PUSHING_BOMB:
                EyesAnimState = EyesAnimationState.WORRIED;
                break;
            case PlayerAnimator.AnimationTypes.DEAD:
                EyesAnimState = EyesAnimationState.CRAZY;
                break;
            case PlayerAnimator.AnimationTypes.PRISONER:
                EyesAnimState = EyesAnimationState.PRISONER;
                break;
        }
    }

    private void Update()
    {
        // The counter grows before the switch, also in NONE, where no sequence runs and nothing
        // resets it.
        timeChangeEyes += speedEyesAnimation  * Time.deltaTime;
        switch (EyesAnimState)
        {
            case EyesAnimationState.IDLE:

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
        }
    }

    
    /// <summary>
    /// Example with 4 idle textures at speed 40: frames 0 to 3 show while the counter is at most
    /// 3.5, the last frame then stays on the material until the counter passes 120 + 4 = 124, about
    /// 3.1 seconds from the start, and the cycle restarts at 0.
    /// </summary>
    private void DoEyesAnimationIdle(int delayRestartAnimation, int speedEyesAnimation)
    {
        // The + 0.5 bound keeps (int)counter at most Length − 1, so the index never runs past the
        // array; an empty array fails this test every time and shows no frame.
        if (timeChangeEyes <= eyesTextureIdle.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTextureIdle[(int)timeChangeEyes];
        }
        else
        {
            // With a delay of 0, as CRAZY uses, the counter resets right after the last frame, so
            // the sequence loops without a pause.
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTextureIdle.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }

    private void DoEyesAnimationWalk(int delayRestartAnimation, int speedEyesAnimation)
    {
        if (timeChangeEyes <= eyesTextureWalk.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTextureWalk[(int)timeChangeEyes];
        }
        else
        {
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTextureWalk.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }

    /// <summary>
    /// Same frame-then-hold logic, with the angry textures shown while running at speed 15.
    /// </summary>
    private void DoEyesAnimationAngry(int delayRestartAnimation, int speedEyesAnimation)
    {
        if (timeChangeEyes <= eyesTextureAngry.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTextureAngry[(int)timeChangeEyes];
        }
        else
        {
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTextureAngry.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }

    /// <summary>
    /// Same logic with the worried textures, used while pushing a bomb, at speed 10.
    /// </summary>
    private void DoEyesAnimationWorried(int delayRestartAnimation, int speedEyesAnimation)
    {
        if (timeChangeEyes <= eyesTextureWorried.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTextureWorried[(int)timeChangeEyes];
        }
        else
        {
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTextureWorried.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }

    private void DoEyesAnimationCrazy(int delayRestartAnimation, int speedEyesAnimation)
    {
        if (timeChangeEyes <= eyesTextureCrazy.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTextureCrazy[(int)timeChangeEyes];
        }
        else
        {
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTextureCrazy.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }

    /// <summary>
    /// Each cycle the crying turns on as the counter passes 5 to 6 and stays on after the reset to
    /// 0 until the counter passes 3 to 4 in the next cycle, so it is off only from about 3 to 5,
    /// roughly 0.07 s at speed 30; a cycle lasts about (30 + Length) / 30 seconds.
    /// </summary>
    private void DoEyesAnimationPrisoner(int delayRestartAnimation, int speedEyesAnimation)
    {

        // The two 1-unit windows depend on the counter passing through them at speed 30, about
        // 0.5 per frame at 60 fps. A much higher speed could skip a window and leave the crying on or off.
        // The activeSelf checks keep it from toggling again while inside a window.
        if (timeChangeEyes > 5.0f && timeChangeEyes < 6.0f && cryingEffectDad.activeSelf == false)
        {
            cryingEffectDad.SetActive(true);
            cryingEffectLeft.Play();
            cryingEffectRight.Play();
        }
        if (timeChangeEyes > 3.0f && timeChangeEyes < 4.0f && cryingEffectDad.activeSelf == true)
        {
            cryingEffectDad.SetActive(false);
            cryingEffectLeft.Stop();
            cryingEffectRight.Stop();
        }

        if (timeChangeEyes <= eyesTexturePrisoner.Length - 1 + 0.5)
        {
            skinnedMeshRenderer.materials[4].mainTexture = eyesTexturePrisoner[(int)timeChangeEyes];
        }
        else
        {
            if (delayRestartAnimation > 0)
            {
                if (timeChangeEyes > delayRestartAnimation + eyesTexturePrisoner.Length)
                {
                    timeChangeEyes = 0;
                }
            }
            else
            {
                timeChangeEyes = 0;
            }
        }
    }
}
