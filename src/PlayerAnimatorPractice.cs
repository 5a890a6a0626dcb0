/*
 * Drives the player's Animator from a single AnimationType value and reports back to the movement
 * component. Start gives the Animator its own copy of the assigned controller. Each FixedUpdate
 * first runs AllowChangeSpeedAnimator, which reads the Animator's current layer-0 state to decide
 * whether playback speed may follow movement speed and whether movement must stop. The switch then
 * sets the Animator bools or triggers for the chosen type. For one-shot actions, it clears the
 * matching flag on PlayerMovementPractice once the clip has played through once. Setting
 * AnimationType to a new value raises ChangeAnimState_Action, which other components subscribe to.
 */
using UnityEngine;

public class PlayerAnimatorPractice : MonoBehaviour {
    /// <summary>
    /// Looked up in Start, so any use before Start runs has no Animator to work with.
    /// </summary>
    Animator animComponent;
    private PlayerMovementPractice playerMovementClass;
    /// <summary>
    /// Movement speed used to scale playback. Nothing in this class writes it apart from its own
    /// property.
    /// </summary>
    private float m_ActualAnimatorControllerSpeed;
    /// <summary>
    /// Playback speed reached when ActualAnimatorControllerSpeed equals the current state's
    /// maxPlayerSpeed.
    /// </summary>
    [SerializeField] private float maxAnimatorControllerSpeed = 1f;
    /// <summary>
    /// Divisor for the playback-speed formula. Each moving case sets it (2.1 for walking-type
    /// states, 4 for running-type states) just before dividing by it, so it is never zero when
    /// used.
    /// </summary>
    private float maxPlayerSpeed;

    public RuntimeAnimatorController animatorControlerPlayer;
    private RuntimeAnimatorController animatorControlerPlayerInstance;

    [Header("Booleans")]
    [SerializeField] private bool canChangeSpeedAnimator;
    /// <summary>
    /// True exactly while layer 0's current state is ExplodingBomb, refreshed each FixedUpdate.
    /// </summary>
    public bool isPlayingAnimationExplodingBomb;

    public float ActualAnimatorControllerSpeed {
        get => m_ActualAnimatorControllerSpeed;
        set {
            if (m_ActualAnimatorControllerSpeed == value) return;            
            m_ActualAnimatorControllerSpeed = value;
        }
    }

    [Header("Current Animation")]
    [SerializeField] private AnimationTypes m_AnimationType;
    public enum AnimationTypes { IDLE, WALKING, PUSHING_BOMB, KICKING_BOMB, CREATING_BOMB, RUNNING, EXPLODING_BOMB, DEAD, RUNNING_WINNER, PRISONER, THROWING_FLASHBANG, WALKING_BLIND_BY_FLASHBANG, 
        RUNNING_BLIND_BY_FLASHBANG, IDLE_BLIND_BY_FLASHBANG}

    public System.Action<AnimationTypes> ChangeAnimState_Action;

/// <summary>
/// The setter ignores assignments of the current value, so subscribers hear about each real change
/// once, not on every frame the same type is assigned.
/// </summary>
public AnimationTypes AnimationType {
        get => m_AnimationType;
        set {
            if (m_AnimationType == value) return;

            m_AnimationType = value;
            ChangeAnimState_Action?.Invoke(value);
        }
    }

    void Start() {
        animComponent = GetComponent<Animator>();
        playerMovementClass = GetComponent<PlayerMovementPractice>();

        // Instantiate clones the controller asset, so this Animator runs on a private copy and
        // does not share the asset object with other players.
        animatorControlerPlayerInstance = Instantiate(animatorControlerPlayer);
        animComponent.runtimeAnimatorController = animatorControlerPlayerInstance;
    }

