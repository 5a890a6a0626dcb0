/*
 * Drives a player's Animator from one AnimationTypes value and keeps that value and a speed figure
 * in step across the network. Each FixedUpdate first runs AllowChangeSpeedAnimator, which reads
 * the current base-layer state to decide whether speed may be scaled and whether PlayerMovement
 * must stop. The switch on AnimationType then sets bools, triggers and playback speed. The owning
 * instance sends each change of AnimationType or ActualAnimatorControllerSpeed to the other peers
 * by RPC, and the handlers there assign the same properties, which fires ChangeAnimState_Action
 * without sending anything back.
 */
using System;
using UnityEngine;

public class PlayerAnimator : MonoBehaviour
{
    private Animator animComponent;
    private PlayerMovement playerMovementClass;
    /// <summary>
    /// Backing value for ActualAnimatorControllerSpeed; the moving cases multiply it by
    /// maxAnimatorControllerSpeed and divide by maxPlayerSpeed to get the playback speed.
    /// </summary>
    private float m_ActualAnimatorControllerSpeed;

    /// <summary>
    /// Reassigned by each moving case right before use, 2.1 for the walking cases and 4 for the
    /// running cases, so the division never sees zero.
    /// </summary>
    private float maxPlayerSpeed;
    /// <summary>
    /// Playback speed reached when ActualAnimatorControllerSpeed equals maxPlayerSpeed; with the
    /// default 1, walking at 2.1 or running at 4 plays at normal speed.
    /// </summary>
    [SerializeField] private float maxAnimatorControllerSpeed = 1f;
    public RuntimeAnimatorController animatorControlerPlayer;
    private RuntimeAnimatorController animatorControlerPlayerInstance;

    [Header("Booleans")]
    [SerializeField] private bool canChangeSpeedAnimator = false;
    public bool isPlayingAnimationExplodingBomb = false;

    [Header("Current Animation")]
    public Action<AnimationTypes> ChangeAnimState_Action;
    [SerializeField] private AnimationTypes m_AnimationType;
    
    /// <summary>
    /// These numbers travel over the network as ints and are cast back on receipt, so every peer
    /// needs the same numbering; renumbering or reordering breaks the mapping between peers.
    /// </summary>
    public enum AnimationTypes
    {
        IDLE                        = 0,
        WALKING                     = 1,
        PUSHING_BOMB                = 2,
        KICKING_BOMB                = 3,
        CREATING_BOMB               = 4,
        RUNNING                     = 5,
        EXPLODING_BOMB              = 6,
        DEAD                        = 7,
        RUNNING_WINNER              = 8,
        PRISONER                    = 9,
        THROWING_FLASHBANG          = 10,
        WALKING_BLIND_BY_FLASHBANG  = 11,
        RUNNING_BLIND_BY_FLASHBANG  = 12,
        IDLE_BLIND_BY_FLASHBANG     = 13,
    }

    #region Get Set
    public float ActualAnimatorControllerSpeed { 
        get => m_ActualAnimatorControllerSpeed; 
        set {
            // The early return means an unchanged value sends no RPC, so assigning the same speed
            // every step costs no traffic.
            if (m_ActualAnimatorControllerSpeed == value) return;
            m_ActualAnimatorControllerSpeed = value;
            // Only the owning instance broadcasts; on peers the value arrives through
            // OnlineAnimControllerSpeed, and the isMine check stops them from sending it on again.
            if(networkView.isMine) networkView.RPC("OnlineAnimControllerSpeed", RPCMode.Others, ActualAnimatorControllerSpeed);
        } 
    }

    public AnimationTypes AnimationType { 
        get => m_AnimationType; 
        set { 
            if (m_AnimationType == value) return; 
            m_AnimationType = value;

            ChangeAnimState_Action?.Invoke(value);
            
            if(networkView.isMine) networkView.RPC("OnlineAnimState", RPCMode.Others, (int) AnimationType);
        } 
    }
    #endregion

    [SerializeField] private NetworkView networkView;

    private void Start()
    {
        networkView = GetComponent<NetworkView>();
        animComponent = GetComponent<Animator>();
        playerMovementClass = GetComponent<PlayerMovement>();
        // Instantiating gives this player its own controller object, so the Animator runs on a
        // copy rather than on the asset itself.
        animatorControlerPlayerInstance = Instantiate(animatorControlerPlayer);
        animComponent.runtimeAnimatorController = animatorControlerPlayerInstance;
    }

