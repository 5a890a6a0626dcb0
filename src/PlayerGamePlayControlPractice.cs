/*
 * Runs one player's bomb gameplay: it places bombs, mines and flashbangs from touch buttons or an
 * AI timer, keeps per-player counters in step with the static BombPractice events, and casts rays
 * every physics step to drive pushing, kicking and the boxed-in state on the movement component.
 * actualBombs and actualMines go up in OnNewBombCreated and down in OnBombExploded, and the
 * remaining-count texts are derived from them. canCreateBomb is a cooldown gate: a placement
 * clears it, and DoCreateBomb reopens it after its delays. Start must run before anything else
 * because it resolves the sibling components and the scene objects and subscribes to the static
 * events, which OnDestroy removes again. Death reparents the player under a separate rigidbody,
 * launches it toward the camera and spins it from FixedUpdate.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class PlayerGamePlayControlPractice : MonoBehaviour
{
    /// <summary>
    /// HUMAN players get their touch buttons and counter texts wired in Start. IA players create
    /// bombs from the timer in FixedUpdate and never touch the UI.
    /// </summary>
    public enum PlayerTypes
    {
        HUMAN,
        IA
    }

    public PlayerTypes PlayerType;

    /// <summary>
    /// Only CREATE_BOMB makes the property setter act. The other values are only stored.
    /// </summary>
    public enum IACurrentComportamentTypes
    {
        NONE,
        CREATE_BOMB,
        KICK_BOMB,
        PUSH_BOMB,
        EXPLODE_REMOTE_CONTROLLED_BOMB,
        THROW_FLASHBANG
    }

    [Header("IA Configs")]
    [SerializeField] private IACurrentComportamentTypes m_IACurrentComportamentType;

    #region Reference Components
    [Space]
    [SerializeField] private GameOfflineManager gameOfflineManager;
    [SerializeField] private PlayerMovementPractice playerMovementClass;
    [SerializeField] private PlayerAnimatorPractice playerAnimatorClass;
    [SerializeField] public PlayerPowerupManagerPractice playerPowerupManagerClass;
    [SerializeField] public PlayerParametersPractice playerParameterClass;
    [SerializeField] private PlayerAudioManagerPractice playerAudioManager;
    /// <summary>
    /// Used to switch off collision with other players and with freshly placed bombs. It is
    /// disabled on death.
    /// </summary>
    private CapsuleCollider capsuleCollider;
    public Rigidbody rigidbody;

    [SerializeField]
    [Header("Button Remote Controlled Bomb Blue")]
    public Button button1;
    [Header("Button Old Run Blue")]
    [SerializeField] public Button button2;
    [SerializeField] private EventTrigger eventTriggerButton2;
    [Header("Button Kick Bomb Blue")]
    [SerializeField] public Button button3;
    [Header("Button Create Bomb Red")]
    [SerializeField] public Button button4;
    [Header("Button Create Mine Green")]
    [SerializeField] public Button button5;
    [SerializeField] public Sprite[] button5Sprites;

    [Space]
    [SerializeField] public TextMeshProUGUI remainBombsText;
    [SerializeField] public TextMeshProUGUI remainMinesText;

    [Header("Objects")]
    [SerializeField] private GameObject remoteControlGO;
    #endregion

    #region Reference Others Functionalities
    [Header("Player Reference")]
    [SerializeField] public GameObject bombPrefab;
    /// <summary>
    /// Replaced with every "Bomb"-tagged object each time any bomb is created or explodes.
    /// FixedUpdate's push and kick rays compare their hits against this list.
    /// </summary>
    [SerializeField] public GameObject[] bombsGO;
    /// <summary>
    /// This player's remote-controlled bombs whose ExplosionTime is above 0.05, rebuilt together
    /// with bombsGO. ControlBomb only ever detonates element 0.
    /// </summary>
    [SerializeField] public GameObject[] myBombsGO;
    /// <summary>
    /// The last listed bomb a front ray hit. The kick is applied to it, and its BombType decides
    /// whether a hit counts as pushing.
    /// </summary>
    public GameObject atualBomb;
    /// <summary>
    /// A single hit buffer shared by every raycast in this class. Each read of it must follow its
    /// own Raycast call.
    /// </summary>
    private RaycastHit rayGODone;

    /// <summary>
    /// Set after every placement and cleared in OnTriggerExit when the player leaves a bomb
    /// trigger. It stops a second bomb from being placed on the same spot.
    /// </summary>
    [SerializeField] private bool closeToObjects;
    [SerializeField] private Transform newBombInstantiatePos;
    [SerializeField] private Transform rayStartPoint;
    [SerializeField] private Transform rayStartPoint2;
    [SerializeField] private Transform rayStartPoint3;
    [SerializeField] private Transform rayStartPoint4;
    [SerializeField] private Transform rayStartPoint5;
    /// <summary>
    /// One flag per front ray. A flag is true only while the player moves and that ray's first hit
    /// is atualBomb. Any true flag means the player is pushing.
    /// </summary>
    [SerializeField] private bool rayStartPointIsCollidingWithBomb;
    [SerializeField] private bool rayStartPoint2IsCollidingWithBomb;
    [SerializeField] private bool rayStartPoint3IsCollidingWithBomb;
    [SerializeField] private bool rayStartPoint4IsCollidingWithBomb;
    [SerializeField] private bool rayStartPoint5IsCollidingWithBomb;
    [SerializeField] private Transform kickBombDirection;
    [SerializeField] private Transform handPlayer;
    [SerializeField] private Transform throwFlashBangDirection;
    [SerializeField] private Transform DropBombAfterCreateDirection;
    [SerializeField] private float kickPower = 1f;
    /// <summary>
    /// Accumulates fixed time while an AI player moves. Once it passes 8 seconds, a bomb creation
    /// is attempted.
    /// </summary>
    [SerializeField] private float timeCreateBombIA;

    #endregion

    #region Powerups
    [Header("Powerups")]
    [SerializeField] private bool canCreateBomb;
    private bool canPushBomb;
    private bool canTakeBomb;
    /// <summary>
    /// True only when the masked main ray hit atualBomb on the latest physics step. ControlCanKick
    /// requires it.
    /// </summary>
    private bool canKickBomb;
    /// <summary>
    /// Set once by DoControlDead. It blocks human placement, stops the AI wait coroutine and stops
    /// the AI timer.
    /// </summary>
    public bool isDead;

    /// <summary>
    /// Counts this player's live normal and remote bombs. Increments never push it past
    /// MaxBombsPowerup.
    /// </summary>
    [SerializeField] public int actualBombs;
    /// <summary>
    /// Mines and flashbangs share this counter. Its cap is maxAdditionalBombsPowerup.
    /// </summary>
    [SerializeField] public int actualMines;
    #endregion

    #region Timer
    [Header("Delay")]
    [SerializeField] private int delayToKick;
    private int delayToCreateNewBomb;
    #endregion

    #region Dead Comportaments
    [Header("DeadComportaments")]
    [SerializeField] Transform deadThrowDirection;
    [SerializeField] int powerThrow;
    /// <summary>
    /// Once DoControlDead sets this, FixedUpdate adds torque to AxisThrowDead on every physics
    /// step.
    /// </summary>
    [SerializeField] bool randomRotationDead;
    /// <summary>
    /// On death this body is detached, activated, made the player's parent and given the launch
    /// velocity.
    /// </summary>
    [SerializeField] Rigidbody AxisThrowDead;
    #endregion

    #region Fake Shadow
    [Header("FakeShadow")]
    [SerializeField] private GameObject fakeShadow;
    #endregion

    #region PrisonerEffect
    [Header("PrisonerEffect")]
    [SerializeField] private float prisonerRayDistance;
    [SerializeField] Transform prisonerFront;
    [SerializeField] Transform prisonerRear;
    [SerializeField] Transform prisonerLeft;
    [SerializeField] Transform prisonerRight;
    /// <summary>
    /// FixedUpdate sets isPrisoner only when all four of these are true.
    /// </summary>
    [SerializeField] bool collidingPrisonerFront;
    [SerializeField] bool collidingPrisonerRear;
    [SerializeField] bool collidingPrisonerLeft;
    [SerializeField] bool collidingPrisonerRight;
    #endregion

    /// <summary>
    /// A static event shared by every instance. The bomb argument is null when the player was
    /// killed by a falling hurry-up block.
    /// </summary>
    public static System.Action<PlayerGamePlayControlPractice, BombPractice> OnDead_Action;

    #region Colliding Bomb
    /// <summary>
    /// True right after a placement, while the player still overlaps the new bomb. It stops the
    /// push logic from reacting to the bomb under the player's feet.
    /// </summary>
    [SerializeField] private bool isInsideOfBomb;
    /// <summary>
    /// The last placed bomb with a BoxCollider. Its collision with this player stays disabled until
    /// OnTriggerExit re-enables it.
    /// </summary>
    [SerializeField] private GameObject bombIgnoringCollision;
    #endregion

    #region Call Backs

    /// <summary>
    /// The setter returns early when the value does not change, so assigning CREATE_BOMB twice in a
    /// row acts only once. DoCreateBomb and WaitToCreateNewBombIA_Coroutine set NONE first so that
    /// a later CREATE_BOMB fires again.
    /// </summary>
    public IACurrentComportamentTypes IACurrentComportamentType
    {
        get
        {
            return m_IACurrentComportamentType;
        }
        set
        {
            if (m_IACurrentComportamentType == value)
            {
                return;
            }

            m_IACurrentComportamentType = value;

            switch (value)
            {
                case IACurrentComportamentTypes.NONE:
                    break;
                case IACurrentComportamentTypes.CREATE_BOMB:
                    // Runs the creation attempt at once, inside whatever code assigned the
                    // property.
                    ControlBombCreateAndTake();
                    break;
                case IACurrentComportamentTypes.KICK_BOMB:
                    break;
                case IACurrentComportamentTypes.PUSH_BOMB:
                    break;
                case IACurrentComportamentTypes.EXPLODE_REMOTE_CONTROLLED_BOMB:
                    break;
                case IACurrentComportamentTypes.THROW_FLASHBANG:
                    break;
            }
        }
    }

    private void LateUpdate()
    {       
        // LateUpdate runs after this frame's movement, so the shadow uses the final position. Only
        // x and z follow the player; the height stays fixed.
        fakeShadow.transform.position = new Vector3(transform.position.x, 0.02f, transform.position.z);
    }

    /// <summary>
    /// The scene paths and child paths used here must exist. Otherwise Find returns null, and the
    /// .transform access or later uses throw.
    /// </summary>
    private void Start()
    {
        canCreateBomb = true;

        // There is a single lookup, so the manager must already be in the scene when this player
        // starts.
        gameOfflineManager = FindObjectOfType(typeof(GameOfflineManager)) as GameOfflineManager;

        // The kick starts out available.
        delayToKick = 1;

        playerMovementClass = GetComponent<PlayerMovementPractice>();
        playerAnimatorClass = GetComponent<PlayerAnimatorPractice>();
        playerPowerupManagerClass = GetComponent<PlayerPowerupManagerPractice>();
        playerParameterClass = GetComponent<PlayerParametersPractice>();
        playerAudioManager = GetComponent<PlayerAudioManagerPractice>();
        capsuleCollider = GetComponent<CapsuleCollider>();
        rigidbody = GetComponent<Rigidbody>();

        deadThrowDirection = GameObject.Find("Directions/DeadPlayersThrowDirection").transform;

        // transform.Find returns null if any segment of this rig path is missing. The flashbang
        // parenting depends on this transform.
        handPlayer = transform.Find("Parent/rig/root/MCH-upper_arm.fk.R.socket2/upper_arm.fk.R/MCH-upper_arm_antistr.fk.R/forearm.fk.R/MCH-forearm_antistr.fk.R/hand.fk.R");
        rayStartPoint = transform.Find("Directions/RayStartPoint");
        kickBombDirection = transform.Find("Directions/KickBombDirection");
        DropBombAfterCreateDirection = transform.Find("Directions/DropBombAfterCreateDirection");

        // Only buttons 1, 3, 4 and 5 are wired here. Button 2's run trigger is wired only by
        // ReferenceButton2.
        switch (PlayerType)
        {
            case PlayerTypes.HUMAN:
                ReferenceButton1();
                ReferenceButton3();
                ReferenceButton4();
                ReferenceButton5();
                break;
            case PlayerTypes.IA:
                break;
        }

        // These are static events. Every subscription here has a matching removal in OnDestroy, so
        // a destroyed player receives no callbacks.
        PlayerPowerupManagerPractice.OnChangeMaxBombs_Action += SetBombAndMinesRemaining;
        BombPractice.OnNewBomb += OnNewBombCreated;
        BombPractice.OnBombExploded += OnBombExploded;
        OnDead_Action += OnSomePlayerDead;

        StartCoroutine(IgnorePhysicsFromOthersPlayers());
    }

    /// <summary>
    /// Polls once per frame until the match reaches GAME_STARTED, so the other players have spawned
    /// by then. It then turns off collision between this capsule and every player's capsule, once.
    /// A player that appears later is not included.
    /// </summary>
    private IEnumerator IgnorePhysicsFromOthersPlayers()
    {
        while (gameOfflineManager.GameStatusType != GameOfflineManager.GameStatusTypes.GAME_STARTED)
            yield return null;

        PlayerGamePlayControlPractice[] allPlayers = FindObjectsOfType(typeof(PlayerGamePlayControlPractice)) as PlayerGamePlayControlPractice[];

        if (allPlayers != null)
            foreach (var playerItem in allPlayers)
            {
                Physics.IgnoreCollision(capsuleCollider, playerItem.capsuleCollider, true);
            }
    }

    /// <summary>
    /// The removals mirror Start exactly. Keep the two lists in step when adding events.
    /// </summary>
    private void OnDestroy()
    {
        PlayerPowerupManagerPractice.OnChangeMaxBombs_Action -= SetBombAndMinesRemaining;
        BombPractice.OnNewBomb -= OnNewBombCreated;
        BombPractice.OnBombExploded -= OnBombExploded;
        OnDead_Action -= OnSomePlayerDead;
    }

    //Called when any bomb explode
    void OnBombExploded(BombPractice bomb)
    {
        //Se a bomba não é do player e foi uma flash_Bang, ele realiza uma ação
        if (bomb.playerGameplayControl != this)
        {
            if (bomb.BombType == BombPractice.BombTypes.BOMB_FLASHBANG)
                switch (playerPowerupManagerClass.IgnoreFlashBangPowerupType)
                {
                    case PlayerPowerupManagerPractice.IgnoreFlashBangPowerupTypes.NONE:
                        // The guard keeps several flashbangs that explode close together from
                        // stacking blind coroutines. The first coroutine clears the state for all
                        // of them.
                        if (!playerMovementClass.IsBlindByFlashBang)
                        {
                            playerMovementClass.IsBlindByFlashBang = true;

                            // Takes the first FlashBangEffect in the scene. Human players wait on
                            // its playing flag.
                            FlashBangEffect flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                            StartCoroutine(WaitFlashBangEffectFinish(flashBangEffect));
                        }
                        break;
                    case PlayerPowerupManagerPractice.IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG:
                        break;
                }
        }

        switch (bomb.BombType)
        {
            case BombPractice.BombTypes.BOMB_NORMAL:
            case BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED:
                if (bomb.playerGameplayControl == this)
                {
                    // Example: with MaxBombsPowerup 3, actualBombs drops from 2 to 1 and the text
                    // shows 3 − 1 = 2.
                    actualBombs--;

                    switch (PlayerType)
                    {
                        case PlayerTypes.HUMAN:
                            SetBombAndMinesRemaining(bomb, (playerPowerupManagerClass.MaxBombsPowerup - actualBombs));
                            break;
                        case PlayerTypes.IA:
                            break;
                    }
                }
                break;
            case BombPractice.BombTypes.BOMB_MINE:
            case BombPractice.BombTypes.BOMB_FLASHBANG:
                if (bomb.playerGameplayControl == this)
                {
                    // A mine or a flashbang exploding frees a slot in the shared additional-bomb
                    // counter.
                    actualMines--;

                    switch (PlayerType)
                    {
                        case PlayerTypes.HUMAN:
                            SetBombAndMinesRemaining(bomb, (playerPowerupManagerClass.maxAdditionalBombsPowerup - actualMines));
                            break;
                        case PlayerTypes.IA:
                            break;
                    }
                }
                break;
        }

        // Stops the player's capsule from colliding with what remains of the exploded bomb.
        if (bomb.GetComponent<Collider>())//Caso a bomba tenha collider, ela interrompe o colisor com o player
        {
            Physics.IgnoreCollision(capsuleCollider, bomb.GetComponent<Collider>(), true);
        }

        // The lists are rebuilt from the scene rather than edited. Every "Bomb"-tagged object must
        // carry a BombPractice, or GetComponent returns null and the query throws.
        bombsGO = GameObject.FindGameObjectsWithTag("Bomb");
        // Keeps only this player's remote-controlled bombs with ExplosionTime above 0.05. The
        // element ControlBomb picks depends on the order FindGameObjectsWithTag returns.
        List<GameObject> newBombsGO = (from x in bombsGO.ToList()
                                       select x.GetComponent<BombPractice>().gameObject
            into l
                                       where l.gameObject.GetComponent<BombPractice>().playerGameplayControl == this &&
                                             l.gameObject.GetComponent<BombPractice>().BombType ==
                                             BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED &&
                                             l.gameObject.GetComponent<BombPractice>().ExplosionTime > 0.05f
                                       select l).ToList();

        myBombsGO = newBombsGO.ToArray();
    }

    /// <summary>
    /// Clears the blind state once the effect ends. A human waits while the shared effect is
    /// playing, checking each frame. An AI waits for the length of the flashbang clip in seconds.
    /// </summary>
    private IEnumerator WaitFlashBangEffectFinish(FlashBangEffect flashBangEffect)
    {
        switch (PlayerType)
        {
            case PlayerTypes.HUMAN:
                while (flashBangEffect.isPlayingEffect)
                {
                    yield return null;
                }
                break;

            case PlayerTypes.IA:
                yield return new WaitForSeconds(flashBangEffect.flashBangClip.length);
                break;
        }

        // Another coroutine may have cleared the flag already, so it is checked before being
        // reset.
        if (playerMovementClass.IsBlindByFlashBang)
            playerMovementClass.IsBlindByFlashBang = false;
    }

    //Called when create any bomb
    void OnNewBombCreated(BombPractice bomb)
    {

        if (bomb.playerGameplayControl == this)
        {
            switch (bomb.BombType)
            {
                case BombPractice.BombTypes.BOMB_NORMAL:
                case BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED:

                    // The cap keeps the counter at or below the maximum, even if more creation
                    // events arrive than the maximum allows.
                    if (actualBombs < playerPowerupManagerClass.MaxBombsPowerup)
                        actualBombs++;

                    switch (PlayerType)
                    {
                        case PlayerTypes.HUMAN:
                            SetBombAndMinesRemaining(bomb, (playerPowerupManagerClass.MaxBombsPowerup - actualBombs));
                            break;
                        case PlayerTypes.IA:
                            break;
                    }
                    break;

                case BombPractice.BombTypes.BOMB_MINE:
                    if (actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup)
                        actualMines++;

                    switch (PlayerType)
                    {
                        case PlayerTypes.HUMAN:
                            SetBombAndMinesRemaining(bomb, (playerPowerupManagerClass.maxAdditionalBombsPowerup - actualMines));
                            break;
                        case PlayerTypes.IA:
                            break;
                    }
                    break;

                case BombPractice.BombTypes.BOMB_FLASHBANG:
                    // Flashbangs share the mine counter and cap, exactly like mines.
                    if (actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup)
                        actualMines++;

                    switch (PlayerType)
                    {
                        case PlayerTypes.HUMAN:
                            SetBombAndMinesRemaining(bomb, (playerPowerupManagerClass.maxAdditionalBombsPowerup - actualMines));
                            break;
                        case PlayerTypes.IA:
                            break;
                    }
                    break;
            }
        }

        // Same rebuild as in OnBombExploded, so both lists also hold bombs placed by other
        // players.
        bombsGO = GameObject.FindGameObjectsWithTag("Bomb");
        List<GameObject> newBombsGO = (from x in bombsGO.ToList()
                                       select x.GetComponent<BombPractice>().gameObject
            into l
                                       where l.gameObject.GetComponent<BombPractice>().playerGameplayControl == this &&
                                             l.gameObject.GetComponent<BombPractice>().BombType ==
                                             BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED &&
                                             l.gameObject.GetComponent<BombPractice>().ExplosionTime > 0.05f
                                       select l).ToList();
        
        myBombsGO = newBombsGO.ToArray();
    }

    /// <summary>
    /// Also subscribed to OnChangeMaxBombs_Action. The bomb's type chooses which text to update,
    /// and a null bomb always updates the bomb text. Negative values show as 0: if the maximum
    /// drops to 1 while 2 bombs are live, 1 − 2 = −1 is shown as "0".
    /// </summary>
    public void SetBombAndMinesRemaining(BombPractice bomb, int valueRemaining)
    {
        if (bomb != null)
        {
            switch (bomb.BombType)
            {
                case BombPractice.BombTypes.BOMB_NORMAL:
                case BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED:
                    if (isHuman(PlayerType))
                    {
                        remainBombsText.text = (valueRemaining < 0) ? 0.ToString() : valueRemaining.ToString();
                    }
                    break;
                case BombPractice.BombTypes.BOMB_MINE:
                case BombPractice.BombTypes.BOMB_FLASHBANG:
                    if (isHuman(PlayerType))
                    {
                        remainMinesText.text = (valueRemaining < 0) ? 0.ToString() : valueRemaining.ToString();
                    }
                    break;
            }
        }
        else
        {
            if (isHuman(PlayerType))
            {
                remainBombsText.text = (valueRemaining < 0) ? 0.ToString() : valueRemaining.ToString();
            }
        }
    }

    private void HasANewBomb()
    {
        bombsGO = FindObjectsOfType(typeof(BombPractice)) as GameObject[];
    }

    private void OnSomePlayerDead(PlayerGamePlayControlPractice playerGamePlayControl, BombPractice bomb)
    {       
        if (bomb != null)
        {
        }
    }

    #endregion

    /// <summary>
    /// Runs every physics step in this order: the AI creation timer, the remote-control prop, the
    /// front bomb rays that set pushing and kicking, the death spin, and the four-way boxed-in
    /// check.
    /// </summary>
    private void FixedUpdate()
    {
        switch (PlayerType)
        {
            case PlayerTypes.HUMAN:

                break;
            case PlayerTypes.IA:

                // When creation is blocked, or the AI stands still, the timer restarts at 0 or 1.
                // So an AI needs more than 7 to 8 seconds of movement between attempts.
                if (canCreateBomb && !isDead) //IA only create bomb if possible
                {
                    if ((playerMovementClass.isWalking || playerMovementClass.isRunning))
                    {
                        timeCreateBombIA += Time.fixedDeltaTime;

                        if (timeCreateBombIA > 8)
                        {
                            // Once a placement starts, canCreateBomb becomes false and the else
                            // branch resets the timer on the next step.
                            ControlBombCreateAndTake();
                        }
                    }
                    else
                    {
                        // The integer overload of Random.Range excludes its upper bound, so this
                        // yields 0 or 1.
                        timeCreateBombIA = Random.Range(0, 2);
                    }
                }
                else
                {
                    timeCreateBombIA = Random.Range(0, 2);
                }
                break;
        }

        //REMOTE CONTROLLED BOMB
        if (playerAnimatorClass.isPlayingAnimationExplodingBomb)//if player is exploding some bomb, activate remote controled
        {
            // The remote-control prop is visible only while the exploding-bomb animation plays.
            remoteControlGO.SetActive(true);
        }
        else
        {
            remoteControlGO.SetActive(false);
        }

        if (bombsGO.Length > 0)
        {
            #region All Bomb Rays
            // The rays do not depend on x, so running them once per listed bomb only lets
            // atualBomb catch up to whichever listed bomb is hit. The flags left after the last
            // pass are the ones that count.
            for (int x = 0; x < bombsGO.Length; x++)
            {
                #region RayStartPoint.
                // The main ray sees only the Bomb layer, over 0.55 units. It alone decides
                // canKickBomb, and it clears the speed reduction when it misses.
                LayerMask mask = 1 << LayerMask.NameToLayer("Bomb");
                if (Physics.Raycast(rayStartPoint.transform.position, rayStartPoint.transform.forward, out rayGODone, .55f, mask))
                {
                    if (rayGODone.collider.gameObject == bombsGO[x])//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        atualBomb = bombsGO[x];
                    }

                    if (rayGODone.collider.gameObject == atualBomb)//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        if (playerMovementClass.isWalking || playerMovementClass.isRunning)
                        {
                            rayStartPointIsCollidingWithBomb = true;
                        }

                        canKickBomb = true;
                    }
                    else
                    {
                        rayStartPointIsCollidingWithBomb = false;
                        playerMovementClass.isNeedToReduceSpeed = false;
                        canKickBomb = false;
                    }
                }
                else
                {
                    rayStartPointIsCollidingWithBomb = false;
                    playerMovementClass.isNeedToReduceSpeed = false;
                    canKickBomb = false;
                }
                #endregion

                #region RayStartPoint2
                // Rays 2 to 5 have no layer mask. Their flag turns on only when their first hit,
                // whatever layer it is on, is atualBomb.
                if (Physics.Raycast(rayStartPoint2.transform.position, rayStartPoint2.transform.forward, out rayGODone, .55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[x])//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        atualBomb = bombsGO[x];
                    }

                    if (rayGODone.collider.gameObject == atualBomb)//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        if (playerMovementClass.isWalking || playerMovementClass.isRunning)
                        {
                            rayStartPoint2IsCollidingWithBomb = true;
                        }
                    }
                    else
                    {
                        rayStartPoint2IsCollidingWithBomb = false;
                    }
                }
                else
                {
                    rayStartPoint2IsCollidingWithBomb = false;
                }
                #endregion

                #region RayStartPoint3
                if (Physics.Raycast(rayStartPoint3.transform.position, rayStartPoint3.transform.forward, out rayGODone, .55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[x])//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        atualBomb = bombsGO[x];
                    }

                    if (rayGODone.collider.gameObject == atualBomb)//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        if (playerMovementClass.isWalking || playerMovementClass.isRunning)
                        {
                            rayStartPoint3IsCollidingWithBomb = true;
                        }
                    }
                    else
                    {
                        rayStartPoint3IsCollidingWithBomb = false;
                    }
                }
                else
                {
                    rayStartPoint3IsCollidingWithBomb = false;
                }
                #endregion

                #region RayStartPoint4
                if (Physics.Raycast(rayStartPoint4.transform.position, rayStartPoint4.transform.forward, out rayGODone, .55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[x])//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        atualBomb = bombsGO[x];
                    }

                    if (rayGODone.collider.gameObject == atualBomb)//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        if (playerMovementClass.isWalking || playerMovementClass.isRunning)
                        {
                            rayStartPoint4IsCollidingWithBomb = true;
                        }
                    }
                    else
                    {
                        rayStartPoint4IsCollidingWithBomb = false;
                    }
                }
                else
                {
                    rayStartPoint4IsCollidingWithBomb = false;
                }
                #endregion

                #region RayStartPoint5
                if (Physics.Raycast(rayStartPoint5.transform.position, rayStartPoint5.transform.forward, out rayGODone, .55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[x])//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        atualBomb = bombsGO[x];
                    }

                    if (rayGODone.collider.gameObject == atualBomb)//primeiro soma o index da bomba para depois atualBomb receber o GO selecionado
                    {
                        if (playerMovementClass.isWalking || playerMovementClass.isRunning)
                        {
                            rayStartPoint5IsCollidingWithBomb = true;
                        }
                    }
                    else
                    {
                        rayStartPoint5IsCollidingWithBomb = false;
                    }
                }
                else
                {
                    rayStartPoint5IsCollidingWithBomb = false;
                }
                #endregion
            }
            #endregion

            //Se não estiver andando, corrige todo o acontecimento de colisão das raycasts com as bombas. Evita que quando o player para suas raycasts na hora que passam em cima da bomba mantenham um bool true true;
            if (!playerMovementClass.isWalking && !playerMovementClass.isRunning)
            {
                rayStartPointIsCollidingWithBomb = false;
                rayStartPoint2IsCollidingWithBomb = false;
                rayStartPoint3IsCollidingWithBomb = false;
                rayStartPoint4IsCollidingWithBomb = false;
                rayStartPoint5IsCollidingWithBomb = false;
                playerMovementClass.isNeedToReduceSpeed = false;
            }

            //Se qualquer raycast estiver colidindo com a bomba altera a velocidade do player reduzindo-a, fazendo com que o player fique empurrando a bomba
            if (rayStartPointIsCollidingWithBomb == true || rayStartPoint2IsCollidingWithBomb == true || rayStartPoint3IsCollidingWithBomb == true
                || rayStartPoint4IsCollidingWithBomb == true || rayStartPoint5IsCollidingWithBomb == true)
            {
                // This only runs while a placed bomb's collision is ignored. Touching any other
                // bomb then counts as outside, so the push applies.
                if (bombIgnoringCollision != null)
                {
                    if (atualBomb != bombIgnoringCollision)
                    {
                        isInsideOfBomb = false;
                    }
                    else
                    {
                        isInsideOfBomb = true;
                    }
                }

                if (!isInsideOfBomb)
                {
                    // A flag can only be true when a ray's hit equalled atualBomb, so atualBomb is
                    // set here.
                    switch (atualBomb.GetComponent<BombPractice>().BombType)
                    {
                        case BombPractice.BombTypes.BOMB_NORMAL:
                        case BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED:
                            playerMovementClass.isPushingBomb = true;

                            switch (playerPowerupManagerClass.pushingPowerupType)
                            {
                                case PlayerPowerupManagerPractice.PushingPowerupTypes.NORMAL:
                                    playerMovementClass.isNeedToReduceSpeed = true;
                                    break;
                                case PlayerPowerupManagerPractice.PushingPowerupTypes.CAN_PUSHING:
                                    playerMovementClass.isNeedToReduceSpeed = false;
                                    break;
                            }
                            break;
                    }
                }
            }
            else
            {
                playerMovementClass.isPushingBomb = false;
            }
        }
        else
        {
            // With no tracked bombs, every push and kick state is cleared.
            rayStartPointIsCollidingWithBomb = false;
            rayStartPoint2IsCollidingWithBomb = false;
            rayStartPoint3IsCollidingWithBomb = false;
            rayStartPoint4IsCollidingWithBomb = false;
            rayStartPoint5IsCollidingWithBomb = false;
            playerMovementClass.isNeedToReduceSpeed = false;
            canKickBomb = false;
        }

        //DEAD COMPORTAMENTS -> 
        if (randomRotationDead)
        {
            // Applied on every physics step after death, with a fixed strength around the player's
            // negative right axis.
            AxisThrowDead.AddTorque(-transform.right * 150);
        }

        //PRISONER VERIFICATION

        LayerMask maskCollider = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena"));

        // With CAN_PUSHING this whole check is skipped, so isPrisoner keeps its last value.
        if (playerPowerupManagerClass.pushingPowerupType != PlayerPowerupManagerPractice.PushingPowerupTypes.CAN_PUSHING)
        {
            // Any block, arena collider or hurry-up block blocks this side. A bomb blocks it if it
            // is remote-controlled, a mine, or a normal bomb with ExplosionTime below 1. Example:
            // a normal bomb at ExplosionTime 0.5 blocks, one at 2.0 does not.
            if (Physics.Raycast(prisonerFront.transform.position, prisonerFront.transform.forward, out rayGODone, prisonerRayDistance, maskCollider))
            {
                if (rayGODone.collider.gameObject.GetComponent<BombPractice>())
                {
                    if ((rayGODone.collider.gameObject.GetComponent<BombPractice>().ExplosionTime < 1 &&
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED ||
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_MINE))
                    {
                        collidingPrisonerFront = true;
                    }
                    else
                    {
                        collidingPrisonerFront = false;
                    }
                }
                else
                {
                    collidingPrisonerFront = true;
                }
            }
            else
            {
                collidingPrisonerFront = false;
            }

            // Unlike the other three sides, the rear ray also checks the hit's tag. A hit tagged
            // anything but Bomb, CollidersArena or Blocks leaves collidingPrisonerRear as it was.
            if (Physics.Raycast(prisonerRear.transform.position, prisonerRear.transform.forward, out rayGODone, prisonerRayDistance, maskCollider))
            {
                if (rayGODone.collider.tag == "Bomb" || rayGODone.collider.tag == "CollidersArena" || rayGODone.collider.tag == "Blocks")
                {
                    if (rayGODone.collider.gameObject.GetComponent<BombPractice>())
                    {
                        if ((rayGODone.collider.gameObject.GetComponent<BombPractice>().ExplosionTime < 1 &&
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED ||
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_MINE))
                        {
                            collidingPrisonerRear = true;
                        }
                        else
                        {
                            collidingPrisonerRear = false;
                        }
                    }
                    else
                    {
                        collidingPrisonerRear = true;
                    }
                }
            }
            else
            {
                collidingPrisonerRear = false;
            }

            if (Physics.Raycast(prisonerRight.transform.position, prisonerRight.transform.forward, out rayGODone, prisonerRayDistance, maskCollider))
            {
                if (rayGODone.collider.gameObject.GetComponent<BombPractice>())
                {
                    if ((rayGODone.collider.gameObject.GetComponent<BombPractice>().ExplosionTime < 1 &&
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED ||
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_MINE))
                    {
                        collidingPrisonerRight = true;
                    }
                    else
                    {
                        collidingPrisonerRight = false;
                    }
                }
                else
                {
                    collidingPrisonerRight = true;
                }
            }
            else
            {
                collidingPrisonerRight = false;
            }

            if (Physics.Raycast(prisonerLeft.transform.position, prisonerLeft.transform.forward, out rayGODone, prisonerRayDistance, maskCollider))
            {
                if (rayGODone.collider.gameObject.GetComponent<BombPractice>())
                {
                    if ((rayGODone.collider.gameObject.GetComponent<BombPractice>().ExplosionTime < 1 &&
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED ||
                        rayGODone.collider.gameObject.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_MINE))
                    {
                        collidingPrisonerLeft = true;
                    }
                    else
                    {
                        collidingPrisonerLeft = false;
                    }
                }
                else
                {
                    collidingPrisonerLeft = true;
                }
            }
            else
            {
                collidingPrisonerLeft = false;
            }

            // The player counts as boxed in only when all four sides are blocked on the same step.
            if (collidingPrisonerFront && collidingPrisonerRear && collidingPrisonerLeft && collidingPrisonerRight)
            {
                playerMovementClass.isPrisoner = true;
            }
            else
            {
                playerMovementClass.isPrisoner = false;
            }
        }
    }

    #region Buttons Functions

    /// <summary>
    /// Finds the button by its scene name and hides it. A click tries to detonate this player's
    /// first listed remote bomb.
    /// </summary>
    private void ReferenceButton1()
    {
        button1 = GameObject.Find("TouchButton1").GetComponent<Button>();
        button1.gameObject.SetActive(false);

        button1.onClick.AddListener(() =>
        {
            ControlBomb();
        });
    }

    /// <summary>
    /// Pointer down and pointer up entries are added to the button's EventTrigger. Each lambda
    /// first assigns isRunning directly and then passes that same value to DoRunning.
    /// </summary>
    private void ReferenceButton2()
    {
        button2 = GameObject.Find("TouchButton2").GetComponent<Button>();
        eventTriggerButton2 = GameObject.Find("TouchButton2").gameObject.GetComponent<EventTrigger>();
        EventTrigger.Entry eventTriggerButton2Entry = new EventTrigger.Entry();
        EventTrigger.Entry eventTriggerButton2Exit = new EventTrigger.Entry();

        eventTriggerButton2Entry.eventID = EventTriggerType.PointerDown;
        eventTriggerButton2Exit.eventID = EventTriggerType.PointerUp;

        eventTriggerButton2Entry.callback.AddListener((eventData) => { DoRunning(playerMovementClass.isRunning = true); });
        eventTriggerButton2Exit.callback.AddListener((eventData) => { DoRunning(playerMovementClass.isRunning = false); });

        eventTriggerButton2.triggers.Add(eventTriggerButton2Entry);
        eventTriggerButton2.triggers.Add(eventTriggerButton2Exit);

        button2.gameObject.SetActive(false);
    }

    /// <summary>
    /// A click tries to kick through ControlCanKick. The button starts hidden.
    /// </summary>
    private void ReferenceButton3()
    {
        button3 = GameObject.Find("TouchButton3").GetComponent<Button>();

        button3.onClick.AddListener(() =>
        {
            ControlCanKick();
        });

        button3.gameObject.SetActive(false);
    }

    /// <summary>
    /// The bomb text starts at the full maximum because no bombs exist yet. A click tries to place
    /// a normal or remote bomb.
    /// </summary>
    private void ReferenceButton4()
    {
        button4 = GameObject.Find("TouchButton4").GetComponent<Button>();
        remainBombsText = GameObject.Find("BombsRemaining").GetComponent<TextMeshProUGUI>();
        remainBombsText.text = playerPowerupManagerClass.MaxBombsPowerup.ToString();

        button4.onClick.AddListener(() =>
        {
            ControlBombCreateAndTake();
        });
    }

    /// <summary>
    /// The mine text starts at the full maximum. The button starts hidden, and a click tries to
    /// place a mine or a flashbang.
    /// </summary>
    private void ReferenceButton5()
    {
        button5 = GameObject.Find("TouchButton5").GetComponent<Button>();
        remainMinesText = GameObject.Find("AdditionalBombsRemaining").GetComponent<TextMeshProUGUI>();
        remainMinesText.text = playerPowerupManagerClass.maxAdditionalBombsPowerup.ToString();

        button5.gameObject.SetActive(false);

        button5.onClick.AddListener(() =>
        {
            ControlAdditionalBombsCreateAndTake();
        });
    }

    /// <summary>
    /// Detonates only element 0, and only if it is still alive and below its bomb's
    /// minArenaValuePosY. The player must not be boxed in or throwing a flashbang. isExplodingBomb
    /// then blocks human placement in ControlBombCreateAndTake.
    /// </summary>
    public void ControlBomb()
    {
        if (myBombsGO.Length > 0 && myBombsGO[0] != null) //if atualBomb is not empty, start controls
        {
            if (!playerMovementClass.isPrisoner && !playerMovementClass.isThrowingFlashBang)
            {
                if (myBombsGO[0].transform.position.y < myBombsGO[0].GetComponent<BombPractice>().minArenaValuePosY)
                {
                    myBombsGO[0].GetComponent<BombPractice>().ExplodeBombManually();
                    playerMovementClass.isExplodingBomb = true;
                }
            }
        }
    }

    /// <summary>
    /// Requires a positive x or y on the joystick and no bomb being pushed before it sets
    /// isRunning.
    /// </summary>
    private void DoRunning(bool newDoRunning)
    {
        if (playerMovementClass.analogJoystickClass.position.x > 0 || playerMovementClass.analogJoystickClass.position.y > 0) //compara o posição do analogico do player, se tiver algum tipo de movimentação o DoRunning é aceito
        {
            if (!playerMovementClass.isPushingBomb)
            {
                playerMovementClass.isRunning = newDoRunning;
            }
        }
    }

    /// <summary>
    /// Needs a bomb in front of the main ray and an available cooldown. The kick sound plays at
    /// once, the force is applied 0.3 seconds later and the next kick is allowed 2 seconds later.
    /// </summary>
    private void ControlCanKick()
    {
        if (canKickBomb)
        {
            if (delayToKick == 1)
            {
                playerAudioManager.StartPlayAudio(PlayerAudioManagerPractice.AudioClipTypes.KICK_BOMB);

                delayToKick = 0;

                StartCoroutine(DoKick());
                StartCoroutine(TimeToKickAgain());

                playerMovementClass.DoKick(canKickBomb);
            }
        }
    }

    /// <summary>
    /// Does nothing until the match reaches GAME_STARTED. Humans are also blocked while exploding a
    /// bomb, kicking, boxed in or dead. The bomb type follows the selected powerup and defaults to
    /// normal.
    /// </summary>
    private void ControlBombCreateAndTake()
    {
        if (gameOfflineManager.GameStatusType == GameOfflineManager.GameStatusTypes.GAME_STARTED)
        {
            switch (PlayerType)
            {
                case PlayerTypes.HUMAN:
                    if (!playerMovementClass.isExplodingBomb && !playerMovementClass.isKickingBomb && !playerMovementClass.isPrisoner && !isDead)
                    {
                        if (actualBombs < playerPowerupManagerClass.MaxBombsPowerup)
                        {
                            if (canCreateBomb && !closeToObjects)
                            {
                                // The gate closes before the coroutine starts, so a second press
                                // before DoCreateBomb ends cannot place another bomb.
                                canCreateBomb = false;

                                BombPractice.BombTypes bombTypeToCreate = BombPractice.BombTypes.BOMB_NORMAL;

                                if (!playerMovementClass.isThrowingFlashBang)
                                {
                                    switch (playerPowerupManagerClass.BombSelectedPowerupType)
                                    {
                                        case PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_NORMAL:
                                            bombTypeToCreate = BombPractice.BombTypes.BOMB_NORMAL;
                                            break;
                                        case PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED:
                                            bombTypeToCreate = BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED;
                                            break;
                                    }

                                    StartCoroutine(DoCreateBomb(bombTypeToCreate));
                                }
                                else
                                    canCreateBomb = true;
                            }
                        }
                    }
                    break;
                case PlayerTypes.IA:

                    // The AI path skips the human movement-state checks. When the AI is at its
                    // bomb limit, it waits for a slot instead.
                    if (actualBombs < playerPowerupManagerClass.MaxBombsPowerup)
                    {
                        if (canCreateBomb && !closeToObjects)
                        {
                            canCreateBomb = false;
                            playerMovementClass.bombCreatedIA = true;

                            BombPractice.BombTypes bombTypeToCreate = BombPractice.BombTypes.BOMB_NORMAL;

                            switch (playerPowerupManagerClass.BombSelectedPowerupType)
                            {
                                case PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_NORMAL:
                                    bombTypeToCreate = BombPractice.BombTypes.BOMB_NORMAL;
                                    break;
                                case PlayerPowerupManagerPractice.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED:
                                    bombTypeToCreate = BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED;
                                    break;
                            }

                            StartCoroutine(DoCreateBomb(bombTypeToCreate));
                        }
                    }
                    else
                    {
                        StartCoroutine(WaitToCreateNewBombIA_Coroutine());
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Sets NONE first so that the later CREATE_BOMB assignment passes the setter's same-value
    /// check. It polls each frame until an explosion lowers actualBombs below the maximum and stops
    /// if the player dies. After a further 0.3 seconds it asks the setter to create a bomb.
    /// </summary>
    private IEnumerator WaitToCreateNewBombIA_Coroutine()
    {
        IACurrentComportamentType = IACurrentComportamentTypes.NONE;
        playerMovementClass.bombCreatedIA = true;

        while (actualBombs >= playerPowerupManagerClass.MaxBombsPowerup)
        {
            if (isDead)
            {
                yield break;
            }

            yield return null;
        }

        yield return new WaitForSeconds(0.3f);

        if (!isDead)
        {
            playerMovementClass.needToWalkAfterCreateBomb = true;
            IACurrentComportamentType = IACurrentComportamentTypes.CREATE_BOMB;
        }
    }

    /// <summary>
    /// Mines and flashbangs have their own counter but share canCreateBomb with normal bombs, so
    /// one cooldown covers both kinds.
    /// </summary>
    private void ControlAdditionalBombsCreateAndTake()
    {
        if (!playerMovementClass.isExplodingBomb && !playerMovementClass.isKickingBomb && !playerMovementClass.isPrisoner && !isDead)
        {
            if (actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup)
            {
                if (canCreateBomb && !closeToObjects)
                {
                    canCreateBomb = false;

                    switch (playerPowerupManagerClass.AdditionalBombSelectedPowerupType)
                    {
                        case PlayerPowerupManagerPractice.AdditionalBombSelectedPowerupTypes.BOMB_MINE:
                            StartCoroutine(DoCreateBomb(BombPractice.BombTypes.BOMB_MINE));
                            break;
                        case PlayerPowerupManagerPractice.AdditionalBombSelectedPowerupTypes.BOMB_FLASHBANG:

                            // A flashbang is refused while one is already being thrown or a bomb
                            // is being pushed, and the gate then reopens at once.
                            if (!playerMovementClass.isThrowingFlashBang && !playerMovementClass.isPushingBomb)
                            {
                                playerMovementClass.isThrowingFlashBang = true;
                                StartCoroutine(DoCreateBomb(BombPractice.BombTypes.BOMB_FLASHBANG));
                            }
                            else
                                canCreateBomb = true;
                            break;
                    }
                }
            }
        }
    }

    #endregion

    #region Dead Functions

    /// <summary>
    /// Two triggers kill the player: the explosion range of a bomb whose bombCauseDamage is set,
    /// and a hurry-up block that is not yet on the ground. The explosion path reads BombPractice
    /// from the collider's parents.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.tag == "BombExplosionRange" && other.GetComponentInParent<BombPractice>().bombCauseDamage)
        {
            DoControlDead(other.GetComponentInParent<BombPractice>(), true);
        }

        if (other.GetComponentInParent<BlockHurryupPractice>() && !other.GetComponentInParent<BlockHurryupPractice>().isOnGround)
        {
            DoControlDead(null, false);
        }
    }

    /// <summary>
    /// ContextMenu makes this callable from the inspector. The death sound plays on every call, but
    /// the isDead guard raises OnDead_Action only once.
    /// </summary>
    [ContextMenu("Dead Test")]
    void DoControlDead(BombPractice bomb, bool killedByBomb)
    {
        playerAudioManager.StartPlayAudio(PlayerAudioManagerPractice.AudioClipTypes.DEAD);

        if (!isDead)
        {
            isDead = true;

            if (killedByBomb)
            {
                if (OnDead_Action != null)
                {
                    OnDead_Action(this, bomb);
                }
            }
            else
            {
                if (OnDead_Action != null)
                {
                    OnDead_Action(this, null);
                }
            }
        }

        fakeShadow.SetActive(false);
        playerAnimatorClass.AnimationType = PlayerAnimatorPractice.AnimationTypes.DEAD;

        // The target is 5 units above the camera. The next line keeps only the yaw, so the body
        // turns toward the camera but stays upright.
        Vector3 dir = Camera.main.transform.position;
        dir = new Vector3(dir.x, dir.y + 5, dir.z);
        transform.LookAt(dir);
        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);
        deadThrowDirection.LookAt(dir);

        // Movement and the capsule are switched off, so input and triggers no longer reach this
        // player.
        playerMovementClass.enabled = false;
        capsuleCollider.enabled = false;

        if (rigidbody != null)
        {
            rigidbody.drag = 0;
        }

        // With its own rigidbody gone, the player moves only as a child of AxisThrowDead.
        Destroy(rigidbody);

        // This aim, 30 units above the camera, replaces the earlier one and sets the launch
        // direction.
        deadThrowDirection.transform.LookAt(new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 30, Camera.main.transform.position.z));
        AxisThrowDead.gameObject.transform.parent = null;
        AxisThrowDead.gameObject.SetActive(true);
        // AxisThrowDead is detached first, so reparenting the player under it cannot create a
        // cycle.
        transform.parent = AxisThrowDead.gameObject.transform;
        AxisThrowDead.velocity = deadThrowDirection.forward * powerThrow;
        randomRotationDead = true;
    }
    #endregion

    /// <summary>
    /// Waits 0.1 seconds, then spawns the prefab at newBombInstantiatePos and stamps its type,
    /// owner ID, owner reference and colour. The gate reopens after a further 0.3 seconds plus
    /// timeToCreateNextBombs; for example, 1 second gives about 1.4 seconds after the request.
    /// </summary>
    private IEnumerator DoCreateBomb(BombPractice.BombTypes bombTypeToCreate)
    {
        yield return new WaitForSeconds(0.1f);

        playerMovementClass.needToWalkAfterCreateBomb = true;

        GameObject bombNewInstance = null;

        bombNewInstance = Instantiate(bombPrefab, newBombInstantiatePos.transform.position, newBombInstantiatePos.transform.rotation);

        bombNewInstance.GetComponent<BombPractice>().BombType = bombTypeToCreate;
        bombNewInstance.GetComponent<BombPractice>().belongPlayerID = playerParameterClass.PlayerID;
        bombNewInstance.GetComponent<BombPractice>().playerGameplayControl = this;

        // A human's bomb takes the colour from GameContext.clothescolor. An AI's bomb takes the
        // colour from its own parameters.
        if (PlayerType == PlayerTypes.HUMAN)
            bombNewInstance.GetComponent<BombPractice>().bombColor = GameContext.clothescolor;//Change bomb color
        else
            bombNewInstance.GetComponent<BombPractice>().bombColor = playerParameterClass.playerColor;

        // Normal and remote bombs take the player's current explosion range. Both mark the player
        // as standing inside the bomb, so no new bomb or push happens until the player leaves it.
        if (bombNewInstance.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_NORMAL)
        {
            bombNewInstance.GetComponent<BombPractice>().explosionRange = playerPowerupManagerClass.explosionRangePowerup;
            isInsideOfBomb = true;
            closeToObjects = true;
        }

        if (bombNewInstance.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED)
        {
            bombNewInstance.GetComponent<BombPractice>().explosionRange = playerPowerupManagerClass.explosionRangePowerup;
            isInsideOfBomb = true;
            closeToObjects = true;
        }

        if (bombNewInstance.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_MINE)
        {
            isInsideOfBomb = true;
            closeToObjects = true;
        }
        
        // A flashbang is not left on the ground. It is held in the hand and thrown by the chained
        // coroutines.
        if (bombNewInstance.GetComponent<BombPractice>().BombType == BombPractice.BombTypes.BOMB_FLASHBANG)
        {
            StartCoroutine(SetParentFlashBang_Coroutine(bombNewInstance));
        }

        // The player can stand inside the new bomb until OnTriggerExit turns collision back on.
        if (bombNewInstance.GetComponent<BoxCollider>())
        {
            bombIgnoringCollision = bombNewInstance;
            Physics.IgnoreCollision(capsuleCollider, bombNewInstance.GetComponent<BoxCollider>(), true);
        }

        // Reset so that the next CREATE_BOMB assignment triggers the setter again.
        IACurrentComportamentType = IACurrentComportamentTypes.NONE;

        yield return new WaitForSeconds(0.3f);

        if (bombNewInstance != null)
        {
        }

        yield return new WaitForSeconds(playerPowerupManagerClass.timeToCreateNextBombs);

        canCreateBomb = true;
        // Set for every player type once the cooldown ends.
        playerMovementClass.IAMovementType = PlayerMovementPractice.IAMovementTypes.WALKING;
    }

    /// <summary>
    /// Parents the flashbang to the hand bone with a fixed local pose. It waits frame by frame
    /// until the bomb has a CapsuleCollider, ignores collision with it, then starts the throw.
    /// </summary>
    private IEnumerator SetParentFlashBang_Coroutine(GameObject bombNewInstance)
    {
        bombNewInstance.transform.parent = handPlayer;
        bombNewInstance.transform.localPosition = new Vector3(-0.03f, 0.264f, 0.135f);
        bombNewInstance.transform.localEulerAngles = new Vector3(119.04f, 45.928f, 163.389f);

        while (!bombNewInstance.GetComponent<CapsuleCollider>())
        {
            yield return null;
        }
        
        Physics.IgnoreCollision(capsuleCollider, bombNewInstance.GetComponent<CapsuleCollider>(), true);

        StartCoroutine(ThrowFlashBang_Coroutine(bombNewInstance));
    }

    /// <summary>
    /// After 0.5 seconds the flashbang is released from the hand and its constraints are cleared.
    /// It is then launched along throwFlashBangDirection at 10 units per second; that transform
    /// comes only from the inspector.
    /// </summary>
    private IEnumerator ThrowFlashBang_Coroutine(GameObject bombNewInstance)
    {
        yield return new WaitForSeconds(0.5f);

        bombNewInstance.transform.parent = null;
        bombNewInstance.GetComponent<BombPractice>().rigidbody.constraints = RigidbodyConstraints.None;
        bombNewInstance.GetComponent<BombPractice>().rigidbody.velocity = throwFlashBangDirection.forward * 10f;
    }

    #region Extras Functions
    /// <summary>
    /// The parameter hides the field of the same name, so the result depends on the argument passed
    /// in.
    /// </summary>
    public bool isHuman(PlayerTypes PlayerType)
    {
        return (PlayerType == PlayerTypes.HUMAN) ? true : false;
    }

    #endregion

    /// <summary>
    /// Kicks whatever atualBomb holds 0.3 seconds after the press, which may have changed since the
    /// press.
    /// </summary>
    private IEnumerator DoKick()
    {
        yield return new WaitForSeconds(0.3f);

        atualBomb.GetComponent<BombPractice>().Kicked(kickBombDirection, kickPower);
    }

    private IEnumerator TimeToKickAgain()
    {
        yield return new WaitForSeconds(2);
        delayToKick = 1;
    }

    /// <summary>
    /// Leaving any bomb trigger clears the placement and inside-bomb flags. For normal and remote
    /// bombs with a BoxCollider, collision is turned back on, and the ignored-bomb reference is
    /// cleared when it matches. Mines keep their collision ignored.
    /// </summary>
    private void OnTriggerExit(Collider other)
    {
        if (other.gameObject.GetComponent<BombPractice>())
        {
            closeToObjects = false;
            isInsideOfBomb = false;
            playerMovementClass.needToWalkAfterCreateBomb = false;

            if (other.GetComponent<BoxCollider>())
            {
                switch (other.gameObject.GetComponent<BombPractice>().BombType)
                {
                    case BombPractice.BombTypes.BOMB_NORMAL:
                    case BombPractice.BombTypes.BOMB_REMOTE_CONTROLLED:

                        if (other.gameObject == bombIgnoringCollision)
                        {
                            bombIgnoringCollision = null;
                        }

                        Physics.IgnoreCollision(capsuleCollider, other.GetComponent<BoxCollider>(), false);
                        break;
                }
            }
        }
    }
}