    void FixedUpdate() {
        AllowChangeSpeedAnimator();

        switch (AnimationType) {
            case AnimationTypes.IDLE:
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoRunWinner", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                if (canChangeSpeedAnimator) animComponent.speed = 1f;
                break;
            case AnimationTypes.WALKING:
                animComponent.SetBool("DoWalk", true);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                maxPlayerSpeed = 2.1f;
                // Playback scales linearly with movement speed. For example,
                // ActualAnimatorControllerSpeed 1.05 with maxAnimatorControllerSpeed 1 and
                // maxPlayerSpeed 2.1 gives speed 0.5.
                if (canChangeSpeedAnimator) animComponent.speed = ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed / maxPlayerSpeed;
                break;
            // Only DoPushBomb is raised here, and the other bools are left as they were. Playback
            // is pinned at 1 instead of following movement speed.
            case AnimationTypes.PUSHING_BOMB:
                animComponent.SetBool("DoPushBomb", true);
                maxPlayerSpeed = 2.1f;
                if (canChangeSpeedAnimator) animComponent.speed = 1f;
                break;
            case AnimationTypes.KICKING_BOMB:
                // The trigger fires every step until the state is entered or being transitioned
                // into; once in it, the end of its first loop (normalizedTime 1) clears the
                // movement flag so the character leaves this state.
                if (!animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") && !animComponent.GetNextAnimatorStateInfo(0).IsName("KickingBomb")) animComponent.SetTrigger("DoKickBomb");
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb")) {
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) playerMovementClass.isKickingBomb = false;
                }
                break;
            case AnimationTypes.CREATING_BOMB:
                // Checking the next state as well as the current one stops the trigger from being
                // set again during the transition. A trigger stays pending until it is consumed,
                // and a pending one could replay the clip after it ends.
                if (!animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") && !animComponent.GetNextAnimatorStateInfo(0).IsName("CreatingBomb")) animComponent.SetTrigger("DoCreateBomb");
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb")) {
                    // This works like kicking, but reaching normalizedTime 1 clears
                    // isCreatingBomb.
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) playerMovementClass.isCreatingBomb = false;
                }
                break;
            case AnimationTypes.RUNNING:
                animComponent.SetBool("DoRun", true);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);

                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                maxPlayerSpeed = 4f;
                // With maxPlayerSpeed 4, a movement speed of 4 gives playback speed 1 (with the
                // default multiplier), and a speed of 2 gives 0.5.
                if (canChangeSpeedAnimator) animComponent.speed = ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed / maxPlayerSpeed;
                break;
            case AnimationTypes.EXPLODING_BOMB:
                if (!animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") && !animComponent.GetNextAnimatorStateInfo(0).IsName("ExplodingBomb")) animComponent.SetTrigger("DoExplodBomb");
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb")) {
                    // This clears isExplodingBomb on the movement component once the ExplodingBomb
                    // clip finishes its first loop.
                    if(animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) playerMovementClass.isExplodingBomb = false;
                }
                break;
            case AnimationTypes.DEAD:
                // Only the current state is checked, so DoDead is set again on every step until
                // the Dead state becomes current. No movement flag is cleared for this state.
                if (!animComponent.GetCurrentAnimatorStateInfo(0).IsName("Dead")) animComponent.SetTrigger("DoDead");
                break;
            case AnimationTypes.RUNNING_WINNER:
                animComponent.SetBool("DoRunWinner", true);
                animComponent.SetBool("DoPushBomb", false);

                maxPlayerSpeed = 4f;
                if (canChangeSpeedAnimator) animComponent.speed = ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed / maxPlayerSpeed;
                break;
            case AnimationTypes.PRISONER:
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", true);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                if (canChangeSpeedAnimator) animComponent.speed = 1f;
                break;
            case AnimationTypes.THROWING_FLASHBANG:
                if (!animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang") && !animComponent.GetNextAnimatorStateInfo(0).IsName("ThrowingFlashBang")) animComponent.SetTrigger("DoThrowFlashBang");
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang")) {
                    // This clears isThrowingFlashBang once the ThrowingFlashBang clip completes
                    // one loop.
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1f) playerMovementClass.isThrowingFlashBang = false;
                }
                break;
            case AnimationTypes.WALKING_BLIND_BY_FLASHBANG:
                animComponent.SetBool("DoWalkBlindByFlashBang", true);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);

                maxPlayerSpeed = 2.1f;
                // Blind walking uses the same 2.1 divisor as normal walking, so both play at the
                // same speed for the same movement speed.
                if (canChangeSpeedAnimator) animComponent.speed = ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed / maxPlayerSpeed;
                break;
            case AnimationTypes.RUNNING_BLIND_BY_FLASHBANG:
                animComponent.SetBool("DoRunBlindByFlashBang", true);
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);

                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                maxPlayerSpeed = 4f;
                if (canChangeSpeedAnimator) animComponent.speed = ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed / maxPlayerSpeed;
                break;
            case AnimationTypes.IDLE_BLIND_BY_FLASHBANG:
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoRunWinner", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", true);
                // Playback is reset to 1 for both idle variants, because movement-scaled speed
                // would otherwise stay at the last moving value.
                if (canChangeSpeedAnimator) animComponent.speed = 1f;
                break;
            default:
                break;
        }
    }

    /// <summary>
    /// Runs before the switch in FixedUpdate, so the speed lock it sets applies to the same step.
    /// The two branches test exact opposite conditions, so every call sets both
    /// canChangeSpeedAnimator and isNeedToStopMovement.
    /// </summary>
    void AllowChangeSpeedAnimator() {
        AnimatorStateInfo animatorInfo = animComponent.GetCurrentAnimatorStateInfo(0);
        if (animatorInfo.IsName("ExplodingBomb")) isPlayingAnimationExplodingBomb = true;
        else isPlayingAnimationExplodingBomb = false;

        // While any of these five action states is playing, playback is forced to 1 and movement
        // is told to stop. This also blocks the switch cases from scaling speed, because they
        // check canChangeSpeedAnimator.
        if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") || animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") ||
        animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") || animComponent.GetCurrentAnimatorStateInfo(0).IsName("Prisoner") || 
        animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang")) {
            canChangeSpeedAnimator = false;
            animComponent.speed = 1f;
            playerMovementClass.isNeedToStopMovement = true;
        }
        else if(!animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") && !animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") &&
        !animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") && !animComponent.GetCurrentAnimatorStateInfo(0).IsName("Prisoner") &&
        !animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang")) {
            // Speed is not reset here. The next switch case that scales or fixes speed sets it.
            canChangeSpeedAnimator = true;
            playerMovementClass.isNeedToStopMovement = false;
        }
    }
}