    private void FixedUpdate()
    {
        #region Online Animation State

        //This part of code, sync with all players the current animation
        if (!networkView.isMine)
        {
            OnlineAnimState((int) AnimationType);
            OnlineAnimControllerSpeed(ActualAnimatorControllerSpeed);
        }
        #endregion

        // Runs before the switch so canChangeSpeedAnimator reflects the state the Animator is in
        // now; while an action clip plays, the speed lines in the cases are skipped.
        AllowChangeSpeedAnimator();

        switch (AnimationType)
        {
            #region Idle
            // IDLE clears all eight looping bools, including DoRunWinner and DoPrisoner, which the
            // walking and running cases leave as they were, and plays at speed 1.
            case AnimationTypes.IDLE:

                //ZERA TUDO
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoRunWinner", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                #region Idle Velocity
                //Animator Speed whem Player Stop
                if (canChangeSpeedAnimator == true) animComponent.speed = 1;
                #endregion
                break;
            #endregion

            #region Walking
            case AnimationTypes.WALKING:

                animComponent.SetBool("DoWalk", true);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);

                #region Walking Velocity
                maxPlayerSpeed = 2.1f;
                // Example: ActualAnimatorControllerSpeed 1.05 with maxAnimatorControllerSpeed 1
                // gives 1.05 × 1 / 2.1 = 0.5, half speed; a value of 0 gives speed 0 and holds the
                // walk pose still.
                if (canChangeSpeedAnimator == true) animComponent.speed = (ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed) / maxPlayerSpeed;
                #endregion
                break;
                #endregion
            #region Pushing bomb
            // Only DoPushBomb is set, so DoWalk and DoRun keep whatever the previous case left,
            // and playback runs at a fixed speed of 1 instead of following the player's speed.
            case AnimationTypes.PUSHING_BOMB:
                animComponent.SetBool("DoPushBomb", true);
                #region Pushing bomb Velocity
                maxPlayerSpeed = 2.1f;
                if (canChangeSpeedAnimator == true) animComponent.speed = 1;
                #endregion
                break;
            #endregion

            #region Kicking Bomb
            case AnimationTypes.KICKING_BOMB:
                // The trigger fires again on every step until the animator reaches KickingBomb or
                // is in the transition to it, so a trigger not yet taken still gets picked up.
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") == false && animComponent.GetNextAnimatorStateInfo(0).IsName("KickingBomb") == false)
                {
                    animComponent.SetTrigger("DoKickBomb");
                }
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") == true)
                {
                    // normalizedTime counts whole passes of the clip, so 1.0 marks the end of the
                    // first full play; from then on each step clears isKickingBomb in
                    // PlayerMovement.
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.00f)
                    {
                        playerMovementClass.isKickingBomb = false;
                    }
                }
                break;
            #endregion

