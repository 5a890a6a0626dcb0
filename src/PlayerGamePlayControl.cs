/*
 * Drives one networked player in a bomb arena game: bomb, mine and flashbang placement, kicking,
 * pushing, being boxed in, and death, using Unity's legacy NetworkView RPCs. Start wires UI
 * buttons (only on the owning instance) and static bomb and death events, and FixedUpdate raycasts
 * each physics step to find nearby bombs and walls. Placement runs through DoCreateBomb, which
 * spawns over the network and then RPCs the other peers. Bomb creation and explosion events keep
 * the actualBombs and actualMines counters and the remaining-count labels in step. Deaths are
 * decided on the server in OnTriggerEnter and replayed on the other peers by RPC.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;
using TMPro;

public class PlayerGamePlayControl : MonoBehaviour
{
    [SerializeField] PlayerMovement playerMovementClass;
    [SerializeField] PlayerAnimator playerAnimatorClass;
    [SerializeField] public PlayerPowerupManager playerPowerupManagerClass;
    [SerializeField] public PlayerParameters playerParameterClass;
    [SerializeField] PlayerAudioManager playerAudioManager;
    [SerializeField] private GameOnlineManager m_GameOnlineManager;
    /// <summary>
    /// Exposes the serialized manager reference. Start overwrites it with whatever FindObjectOfType
    /// returns.
    /// </summary>
    public GameOnlineManager GameOnlineManager { get { return m_GameOnlineManager; } set { m_GameOnlineManager = value; } }
    PrincipalMenuManager principalMenuManager;
    CapsuleCollider capsuleCollider;
    /// <summary>
    /// Public so other components can reach the body. DoControlDead destroys it, so it is gone
    /// after death.
    /// </summary>
    public Rigidbody rigidbody;

    #region Buttons Controller
    [Header("Button Remote Controlled Bomb Blue")]
    [SerializeField] public Button button1;
    [Header("Button Old Run Blue")]
    [SerializeField] public Button button2;
    [SerializeField] EventTrigger eventTriggerButton2;
    [Header("Button Kick Bomb Blue")]
    [SerializeField] public Button button3;
    [Header("Button Create Bomb Red")]
    [SerializeField] public Button button4;
    [Header("Button Create Mine Green")]
    [SerializeField] public Button button5;
    /// <summary>
    /// Holds sprites for the mine button. Nothing in this class reads them.
    /// </summary>
    [SerializeField] public Sprite[] button5Sprites;
    [Space]
    [SerializeField] public TextMeshProUGUI remainBombsText;
    [SerializeField] public TextMeshProUGUI remainMinesText;
    #endregion

    #region Player References
    [Header("Objects")]
    [SerializeField] GameObject remoteControlGO;

    [Header("Player Reference")]
    [SerializeField] public GameObject bombPrefab;
    /// <summary>
    /// Every object tagged "Bomb", refreshed whenever a bomb is created or explodes. FixedUpdate
    /// compares raycast hits against this array.
    /// </summary>
    [SerializeField] public GameObject[] bombsGO;
    /// <summary>
    /// This player's remote-controlled bombs whose ExplosionTime is above 0.05. ControlBomb
    /// detonates only the first entry.
    /// </summary>
    [SerializeField] public GameObject[] myBombsGO;
    /// <summary>
    /// The bomb most recently matched by the front raycasts. Kicking, both locally and through
    /// OnlineKickBomb, acts on this object.
    /// </summary>
    public GameObject atualBomb;
    RaycastHit rayGODone;
    /// <summary>
    /// Set when a bomb is placed and cleared when the player's trigger leaves a bomb. While it is
    /// true, no new bomb or mine can be created.
    /// </summary>
    [SerializeField] bool closeToObjects;
    [SerializeField] Transform newBombInstantiatePos;

    Transform rayStartPoint;
    [SerializeField] Transform rayStartPoint2;
    [SerializeField] Transform rayStartPoint3;
    [SerializeField] Transform rayStartPoint4;
    [SerializeField] Transform rayStartPoint5;
    [SerializeField] bool rayStartPointIsCollidingWithBomb;
    [SerializeField] bool rayStartPoint2IsCollidingWithBomb;
    [SerializeField] bool rayStartPoint3IsCollidingWithBomb;
    [SerializeField] bool rayStartPoint4IsCollidingWithBomb;
    [SerializeField] bool rayStartPoint5IsCollidingWithBomb;
    [SerializeField] Transform kickBombDirection;
    [SerializeField] Transform handPlayer;
    [SerializeField] Transform throwFlashBangDirection;
    [SerializeField] Transform DropBombAfterCreateDirection;
    #endregion

    #region Player Powerups And Control
    [Header("Powerups")]
    [SerializeField] bool canCreateBomb;
    [SerializeField] float kickPower = 1;
    bool canPushBomb;
    bool canTakeBomb;
    bool canKickBomb;
    public bool isDead;
    /// <summary>
    /// Normal and remote-controlled bombs currently live for this player. They are counted only on
    /// the owning instance and capped at MaxBombsPowerup.
    /// </summary>
    [SerializeField] public int actualBombs;
    /// <summary>
    /// Mines and flashbangs currently live, capped at maxAdditionalBombsPowerup.
    /// </summary>
    [SerializeField] public int actualMines;
    #endregion

    #region PlayerComportaments
    [Header("Delay")]
    [SerializeField] int delayToKick;
    int delayToCreateNewBomb;

    [Header("DeadComportaments")]
    [SerializeField] Transform deadThrowDirection;
    [SerializeField] int powerThrow;
    /// <summary>
    /// Once set by DoControlDead, FixedUpdate spins AxisThrowDead every physics step.
    /// </summary>
    [SerializeField] bool randomRotationDead;
    [SerializeField] Rigidbody AxisThrowDead;
    [SerializeField] public NetworkView networkView;
    #endregion

    #region Others
    [Header("FakeShadow")]
    [SerializeField] GameObject fakeShadow;
    #endregion

    #region PrisonerEffect
    [Header("PrisonerEffect")]
    [SerializeField] float prisonerRayDistance;
    [SerializeField] Transform prisonerFront;
    [SerializeField] Transform prisonerRear;
    [SerializeField] Transform prisonerLeft;
    [SerializeField] Transform prisonerRight;
    [SerializeField] bool collidingPrisonerFront;
    [SerializeField] bool collidingPrisonerRear;
    [SerializeField] bool collidingPrisonerLeft;
    [SerializeField] bool collidingPrisonerRight;
    #endregion

    #region Events
    /// <summary>
    /// Static, so one invocation list is shared by every player instance. Each instance subscribes
    /// OnSomePlayerDead and hears every death.
    /// </summary>
    public static System.Action<PlayerGamePlayControl, Bomb> OnDead_Action;
    #endregion

    /// <summary>
    /// True while the player still stands in the bomb it just placed. That bomb must not be treated
    /// as one being pushed.
    /// </summary>
    [SerializeField] bool isInsideOfBomb;
    /// <summary>
    /// The freshly placed bomb whose collision with this player is ignored. OnTriggerExit clears it
    /// when the player walks out.
    /// </summary>
    [SerializeField] GameObject bombIgnoringCollision;

    private void LateUpdate()
    {
        // Keeps the shadow under the player on the XZ plane at a fixed height of 0.02, so it does
        // not rise when the body is thrown after death.
        fakeShadow.transform.position = new Vector3(transform.position.x, 0.02f, transform.position.z);
    }
    // Start is called before the first frame update
    void Start()
    {
        // Children are looked up by fixed hierarchy paths. Renaming any of these objects makes the
        // lookups return null.
        canCreateBomb = true;
        networkView = GetComponent<NetworkView>();
        principalMenuManager = FindObjectOfType<PrincipalMenuManager>();
        delayToKick = 1;
        playerMovementClass = GetComponent<PlayerMovement>();
        playerAnimatorClass = GetComponent<PlayerAnimator>();
        playerPowerupManagerClass = GetComponent<PlayerPowerupManager>();
        playerParameterClass = GetComponent<PlayerParameters>();
        playerAudioManager = GetComponent<PlayerAudioManager>();
        capsuleCollider = GetComponent<CapsuleCollider>();
        m_GameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;
        rigidbody = GetComponent<Rigidbody>();
        deadThrowDirection = GameObject.Find("Directions/DeadPlayersThrowDirection").transform;
        handPlayer = transform.Find("Parent/rig/root/MCH-upper_arm.fk.R.socket2/upper_arm.fk.R/MCH-upper_arm_antistr.fk.R/forearm.fk.R/MCH-forearm_antistr.fk.R/hand.fk.R");
        rayStartPoint = transform.Find("Directions/RayStartPoint");
        kickBombDirection = transform.Find("Directions/KickBombDirection");
        DropBombAfterCreateDirection = transform.Find("Directions/DropBombAfterCreateDirection");
        // Only the local player's instance owns the touch buttons, the HUD labels and the
        // max-bombs event. Remote copies skip this so they do not hijack the shared UI.
        if (networkView.isMine)
        {
            ReferenceButton1();
            ReferenceButton3();
            ReferenceButton4();
            ReferenceButton5();
            // The handler signature must match the event as (Bomb, int). A null bomb makes it
            // write the normal-bomb label.
            PlayerPowerupManager.OnChangeMaxBombs_Action += SetBombAndMinesRemaining;
        }

        // These static subscriptions hold a reference to this instance, so OnDestroy must remove
        // them.
        Bomb.OnNewBomb += OnNewBombCreated;
        Bomb.OnBombExploded += OnBombExploded;
        OnDead_Action += OnSomePlayerDead;
        // Players must pass through each other. Collisions are turned off only once the game has
        // started, when all player objects are expected to exist.
        StartCoroutine(IgnorePhysicsFromOthersPlayers());
    }
    IEnumerator IgnorePhysicsFromOthersPlayers()
    {
        while (this.GameOnlineManager.GameStatusType != GameOnlineManager.GameStatusTypes.GAME_STARTED) yield return null;
        PlayerGamePlayControl[] playerGamePlayControlArray = FindObjectsOfType(typeof(PlayerGamePlayControl)) as PlayerGamePlayControl[];
        if (playerGamePlayControlArray != null)
            foreach (PlayerGamePlayControl playerGamePlayControlClass in playerGamePlayControlArray)
                Physics.IgnoreCollision(capsuleCollider, playerGamePlayControlClass.capsuleCollider);
    }
    private void OnDestroy()
    {
        // Mirrors Start: removes exactly the handlers that were added, including the owner-only
        // one.
        if (networkView.isMine)
        {
            PlayerPowerupManager.OnChangeMaxBombs_Action -= SetBombAndMinesRemaining;
        }

        Bomb.OnNewBomb -= OnNewBombCreated;
        Bomb.OnBombExploded -= OnBombExploded;
        OnDead_Action -= OnSomePlayerDead;
    }
    #region Bombs Controller
    /// <summary>
    /// Runs on every player instance for every exploding bomb. The owner's own bombs free up a
    /// slot, and other players' flashbangs blind it.
    /// </summary>
    private void OnBombExploded(Bomb bomb)
    {
        if (networkView.isMine)
        {
            // Mines and flashbangs share the actualMines counter. Example:
            // maxAdditionalBombsPowerup 2 with actualMines 2 becomes 1, and the label shows 1.
            if (bomb.playerGameplayControl == this)
            {
                switch (bomb.BombType)
                {
                    case Bomb.BombTypes.BOMB_NORMAL:
                    case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                        this.actualBombs--;
                        SetBombAndMinesRemaining(bomb, playerPowerupManagerClass.MaxBombsPowerup - this.actualBombs);
                        break;
                    case Bomb.BombTypes.BOMB_MINE:
                    case Bomb.BombTypes.BOMB_FLASHBANG:
                        this.actualMines--;
                        SetBombAndMinesRemaining(bomb, playerPowerupManagerClass.maxAdditionalBombsPowerup - this.actualMines);
                        break;
                }
            }
            else
            {
                switch (bomb.BombType)
                {
                    case Bomb.BombTypes.BOMB_FLASHBANG:
                        switch (playerPowerupManagerClass.IgnoreFlashBangPowerupType)
                        {
                            case PlayerPowerupManager.IgnoreFlashBangPowerupTypes.NONE:
                                // The guard stops a second flashbang from starting another wait
                                // coroutine while the player is still blind.
                                if (!playerMovementClass.IsBlindByFlashBang)
                                {
                                    playerMovementClass.IsBlindByFlashBang = true;
                                    FlashBangEffect flashBangEffect = (FlashBangEffect)FindObjectOfType(typeof(FlashBangEffect));
                                    StartCoroutine(WaitFlashBangEffectFinish(flashBangEffect));
                                }
                                break;
                            case PlayerPowerupManager.IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG:
                                break;
                        }
                        break;
                }
            }
        }
        // Turns off collision with the exploding bomb so its remains cannot block or push this
        // player.
        if (bomb.GetComponent<Collider>()) Physics.IgnoreCollision(capsuleCollider, bomb.GetComponent<Collider>(), true);

        this.bombsGO = GameObject.FindGameObjectsWithTag("Bomb");
        // Rebuilds both bomb lists from the scene so FixedUpdate and ControlBomb no longer see the
        // exploded bomb.
        List<GameObject> myObjects = (from x in this.bombsGO.ToList() select x.GetComponent<Bomb>().gameObject).ToList()
                                        .Where(x => x.gameObject.GetComponent<Bomb>().playerGameplayControl == this
                                                && x.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED
                                                && x.gameObject.GetComponent<Bomb>().ExplosionTime > 0.05f).ToList();
        this.myBombsGO = myObjects.ToArray();
    }
    IEnumerator WaitFlashBangEffectFinish(FlashBangEffect flashBangEffect)
    {
        while (flashBangEffect.isPlayingEffect) yield return null;
        playerMovementClass.IsBlindByFlashBang = false;
    }
    void OnNewBombCreated(Bomb bomb)
    {
        // Ownership is not known yet at this point, so checking it is deferred to a coroutine.
        StartCoroutine(CheckBombBelongMe(bomb));
    }
    IEnumerator CheckBombBelongMe(Bomb bomb)
    {
        while (bomb.belongPlayerID == 0) yield return null;
        if (networkView.isMine)
        {
            if (bomb.playerGameplayControl == this)
            {
                switch (bomb.BombType)
                {
                    case Bomb.BombTypes.BOMB_NORMAL:
                    case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                        // The count is clamped at the cap. Example: MaxBombsPowerup 3 and
                        // actualBombs 2 gives 3, and the label then shows 0.
                        if (actualBombs < playerPowerupManagerClass.MaxBombsPowerup)
                        {
                            actualBombs += 1;
                        }
                        SetBombAndMinesRemaining(bomb, playerPowerupManagerClass.MaxBombsPowerup - this.actualBombs);
                        break;
                    case Bomb.BombTypes.BOMB_MINE:
                        if (actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup)
                        {
                            actualMines += 1;
                        }
                        SetBombAndMinesRemaining(bomb, playerPowerupManagerClass.maxAdditionalBombsPowerup - this.actualMines);
                        break;
                    case Bomb.BombTypes.BOMB_FLASHBANG:
                        if (actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup)
                        {
                            actualMines += 1;
                        }
                        SetBombAndMinesRemaining(bomb, playerPowerupManagerClass.maxAdditionalBombsPowerup - this.actualMines);
                        break;
                }
            }
        }

        // The lists are refreshed on every instance, not only the owner, so remote copies also see
        // new bombs in FixedUpdate.
        this.bombsGO = GameObject.FindGameObjectsWithTag("Bomb");
        List<GameObject> myObjects = (from x in this.bombsGO.ToList() select x.GetComponent<Bomb>().gameObject).ToList()
                                        .Where(x => x.gameObject.GetComponent<Bomb>().playerGameplayControl == this
                                                && x.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED
                                                && x.gameObject.GetComponent<Bomb>().ExplosionTime > 0.05f).ToList();
        this.myBombsGO = myObjects.ToArray();
    }
    /// <summary>
    /// Routes the count to the bomb label or the mine label by bomb type, and shows 0 for any
    /// negative value.
    /// </summary>
    public void SetBombAndMinesRemaining(Bomb bomb, int valueRemaining)
    {
        if (bomb != null)
        {
            switch (bomb.BombType)
            {
                case Bomb.BombTypes.BOMB_NORMAL:
                case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                    this.remainBombsText.text = valueRemaining < 0 ? 0.ToString() : valueRemaining.ToString();
                    break;
                case Bomb.BombTypes.BOMB_MINE:
                case Bomb.BombTypes.BOMB_FLASHBANG:
                    this.remainMinesText.text = valueRemaining < 0 ? 0.ToString() : valueRemaining.ToString();
                    break;
            }
        }
        else
        {
            this.remainBombsText.text = valueRemaining < 0 ? 0.ToString() : valueRemaining.ToString();
        }
    }
    private void HasANewBomb()
    {
        bombsGO = FindObjectsOfType(typeof(Bomb)) as GameObject[];
    }
    /// <summary>
    /// Fires for every death on every instance. Points are added only on the owning instance of the
    /// player whose bomb killed someone else.
    /// </summary>
    private void OnSomePlayerDead(PlayerGamePlayControl playerGamePlayControl, Bomb bomb)
    {
        if (bomb != null && playerGamePlayControl != this && bomb.playerGameplayControl == this && networkView.isMine)
        {
            this.GameOnlineManager.ScoreManager.OnSetPointsExplodeOponent(playerParameterClass.PlayerLevel, playerGamePlayControl.playerParameterClass.PlayerLevel);
        }
    }
    #endregion

    void FixedUpdate()
    {
        // The remote control prop is shown only while the detonation animation plays.
        if (playerAnimatorClass.isPlayingAnimationExplodingBomb)
        {
            remoteControlGO.SetActive(true);
        }
        else
        {
            remoteControlGO.SetActive(false);
        }
        // With no bombs in the scene, the else branch clears every push and kick flag.
        if (bombsGO.Length > 0)
        {
            for (int counter = 0; counter < bombsGO.Length; counter++)
            {
                // Only the first ray is limited to the Bomb layer, and only it decides
                // canKickBomb. The other four rays hit any layer and only mark that something
                // blocks movement.
                LayerMask layerMask = 1 << LayerMask.NameToLayer("Bomb");
                if (Physics.Raycast(rayStartPoint.transform.position, rayStartPoint.transform.forward, out rayGODone, 0.55f, layerMask))
                {
                    // atualBomb persists across loop iterations. After the loop, each flag
                    // reflects whether its ray hit the last bomb stored in atualBomb.
                    if (rayGODone.collider.gameObject == bombsGO[counter])
                    {
                        atualBomb = bombsGO[counter];
                    }
                    if (rayGODone.collider.gameObject == atualBomb)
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
                if (Physics.Raycast(rayStartPoint2.transform.position, rayStartPoint2.transform.forward, out rayGODone, 0.55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[counter])
                    {
                        atualBomb = bombsGO[counter];
                    }
                    if (rayGODone.collider.gameObject == atualBomb)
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

                if (Physics.Raycast(rayStartPoint3.transform.position, rayStartPoint3.transform.forward, out rayGODone, 0.55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[counter])
                    {
                        atualBomb = bombsGO[counter];
                    }
                    if (rayGODone.collider.gameObject == atualBomb)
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

                if (Physics.Raycast(rayStartPoint4.transform.position, rayStartPoint4.transform.forward, out rayGODone, 0.55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[counter])
                    {
                        atualBomb = bombsGO[counter];
                    }
                    if (rayGODone.collider.gameObject == atualBomb)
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

                if (Physics.Raycast(rayStartPoint5.transform.position, rayStartPoint5.transform.forward, out rayGODone, 0.55f))
                {
                    if (rayGODone.collider.gameObject == bombsGO[counter])
                    {
                        atualBomb = bombsGO[counter];
                    }
                    if (rayGODone.collider.gameObject == atualBomb)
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
            }

            if (!playerMovementClass.isWalking && !playerMovementClass.isRunning)
            {
                rayStartPointIsCollidingWithBomb = false;
                rayStartPoint2IsCollidingWithBomb = false;
                rayStartPoint3IsCollidingWithBomb = false;
                rayStartPoint4IsCollidingWithBomb = false;
                rayStartPoint5IsCollidingWithBomb = false;
                playerMovementClass.isNeedToReduceSpeed = false;
            }

            // If any of the five rays touches the bomb, decide whether it is being pushed.
            if (rayStartPointIsCollidingWithBomb || rayStartPoint2IsCollidingWithBomb || rayStartPoint3IsCollidingWithBomb || rayStartPoint4IsCollidingWithBomb || rayStartPoint5IsCollidingWithBomb)
            {
                // A hit on the bomb just placed, the one still in bombIgnoringCollision, means the
                // player is standing inside it rather than pushing it.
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
                    // Only normal and remote-controlled bombs can be pushed. Speed is reduced
                    // unless the CAN_PUSHING powerup is active.
                    switch (atualBomb.GetComponent<Bomb>().BombType)
                    {
                        case Bomb.BombTypes.BOMB_NORMAL:
                        case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                            playerMovementClass.isPushingBomb = true;
                            switch (playerPowerupManagerClass.pushingPowerupType)
                            {
                                case PlayerPowerupManager.PushingPowerupTypes.NORMAL:
                                    playerMovementClass.isNeedToReduceSpeed = true;
                                    break;
                                case PlayerPowerupManager.PushingPowerupTypes.CAN_PUSHING:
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
            rayStartPointIsCollidingWithBomb = false;
            rayStartPoint2IsCollidingWithBomb = false;
            rayStartPoint3IsCollidingWithBomb = false;
            rayStartPoint4IsCollidingWithBomb = false;
            rayStartPoint5IsCollidingWithBomb = false;
            playerMovementClass.isNeedToReduceSpeed = false;
            canKickBomb = false;
        }

        if (randomRotationDead)
        {
            AxisThrowDead.AddTorque((-transform.right) * 150);
        }
        #region Prisoner
        // The mask covers bombs, blocks, hurry-up blocks and arena colliders. These rays only run
        // on the owner, and only without the CAN_PUSHING powerup.
        LayerMask layerMaskPrisoner = (1 << LayerMask.NameToLayer("Bomb") | 1 << LayerMask.NameToLayer("Blocks") | 1 << LayerMask.NameToLayer("HurryupBlocks") | 1 << LayerMask.NameToLayer("CollidersArena"));
        if (networkView.isMine && playerPowerupManagerClass.pushingPowerupType != PlayerPowerupManager.PushingPowerupTypes.CAN_PUSHING)
        {
            if (Physics.Raycast(prisonerFront.transform.position, prisonerFront.transform.forward, out rayGODone, prisonerRayDistance, layerMaskPrisoner))
            {
                // A non-bomb hit always blocks. A bomb blocks if it is normal with ExplosionTime
                // below 1, or if it is remote-controlled or a mine. A flashbang never blocks, and
                // neither does a normal bomb at 1 or above.
                if (rayGODone.collider.gameObject.GetComponent<Bomb>())
                {
                    if (((rayGODone.collider.gameObject.GetComponent<Bomb>().ExplosionTime < 1f && rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED || rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_MINE)))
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

            if (Physics.Raycast(prisonerRear.transform.position, prisonerRear.transform.forward, out rayGODone, prisonerRayDistance, layerMaskPrisoner))
            {
                // The rear ray also filters by tag. A hit with any other tag leaves
                // collidingPrisonerRear at its previous value.
                if (rayGODone.collider.tag == "Bomb" || rayGODone.collider.tag == "CollidersArena" || rayGODone.collider.tag == "Blocks")
                {
                    if (rayGODone.collider.gameObject.GetComponent<Bomb>())
                    {
                        if (((rayGODone.collider.gameObject.GetComponent<Bomb>().ExplosionTime < 1f && rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED || rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_MINE)))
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

            if (Physics.Raycast(prisonerRight.transform.position, prisonerRight.transform.forward, out rayGODone, prisonerRayDistance, layerMaskPrisoner))
            {
                if (rayGODone.collider.gameObject.GetComponent<Bomb>())
                {
                    if (((rayGODone.collider.gameObject.GetComponent<Bomb>().ExplosionTime < 1f && rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED || rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_MINE)))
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

            if (Physics.Raycast(prisonerLeft.transform.position, prisonerLeft.transform.forward, out rayGODone, prisonerRayDistance, layerMaskPrisoner))
            {
                if (rayGODone.collider.gameObject.GetComponent<Bomb>())
                {
                    if (((rayGODone.collider.gameObject.GetComponent<Bomb>().ExplosionTime < 1f && rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_NORMAL)
                        || (rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_REMOTE_CONTROLLED || rayGODone.collider.gameObject.GetComponent<Bomb>().BombType == Bomb.BombTypes.BOMB_MINE)))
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

            // The player is a prisoner only when all four sides are blocked. Prisoners cannot
            // place bombs, mines or flashbangs, or detonate bombs.
            if (collidingPrisonerFront && collidingPrisonerRear && collidingPrisonerLeft && collidingPrisonerRight)
            {
                playerMovementClass.isPrisoner = true;
            }
            else
            {
                playerMovementClass.isPrisoner = false;
            }
        }
        #endregion
    }
    #region ButtonsTapController
    void ReferenceButton1()
    {
        // Looks up the scene's touch button by name, hides it and binds it to remote detonation.
        button1 = GameObject.Find("TouchButton1").GetComponent<Button>(); button1.gameObject.SetActive(false);
        button1.onClick.AddListener(delegate { ControlBomb(); });
    }
    void ReferenceButton2()
    {
        button2 = GameObject.Find("TouchButton2").GetComponent<Button>();
        eventTriggerButton2 = GameObject.Find("TouchButton2").gameObject.GetComponent<EventTrigger>();
        EventTrigger.Entry entry = new EventTrigger.Entry();
        EventTrigger.Entry entry2 = new EventTrigger.Entry();
        entry.eventID = EventTriggerType.PointerDown;
        entry2.eventID = EventTriggerType.PointerUp;
        // Running is driven by press and release instead of click, through entries added to the
        // button's EventTrigger.
        entry.callback.AddListener((eventData) => { DoRunning(playerMovementClass.isRunning = true); });
        entry2.callback.AddListener((eventData) => { DoRunning(playerMovementClass.isRunning = false); });
        eventTriggerButton2.triggers.Add(entry);
        eventTriggerButton2.triggers.Add(entry2);
        button2.gameObject.SetActive(false);
    }
    void ReferenceButton3()
    {
        button3 = GameObject.Find("TouchButton3").GetComponent<Button>();
        button3.onClick.AddListener(delegate { ControlCanKick(); });
        button3.gameObject.SetActive(false);
    }
    void ReferenceButton4()
    {
        button4 = GameObject.Find("TouchButton4").GetComponent<Button>();
        // The bomb button stays visible, and its label starts at the full bomb allowance.
        remainBombsText = GameObject.Find("BombsRemaining").GetComponent<TextMeshProUGUI>(); remainBombsText.text = playerPowerupManagerClass.MaxBombsPowerup.ToString();
        button4.onClick.AddListener(delegate { ControlBombCreateAndTake(); });
    }
    void ReferenceButton5()
    {
        button5 = GameObject.Find("TouchButton5").GetComponent<Button>();
        remainMinesText = GameObject.Find("AdditionalBombsRemaining").GetComponent<TextMeshProUGUI>(); remainMinesText.text = playerPowerupManagerClass.maxAdditionalBombsPowerup.ToString();
        button5.gameObject.SetActive(false);
        button5.onClick.AddListener(delegate { ControlAdditionalBombsCreateAndTake(); });
    }
    void ControlBomb()
    {
        // Only the oldest listed remote bomb is detonated, and only while the player is neither
        // boxed in nor throwing a flashbang.
        if (this.myBombsGO.Length > 0 && this.myBombsGO[0] != null && !playerMovementClass.isPrisoner && !playerMovementClass.isThrowingFlashBang)
        {
            // The bomb is detonated only while its height is below the bomb's minArenaValuePosY.
            if (this.myBombsGO[0].transform.position.y < this.myBombsGO[0].GetComponent<Bomb>().minArenaValuePosY)
            {
                this.myBombsGO[0].GetComponent<Bomb>().ExplodeBombManually();
                playerMovementClass.isExplodingBomb = true;
            }
        }
    }
    void DoRunning(bool newDoRunning)
    {
        // Running can change only while the joystick has a positive x or y component, and never
        // while pushing a bomb.
        if (playerMovementClass.analogJoystickClass.position.x > 0 || playerMovementClass.analogJoystickClass.position.y > 0)
        {
            if (!playerMovementClass.isPushingBomb)
                playerMovementClass.isRunning = newDoRunning;
        }
    }
    void ControlCanKick()
    {
        if (canKickBomb)
        {
            // Starts the two-second cooldown, the delayed kick, and the movement-side kick
            // together.
            if (delayToKick == 1)
            {
                playerAudioManager.StartPlayAudio(PlayerAudioManager.AudioClipTypes.KICK_BOMB);
                delayToKick = 0;
                StartCoroutine(DoKick());
                StartCoroutine(TimeToKickAgain());
                playerMovementClass.DoKick(canKickBomb);
            }
        }
    }
    void ControlBombCreateAndTake()
    {
        // Every precondition must hold: the match has started, the player is not detonating,
        // kicking, boxed in or dead, a bomb slot is free, the cooldown is over, and the player is
        // not standing in a bomb.
        if (m_GameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED && !playerMovementClass.isExplodingBomb && !playerMovementClass.isKickingBomb && !playerMovementClass.isPrisoner && !isDead && this.actualBombs < playerPowerupManagerClass.MaxBombsPowerup && canCreateBomb && !closeToObjects)
        {
            canCreateBomb = false;

            Bomb.BombTypes bombTypeToCreate = Bomb.BombTypes.BOMB_NORMAL;
            // While a flashbang is being thrown, the cooldown flag is restored at once, so the
            // press is simply dropped.
            if (!playerMovementClass.isThrowingFlashBang)
            {
                // Any other selected type leaves the default of BOMB_NORMAL.
                switch (playerPowerupManagerClass.BombSelectedPowerupType)
                {
                    case PlayerPowerupManager.BombSelectedPowerupTypes.BOMB_NORMAL:
                        bombTypeToCreate = Bomb.BombTypes.BOMB_NORMAL;
                        break;
                    case PlayerPowerupManager.BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED:
                        bombTypeToCreate = Bomb.BombTypes.BOMB_REMOTE_CONTROLLED;
                        break;
                    default:
                        break;
                }
                StartCoroutine(DoCreateBomb(bombTypeToCreate));
            }
            else
            {
                canCreateBomb = true;
            }

        }
    }
    void ControlAdditionalBombsCreateAndTake()
    {
        if (m_GameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED && !playerMovementClass.isExplodingBomb && !playerMovementClass.isKickingBomb && !playerMovementClass.isPrisoner && !isDead &&
            this.actualMines < playerPowerupManagerClass.maxAdditionalBombsPowerup && canCreateBomb && !closeToObjects)
        {
            canCreateBomb = false;

            switch (playerPowerupManagerClass.AdditionalBombSelectedPowerupType)
            {
                case PlayerPowerupManager.AdditionalBombSelectedPowerupTypes.BOMB_MINE:
                    StartCoroutine(DoCreateBomb(Bomb.BombTypes.BOMB_MINE));
                    break;
                case PlayerPowerupManager.AdditionalBombSelectedPowerupTypes.BOMB_FLASHBANG:
                    // Raising isThrowingFlashBang here blocks normal bombs and remote detonation
                    // until the throw is handled elsewhere.
                    if (!playerMovementClass.isThrowingFlashBang && !playerMovementClass.isPushingBomb)
                    {
                        playerMovementClass.isThrowingFlashBang = true;
                        StartCoroutine(DoCreateBomb(Bomb.BombTypes.BOMB_FLASHBANG));
                    }
                    else
                    {
                        canCreateBomb = true;
                    }
                    break;
                default:
                    break;
            }
        }
    }
    #endregion
    #region Online
    void OnTriggerEnter(Collider other)
    {
        // Only the server decides deaths. It applies the death locally and then tells the other
        // peers which bomb caused it.
        if (other.gameObject.tag == "BombExplosionRange" && other.GetComponentInParent<Bomb>().bombCauseDamage && Network.isServer)
        {
            DoControlDead(other.GetComponentInParent<Bomb>(), true);
            NetworkView bombNetworkView = other.GetComponentInParent<NetworkView>();
            this.networkView.RPC("OnlineSendDeadByBomb", RPCMode.Others, bombNetworkView.viewID);
        }
        // A hurry-up block kills only while it is still falling, before isOnGround is set.
        if (other.GetComponentInParent<BlockHurryup>() && !other.GetComponentInParent<BlockHurryup>().isOnGround && Network.isServer)
        {
            DoControlDead(null, false);
            this.networkView.RPC("OnlineSendDeadByHurryupBlock", RPCMode.Others);
        }
    }
    [ContextMenu("Dead Test")]

    #endregion
    void DoControlDead(Bomb bomb, bool killedByBomb)
    {
        // The death sound plays on every call. The event fires only on the first, so repeated hits
        // do not score twice.
        playerAudioManager.StartPlayAudio(PlayerAudioManager.AudioClipTypes.DEAD);
        if (!isDead)
        {
            isDead = true;
            if (killedByBomb)
            {
                if (OnDead_Action != null) OnDead_Action(this, bomb);
            }
            else
            {
                if (OnDead_Action != null) OnDead_Action(this, null);
            }
        }
        #region fakeShadow
        fakeShadow.SetActive(false);
        #endregion
        playerAnimatorClass.AnimationType = PlayerAnimator.AnimationTypes.DEAD;
        Vector3 lookAtCameraPosition = Camera.main.transform.position;
        // Aims 5 units above the camera and then keeps only the yaw, so the body turns toward the
        // camera without tilting.
        lookAtCameraPosition = new Vector3(lookAtCameraPosition.x, lookAtCameraPosition.y + 5, lookAtCameraPosition.z);
        transform.LookAt(lookAtCameraPosition);
        transform.localEulerAngles = new Vector3(0, transform.localEulerAngles.y, 0);
        deadThrowDirection.LookAt(lookAtCameraPosition);
        // Movement, the player collider and network syncing are turned off so the thrown body no
        // longer affects gameplay or other peers.
        playerMovementClass.enabled = false;
        capsuleCollider.enabled = false;
        GetComponent<NetworkSyncInGame>().enabled = false;
        if (rigidbody != null)
        {
            rigidbody.drag = 0;
        }
        Destroy(rigidbody);
        // This second aim, 30 units above the camera, replaces the one set a few lines earlier and
        // sets the launch direction.
        deadThrowDirection.transform.LookAt(new Vector3(Camera.main.transform.position.x, Camera.main.transform.position.y + 30, Camera.main.transform.position.z));
        AxisThrowDead.gameObject.transform.parent = null;
        AxisThrowDead.gameObject.SetActive(true);
        // The player is re-parented under the freed AxisThrowDead body and launched along
        // deadThrowDirection at powerThrow speed.
        transform.parent = AxisThrowDead.gameObject.transform;
        AxisThrowDead.velocity = deadThrowDirection.forward * powerThrow;
        randomRotationDead = true;
    }
    #region New Bomb
    IEnumerator DoCreateBomb(Bomb.BombTypes bombTypeToCreate)
    {
        // The short delay lets the movement state settle before spawning. All remaining work
        // happens only on the owning peer.
        yield return new WaitForSeconds(0.1f);
        GameObject bombNewInstance = null;
        if (networkView.isMine)
        {
            this.GameOnlineManager.ScoreManager.OnSetPointsCreateBomb();
            // Network.Instantiate creates the bomb on every peer. The fields set below are set
            // only on this peer's copy, which is why the RPCs below are needed.
            bombNewInstance = Network.Instantiate(bombPrefab, newBombInstantiatePos.transform.position, newBombInstantiatePos.transform.rotation, 0) as GameObject;
            //Player pertencente a bomba
            bombNewInstance.GetComponent<Bomb>().BombType = bombTypeToCreate;
            // Setting a non-zero ID releases CheckBombBelongMe on this peer, which then counts the
            // bomb.
            bombNewInstance.GetComponent<Bomb>().belongPlayerID = playerParameterClass.PlayerID;
            bombNewInstance.GetComponent<Bomb>().playerGameplayControl = this;
            bombNewInstance.GetComponent<Bomb>().bombColor = GameContext.clothescolor;
            switch (bombTypeToCreate)
            {
                case Bomb.BombTypes.BOMB_NORMAL:
                    bombNewInstance.GetComponent<Bomb>().explosionRange = playerPowerupManagerClass.explosionRangePowerup;
                    isInsideOfBomb = true;
                    closeToObjects = true;
                    break;
                case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                    bombNewInstance.GetComponent<Bomb>().explosionRange = playerPowerupManagerClass.explosionRangePowerup;
                    isInsideOfBomb = true;
                    closeToObjects = true;
                    break;
                // Mines keep the prefab's explosion range. The powerup range applies only to
                // normal and remote-controlled bombs.
                case Bomb.BombTypes.BOMB_MINE:
                    isInsideOfBomb = true;
                    closeToObjects = true;
                    break;
                case Bomb.BombTypes.BOMB_FLASHBANG:
                    // Flashbangs skip closeToObjects. Every peer, including this one, attaches the
                    // flashbang to the player's hand.
                    this.networkView.RPC("SetParentFlashBangOnline", RPCMode.All, bombNewInstance.GetComponent<NetworkView>().viewID);
                    break;
                default:
                    break;
            }
            if (bombNewInstance.GetComponent<BoxCollider>())
            {
                // The player starts inside its new bomb, so collision with it is ignored until
                // OnTriggerExit restores it.
                bombIgnoringCollision = bombNewInstance;
                Physics.IgnoreCollision(capsuleCollider, bombNewInstance.GetComponent<BoxCollider>(), true);
            }

            yield return new WaitForSeconds(0.3f);

            // After 0.3 s the other peers are told to take ownership of their copy and enable its
            // collider.
            this.networkView.RPC("DoCreateBombOnline", RPCMode.Others, bombNewInstance.GetComponent<NetworkView>().viewID);

            yield return new WaitForSeconds(playerPowerupManagerClass.timeToCreateNextBombs);
            // Total cooldown is 0.4 s plus timeToCreateNextBombs.
            canCreateBomb = true;
        }
    }
    [RPC]
    void SetParentFlashBangOnline(NetworkViewID id)
    {
        // Runs on every peer. The bomb type is set here because the value set in DoCreateBomb
        // exists only on the creator's copy.
        GameObject bombNewInstance = NetworkView.Find(id).gameObject;
        bombNewInstance.GetComponent<Bomb>().BombType = Bomb.BombTypes.BOMB_FLASHBANG;
        StartCoroutine(SetParentFlashBang_Coroutine(bombNewInstance));
    }
    IEnumerator SetParentFlashBang_Coroutine(GameObject bombNewInstance)
    {
        bombNewInstance.transform.parent = handPlayer;
        bombNewInstance.transform.localPosition = new Vector3(-0.03f, 0.264f, 0.135f);
        bombNewInstance.transform.localEulerAngles = new Vector3(119.04f, 45.928f, 163.389f);

        // Waits until the bomb has a CapsuleCollider before turning off collision with the player.
        while (!bombNewInstance.GetComponent<CapsuleCollider>())
        {
            yield return null;
        }
        Physics.IgnoreCollision(capsuleCollider, bombNewInstance.GetComponent<CapsuleCollider>(), true);
        StartCoroutine(ThrowFlashBang_Coroutine(bombNewInstance));
    }
    IEnumerator ThrowFlashBang_Coroutine(GameObject bombNewInstance)
    {
        // The flashbang stays in hand for 0.5 s, then is freed from its parent and constraints and
        // thrown at 10 units per second.
        yield return new WaitForSeconds(0.5f);
        bombNewInstance.transform.parent = null;
        bombNewInstance.GetComponent<Bomb>().rigidbody.constraints = RigidbodyConstraints.None;
        bombNewInstance.GetComponent<Bomb>().rigidbody.velocity = throwFlashBangDirection.forward * 10;
    }
    [RPC]
    void DoCreateBombOnline(NetworkViewID id)
    {
        // This local variable hides the networkView field and refers to the bomb's view, not the
        // player's.
        NetworkView networkView = NetworkView.Find(id);
        networkView.GetComponent<Bomb>().playerGameplayControl = this;
        if (networkView.GetComponent<BoxCollider>())
        {
            Physics.IgnoreCollision(capsuleCollider, networkView.GetComponent<BoxCollider>(), true);
            // Enables the bomb's collider on the receiving peer.
            networkView.GetComponent<Collider>().enabled = true;
        }

    }
    #endregion
    IEnumerator DoKick()
    {
        // The kick lands 0.3 s after the press, then the other peers replay it on their own
        // atualBomb.
        yield return new WaitForSeconds(0.3f);
        atualBomb.GetComponent<Bomb>().Kicked(kickBombDirection, kickPower);
        this.networkView.RPC("OnlineKickBomb", RPCMode.Others);
    }
    IEnumerator TimeToKickAgain()
    {
        yield return new WaitForSeconds(2);
        delayToKick = 1;
    }
    [RPC]
    void OnlineKickBomb()
    {
        playerAudioManager.StartPlayAudio(PlayerAudioManager.AudioClipTypes.KICK_BOMB);
        // The receiving peer kicks only if its copy of this player has a current atualBomb.
        if (atualBomb != null)
        {
            atualBomb.GetComponent<Bomb>().Kicked(kickBombDirection, kickPower);
        }
    }
    [RPC]
    void OnlineSendDeadByBomb(NetworkViewID id)
    {
        NetworkView networkView = NetworkView.Find(id);
        // Plays the server's bomb death on this peer, passing the bomb so the event can credit its
        // owner.
        DoControlDead(networkView.GetComponent<Bomb>(), true);
    }
    [RPC]
    void OnlineSendDeadByHurryupBlock()
    {
        DoControlDead(null, false);
    }
    private void OnTriggerExit(Collider other)
    {
        // Leaving any bomb trigger clears both flags, which allows placing again.
        if (other.gameObject.GetComponent<Bomb>())
        {
            closeToObjects = false;
            isInsideOfBomb = false;
            if (other.GetComponent<BoxCollider>() && networkView.isMine)
            {
                switch (other.gameObject.GetComponent<Bomb>().BombType)
                {
                    case Bomb.BombTypes.BOMB_NORMAL:
                    case Bomb.BombTypes.BOMB_REMOTE_CONTROLLED:
                        // On the owner, walking out of a normal or remote-controlled bomb restores
                        // collision, so the bomb can be pushed from then on.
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
