/*
 * Runs one networked bomb from spawn to explosion for four variants: timed bomb, remote-controlled
 * bomb, mine and flashbang. In Start the owner broadcasts owner ID, color, range and type, and
 * every peer sets up colliders, physics and meshes from that RPC. While the bomb rests on the
 * arena, FixedUpdate counts the fuse down. The server also raycasts along four arms for walls,
 * blocks, bombs and limit markers to fix each arm's length, and sends fuse and lengths to clients
 * by RPC. When the fuse drops below zero, DoExplosion plays the effects while FixedUpdate grows
 * the arms; the bomb is then parked and disabled.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class Bomb : MonoBehaviour
{
    #region Variables
    /// <summary>
    /// The numeric values 0 to 3 matter: they index bombMesh in EnableMeshRenderer, and the type
    /// travels as an int in OnlineSetParametersBomb. Reordering the members changes which mesh is
    /// shown and which type a peer reconstructs from the received int.
    /// </summary>
    public enum BombTypes
    {
        BOMB_NORMAL,
        BOMB_REMOTE_CONTROLLED,
        BOMB_MINE,
        BOMB_FLASHBANG
    }

    [Header("Player Reference")]
    [SerializeField]
    public int belongPlayerID;
    [SerializeField]
    public PlayerGamePlayControl playerGameplayControl;
    /// <summary>
    /// Used only on peers that are not the owner, to switch the position sync rate in FixedUpdate
    /// depending on whether the bomb rests on the arena.
    /// </summary>
    public NetworkSyncInGame networkSyncInGameClass;

    [Header("Wich Bomb?")]
    [SerializeField]
    private BombTypes m_bombType;

    [Header("Sound")]
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip createBombSound;
    [SerializeField]
    private AudioClip explosionSound;

    [Header("Components")]
    public Rigidbody rigidbody;
    /// <summary>
    /// Despite its name it holds the BoxCollider. It is destroyed at explosion, and for flashbangs
    /// it is replaced by a CapsuleCollider in OnlineSetParametersBomb.
    /// </summary>
    public BoxCollider sphereCollider;
    [SerializeField]
    private MeshRenderer[] bombColorRenderer;
    [SerializeField]
    public Color bombColor;

    [Header("Bomb Config")]
    private bool callExplosionOneTime;
    [SerializeField]
    private float m_explosionTime;

    [Header("Bomb Effects")]
    [SerializeField]
    private Transform fuseFireEffect;
    [SerializeField]
    private ParticleSystem fuseFireParticleSystem;

    /// <summary>
    /// The child named ExplosionEffect, found in Awake and activated by DoExplosion; while its
    /// ParticleSystem plays, the blast arms keep growing.
    /// </summary>
    private GameObject explosionEffect;
    private ParticleSystem explosionEffectParticleSystem;

    [SerializeField]
    private GameObject radarBomb;
    [SerializeField]
    private GameObject bombMeshes;
    /// <summary>
    /// Indexed by (int)BombType, so it needs one entry per enum member in enum order. Entries 1 and
    /// 2 are also kept at zero world rotation in LateUpdate for remote bombs and mines.
    /// </summary>
    [SerializeField]
    private GameObject[] bombMesh;
    /// <summary>
    /// LED particles that take bombColor as their start color, only for remote-controlled bombs and
    /// mines.
    /// </summary>
    [SerializeField]
    private ParticleSystem[] ledsBombParticle;

    [SerializeField]
    private ShockWaveExplosion ShockWaveExplosionEffect;

    [Header("Dump Bomb")]
    private Transform dumpObjects;

    /// <summary>
    /// Per-arm damage flags. All four are raised together when a grid bomb explodes. In
    /// ControlExplosionRange each stays true while its arm is still growing and turns false once
    /// the arm reaches its measured length.
    /// </summary>
    [SerializeField]
    private bool range1CauseDamage;
    [SerializeField]
    private bool range2CauseDamage;
    [SerializeField]
    private bool range3CauseDamage;
    [SerializeField]
    private bool range4CauseDamage;

    /// <summary>
    /// Summary damage flag: raised in DoExplosion, and cleared by the server in FixedUpdate once
    /// all four arm flags are false.
    /// </summary>
    public bool bombCauseDamage;

    [Header("Explosion GameObjects")]
    [SerializeField]
    private GameObject explosionRange1GO;
    [SerializeField]
    private GameObject explosionRange2GO;
    [SerializeField]
    private GameObject explosionRange3GO;
    [SerializeField]
    private GameObject explosionRange4GO;
    [SerializeField]
    private GameObject explosionRange5GO;
    /// <summary>
    /// Origins of the short rays in CheckBombOnSides that look for a neighbouring bomb on each of
    /// the four sides.
    /// </summary>
    [SerializeField]
    private Transform DetectBombOnSide1;
    [SerializeField]
    private Transform DetectBombOnSide2;
    [SerializeField]
    private Transform DetectBombOnSide3;
    [SerializeField]
    private Transform DetectBombOnSide4;
    [SerializeField]
    private float rayCastDistanceDectectBombOnSide;
    [SerializeField]
    private bool isBombOnSide1;
    [SerializeField]
    private bool isBombOnSide2;
    [SerializeField]
    private bool isBombOnSide3;
    [SerializeField]
    private bool isBombOnSide4;
    /// <summary>
    /// Range-limit markers placed at explosionRange from the centre: 1 at +z, 2 at +x, 3 at -z and
    /// 4 at -x in local space. A ray hit on the matching marker caps that arm at explosionRange.
    /// The marker is deactivated while a bomb sits on its side, and it is sent to y -1000 at
    /// explosion.
    /// </summary>
    [SerializeField]
    private GameObject explosionLimit1GO;
    [SerializeField]
    private GameObject explosionLimit2GO;
    [SerializeField]
    private GameObject explosionLimit3GO;
    [SerializeField]
    private GameObject explosionLimit4GO;
    /// <summary>
    /// Parent of all arm and ray objects. LateUpdate holds it level at y 0.608 under an unparented
    /// grid bomb, and flashbangs move it to y -1000.
    /// </summary>
    [SerializeField]
    private Transform explosionRangeParent;
    /// <summary>
    /// The mine's trigger object. OnlineSetParametersBomb destroys it for timed and remote bombs,
    /// and DoExplosion destroys it for mines.
    /// </summary>
    [SerializeField]
    private Transform mineExplosionDetection;

    [Header("Explosion Range Max Values")]
    [SerializeField]
    private float m_ExplosionRange1MaxValue;
    [SerializeField]
    private float[] explosionRange1MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange2MaxValue;
    [SerializeField]
    private float[] explosionRange2MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange3MaxValue;
    [SerializeField]
    private float[] explosionRange3MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange4MaxValue;
    [SerializeField]
    private float[] explosionRange4MaxValueArray;

    [Header("Explosion booleans")]
    [SerializeField]
    public bool stopExplosionRange1;
    [SerializeField]
    public bool stopExplosionRange2;
    [SerializeField]
    public bool stopExplosionRange3;
    [SerializeField]
    public bool stopExplosionRange4;

    [Header("Explosion booleans Bomb Remote Controlled")]
    public bool explodeRemoteBombNow;

    [Header("Explostion Multiplier Trail")]
    [SerializeField]
    private int multiplierParticleTrail;

    [Header("Explosion Trails Particles Parent")]
    [SerializeField]
    private GameObject ExplosionLineDirection1GO;
    [SerializeField]
    private GameObject ExplosionLineDirection2GO;
    [SerializeField]
    private GameObject ExplosionLineDirection3GO;
    [SerializeField]
    private GameObject ExplosionLineDirection4GO;

    [Header("Explosion Trails Particles Parent RayCast")]
    [SerializeField]
    private Transform ExplosionLineDirection1Ray;
    [SerializeField]
    private Transform ExplosionLineDirection1RayLeft;
    [SerializeField]
    private Transform ExplosionLineDirection1RayRight;
    [SerializeField]
    private Transform ExplosionLineDirection2Ray;
    [SerializeField]
    private Transform ExplosionLineDirection2RayLeft;
    [SerializeField]
    private Transform ExplosionLineDirection2RayRight;
    [SerializeField]
    private Transform ExplosionLineDirection3Ray;
    [SerializeField]
    private Transform ExplosionLineDirection3RayLeft;
    [SerializeField]
    private Transform ExplosionLineDirection3RayRight;
    [SerializeField]
    private Transform ExplosionLineDirection4Ray;
    [SerializeField]
    private Transform ExplosionLineDirection4RayRight;
    [SerializeField]
    private Transform ExplosionLineDirection4RayLeft;

    [SerializeField]
    private RaycastHit returnedObjectByRay;

    [Header("Explosion Trails Particles")]
    [SerializeField]
    public ParticleSystem particleExplosionRange1;
    [SerializeField]
    public ParticleSystem particleExplosionRange2;
    [SerializeField]
    public ParticleSystem particleExplosionRange3;
    [SerializeField]
    public ParticleSystem particleExplosionRange4;

    /// <summary>
    /// The arm cap in world units. It positions the four limit markers in Awake, and again with the
    /// owner's value in OnlineSetParametersBomb.
    /// </summary>
    public float explosionRange = 2.0f;

    [SerializeField]
    private float timeBeforeStartExplosionTrigger;
    /// <summary>
    /// DoExplosion sets this every frame while the explosion particles play; FixedUpdate calls
    /// ControlExplosionRange for as long as it is true.
    /// </summary>
    private bool increaseRange;
    /// <summary>
    /// Static hooks raised for every bomb: OnNewBomb in Start, then OnBombExploded and
    /// OnTimeBeforeExplosionFinished in DoExplosion, in that order.
    /// </summary>
    public static Action<Bomb> OnNewBomb;
    public static Action<Bomb> OnTimeBeforeExplosionFinished;
    public static Action<Bomb> OnBombExploded;
    [SerializeField]
    public float minArenaValuePosY = 0.8f;
    [SerializeField]
    public NetworkView networkView;

    [Header("FakeShadow")]
    [SerializeField]
    private GameObject fakeShadow;
    [SerializeField]
    private Color colorParticles;
    [SerializeField]
    private ParticleSystem[] BombParticlesToChangeColor;

    private float speed;
    private float circ;
    private Vector3 previousPosition;
    private Vector3 tilt = Vector3.zero;
    #endregion

    #region Define Variables
    public BombTypes BombType
    {
        get
        {
            return m_bombType;
        }
        set
        {
            m_bombType = value;
        }
    }

    /// <summary>
    /// Writes equal to the current value are ignored, so repeated writes cause no broadcast. On the
    /// server, values in (-0.1, 0.6] are sent to all other peers while the object is active, so
    /// clients receive the fuse only near its end. The first value below zero starts DoExplosion,
    /// and the one-time flag keeps later negative writes from starting it again.
    /// </summary>
    public float ExplosionTime
    {
        get
        {
            return m_explosionTime;
        }
        set
        {
            if (m_explosionTime == value) return;
            m_explosionTime = value;
            // Example: with a 0.02 s fixed step, a timed bomb's fuse falls from 0.6 to just below
            // zero in about 30 server steps, and each step sends one RPC. FixedUpdate stops
            // decrementing once the fuse is no longer above zero.
            if (Network.isServer && value > -0.1f && value <= 0.6f && gameObject.activeInHierarchy) networkView.RPC("OnlineExplosionTime", RPCMode.Others, ExplosionTime);
            // The local flag is set before the coroutine starts, so a write made from inside the
            // explosion sequence cannot start it a second time.
            if (value < 0 && !this.callExplosionOneTime) { this.callExplosionOneTime = true; StartCoroutine(this.DoExplosion()); }
        }
    }

    /// <summary>
    /// On the server, storing a new arm length starts a coroutine that resends the value to the
    /// other peers over several frames. On clients the RPC handler calls this same setter;
    /// Network.isServer is false there, so the value is not sent back.
    /// </summary>
    public float ExplosionRange1MaxValue
    {
        get
        {
            return m_ExplosionRange1MaxValue;
        }
        set
        {
            m_ExplosionRange1MaxValue = value;
            if (Network.isServer)
            {
                StartCoroutine(OnlineExplosionRange1MaxValue_Coroutine(value));
            }
        }
    }

    private IEnumerator OnlineExplosionRange1MaxValue_Coroutine(float ExplosionRange1MaxValue)
    {
        // The counter drops by 0.2 per frame starting from 1, so the value is resent on about five
        // consecutive frames; float rounding decides whether a sixth pass happens. Each call of
        // the setter starts its own coroutine.
        float count = 1f;
        while (count > 0f)
        {
            count -= 0.2f;
            networkView.RPC("OnlineExplosionRange1MaxValue", RPCMode.Others, ExplosionRange1MaxValue);
            yield return null;
        }
    }

    /// <summary>
    /// Arm-2 version of ExplosionRange1MaxValue: stores the value, then on the server resends it
    /// over several frames.
    /// </summary>
    public float ExplosionRange2MaxValue
    {
        get
        {
            return m_ExplosionRange2MaxValue;
        }
        set
        {
            m_ExplosionRange2MaxValue = value;

            if (Network.isServer)
            {
                StartCoroutine(OnlineExplosionRange2MaxValue_Coroutine(value));
            }
        }
    }

    /// <summary>
    /// Arm-2 copy of the arm-1 resend loop, with the same frame count.
    /// </summary>
    private IEnumerator OnlineExplosionRange2MaxValue_Coroutine(float ExplosionRange2MaxValue)
    {
        float count = 1f;

        while (count > 0f)
        {
            count -= 0.2f;

            networkView.RPC("OnlineExplosionRange2MaxValue", RPCMode.Others, ExplosionRange2MaxValue);
            yield return null;
        }
    }

    /// <summary>
    /// Arm-3 version of the store-and-resend property.
    /// </summary>
    public float ExplosionRange3MaxValue
    {
        get
        {
            return m_ExplosionRange3MaxValue;
        }
        set
        {
            m_ExplosionRange3MaxValue = value;
            if (Network.isServer)
            {
                StartCoroutine(OnlineExplosionRange3MaxValue_Coroutine(value));
            }
        }
    }

    /// <summary>
    /// Arm-3 copy of the resend loop.
    /// </summary>
    private IEnumerator OnlineExplosionRange3MaxValue_Coroutine(float ExplosionRange3MaxValue)
    {
        float count = 1f;

        while (count > 0f)
        {
            count -= 0.2f;

            networkView.RPC("OnlineExplosionRange3MaxValue", RPCMode.Others, ExplosionRange3MaxValue);
            yield return null;
        }
    }

    /// <summary>
    /// Arm-4 version of the store-and-resend property.
    /// </summary>
    public float ExplosionRange4MaxValue
    {
        get
        {
            return m_ExplosionRange4MaxValue;
        }
        set
        {
            m_ExplosionRange4MaxValue = value;
            if (Network.isServer)
            {
                StartCoroutine(OnlineExplosionRange4MaxValue_Coroutine(value));
            }
        }
    }

    /// <summary>
    /// Arm-4 copy of the resend loop.
    /// </summary>
    private IEnumerator OnlineExplosionRange4MaxValue_Coroutine(float ExplosionRange4MaxValue)
    {
        float count = 1f;
        while (count > 0f)
        {
            count -= 0.2f;
            networkView.RPC("OnlineExplosionRange4MaxValue", RPCMode.Others, ExplosionRange4MaxValue);
            yield return null;
        }
    }

    /// <summary>
    /// Client-side receivers for the resent arm lengths. They write through the properties, whose
    /// server-only branch keeps clients from rebroadcasting.
    /// </summary>
    [RPC]
    private void OnlineExplosionRange1MaxValue(float newValue)
    {
        ExplosionRange1MaxValue = newValue;
    }

    [RPC]
    private void OnlineExplosionRange2MaxValue(float newValue)
    {
        ExplosionRange2MaxValue = newValue;
    }

    [RPC]
    private void OnlineExplosionRange3MaxValue(float newValue)
    {
        ExplosionRange3MaxValue = newValue;
    }

    [RPC]
    private void OnlineExplosionRange4MaxValue(float newValue)
    {
        ExplosionRange4MaxValue = newValue;
    }
    #endregion

    #region Unity Methods
    /// <summary>
    /// Runs after the frame's updates to cancel rotation the rigidbody may have added. It keeps
    /// level the shadow, the indicator meshes of remote bombs and mines, and an unparented grid
    /// bomb together with its arm parent, so the rays and arms stay axis-aligned. Flashbangs
    /// instead get torque so they keep spinning.
    /// </summary>
    private void LateUpdate()
    {
        // 0.574 is a fixed floor height for the shadow, independent of the bomb's own height.
        fakeShadow.transform.position = new Vector3(transform.position.x, 0.574f, transform.position.z);
        fakeShadow.transform.eulerAngles = new Vector3(0, 0, 0);

        if (BombType == BombTypes.BOMB_REMOTE_CONTROLLED || BombType == BombTypes.BOMB_MINE)
        {
            bombMesh[1].gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
            bombMesh[2].gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
        }

        // Only unparented bombs are levelled or spun here.
        if (transform.parent == null)
        {
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                case BombTypes.BOMB_REMOTE_CONTROLLED:
                case BombTypes.BOMB_MINE:
                    transform.eulerAngles = new Vector3(0, 0, 0);
                    // The arm parent is pinned at y 0.608 under the bomb, so the blast and its
                    // rays stay at one height even when the bomb itself sits higher or lower.
                    explosionRangeParent.transform.position = new Vector3(transform.position.x, 0.608f, transform.position.z);
                    explosionRangeParent.transform.eulerAngles = new Vector3(0, 0, 0);
                    break;

                case BombTypes.BOMB_FLASHBANG:
                    Vector3 diff = transform.position - previousPosition;
                    diff = new Vector3(diff.z, 0, -diff.x);

                    if (rigidbody != null)
                    {
                        // While free, a flashbang gets a constant torque of 150 about its negative
                        // right axis on every frame.
                        rigidbody.AddTorque(-transform.right * 150);
                    }
                    break;
            }
        }

        if (mineExplosionDetection != null)
        {
            // The mine trigger is held at zero rotation so its detection area stays aligned with
            // the world axes.
            mineExplosionDetection.transform.eulerAngles = new Vector3(0, 0, 0);
        }
    }

    /// <summary>
    /// Collects components and child objects by path, so the prefab hierarchy under ExplosionRange
    /// must keep these exact names; otherwise transform.Find returns null and the chained
    /// .gameObject or GetComponent calls throw. Awake also sets a random fuse of 2.4 to 3.3 s
    /// through the property, which is above 0.6 and so not broadcast, and places the limit markers
    /// with the default range before the owner's RPC moves them.
    /// </summary>
    private void Awake()
    {
        networkView = GetComponent<NetworkView>();
        rigidbody = GetComponent<Rigidbody>();
        sphereCollider = GetComponent<BoxCollider>();

        // One slot per ray (centre, right, left) for each arm.
        explosionRange1MaxValueArray = new float[3];
        explosionRange2MaxValueArray = new float[3];
        explosionRange3MaxValueArray = new float[3];
        explosionRange4MaxValueArray = new float[3];

        transform.localScale = new Vector3(1f, 1f, 1f);
        // Requires an AudioGameplayManager in the scene; the bomb borrows that manager's shared
        // bomb audio source rather than owning one.
        AudioGameplayManager AudioManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioSource = AudioManager.audioSourceBomb;

        audioSource.gameObject.transform.position = transform.position;
        audioSource.PlayOneShot(createBombSound);

        // Bomb Explosion Time
        ExplosionTime = UnityEngine.Random.Range(2.40f, 3.30f);

        // The same child is looked up twice: once for the object to activate, once for the
        // particle system whose isPlaying times the arm growth.
        explosionEffect = transform.Find("ExplosionEffect").gameObject;
        explosionEffectParticleSystem = transform.Find("ExplosionEffect").GetComponent<ParticleSystem>();


        // The limit markers sit at explosionRange from the centre on the four local axes; with the
        // default 2.0, marker 1 is at z 2, marker 2 at x 2, marker 3 at z -2 and marker 4 at x -2.
        explosionLimit1GO.transform.localPosition = new Vector3(explosionLimit1GO.transform.localPosition.x, explosionLimit1GO.transform.localPosition.y, explosionRange);
        explosionLimit2GO.transform.localPosition = new Vector3(explosionRange, explosionLimit2GO.transform.localPosition.y, explosionLimit2GO.transform.localPosition.z);
        explosionLimit3GO.transform.localPosition = new Vector3(explosionLimit3GO.transform.localPosition.x, explosionLimit3GO.transform.localPosition.y, -explosionRange);
        explosionLimit4GO.transform.localPosition = new Vector3(-explosionRange, explosionLimit4GO.transform.localPosition.y, explosionLimit4GO.transform.localPosition.z);

        // GameObject.Find returns null when no DumpObjects object exists, and reading .transform
        // then throws.
        dumpObjects = GameObject.Find("DumpObjects").transform;

        explosionRange1GO = transform.Find("ExplosionRange/ExplosionRange1").gameObject;
        explosionRange2GO = transform.Find("ExplosionRange/ExplosionRange2").gameObject;
        explosionRange3GO = transform.Find("ExplosionRange/ExplosionRange3").gameObject;
        explosionRange4GO = transform.Find("ExplosionRange/ExplosionRange4").gameObject;
        explosionRange5GO = transform.Find("ExplosionRange/ExplosionRange5").gameObject;

        // Three parallel ray origins per arm; their forward axes set the direction measured for
        // that arm.
        ExplosionLineDirection1Ray = transform.Find("ExplosionRange/ExplosionRange1RayCast");
        ExplosionLineDirection1RayRight = transform.Find("ExplosionRange/ExplosionRange1RayCastRight");
        ExplosionLineDirection1RayLeft = transform.Find("ExplosionRange/ExplosionRange1RayCastLeft");

        ExplosionLineDirection2Ray = transform.Find("ExplosionRange/ExplosionRange2RayCast");
        ExplosionLineDirection2RayLeft = transform.Find("ExplosionRange/ExplosionRange2RayCastLeft");
        ExplosionLineDirection2RayRight = transform.Find("ExplosionRange/ExplosionRange2RayCastRight");

        ExplosionLineDirection3Ray = transform.Find("ExplosionRange/ExplosionRange3RayCast");
        ExplosionLineDirection3RayLeft = transform.Find("ExplosionRange/ExplosionRange3RayCastLeft");
        ExplosionLineDirection3RayRight = transform.Find("ExplosionRange/ExplosionRange3RayCastRight");

        ExplosionLineDirection4Ray = transform.Find("ExplosionRange/ExplosionRange4RayCast");
        ExplosionLineDirection4RayLeft = transform.Find("ExplosionRange/ExplosionRange4RayCastLeft");
        ExplosionLineDirection4RayRight = transform.Find("ExplosionRange/ExplosionRange4RayCastRight");

        ExplosionLineDirection1GO = transform.Find("ExplosionRange/ExplosionRange1/ExplosionLineDirection1").gameObject;
        ExplosionLineDirection2GO = transform.Find("ExplosionRange/ExplosionRange2/ExplosionLineDirection2").gameObject;
        ExplosionLineDirection3GO = transform.Find("ExplosionRange/ExplosionRange3/ExplosionLineDirection3").gameObject;
        ExplosionLineDirection4GO = transform.Find("ExplosionRange/ExplosionRange4/ExplosionLineDirection4").gameObject;

        // Trail particle systems whose maxParticles ControlExplosionRange scales with the arm
        // length.
        particleExplosionRange1 = transform.Find("ExplosionRange/ExplosionRange1/ExplosionLineDirection1/TrailDirection1").GetComponent<ParticleSystem>();
        particleExplosionRange2 = transform.Find("ExplosionRange/ExplosionRange2/ExplosionLineDirection2/TrailDirection2").GetComponent<ParticleSystem>();
        particleExplosionRange3 = transform.Find("ExplosionRange/ExplosionRange3/ExplosionLineDirection3/TrailDirection3").GetComponent<ParticleSystem>();
        particleExplosionRange4 = transform.Find("ExplosionRange/ExplosionRange4/ExplosionLineDirection4/TrailDirection4").GetComponent<ParticleSystem>();

        explosionRangeParent = transform.Find("ExplosionRange");

        // No damage is reported until DoExplosion raises this flag.
        bombCauseDamage = false;
    }

    /// <summary>
    /// Announces the bomb, then the owner broadcasts owner ID, color as hex, range and type with
    /// RPCMode.All. Every copy, including the owner's own, therefore runs OnlineSetParametersBomb
    /// with the same values. Coloring and the spawn animation follow.
    /// </summary>
    private void Start()
    {
        if (OnNewBomb != null) OnNewBomb(this);

        if (networkView.isMine) networkView.RPC("OnlineSetParametersBomb", RPCMode.All, belongPlayerID, ExtensionMethods.ToHex(bombColor), explosionRange, (int)BombType);

        SetColor();

        StartCoroutine(EnableMeshRenderer());
    }

    /// <summary>
    /// Waits 0.1 s, then sets each type's drag. Mines are left out, so the mass and drag of 1000
    /// set in OnlineSetParametersBomb stay. Flashbangs wait until the bomb has no parent, then
    /// enable the capsule collider, record the starting position, and store a circumference of 2πr
    /// from the collider's x extent; an extent of 0.12 gives about 0.754.
    /// </summary>
    private IEnumerator SetRigidbodyDrag_Coroutine()
    {
        yield return new WaitForSeconds(0.1f);

        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                rigidbody.drag = 0.0f;
                break;

            case BombTypes.BOMB_REMOTE_CONTROLLED:
                rigidbody.drag = 0.0f;
                break;

            case BombTypes.BOMB_MINE:
                break;

            case BombTypes.BOMB_FLASHBANG:
                rigidbody.drag = 0.0f;
                while (transform.parent != null)
                {
                    yield return null;
                }

                // The capsule is added in the same RPC just after this coroutine starts. Because
                // the coroutine first yields for 0.1 s, GetComponent finds it here.
                CapsuleCollider capsuleCollider = GetComponent<CapsuleCollider>();
                capsuleCollider.enabled = true;
                circ = 2 * Mathf.PI * capsuleCollider.GetComponent<Collider>().bounds.extents.x;
                previousPosition = transform.position;
                break;
        }
    }

    /// <summary>
    /// Flashbang timer, started only on the owner. After 2 s it requests the explosion; on a client
    /// that request goes to the server as an RPC.
    /// </summary>
    private IEnumerator ExplodeFlashBang_Coroutine()
    {
        yield return new WaitForSeconds(2f);

        ExplodeBombManually();
    }

    /// <summary>
    /// Spawn animation: keeps the shadow hidden, waits 0.2 s, then on every non-dedicated peer
    /// shows the mesh for this type and tweens its scale up. A dedicated server skips the visuals
    /// entirely, so the shadow stays hidden there.
    /// </summary>
    private IEnumerator EnableMeshRenderer()
    {
        fakeShadow.SetActive(false);
        yield return new WaitForSeconds(0.2f);

        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                case BombTypes.BOMB_REMOTE_CONTROLLED:
                case BombTypes.BOMB_MINE:
                    // (int)BombType picks the mesh: 0 timed, 1 remote, 2 mine, 3 flashbang.
                    bombMesh[(int)BombType].gameObject.SetActive(true);
                    bombMeshes.SetActive(true);

                    bombMesh[(int)BombType].transform.localScale = new Vector3(0f, 0f, 0f);
                    // DOScale tweens all three axes from the zero scale just set to 1 over 0.2 s;
                    // OnCompleteScaleBomb runs when the tween ends.
                    Tween tweenBomb = bombMesh[(int)BombType].transform.DOScale(1f, 0.2f);
                    tweenBomb.OnComplete(OnCompleteScaleBomb);
                    break;

                case BombTypes.BOMB_FLASHBANG:
                    // The flashbang mesh waits here, frame by frame, until the transform two
                    // levels above it has a parent of its own, and only then appears.
                    while (bombMesh[(int)BombType].transform.parent.parent.gameObject.transform.parent == null)
                    {
                        yield return null;
                    }

                    bombMesh[(int)BombType].gameObject.SetActive(true);
                    bombMeshes.SetActive(true);

                    bombMesh[(int)BombType].transform.localScale = new Vector3(0f, 0f, 0f);
                    Tween tweenBomb2 = bombMesh[(int)BombType].transform.DOScale(1f, 0.2f);
                    tweenBomb2.OnComplete(OnCompleteScaleBomb);
                    break;
            }
        }
    }

    /// <summary>
    /// Runs when the spawn scale tween ends. A timed bomb starts an endless linear pulse from scale
    /// 1 to 1.1 and back, 0.6 s each way. Timed, remote and mine bombs show their shadow;
    /// flashbangs keep it hidden.
    /// </summary>
    private void OnCompleteScaleBomb()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                Tween tweenBomb = bombMesh[(int)BombType].transform.DOScale(1.1f, 0.6f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.Linear);
                fakeShadow.SetActive(true);
                break;

            case BombTypes.BOMB_REMOTE_CONTROLLED:
                fakeShadow.SetActive(true);
                break;

            case BombTypes.BOMB_MINE:
                fakeShadow.SetActive(true);
                break;

            case BombTypes.BOMB_FLASHBANG:
                break;
        }
    }

    /// <summary>
    /// Started once by the ExplosionTime setter on each peer that sees the fuse drop below zero.
    /// For grid bombs the order matters: damage flags go up before the events fire, and the arm
    /// scales reset to z 0.05 before growing. The limit markers are also moved out of the ray paths
    /// and the box collider is removed. The coroutine then keeps increaseRange true while the
    /// explosion particles play, which is when FixedUpdate grows the arms.
    /// </summary>
    private IEnumerator DoExplosion()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
            case BombTypes.BOMB_REMOTE_CONTROLLED:
            case BombTypes.BOMB_MINE:
                range1CauseDamage = true;
                range2CauseDamage = true;
                range3CauseDamage = true;
                range4CauseDamage = true;

                bombCauseDamage = true;

                if (GameSettings.ShockwaveEffectSettingsType == GameSettings.ShockwaveEffectSettingsTypes.USE_SHOCKWAVE_EFFECT)
                {
                    // Requires a ShockWaveExplosion in the scene whenever the shockwave setting is
                    // on.
                    ShockWaveExplosionEffect = FindObjectOfType(typeof(ShockWaveExplosion)) as ShockWaveExplosion;
                    ShockWaveExplosionEffect.StartEffect();
                }

                if (OnBombExploded != null) OnBombExploded(this);

                explosionRange1GO.transform.localScale = new Vector3(0.3f, 0.3f, 0.05f);
                explosionRange2GO.transform.localScale = new Vector3(0.3f, 0.3f, 0.05f);
                explosionRange3GO.transform.localScale = new Vector3(0.3f, 0.3f, 0.05f);
                explosionRange4GO.transform.localScale = new Vector3(0.3f, 0.3f, 0.05f);

                // Unity's equality check also reports a destroyed object as null, so a trigger
                // that was already destroyed at setup is skipped here.
                if (mineExplosionDetection != null)
                {
                    Destroy(mineExplosionDetection.gameObject);
                }

                // Freezing the body and removing the box collider leave the exploded bomb fixed in
                // place.
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;

                if (sphereCollider != null) Destroy(sphereCollider);

                // y -1000 takes the markers out of every arm's ray path;
                // GetExplosionRangeNMaxValue matches markers by object, not by tag.
                explosionLimit1GO.transform.localPosition = new Vector3(0.0f, -1000.0f, 0.0f);
                explosionLimit2GO.transform.localPosition = new Vector3(0.0f, -1000.0f, 0.0f);
                explosionLimit3GO.transform.localPosition = new Vector3(0.0f, -1000.0f, 0.0f);
                explosionLimit4GO.transform.localPosition = new Vector3(0.0f, -1000.0f, 0.0f);

                fakeShadow.SetActive(false);

                bombMeshes.SetActive(false);

                audioSource.gameObject.transform.position = transform.position;
                audioSource.PlayOneShot(explosionSound);

                fuseFireEffect.transform.gameObject.SetActive(false);
                explosionEffect.SetActive(true);

                // Raised after the visual switch-over, so listeners see the bomb already hidden
                // and the effect active.
                if (OnTimeBeforeExplosionFinished != null) OnTimeBeforeExplosionFinished(this);

                // Retirement is scheduled before the wait loop, so it happens 2.3 s from this
                // point even if the particles play longer.
                StartCoroutine(RetireBombFromArena());

                // Setting the flag on every frame keeps it true for the whole effect; it drops on
                // the first frame that isPlaying is false.
                while (explosionEffectParticleSystem.isPlaying)
                {
                    increaseRange = true;
                    yield return null;
                }
                increaseRange = false;

                break;

            // Flashbangs get effects, events and a frozen body, but no arm growth or damage flags;
            // the capsule added at setup is removed.
            case BombTypes.BOMB_FLASHBANG:
                if (OnBombExploded != null) OnBombExploded(this);

                fakeShadow.SetActive(false);

                bombMeshes.SetActive(false);

                audioSource.gameObject.transform.position = transform.position;
                audioSource.PlayOneShot(explosionSound);

                explosionEffect.SetActive(true);

                if (OnTimeBeforeExplosionFinished != null) OnTimeBeforeExplosionFinished(this);

                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                // The implicit bool conversion of a Unity object is false when no capsule collider
                // is attached.
                if (GetComponent<CapsuleCollider>() == true)
                {
                    CapsuleCollider capsuleCollider = GetComponent<CapsuleCollider>();
                    Destroy(capsuleCollider);
                }

                StartCoroutine(RetireBombFromArena());

                break;
        }
    }

    /// <summary>
    /// Deactivates the shockwave object that DoExplosion or the inspector stored.
    /// </summary>
    private void DisableExplosionWave()
    {
        ShockWaveExplosionEffect.gameObject.SetActive(false);
    }

    /// <summary>
    /// After 2.3 s, moves the bomb under DumpObjects at local zero and disables this component,
    /// which stops its Update, FixedUpdate and LateUpdate calls.
    /// </summary>
    private IEnumerator RetireBombFromArena()
    {
        yield return new WaitForSeconds(2.3f);

        transform.parent = dumpObjects;
        transform.localPosition = new Vector3(0f, 0f, 0f);
        this.enabled = false;
    }

    /// <summary>
    /// Does two jobs. Once the fuse is at or below zero, it shows the trails and grows the arms;
    /// the server also waits until all four arms are measured, while clients grow with the lengths
    /// they last received. On the server it also measures each unmeasured arm and keeps the
    /// shortest of its three ray results. Before the explosion only the measuring can run, since
    /// FixedUpdate calls this while the fuse is in (0, 0.2].
    /// </summary>
    private void ControlExplosionRange()
    {
        // && binds tighter than ||, so this reads as (server and all arms measured and fuse ≤ 0)
        // or (client and fuse ≤ 0).
        if (Network.isServer && stopExplosionRange1 && stopExplosionRange2 && stopExplosionRange3 && stopExplosionRange4 && ExplosionTime <= 0.0f || Network.isClient && ExplosionTime <= 0.0f)
        {
            if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
            {
                ExplosionLineDirection1GO.SetActive(true);
                // The cast applies before the multiplication: an arm length of 2.7 with
                // multiplierParticleTrail 3 gives (int)2.7 × 3 = 6, not 8.
                particleExplosionRange1.maxParticles = (int)ExplosionRange1MaxValue * multiplierParticleTrail;

                ExplosionLineDirection2GO.SetActive(true);
                particleExplosionRange2.maxParticles = (int)ExplosionRange2MaxValue * multiplierParticleTrail;

                ExplosionLineDirection3GO.SetActive(true);
                particleExplosionRange3.maxParticles = (int)ExplosionRange3MaxValue * multiplierParticleTrail;

                ExplosionLineDirection4GO.SetActive(true);
                particleExplosionRange4.maxParticles = (int)ExplosionRange4MaxValue * multiplierParticleTrail;
            }

            // This counter is a field and never reset here, so it keeps falling across calls; once
            // it passes -0.2, growth happens on every later call.
            timeBeforeStartExplosionTrigger -= Time.fixedDeltaTime;
            if (timeBeforeStartExplosionTrigger < -0.2)
            {
                // Each call adds 30 × fixedDeltaTime to the arm, which is 0.6 per call with a 0.02
                // s step. From 0.05 the arm goes to 0.65, 1.25, 1.85 and 2.45 against a measured
                // 2.0, so it reports damage for four calls and the fifth call clears its flag. An
                // arm can overshoot its length by up to one step.
                if (explosionRange1GO.transform.localScale.z < ExplosionRange1MaxValue)
                {
                    range1CauseDamage = true;
                    explosionRange1GO.transform.localScale = new Vector3(0.3f, 0.3f, explosionRange1GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range1CauseDamage = false;
                }

                if (explosionRange2GO.transform.localScale.z < ExplosionRange2MaxValue)
                {
                    range2CauseDamage = true;
                    explosionRange2GO.transform.localScale = new Vector3(0.3f, 0.3f, explosionRange2GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range2CauseDamage = false;
                }

                if (explosionRange3GO.transform.localScale.z < ExplosionRange3MaxValue)
                {
                    range3CauseDamage = true;
                    explosionRange3GO.transform.localScale = new Vector3(0.3f, 0.3f, explosionRange3GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range3CauseDamage = false;
                }

                if (explosionRange4GO.transform.localScale.z < ExplosionRange4MaxValue)
                {
                    range4CauseDamage = true;
                    explosionRange4GO.transform.localScale = new Vector3(0.3f, 0.3f, explosionRange4GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range4CauseDamage = false;
                }

                // The fifth part ignores the measurements and grows until its z scale is at least
                // 2.5.
                if (explosionRange5GO.transform.localScale.z < 2.5f)
                {
                    explosionRange5GO.transform.localScale = new Vector3(1f, 1f, explosionRange5GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
            }
        }

        // Measuring runs only while an arm's stop flag is clear, and the
        // GetExplosionRangeNMaxValue call sets that flag. Each arm is therefore measured once,
        // until FixedUpdate clears the flags again.
        if (Network.isServer && !stopExplosionRange1)
        {
            GetExplosionRange1MaxValue();
            // Sorting puts the shortest of the centre, right and left results first: [2.0, 1.2,
            // 2.0] becomes [1.2, 2.0, 2.0] and the arm gets 1.2. Assigning the property broadcasts
            // the value.
            System.Array.Sort(explosionRange1MaxValueArray);
            ExplosionRange1MaxValue = explosionRange1MaxValueArray[0];
        }

        if (Network.isServer && !stopExplosionRange2)
        {
            GetExplosionRange2MaxValue();
            System.Array.Sort(explosionRange2MaxValueArray);
            ExplosionRange2MaxValue = explosionRange2MaxValueArray[0];
        }

        if (Network.isServer && !stopExplosionRange3)
        {
            GetExplosionRange3MaxValue();
            System.Array.Sort(explosionRange3MaxValueArray);
            ExplosionRange3MaxValue = explosionRange3MaxValueArray[0];
        }

        if (Network.isServer && !stopExplosionRange4)
        {
            GetExplosionRange4MaxValue();
            System.Array.Sort(explosionRange4MaxValueArray);
            ExplosionRange4MaxValue = explosionRange4MaxValueArray[0];
        }
    }

    /// <summary>
    /// Measures how far arm 1 may reach using three parallel rays. Each ray is a RaycastAll of
    /// unlimited length on all layers. Its hits are split into five groups, keeping the nearest
    /// distance from the bomb centre in each: arena colliders (to the hit point), bombs, blocks and
    /// hurry-up blocks (to the hit object's centre), and the arm-1 limit marker, matched by object.
    /// An empty group stays 0 and is ignored; the smallest remaining value is the ray's result.
    /// </summary>
    private void GetExplosionRange1MaxValue()
    {
        float[] distances1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] all1 = Physics.RaycastAll(ExplosionLineDirection1Ray.transform.position, ExplosionLineDirection1Ray.transform.forward);
        List<float> toArenaCollider = all1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaCollider.Count > 0)
        {
            toArenaCollider.Sort();
            distances1[0] = toArenaCollider[0];
        }

        List<float> toBomb = all1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBomb.Count > 0)
        {
            toBomb.Sort();
            distances2[0] = toBomb[0];
        }

        // Blocks whose centre lies between 1.25 and 2.0 from the bomb count 0.3 closer: a block at
        // 1.5 gives 1.2, while one at 2.5 stays 2.5.
        List<float> toBlocks = all1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocks.Count > 0)
        {
            toBlocks.Sort();
            distances3[0] = toBlocks[0];
        }

        List<float> toBlocksHurryup = all1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryup.Count > 0)
        {
            toBlocksHurryup.Sort();
            distances4[0] = toBlocksHurryup[0];
        }

        // The marker sits at explosionRange along this arm. When CheckBombOnSides has deactivated
        // it, the ray cannot hit it and the other groups decide.
        List<float> toExplosionLimit = all1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimit.Count > 0)
        {
            toExplosionLimit.Sort();
            distances5[0] = toExplosionLimit[0];
        }

        // Worked example: an arena wall at 3.4, no bomb, a block at 1.5 (counted as 1.2), no
        // hurry-up block and the marker at 2.0 give {3.4, 0, 1.2, 0, 2.0}. The zeros are dropped
        // and 1.2 is the result. A real distance of exactly 0 would be dropped too.
        float[] distances = new float[] { distances1[0], distances2[0], distances3[0], distances4[0], distances5[0] };
        List<float> Sortlist = distances.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        // If the ray hits none of the five groups, Sortlist is empty and indexing it throws
        // ArgumentOutOfRangeException. The stop flag at the end is then not set, so the next call
        // measures again.
        explosionRange1MaxValueArray[0] = Sortlist[0];


        float[] distancesR1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        // The right-hand ray goes through the same five groups and the same block adjustment; its
        // result goes to slot 1.
        RaycastHit[] allR = Physics.RaycastAll(ExplosionLineDirection1RayRight.transform.position, ExplosionLineDirection1RayRight.transform.forward);
        List<float> toArenaColliderR = allR.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderR.Count > 0)
        {
            toArenaColliderR.Sort();
            distancesR1[0] = toArenaColliderR[0];
        }

        List<float> toBombR = allR.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombR.Count > 0)
        {
            toBombR.Sort();
            distancesR2[0] = toBombR[0];
        }

        List<float> toBlocksR = allR.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksR.Count > 0)
        {
            toBlocksR.Sort();
            distancesR3[0] = toBlocksR[0];
        }

        List<float> toBlocksHurryupR = allR.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupR.Count > 0)
        {
            toBlocksHurryupR.Sort();
            distancesR4[0] = toBlocksHurryupR[0];
        }

        List<float> toExplosionLimitR = allR.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitR.Count > 0)
        {
            toExplosionLimitR.Sort();
            distancesR5[0] = toExplosionLimitR[0];
        }

        float[] distancesRight = new float[] { distancesR1[0], distancesR2[0], distancesR3[0], distancesR4[0], distancesR5[0] };
        List<float> SortlistR = distancesRight.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange1MaxValueArray[1] = SortlistR[0];


        float[] distancesL1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        // The left-hand ray, handled the same way; its result goes to slot 2.
        RaycastHit[] allL = Physics.RaycastAll(ExplosionLineDirection1RayLeft.transform.position, ExplosionLineDirection1RayLeft.transform.forward);
        List<float> toArenaColliderL = allL.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderL.Count > 0)
        {
            toArenaColliderL.Sort();
            distancesL1[0] = toArenaColliderL[0];
        }

        List<float> toBombL = allL.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombL.Count > 0)
        {
            toBombL.Sort();
            distancesL2[0] = toBombL[0];
        }

        List<float> toBlocksL = allL.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksL.Count > 0)
        {
            toBlocksL.Sort();
            distancesL3[0] = toBlocksL[0];
        }

        List<float> toBlocksHurryupL = allL.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupL.Count > 0)
        {
            toBlocksHurryupL.Sort();
            distancesL4[0] = toBlocksHurryupL[0];
        }

        List<float> toExplosionLimitL = allL.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitL.Count > 0)
        {
            toExplosionLimitL.Sort();
            distancesL5[0] = toExplosionLimitL[0];
        }

        float[] distancesLeft = new float[] { distancesL1[0], distancesL2[0], distancesL3[0], distancesL4[0], distancesL5[0] };
        List<float> SortlistL = distancesLeft.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange1MaxValueArray[2] = SortlistL[0];

        // Marks arm 1 as measured; ControlExplosionRange skips it until FixedUpdate clears the
        // flag.
        stopExplosionRange1 = true;
    }

    /// <summary>
    /// Arm-2 version of GetExplosionRange1MaxValue, with the same groups, block adjustment and
    /// empty-list behaviour. It uses the arm-2 rays and explosionLimit2GO, and writes
    /// explosionRange2MaxValueArray.
    /// </summary>
    private void GetExplosionRange2MaxValue()
    {
        float[] distances1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] all1 = Physics.RaycastAll(ExplosionLineDirection2Ray.transform.position, ExplosionLineDirection2Ray.transform.forward);
        List<float> toArenaCollider = all1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaCollider.Count > 0)
        {
            toArenaCollider.Sort();
            distances1[0] = toArenaCollider[0];
        }

        List<float> toBomb = all1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBomb.Count > 0)
        {
            toBomb.Sort();
            distances2[0] = toBomb[0];
        }

        List<float> toBlocks = all1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocks.Count > 0)
        {
            toBlocks.Sort();
            distances3[0] = toBlocks[0];
        }

        List<float> toBlocksHurryup = all1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryup.Count > 0)
        {
            toBlocksHurryup.Sort();
            distances4[0] = toBlocksHurryup[0];
        }

        // Marker 2 is the one placed at +x explosionRange.
        List<float> toExplosionLimit = all1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimit.Count > 0)
        {
            toExplosionLimit.Sort();
            distances5[0] = toExplosionLimit[0];
        }

        float[] distances = new float[] { distances1[0], distances2[0], distances3[0], distances4[0], distances5[0] };
        List<float> Sortlist = distances.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange2MaxValueArray[0] = Sortlist[0];

        float[] distancesR1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allR = Physics.RaycastAll(ExplosionLineDirection2RayRight.transform.position, ExplosionLineDirection2RayRight.transform.forward);
        List<float> toArenaColliderR = allR.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderR.Count > 0)
        {
            toArenaColliderR.Sort();
            distancesR1[0] = toArenaColliderR[0];
        }

        List<float> toBombR = allR.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombR.Count > 0)
        {
            toBombR.Sort();
            distancesR2[0] = toBombR[0];
        }

        List<float> toBlocksR = allR.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksR.Count > 0)
        {
            toBlocksR.Sort();
            distancesR3[0] = toBlocksR[0];
        }

        List<float> toBlocksHurryupR = allR.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupR.Count > 0)
        {
            toBlocksHurryupR.Sort();
            distancesR4[0] = toBlocksHurryupR[0];
        }

        List<float> toExplosionLimitR = allR.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitR.Count > 0)
        {
            toExplosionLimitR.Sort();
            distancesR5[0] = toExplosionLimitR[0];
        }

        float[] distancesRight = new float[] { distancesR1[0], distancesR2[0], distancesR3[0], distancesR4[0], distancesR5[0] };
        List<float> SortlistR = distancesRight.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange2MaxValueArray[1] = SortlistR[0];


        float[] distancesL1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allL = Physics.RaycastAll(ExplosionLineDirection2RayLeft.transform.position, ExplosionLineDirection2RayLeft.transform.forward);
        List<float> toArenaColliderL = allL.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderL.Count > 0)
        {
            toArenaColliderL.Sort();
            distancesL1[0] = toArenaColliderL[0];
        }

        List<float> toBombL = allL.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombL.Count > 0)
        {
            toBombL.Sort();
            distancesL2[0] = toBombL[0];
        }

        List<float> toBlocksL = allL.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksL.Count > 0)
        {
            toBlocksL.Sort();
            distancesL3[0] = toBlocksL[0];
        }

        List<float> toBlocksHurryupL = allL.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupL.Count > 0)
        {
            toBlocksHurryupL.Sort();
            distancesL4[0] = toBlocksHurryupL[0];
        }

        List<float> toExplosionLimitL = allL.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitL.Count > 0)
        {
            toExplosionLimitL.Sort();
            distancesL5[0] = toExplosionLimitL[0];
        }

        float[] distancesLeft = new float[] { distancesL1[0], distancesL2[0], distancesL3[0], distancesL4[0], distancesL5[0] };
        List<float> SortlistL = distancesLeft.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange2MaxValueArray[2] = SortlistL[0];

        // Marks arm 2 as measured until FixedUpdate clears the flag.
        stopExplosionRange2 = true;
    }

    /// <summary>
    /// Arm-3 version of the three-ray measurement, using the arm-3 rays and explosionLimit3GO.
    /// </summary>
    private void GetExplosionRange3MaxValue()
    {
        float[] distances1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] all1 = Physics.RaycastAll(ExplosionLineDirection3Ray.transform.position, ExplosionLineDirection3Ray.transform.forward);
        List<float> toArenaCollider = all1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaCollider.Count > 0)
        {
            toArenaCollider.Sort();
            distances1[0] = toArenaCollider[0];
        }

        List<float> toBomb = all1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBomb.Count > 0)
        {
            toBomb.Sort();
            distances2[0] = toBomb[0];
        }

        List<float> toBlocks = all1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocks.Count > 0)
        {
            toBlocks.Sort();
            distances3[0] = toBlocks[0];
        }

        List<float> toBlocksHurryup = all1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryup.Count > 0)
        {
            toBlocksHurryup.Sort();
            distances4[0] = toBlocksHurryup[0];
        }

        // Marker 3 is the one placed at -z explosionRange.
        List<float> toExplosionLimit = all1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimit.Count > 0)
        {
            toExplosionLimit.Sort();
            distances5[0] = toExplosionLimit[0];
        }

        float[] distances = new float[] { distances1[0], distances2[0], distances3[0], distances4[0], distances5[0] };
        List<float> Sortlist = distances.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange3MaxValueArray[0] = Sortlist[0];

        float[] distancesR1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allR = Physics.RaycastAll(ExplosionLineDirection3RayRight.transform.position, ExplosionLineDirection3RayRight.transform.forward);
        List<float> toArenaColliderR = allR.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderR.Count > 0)
        {
            toArenaColliderR.Sort();
            distancesR1[0] = toArenaColliderR[0];
        }

        List<float> toBombR = allR.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombR.Count > 0)
        {
            toBombR.Sort();
            distancesR2[0] = toBombR[0];
        }

        List<float> toBlocksR = allR.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksR.Count > 0)
        {
            toBlocksR.Sort();
            distancesR3[0] = toBlocksR[0];
        }

        List<float> toBlocksHurryupR = allR.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupR.Count > 0)
        {
            toBlocksHurryupR.Sort();
            distancesR4[0] = toBlocksHurryupR[0];
        }

        List<float> toExplosionLimitR = allR.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitR.Count > 0)
        {
            toExplosionLimitR.Sort();
            distancesR5[0] = toExplosionLimitR[0];
        }

        float[] distancesRight = new float[] { distancesR1[0], distancesR2[0], distancesR3[0], distancesR4[0], distancesR5[0] };
        List<float> SortlistR = distancesRight.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange3MaxValueArray[1] = SortlistR[0];

        float[] distancesL1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allL = Physics.RaycastAll(ExplosionLineDirection3RayLeft.transform.position, ExplosionLineDirection3RayLeft.transform.forward);
        List<float> toArenaColliderL = allL.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderL.Count > 0)
        {
            toArenaColliderL.Sort();
            distancesL1[0] = toArenaColliderL[0];
        }

        List<float> toBombL = allL.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombL.Count > 0)
        {
            toBombL.Sort();
            distancesL2[0] = toBombL[0];
        }

        List<float> toBlocksL = allL.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksL.Count > 0)
        {
            toBlocksL.Sort();
            distancesL3[0] = toBlocksL[0];
        }

        List<float> toBlocksHurryupL = allL.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupL.Count > 0)
        {
            toBlocksHurryupL.Sort();
            distancesL4[0] = toBlocksHurryupL[0];
        }

        List<float> toExplosionLimitL = allL.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitL.Count > 0)
        {
            toExplosionLimitL.Sort();
            distancesL5[0] = toExplosionLimitL[0];
        }

        float[] distancesLeft = new float[] { distancesL1[0], distancesL2[0], distancesL3[0], distancesL4[0], distancesL5[0] };
        List<float> SortlistL = distancesLeft.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange3MaxValueArray[2] = SortlistL[0];

        // Marks arm 3 as measured until FixedUpdate clears the flag.
        stopExplosionRange3 = true;
    }

    /// <summary>
    /// Arm-4 version of the three-ray measurement, using the arm-4 rays and explosionLimit4GO.
    /// </summary>
    private void GetExplosionRange4MaxValue()
    {
        float[] distances1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distances5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] all1 = Physics.RaycastAll(ExplosionLineDirection4Ray.transform.position, ExplosionLineDirection4Ray.transform.forward);
        List<float> toArenaCollider = all1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaCollider.Count > 0)
        {
            toArenaCollider.Sort();
            distances1[0] = toArenaCollider[0];
        }

        List<float> toBomb = all1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBomb.Count > 0)
        {
            toBomb.Sort();
            distances2[0] = toBomb[0];
        }

        List<float> toBlocks = all1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocks.Count > 0)
        {
            toBlocks.Sort();
            distances3[0] = toBlocks[0];
        }

        List<float> toBlocksHurryup = all1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryup.Count > 0)
        {
            toBlocksHurryup.Sort();
            distances4[0] = toBlocksHurryup[0];
        }

        // Marker 4 is the one placed at -x explosionRange.
        List<float> toExplosionLimit = all1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimit.Count > 0)
        {
            toExplosionLimit.Sort();
            distances5[0] = toExplosionLimit[0];
        }

        float[] distances = new float[] { distances1[0], distances2[0], distances3[0], distances4[0], distances5[0] };
        List<float> Sortlist = distances.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange4MaxValueArray[0] = Sortlist[0];

        float[] distancesR1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesR5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allR = Physics.RaycastAll(ExplosionLineDirection4RayRight.transform.position, ExplosionLineDirection4RayRight.transform.forward);
        List<float> toArenaColliderR = allR.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderR.Count > 0)
        {
            toArenaColliderR.Sort();
            distancesR1[0] = toArenaColliderR[0];
        }

        List<float> toBombR = allR.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombR.Count > 0)
        {
            toBombR.Sort();
            distancesR2[0] = toBombR[0];
        }

        List<float> toBlocksR = allR.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksR.Count > 0)
        {
            toBlocksR.Sort();
            distancesR3[0] = toBlocksR[0];
        }

        List<float> toBlocksHurryupR = allR.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupR.Count > 0)
        {
            toBlocksHurryupR.Sort();
            distancesR4[0] = toBlocksHurryupR[0];
        }

        List<float> toExplosionLimitR = allR.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitR.Count > 0)
        {
            toExplosionLimitR.Sort();
            distancesR5[0] = toExplosionLimitR[0];
        }

        float[] distancesRight = new float[] { distancesR1[0], distancesR2[0], distancesR3[0], distancesR4[0], distancesR5[0] };
        List<float> SortlistR = distancesRight.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange4MaxValueArray[1] = SortlistR[0];


        float[] distancesL1 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL2 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL3 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL4 = new float[] { 0f, 0f, 0f, 0f, 0f };
        float[] distancesL5 = new float[] { 0f, 0f, 0f, 0f, 0f };

        RaycastHit[] allL = Physics.RaycastAll(ExplosionLineDirection4RayLeft.transform.position, ExplosionLineDirection4RayLeft.transform.forward);
        List<float> toArenaColliderL = allL.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toArenaColliderL.Count > 0)
        {
            toArenaColliderL.Sort();
            distancesL1[0] = toArenaColliderL[0];
        }

        List<float> toBombL = allL.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBombL.Count > 0)
        {
            toBombL.Sort();
            distancesL2[0] = toBombL[0];
        }

        List<float> toBlocksL = allL.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(transform.position, x2) >= 1.25f && Vector3.Distance(transform.position, x2) <= 2.0f) ? Vector3.Distance(transform.position, x2) - 0.3f : Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksL.Count > 0)
        {
            toBlocksL.Sort();
            distancesL3[0] = toBlocksL[0];
        }

        List<float> toBlocksHurryupL = allL.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toBlocksHurryupL.Count > 0)
        {
            toBlocksHurryupL.Sort();
            distancesL4[0] = toBlocksHurryupL[0];
        }

        List<float> toExplosionLimitL = allL.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(transform.position, x2)).ToList();
        if (toExplosionLimitL.Count > 0)
        {
            toExplosionLimitL.Sort();
            distancesL5[0] = toExplosionLimitL[0];
        }

        float[] distancesLeft = new float[] { distancesL1[0], distancesL2[0], distancesL3[0], distancesL4[0], distancesL5[0] };
        List<float> SortlistL = distancesLeft.ToList().Where(x => x != 0f).OrderBy(x => x).ToList<float>();

        explosionRange4MaxValueArray[2] = SortlistL[0];

        // Marks arm 4 as measured; once all four flags are set, the server's growth condition in
        // ControlExplosionRange can pass.
        stopExplosionRange4 = true;
    }
    #endregion

    #region Private Methods
    /// <summary>
    /// Reacts to a kick only while more than 0.3 s of fuse remain. Timed and remote bombs get a
    /// velocity along the kicker's forward axis, a kicked mine explodes, and flashbangs ignore
    /// kicks. Remote bombs and mines hold their initial fuse until something lowers it, so for them
    /// the 0.3 s test passes until ExplodeBombManually sets 0.05.
    /// </summary>
    public void Kicked(Transform direction, float velocity)
    {
        if (ExplosionTime > 0.3)
        {
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                    rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
                    // Assigning FreezeRotation replaces the whole constraint set, which also frees
                    // all position axes so the bomb can slide.
                    rigidbody.velocity = direction.transform.forward * velocity;
                    break;

                case BombTypes.BOMB_REMOTE_CONTROLLED:
                    rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
                    rigidbody.velocity = direction.transform.forward * velocity;
                    break;

                case BombTypes.BOMB_MINE:
                    ExplodeBombManually();
                    break;
            }
        }
    }

    /// <summary>
    /// Applies bombColor to each renderer's material and, for remote bombs and mines, to the LED
    /// particles' start color. Renderer.material gives each renderer its own material instance, so
    /// other bombs keep their colors. Called in Start and again after the owner's parameters
    /// arrive.
    /// </summary>
    private void SetColor()
    {
        foreach (var colorRenderer in bombColorRenderer)
        {
            colorRenderer.material.color = bombColor;
        }

        if (BombType == BombTypes.BOMB_REMOTE_CONTROLLED || BombType == BombTypes.BOMB_MINE)
        {
            foreach (var ledParticle in ledsBombParticle)
            {
                ledParticle.startColor = bombColor;
            }
        }
    }

    /// <summary>
    /// Spins the radar of remote-controlled bombs at 500 degrees per second about its local y axis;
    /// the other types do nothing here.
    /// </summary>
    private void Update()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                break;
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                radarBomb.transform.localEulerAngles = new Vector3(radarBomb.transform.localEulerAngles.x, ((radarBomb.transform.localEulerAngles.y + 500.0f * Time.deltaTime)), radarBomb.transform.localEulerAngles.z);
                break;
        }
    }

    /// <summary>
    /// While the fuse is above 0, it checks for neighbouring bombs. If the bomb rests below
    /// minArenaValuePosY, it measures arms during the last 0.2 s and counts down. Timed bombs count
    /// down on the server only; remote bombs and mines count down on every peer once the fuse is at
    /// or below 0.2. At or above the threshold, the arm lengths fall back to 1.0 and the stop flags
    /// clear. After the explosion, increaseRange keeps the arms growing.
    /// </summary>
    private void FixedUpdate()
    {
        // Clears the summary damage flag once every arm has finished growing.
        if (Network.isServer && bombCauseDamage && !range1CauseDamage && !range2CauseDamage && !range3CauseDamage && !range4CauseDamage)
        {
            bombCauseDamage = false;
        }

        // Clients pass their current values through the same handlers the RPCs use, so the setter
        // logic runs on them every step.
        if (Network.isClient)
        {
            OnlineExplosionTime(ExplosionTime);
            OnlineExplosionRange1MaxValue(ExplosionRange1MaxValue);
            OnlineExplosionRange2MaxValue(ExplosionRange2MaxValue);
            OnlineExplosionRange3MaxValue(ExplosionRange3MaxValue);
            OnlineExplosionRange4MaxValue(ExplosionRange4MaxValue);
        }

        if (ExplosionTime > 0.0f)
        {
            CheckBombOnSides();
            if (transform.position.y < minArenaValuePosY)
            {
                // Non-owners sync position at level 5 while the bomb rests, and at level 1 while
                // it is at or above the threshold.
                if (!networkView.isMine)
                {
                    networkSyncInGameClass.SpeedUpdatePositionType = NetworkSyncInGame.SpeedUpdatePositionTypes.SYNC_LEVEL_5;
                }

                // ExplodeBombManually's 0.05 falls in this window. With 0.02 s steps the fuse goes
                // 0.05, 0.03, 0.01, then -0.01, so there are three calls here before DoExplosion
                // starts; the first call measures, and the stop flags make the other two skip
                // measuring.
                if (ExplosionTime > 0.0f && ExplosionTime <= 0.2)
                {
                    ControlExplosionRange();
                }

                switch (BombType)
                {
                    // Only the server counts a timed bomb down; clients get its fuse from the
                    // setter's broadcast once it is at 0.6 or less.
                    case BombTypes.BOMB_NORMAL:
                        if (Network.isServer)
                        {
                            ExplosionTime -= Time.fixedDeltaTime;
                        }
                        break;

                    // Remote bombs and mines hold their fuse until ExplodeBombManually,
                    // ClientExplodBomb or a received RPC sets it to 0.2 or less; after that, every
                    // peer counts it down.
                    case BombTypes.BOMB_REMOTE_CONTROLLED:
                        if (ExplosionTime <= 0.2)
                        {
                            ExplosionTime -= Time.fixedDeltaTime;
                        }
                        break;

                    case BombTypes.BOMB_MINE:
                        if (ExplosionTime <= 0.2)
                        {
                            ExplosionTime -= Time.fixedDeltaTime;
                        }
                        break;
                }
            }
            else
            {
                if (!networkView.isMine)
                {
                    networkSyncInGameClass.SpeedUpdatePositionType = NetworkSyncInGame.SpeedUpdatePositionTypes.SYNC_LEVEL_1;
                }

                // Each of these assignments starts a resend coroutine, so the server sends them on
                // every step while the bomb is at or above the threshold.
                if (Network.isServer)
                {
                    ExplosionRange1MaxValue = 1.0f;
                    ExplosionRange2MaxValue = 1.0f;
                    ExplosionRange3MaxValue = 1.0f;
                    ExplosionRange4MaxValue = 1.0f;
                }

                stopExplosionRange1 = false;
                stopExplosionRange2 = false;
                stopExplosionRange3 = false;
                stopExplosionRange4 = false;
            }

            switch (BombType)
            {
                // Flashbangs count down once the fuse is at or below 0.2, whatever their height.
                case BombTypes.BOMB_FLASHBANG:
                    if (ExplosionTime <= 0.2)
                    {
                        ExplosionTime -= Time.fixedDeltaTime;
                    }
                    break;
            }
        }

        // After DoExplosion, this flag drives arm growth each physics step for as long as the
        // explosion particles play.
        if (increaseRange)
        {
            ControlExplosionRange();
        }
    }

    /// <summary>
    /// Casts a short ray from each side probe, against the Bomb layer only, out to
    /// rayCastDistanceDectectBombOnSide. A side counts as blocked only if the hit object is also
    /// tagged Bomb, and a blocked side deactivates that side's limit marker. Because it runs every
    /// fixed step while the fuse is above zero, the markers follow bombs arriving or leaving.
    /// </summary>
    private void CheckBombOnSides()
    {
        // The mask is built from the layer index; layer 9, for example, would give 1 << 9 = 512.
        LayerMask layerMask = 1 << (LayerMask.NameToLayer("Bomb"));

        if (Physics.Raycast(DetectBombOnSide1.transform.position, DetectBombOnSide1.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, layerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide1 = true;
            }
            else
            {
                isBombOnSide1 = false;
            }
        }
        else
        {
            isBombOnSide1 = false;
        }

        if (Physics.Raycast(DetectBombOnSide2.transform.position, DetectBombOnSide2.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, layerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide2 = true;
            }
            else
            {
                isBombOnSide2 = false;
            }
        }
        else
        {
            isBombOnSide2 = false;
        }

        if (Physics.Raycast(DetectBombOnSide3.transform.position, DetectBombOnSide3.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, layerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide3 = true;
            }
            else
            {
                isBombOnSide3 = false;
            }
        }
        else
        {
            isBombOnSide3 = false;
        }

        if (Physics.Raycast(DetectBombOnSide4.transform.position, DetectBombOnSide4.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, layerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide4 = true;
            }
            else
            {
                isBombOnSide4 = false;
            }
        }
        else
        {
            isBombOnSide4 = false;
        }

        // An inactive marker's collider takes no part in raycasts, so the arm rays in
        // GetExplosionRangeNMaxValue pass by it.
        if (isBombOnSide1)
            explosionLimit1GO.SetActive(false);
        else explosionLimit1GO.SetActive(true);

        if (isBombOnSide2)
            explosionLimit2GO.SetActive(false);
        else explosionLimit2GO.SetActive(true);

        if (isBombOnSide3)
            explosionLimit3GO.SetActive(false);
        else explosionLimit3GO.SetActive(true);

        if (isBombOnSide4)
            explosionLimit4GO.SetActive(false);
        else explosionLimit4GO.SetActive(true);
    }

    /// <summary>
    /// Asks for an immediate explosion. On the server the fuse jumps to 0.05, which lies in both
    /// the broadcast window and the ≤ 0.2 countdown window, so every bomb type explodes a few steps
    /// later. A client sends ClientExplodBomb to the server instead. With neither role active,
    /// nothing happens.
    /// </summary>
    public void ExplodeBombManually()
    {
        if (Network.isServer)
        {
            ExplosionTime = 0.05f;
        }
        else if (Network.isClient)
        {
            // ClientExplodBomb runs on the server, which then sets the fuse and broadcasts it
            // through the setter as usual.
            networkView.RPC("ClientExplodBomb", RPCMode.Server);
        }
    }
    #endregion

    #region RPC methods
    /// <summary>
    /// Replaces the owner ID on the peer that receives it.
    /// </summary>
    [RPC]
    private void OnlineBelongPlayerID(int newBelongPlayerID)
    {
        belongPlayerID = newBelongPlayerID;
    }

    /// <summary>
    /// Applies the owner's spawn parameters on every peer, since Start sends them with RPCMode.All.
    /// It sets ID, type, range and color, enables the collider on the owner, recolors bright remote
    /// bombs and mines, and moves the limit markers to the received range. Then it sets up each
    /// type: timed and remote bombs lose the mine trigger, mines get their trigger plus heavy mass
    /// and drag, and flashbangs are frozen, swap the box collider for a capsule and start the
    /// owner's timer.
    /// </summary>
    [RPC]
    private void OnlineSetParametersBomb(int newBelongPlayerID, string newBombColor, float newExplosionRange, int newBombType)
    {
        belongPlayerID = newBelongPlayerID;
        BombType = (BombTypes)newBombType;
        explosionRange = newExplosionRange;

        // Only the owner turns the collider on here; other peers leave it unchanged.
        if (networkView.isMine && GetComponent<Collider>()) GetComponent<Collider>().enabled = true;


        // The hex string comes from ExtensionMethods.ToHex in Start and is converted back into a
        // Color here.
        bombColor = ExtensionMethods.ToColor(newBombColor);

        switch (BombType)
        {
            case BombTypes.BOMB_MINE:
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                // Only colors with some channel above 0.5 recolor the particles: (0.2, 0.6, 0.1)
                // qualifies through green, while (0.4, 0.4, 0.4) does not, and its particles keep
                // their authored colors.
                if (bombColor.r > 0.5f || bombColor.g > 0.5f || bombColor.b > 0.5f)
                {
                    // Alpha is forced to 1 first, so the plain start colors set from it are fully
                    // opaque.
                    bombColor.a = 1;
                    SetCustomizableExplosionColor(bombColor);
                }
                break;
        }

        // Repeats Awake's marker placement with the owner's range; a range of 3 puts marker 2 at
        // local x 3 and marker 4 at x -3.
        explosionLimit1GO.transform.localPosition = new Vector3(explosionLimit1GO.transform.localPosition.x, explosionLimit1GO.transform.localPosition.y, newExplosionRange);
        explosionLimit2GO.transform.localPosition = new Vector3(newExplosionRange, explosionLimit2GO.transform.localPosition.y, explosionLimit2GO.transform.localPosition.z);
        explosionLimit3GO.transform.localPosition = new Vector3(explosionLimit3GO.transform.localPosition.x, explosionLimit3GO.transform.localPosition.y, -newExplosionRange);
        explosionLimit4GO.transform.localPosition = new Vector3(-newExplosionRange, explosionLimit4GO.transform.localPosition.y, explosionLimit4GO.transform.localPosition.z);

        SetColor();

        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                // Destroy takes effect at the end of the frame; after that, Unity's null checks on
                // mineExplosionDetection see it as gone.
                Destroy(mineExplosionDetection.gameObject);
                StartCoroutine(SetRigidbodyDrag_Coroutine());
                break;

            case BombTypes.BOMB_REMOTE_CONTROLLED:
                Destroy(mineExplosionDetection.gameObject);
                StartCoroutine(SetRigidbodyDrag_Coroutine());
                break;

            case BombTypes.BOMB_MINE:
                mineExplosionDetection.gameObject.SetActive(true);
                // Mass and drag of 1000 keep the mine nearly immovable, and
                // SetRigidbodyDrag_Coroutine leaves these values alone for mines.
                rigidbody.mass = 1000;
                rigidbody.drag = 1000;
                break;

            case BombTypes.BOMB_FLASHBANG:
                StartCoroutine(SetRigidbodyDrag_Coroutine());
                // FreezeAll is set after the drag coroutine starts; because that coroutine first
                // waits 0.1 s, its drag change comes later.
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;

                if (networkView.isMine)
                {
                    StartCoroutine(ExplodeFlashBang_Coroutine());
                }

                // Flashbangs have no blast arms, and LateUpdate never moves the arm parent for
                // them, so it stays at y -1000.
                this.explosionRangeParent.transform.position = new Vector3(0f, -1000f, 0f);

                if (sphereCollider != null) Destroy(sphereCollider);

                // From now on this capsule is the flashbang's collider; SetRigidbodyDrag_Coroutine
                // looks it up after its 0.1 s wait.
                CapsuleCollider myColl = gameObject.AddComponent<CapsuleCollider>();
                myColl.radius = 0.12f;
                myColl.height = 0.6f;
                break;
        }
    }

    /// <summary>
    /// Recolors each particle system by its index. Index 0 gets a start color and a white-to-color
    /// lifetime gradient, while 1 and 2 get the start color only. Index 3 gets a random start
    /// between white and the color at alpha 0.78, plus a darkening fade; 4 and 5 get darkening
    /// gradients. Indices 6 to 9 share one brightening gradient as both start and lifetime color,
    /// and 10 to 13 get alpha 0.58 and a dark gradient. Indices past 13 are left as they are.
    /// </summary>
    private void SetCustomizableExplosionColor(Color bombColor)
    {
        colorParticles = bombColor;
        for (int i = 0; i < BombParticlesToChangeColor.Length; i++)
        {
            ParticleSystem.ColorOverLifetimeModule colorOverLifetimeModule = BombParticlesToChangeColor[i].colorOverLifetime;
            Gradient theColors = new Gradient();

            if (i == 0)
            {
                BombParticlesToChangeColor[i].startColor = colorParticles;
                colorOverLifetimeModule.enabled = true;
                // Example for the color (1, 0.2, 0.2): keys are white at 0, the color at 0.25,
                // (0.8, 0, 0) at 0.5, and the color again at 0.75.
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.0f), new GradientColorKey(colorParticles, 0.25f), new GradientColorKey(new Color(colorParticles.r - 0.2f, colorParticles.g - 0.2f, colorParticles.b - 0.2f), 0.5f), new GradientColorKey(colorParticles, 0.75f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f) });
                colorOverLifetimeModule.color = theColors;
            }

            if (i == 1 || i == 2)
            {
                BombParticlesToChangeColor[i].startColor = colorParticles;
            }

            if (i == 3)
            {
                var main = BombParticlesToChangeColor[i].main;
                Color color1 = new Color(1.0f, 1.0f, 1.0f, 0.78f);
                Color color2 = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.78f);
                main.startColor = new ParticleSystem.MinMaxGradient(color1, color2);
                colorOverLifetimeModule.enabled = true;
                // The darker keys subtract 0.25 and 0.55 from each channel, so a red of 1.0
                // becomes 0.75 at time 0.7 and 0.45 at time 1.0; alpha holds at 1 until 0.8, then
                // fades to 0.
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.0f), new GradientColorKey(colorParticles, 0.356f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.7f), new GradientColorKey(new Color(colorParticles.r - 0.55f, colorParticles.g - 0.55f, colorParticles.b - 0.55f), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.8f), new GradientAlphaKey(0.0f, 1.0f) });
                colorOverLifetimeModule.color = theColors;
            }

            if (i == 4)
            {
                colorOverLifetimeModule.enabled = true;
                // This gradient fades in from alpha 0 to 1 by time 0.1, holds until 0.5, then
                // fades out by 1.0.
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.0f), new GradientColorKey(colorParticles, 0.25f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(0.0f, 0.0f), new GradientAlphaKey(1.0f, 0.1f), new GradientAlphaKey(1.0f, 0.5f), new GradientAlphaKey(0.0f, 1.0f) });
                colorOverLifetimeModule.color = theColors;
            }

            if (i == 5)
            {
                colorOverLifetimeModule.enabled = true;
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.0f), new GradientColorKey(colorParticles, 0.356f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.7f), new GradientColorKey(new Color(colorParticles.r - 0.55f, colorParticles.g - 0.55f, colorParticles.b - 0.55f), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.8f), new GradientAlphaKey(0.0f, 1.0f) });
                colorOverLifetimeModule.color = theColors;
            }

            if (i == 6 || i == 7 || i == 8 || i == 9)
            {
                colorOverLifetimeModule.enabled = true;
                // Each channel rises by 0.25 across the lifetime, for example 0.6 to 0.85; the
                // same gradient is also used as the start color.
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(colorParticles, 0.0f), new GradientColorKey(new Color(colorParticles.r + 0.25f, colorParticles.g + 0.25f, colorParticles.b + 0.25f), 1.0f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.7f), new GradientAlphaKey(0.0f, 1.0f) });

                var m = BombParticlesToChangeColor[i].main;
                m.startColor = new ParticleSystem.MinMaxGradient(theColors);
                colorOverLifetimeModule.color = theColors;
            }

            if (i == 10 || i == 11 || i == 12 || i == 13)
            {
                // These systems get a start alpha of 0.58; their lifetime module's enabled state
                // is not touched here.
                BombParticlesToChangeColor[i].startColor = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.58f);
                theColors.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(colorParticles.r + 0.45f, colorParticles.g + 0.45f, colorParticles.b + 0.45f), 0.0f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.29f), new GradientColorKey(new Color(colorParticles.r - 0.65f, colorParticles.g - 0.65f, colorParticles.b - 0.65f), 0.6f), new GradientColorKey(new Color(colorParticles.r - 0.48f, colorParticles.g - 0.48f, colorParticles.b - 0.48f), 0.8f) }, new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.697f), new GradientAlphaKey(0.0f, 1.0f) });
                colorOverLifetimeModule.color = theColors;
            }
        }
    }

    /// <summary>
    /// On the server only, a mine explodes when a player other than its own enters its trigger. If
    /// playerGameplayControl is unset, contact never sets it off; the other types ignore trigger
    /// contacts.
    /// </summary>
    private void OnTriggerEnter(Collider other)
    {
        if (Network.isServer)
        {
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                    break;

                case BombTypes.BOMB_REMOTE_CONTROLLED:
                    break;

                case BombTypes.BOMB_MINE:
                    if (other.gameObject.GetComponent<PlayerGamePlayControl>() == true)
                    {
                        PlayerGamePlayControl tempPlayer = other.gameObject.GetComponent<PlayerGamePlayControl>();
                        if (playerGameplayControl != null)
                        {
                            if (tempPlayer != playerGameplayControl)
                            {
                                ExplodeBombManually();
                            }
                        }
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Receives the fuse from the server. On a client the setter does not rebroadcast, and a
    /// negative value starts DoExplosion on this peer as well.
    /// </summary>
    [RPC]
    private void OnlineExplosionTime(float newExplosionTime)
    {
        ExplosionTime = newExplosionTime;
    }

    /// <summary>
    /// Server-side target of a client's explosion request; it sets the same 0.05 fuse that
    /// ExplodeBombManually sets on the server.
    /// </summary>
    [RPC]
    private void ClientExplodBomb()
    {
        ExplosionTime = 0.05f;
    }
    #endregion
}