            #region Creating Bomb
            // Same pattern as kicking: DoCreateBomb is set again until CreatingBomb is current or
            // next, then isCreatingBomb is cleared once the clip has played through.
            case AnimationTypes.CREATING_BOMB:
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") == false && animComponent.GetNextAnimatorStateInfo(0).IsName("CreatingBomb") == false)
                {
                    animComponent.SetTrigger("DoCreateBomb");
                }
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") == true)
                {
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.00f)
                    {
                        playerMovementClass.isCreatingBomb = false;
                    }
                }
                break;
            #endregion


            #region Running
            case AnimationTypes.RUNNING:
                animComponent.SetBool("DoRun", true);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                #region Running Velocity
                maxPlayerSpeed = 4f;
                if (canChangeSpeedAnimator == true) animComponent.speed = (ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed) / maxPlayerSpeed;
                #endregion
                break;
            #endregion

            #region Exploding Bomb
            // Same pattern for ExplodingBomb, clearing isExplodingBomb after one full pass.
            case AnimationTypes.EXPLODING_BOMB:
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") == false && animComponent.GetNextAnimatorStateInfo(0).IsName("ExplodingBomb") == false)
                {
                    animComponent.SetTrigger("DoExplodBomb");
                }
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") == true)
                {
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.00f)
                    {
                        playerMovementClass.isExplodingBomb = false;
                    }
                }
                break;
            #endregion

            #region Dead
            case AnimationTypes.DEAD:
                // Only the current state is checked here, so DoDead is set on each step until Dead
                // is the current state, including while the transition into it runs.
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("Dead") == false)
                {
                    animComponent.SetTrigger("DoDead");
                }
                break;
            #endregion

            #region Running Winner
            case AnimationTypes.RUNNING_WINNER:
                animComponent.SetBool("DoRunWinner", true);
                animComponent.SetBool("DoPushBomb", false);
                #region Running Velocity
                maxPlayerSpeed = 4f;
                if (canChangeSpeedAnimator == true) animComponent.speed = (ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed) / maxPlayerSpeed;
                #endregion
                break;
            #endregion

            #region Prisoner
            // DoPrisoner is set while walk, run, push and blind idle are cleared; once Prisoner is
            // current, AllowChangeSpeedAnimator already pins speed to 1 and the speed line below
            // is skipped.
            case AnimationTypes.PRISONER:

                //ZERA TUDO
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", true);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);

                #region Prisoner Velocity
                //Animator Speed whem Player Stop
                if (canChangeSpeedAnimator == true) animComponent.speed = 1;
                #endregion
                break;
            #endregion

            #region Throwing Flash Bang
            // Same trigger-then-wait pattern for ThrowingFlashBang, clearing isThrowingFlashBang
            // after one pass.
            case AnimationTypes.THROWING_FLASHBANG:
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang") == false && animComponent.GetNextAnimatorStateInfo(0).IsName("ThrowingFlashBang") == false)
                {
                    animComponent.SetTrigger("DoThrowFlashBang");
                }
                if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang") == true)
                {
                    if (animComponent.GetCurrentAnimatorStateInfo(0).normalizedTime >= 1.00f)
                    {
                        playerMovementClass.isThrowingFlashBang = false;
                    }
                }
                break;
            #endregion

            #region Walking Blind By Flash Bang
            case AnimationTypes.WALKING_BLIND_BY_FLASHBANG:
                animComponent.SetBool("DoWalkBlindByFlashBang", true);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                #region Walking Velocity
                maxPlayerSpeed = 2.1f;
                if (canChangeSpeedAnimator == true) animComponent.speed = (ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed) / maxPlayerSpeed;
                #endregion
                break;
            #endregion

            #region Running Blind By Flash Bang
            case AnimationTypes.RUNNING_BLIND_BY_FLASHBANG:
                animComponent.SetBool("DoRunBlindByFlashBang", true);
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", false);
                #region Running Velocity
                maxPlayerSpeed = 4f;
                if (canChangeSpeedAnimator == true) animComponent.speed = (ActualAnimatorControllerSpeed * maxAnimatorControllerSpeed) / maxPlayerSpeed;
                #endregion
                break;
            #endregion

            #region Idle Blind By Flash Bang
            case AnimationTypes.IDLE_BLIND_BY_FLASHBANG:
                //ZERA TUDO
                animComponent.SetBool("DoWalk", false);
                animComponent.SetBool("DoRun", false);
                animComponent.SetBool("DoWalkBlindByFlashBang", false);
                animComponent.SetBool("DoRunBlindByFlashBang", false);
                animComponent.SetBool("DoRunWinner", false);
                animComponent.SetBool("DoPushBomb", false);
                animComponent.SetBool("DoPrisoner", false);
                animComponent.SetBool("DoIdleBlidByFlashBang", true);
                #region Idle Velocity
                //Animator Speed whem Player Stop
                if (canChangeSpeedAnimator == true) animComponent.speed = 1;
                #endregion
                break;
                #endregion
        }

    }

    


    /// <summary>
    /// Both checks read the current base-layer state and are exact opposites, so each call takes
    /// exactly one branch. During a transition into an action clip the current state is still the
    /// old one, so scaling and movement go on until the clip is entered.
    /// </summary>
    private void AllowChangeSpeedAnimator()
    {
        if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") == true)
        {
            isPlayingAnimationExplodingBomb = true;
        }
        else
        {
            isPlayingAnimationExplodingBomb = false;
        }

        if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") == true
            || animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") == true
            || animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") == true
            || animComponent.GetCurrentAnimatorStateInfo(0).IsName("Prisoner") == true
            || animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang") == true)
        {
            canChangeSpeedAnimator = false;
            animComponent.speed = 1;
            // While any of the five clips plays, movement is told to stop and speed is forced to
            // 1, overriding any scaling a case would apply.
            playerMovementClass.isNeedToStopMovement = true;
        }
        if (animComponent.GetCurrentAnimatorStateInfo(0).IsName("KickingBomb") == false
            && animComponent.GetCurrentAnimatorStateInfo(0).IsName("CreatingBomb") == false
            && animComponent.GetCurrentAnimatorStateInfo(0).IsName("ExplodingBomb") == false
            && animComponent.GetCurrentAnimatorStateInfo(0).IsName("Prisoner") == false
            && animComponent.GetCurrentAnimatorStateInfo(0).IsName("ThrowingFlashBang") == false)
        {
            canChangeSpeedAnimator = true;
            playerMovementClass.isNeedToStopMovement = false;
        }
    }

    /// <summary>
    /// Called by name through networkView.RPC, so the string in the setter must match this method
    /// name exactly.
    /// </summary>
    [RPC]
    private void OnlineAnimControllerSpeed(float newActualAnimatorControllerSpeed)
    {
        ActualAnimatorControllerSpeed = newActualAnimatorControllerSpeed;
    }

    [RPC]
    private void OnlineAnimState(int newAnimState)
    {
        AnimationType = (AnimationTypes) newAnimState;
    }
}
