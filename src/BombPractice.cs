/*
 * Runs one practice bomb from spawn to cleanup. Awake caches child objects by path and draws a
 * random fuse. Start sets up physics and color for each bomb type. FixedUpdate counts
 * ExplosionTime down, but remote, mine and flashbang bombs only tick once something lowers it to
 * 0.2 or less. In that last 0.2 s a grounded bomb has ControlExplosionRange raycast the reach of
 * each of its four arms. A negative ExplosionTime makes the setter run DoExplosion once;
 * DoExplosion sets increaseRange so the arms grow to their measured lengths while the blast plays,
 * and RetireBombFromArena later parks the bomb and disables the script.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using System.Linq;
using DG.Tweening;

/// <summary>
/// Awake looks up children by path: ExplosionEffect, and ExplosionRange with ExplosionRange1 to 5,
/// the RayCast, RayCastLeft and RayCastRight markers, and a TrailDirection particle system under
/// each ExplosionLineDirection. A missing GameObject child throws as soon as its .gameObject or
/// GetComponent is reached. The scene must also contain an object named DumpObjects and an
/// AudioGameplayManager.
/// </summary>
public class BombPractice : MonoBehaviour
{
    [Header("Player Reference")]
    [SerializeField]
    public int belongPlayerID;
    /// <summary>
    /// Owner of the bomb as seen by OnTriggerEnter. A mine only goes off for a
    /// PlayerGamePlayControlPractice that is not this one, and while this field is null no player
    /// sets the mine off.
    /// </summary>
    [SerializeField]
    public PlayerGamePlayControlPractice playerGameplayControl;
    #region Wich Bomb
    [Header("Wich Bomb?")]
    [SerializeField]
    private BombTypes m_bombType;
    /// <summary>
    /// The numeric value of each member is also used as an index into bombMesh. bombMesh therefore
    /// needs entries 0 to 3 in this declaration order: normal, remote controlled, mine, flashbang.
    /// </summary>
    public enum BombTypes
    {
        BOMB_NORMAL, BOMB_REMOTE_CONTROLLED, BOMB_MINE, BOMB_FLASHBANG
    }
    /// <summary>
    /// Read by every update loop and coroutine here. Changing it after Start does not redo the
    /// per-type setup that Start performs, such as the mine mass and drag or the flashbang collider
    /// swap.
    /// </summary>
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
    #endregion
    #region Sound
    /// <summary>
    /// Awake replaces audioSource with the bomb source held by the scene's AudioGameplayManager and
    /// moves that source to this bomb before each PlayOneShot. Every bomb that finds the same
    /// manager therefore plays through one shared emitter.
    /// </summary>
    [Header("Sound")]
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip createBombSound;
    [SerializeField]
    private AudioClip explosionSound;
    #endregion
    #region Components
    /// <summary>
    /// Filled from GetComponent in Awake. Start, Kicked, DoExplosion and SetRigidbodyDrag_Coroutine
    /// change its constraints, velocity, mass and drag.
    /// </summary>
    [Header("Components")]
    public Rigidbody rigidbody;
    private BoxCollider boxCollider;
    [SerializeField]
    private MeshRenderer[] bombColorRenderer; //The render of the bomb itself
    /// <summary>
    /// Start passes this color through OnlineSetParametersBomb. There it becomes fully opaque and
    /// also tints the explosion particles for remote and mine bombs that have at least one channel
    /// above 0.5.
    /// </summary>
    [SerializeField]
    public Color bombColor;
    #endregion
    #region Bomb Config
    /// <summary>
    /// callExplosionOneTime is set only in the ExplosionTime setter and never cleared in this
    /// class, so DoExplosion runs at most once per bomb however often the value goes negative.
    /// </summary>
    [Header("Bomb Config")]
    private bool callExplosionOneTime = false;
    /// <summary>
    /// Seconds left on the fuse. Awake seeds it, FixedUpdate lowers it by Time.fixedDeltaTime per
    /// physics step, and ExplodeBombManually writes 0.05 into it.
    /// </summary>
    [SerializeField]
    private float m_explosionTime;
    public float ExplosionTime
    {
        get
        {
            return m_explosionTime;
        }
        set
        {
            // Writing the value it already holds returns early, so a repeated write neither stores
            // nor re-checks the trigger.
            if (m_explosionTime == value)
                return;
            m_explosionTime = value;
            //Dispara a explosao apenas uma vez quando o tempo acaba
            if (value < 0 && !callExplosionOneTime)
            {
                callExplosionOneTime = true;
                // DoExplosion starts synchronously inside whatever call crossed below zero,
                // usually the decrement in FixedUpdate, so its first section runs within that same
                // physics step.
                StartCoroutine(DoExplosion());
            }
        }
    }
    /// <summary>
    /// Local distance at which the four explosionLimit objects sit on +z, +x, -z and -x. With the
    /// default 2, limit 1 is placed at local z 2 and limit 4 at local x -2. This caps every arm
    /// measured against those limits.
    /// </summary>
    public float explosionRange = 2;
    #endregion
    #region Configuracao para explodir a bomba na mao do player
    /// <summary>
    /// World height below which FixedUpdate treats the bomb as resting on the arena. Above it a
    /// normal bomb's fuse pauses and the measured arm lengths are reset to 1.
    /// </summary>
    [SerializeField]
    public float minArenaValuePosY = 0.8f;
    #endregion
    #region Bomb Effects
    [Header("Bomb Effects")]
    [SerializeField]
    private Transform fuseFireEffect; //pavio
    [SerializeField]
    private ParticleSystem fuseFireParticleSystem;
    /// <summary>
    /// The child named ExplosionEffect, found in Awake and switched on by DoExplosion.
    /// </summary>
    private GameObject explosionEffect; //efeitos da explosao
    /// <summary>
    /// DoExplosion polls isPlaying on this system once per frame and keeps increaseRange set while
    /// it is true, so arm growth lasts exactly as long as this system plays.
    /// </summary>
    private ParticleSystem explosionEffectParticleSystem; //efeitos dos particulas da explosao
    /// <summary>
    /// Spun about its local Y axis in Update while the bomb is remote controlled.
    /// </summary>
    [SerializeField]
    private GameObject radarBomb; //Radar Pisca bomba controlada remotamente
    /// <summary>
    /// Parent of the per-type meshes. EnableMeshRenderer turns it on and DoExplosion turns it off.
    /// </summary>
    [SerializeField]
    private GameObject bombMeshes; //Malhar das bombas /Mesh
    /// <summary>
    /// Indexed by (int)BombType in LateUpdate and EnableMeshRenderer, so the order must match the
    /// BombTypes declaration.
    /// </summary>
    [SerializeField]
    private GameObject[] bombMesh; //Malhar das bombas /Mesh
    /// <summary>
    /// Start colors are set to bombColor in SetColor, and only for remote and mine bombs.
    /// </summary>
    [SerializeField]
    private ParticleSystem[] ledsBombParticle; //Particulas dos LEDS da bomba
    /// <summary>
    /// Replaced in DoExplosion by a scene lookup whenever the shockwave setting is on, so an
    /// inspector value only survives when the setting is off.
    /// </summary>
    [SerializeField]
    private ShockWaveExplosion ShockWaveExplosionEffect; //Efeito da explosao wave efeito
    #endregion
    #region Dump Bomb
    /// <summary>
    /// Resolved in Awake with GameObject.Find("DumpObjects"). RetireBombFromArena reparents the
    /// spent bomb under it.
    /// </summary>
    [Header("Dump Bomb")]
    private Transform dumpObjects;
    #endregion
    #region Explosion GameObjects
    /// <summary>
    /// Arms 1 to 4 grow along local z from 0.05 during the blast, up to ExplosionRange1MaxValue to
    /// ExplosionRange4MaxValue. Arm 5 grows on z until it passes 2.5. Awake overwrites all five
    /// from the ExplosionRange children.
    /// </summary>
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
    /// Each flag is true on every step in which its arm is still growing. FixedUpdate clears
    /// bombCauseDamage once all four flags are false.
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
    /// Public. Awake sets it false, DoExplosion sets it true for non-flashbang bombs, and
    /// FixedUpdate sets it false again after every arm has stopped growing.
    /// </summary>
    public bool bombCauseDamage;
    /// <summary>
    /// Origins of the short rays in CheckBombOnSides, one per arm direction. Each ray runs along
    /// its marker's forward axis for rayCastDistanceDectectBombOnSide and only sees the Bomb layer.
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
    /// <summary>
    /// Results of CheckBombOnSides, recomputed on every physics step while the fuse is positive.
    /// Each one decides whether the matching explosionLimit object is active.
    /// </summary>
    [SerializeField]
    private bool isBombOnSide1;
    [SerializeField]
    private bool isBombOnSide2;
    [SerializeField]
    private bool isBombOnSide3;
    [SerializeField]
    private bool isBombOnSide4;
    #endregion
    #region Explosion Range IA
    /// <summary>
    /// A second set of arm objects that CheckRangeForIA sizes on every physics step while the fuse
    /// runs. They are separate from the blast arms and use scale x 0.8 and y 1.
    /// </summary>
    [Header("Explosion Range IA")]
    [SerializeField]
    private GameObject explosionRange1IAGO;
    [SerializeField]
    private GameObject explosionRange2IAGO;
    [SerializeField]
    private GameObject explosionRange3IAGO;
    [SerializeField]
    private GameObject explosionRange4IAGO;
    /// <summary>
    /// Three readings per arm, from the center, right and left rays. Awake does not allocate these,
    /// so each array needs at least three elements set in the inspector.
    /// </summary>
    [SerializeField]
    private float[] explosionRange1MaxValueArrayIA;
    [SerializeField]
    private float[] explosionRange2MaxValueArrayIA;
    [SerializeField]
    private float[] explosionRange3MaxValueArrayIA;
    [SerializeField]
    private float[] explosionRange4MaxValueArrayIA;
    /// <summary>
    /// Smallest IA reading of each arm after sorting. The matching IA arm only grows toward it and
    /// is never shrunk in this class.
    /// </summary>
    [SerializeField]
    private float ExplosionRange1MaxValueIA;
    [SerializeField]
    private float ExplosionRange2MaxValueIA;
    [SerializeField]
    private float ExplosionRange3MaxValueIA;
    [SerializeField]
    private float ExplosionRange4MaxValueIA;
    /// <summary>
    /// Colliders placed at explosionRange in each direction. Every range raycast counts a hit on
    /// the matching limit, so an arm cannot reach past its limit while the limit is active and in
    /// place.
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
    /// Parent of the arms and ray markers. LateUpdate pins it upright at y 0.608 under an
    /// unparented non-flashbang bomb, and Start sends it to y -1000 for flashbangs.
    /// </summary>
    [SerializeField]
    private Transform explosionRangeParent;
    /// <summary>
    /// Start activates it for mines and destroys it for normal and remote bombs, and DoExplosion
    /// destroys it for every non-flashbang type. LateUpdate and DoExplosion therefore null-check it
    /// first.
    /// </summary>
    [SerializeField]
    private Transform mineExplosionDetection;
    #endregion
    #region Explosion Range Max Values
    [Header("Explosion Range Max Values")]
    [SerializeField]
    private float m_ExplosionRange1MaxValue;
    /// <summary>
    /// Measured reach of arm 1 and the cap on explosionRange1GO's z growth in
    /// ControlExplosionRange. While the bomb is above minArenaValuePosY, FixedUpdate writes 1 into
    /// it on every step.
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
            // Every write starts a coroutine, including the four writes of 1 that FixedUpdate
            // makes on each airborne step.
            StartCoroutine(OnlineExplosionRange1MaxValue_Coroutine(value));
        }
    }
    /// <summary>
    /// Yields once per frame until count, stepping down from 1 by 0.2, is no longer positive. It
    /// reads and writes no field and ignores its parameter, so the setter's stored value is final
    /// before this starts.
    /// </summary>
    IEnumerator OnlineExplosionRange1MaxValue_Coroutine(float ExplosionRange1MaxValue)
    {
        //Achamos a variavel count pra evitar loop infinito
        float count = 1;
        while (count > 0)
        {
            count -= 0.2f;
            yield return null;
        }
    }
    /// <summary>
    /// Center, right and left readings written by GetExplosionRange1MaxValue. Awake allocates it
    /// with length 3, and ControlExplosionRange sorts it in ascending order and keeps element 0.
    /// </summary>
    [SerializeField]
    private float[] explosionRange1MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange2MaxValue;
    public float ExplosionRange2MaxValue
    {
        get
        {
            return m_ExplosionRange2MaxValue;
        }
        set
        {
            m_ExplosionRange2MaxValue = value;
            StartCoroutine(OnlineExplosionRange2MaxValue_Coroutine(value));
        }
    }
    /// <summary>
    /// Same frame-counting wait as the arm 1 coroutine, with no effect on any field.
    /// </summary>
    IEnumerator OnlineExplosionRange2MaxValue_Coroutine(float ExplosionRange2MaxValue)
    {
        //Achamos a variavel count pra evitar loop infinito
        float count = 1;
        while (count > 0)
        {
            count -= 0.2f;
            yield return null;
        }
    }
    /// <summary>
    /// Arm 2 readings from GetExplosionRange2MaxValue, allocated in Awake with three slots.
    /// </summary>
    [SerializeField]
    private float[] explosionRange2MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange3MaxValue;
    public float ExplosionRange3MaxValue
    {
        get
        {
            return m_ExplosionRange3MaxValue;
        }
        set
        {
            m_ExplosionRange3MaxValue = value;
            StartCoroutine(OnlineExplosionRange3MaxValue_Coroutine(value));
        }
    }
    /// <summary>
    /// Same frame-counting wait as the arm 1 coroutine, with no effect on any field.
    /// </summary>
    IEnumerator OnlineExplosionRange3MaxValue_Coroutine(float ExplosionRange3MaxValue)
    {
        //Achamos a variavel count pra evitar loop infinito
        float count = 1;
        while (count > 0)
        {
            count -= 0.2f;
            yield return null;
        }
    }
    /// <summary>
    /// Arm 3 readings from GetExplosionRange3MaxValue, allocated in Awake with three slots.
    /// </summary>
    [SerializeField]
    private float[] explosionRange3MaxValueArray;
    [SerializeField]
    private float m_ExplosionRange4MaxValue;
    public float ExplosionRange4MaxValue
    {
        get
        {
            return m_ExplosionRange4MaxValue;
        }
        set
        {
            m_ExplosionRange4MaxValue = value;
            StartCoroutine(OnlineExplosionRange4MaxValue_Coroutine(value));
        }
    }
    /// <summary>
    /// Same frame-counting wait as the arm 1 coroutine, with no effect on any field.
    /// </summary>
    IEnumerator OnlineExplosionRange4MaxValue_Coroutine(float ExplosionRange4MaxValue)
    {
        //Achamos a variavel count pra evitar loop infinito
        float count = 1;
        while (count > 0)
        {
            count -= 0.2f;
            yield return null;
        }
    }
    /// <summary>
    /// Arm 4 readings from GetExplosionRange4MaxValue, allocated in Awake with three slots.
    /// </summary>
    [SerializeField]
    private float[] explosionRange4MaxValueArray;
    #endregion
    #region Explosion booleans
    /// <summary>
    /// False means the arm still has to be measured. Each GetExplosionRangeNMaxValue sets its own
    /// flag true, FixedUpdate clears all four while the bomb is airborne, and ControlExplosionRange
    /// only grows the arms once all four are true.
    /// </summary>
    [Header("Explosion booleans")]
    [SerializeField]
    public bool stopExplosionRange1;
    [SerializeField]
    public bool stopExplosionRange2;
    [SerializeField]
    public bool stopExplosionRange3;
    [SerializeField]
    public bool stopExplosionRange4;
    #endregion
    #region Explosion booleans Bomb Remote Controlled
    [Header("Explosion booleans Bomb Remote Controlled")]
    public bool explodeRemoteBombNow;
    #endregion
    #region Explostion Multiplier Trail
    /// <summary>
    /// Trail particle budget per unit of arm length. The float length is cast to int before
    /// multiplying: a 3.7 reach with a multiplier of 10 gives (int)3.7 * 10 = 30 particles.
    /// </summary>
    [Header("Explostion Multiplier Trail")]
    [SerializeField]
    private int multiplierParticleTrail;
    #endregion
    #region Explosion Trails Particles Parent
    /// <summary>
    /// Trail parents, one per arm. ControlExplosionRange activates them once the arms start on a
    /// non-dedicated server.
    /// </summary>
    [Header("Explosion Trails Particles Parent")]
    [SerializeField]
    private GameObject ExplosionLineDirection1GO;
    [SerializeField]
    private GameObject ExplosionLineDirection2GO;
    [SerializeField]
    private GameObject ExplosionLineDirection3GO;
    [SerializeField]
    private GameObject ExplosionLineDirection4GO;
    #endregion
    #region Explosion Trails Particles Parent RayCast
    /// <summary>
    /// For each arm, RayCast is the center origin and RayCastLeft and RayCastRight are side
    /// origins. The Get methods cast every ray along its own marker's forward, while
    /// CheckRangeForIA casts the side origins along the center marker's forward.
    /// </summary>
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
    /// <summary>
    /// Shared scratch result for every single Raycast in CheckRangeForIA and CheckBombOnSides. Each
    /// cast overwrites it, so it only means something right after the call that filled it.
    /// </summary>
    [SerializeField]
    private RaycastHit returnedObjectByRay;
    #endregion
    #region Explosion Trails Particles
    /// <summary>
    /// Trail systems found in Awake under each ExplosionLineDirection. Their maxParticles is set
    /// from the measured reach.
    /// </summary>
    [Header("Explosion Trails Particles")]
    [SerializeField]
    public ParticleSystem particleExplosionRange1;
    [SerializeField]
    public ParticleSystem particleExplosionRange2;
    [SerializeField]
    public ParticleSystem particleExplosionRange3;
    [SerializeField]
    public ParticleSystem particleExplosionRange4;
    #endregion
    /// <summary>
    /// Delay counter that starts once every arm is measured and ExplosionTime is at or below zero.
    /// Arms only grow after it drops below -0.2, and it is never reset here. From 0 with 0.02 s
    /// steps that takes about eleven physics steps.
    /// </summary>
    [SerializeField]
    private float timeBeforeStartExplosionTrigger;
    /// <summary>
    /// Set on each frame while the explosion particles play. FixedUpdate calls
    /// ControlExplosionRange whenever it is true, and that is what grows the arms after the fuse
    /// has gone negative.
    /// </summary>
    private bool increaseRange = false;
    #region Events
    /// <summary>
    /// Raised near the end of Start, after the per-type setup and before OnlineSetParametersBomb
    /// and SetColor run.
    /// </summary>
    public static Action<BombPractice> OnNewBomb;
    /// <summary>
    /// Raised in DoExplosion after the meshes are hidden, the sound is played and the explosion
    /// effect is shown.
    /// </summary>
    public static Action<BombPractice> OnTimeBeforeExplosionFinished;
    /// <summary>
    /// Raised at the start of DoExplosion, after the damage flags are set for non-flashbang bombs
    /// and before any visual change.
    /// </summary>
    public static Action<BombPractice> OnBombExploded;
    #endregion
    #region Customizable FakeShadow
    /// <summary>
    /// Hidden by EnableMeshRenderer until the spawn scale tween finishes, except for flashbangs,
    /// where OnCompleteScaleBomb leaves it off. LateUpdate keeps it under the bomb.
    /// </summary>
    [Header("FakeShadow")]
    [SerializeField]
    private GameObject fakeShadow;
    #endregion
    #region Customizable Bomb Explosion Colors
    /// <summary>
    /// Holds the last tint applied by SetCustomizableExplosionColor.
    /// </summary>
    [SerializeField]
    private Color colorParticles;
    /// <summary>
    /// Order matters. SetCustomizableExplosionColor applies a different recipe to each index from 0
    /// to 13 and leaves any later entries untouched.
    /// </summary>
    [SerializeField]
    private ParticleSystem[] BombParticlesToChangeColor;

    #endregion
    private float speed;
    /// <summary>
    /// Circumference used to turn distance travelled into roll degrees for the flashbang. Awake
    /// sets it.
    /// </summary>
    private float circ;
    #region LateUpdate
    /// <summary>
    /// Runs after physics each frame to override orientation. The shadow and the arm root stay flat
    /// and upright, and an unparented flashbang gets a visual roll that matches its travel.
    /// </summary>
    void LateUpdate()
    {
        //Posiciona o fake shadow para a posicao da bomba
        fakeShadow.transform.position = new Vector3(transform.position.x, 0.574f, transform.position.z);
        // A zero rotation keeps the shadow flat on the floor even while the bomb tilts or rolls.
        fakeShadow.transform.eulerAngles = new Vector3(0, 0, 0);

        if (BombType == BombTypes.BOMB_REMOTE_CONTROLLED || BombType == BombTypes.BOMB_MINE)
        {
            //Mantenho inclinacao do objeto Led_2 em sua posicao original
            bombMesh[(int)BombTypes.BOMB_REMOTE_CONTROLLED].gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
            bombMesh[(int)BombTypes.BOMB_MINE].gameObject.transform.eulerAngles = new Vector3(0, 0, 0);
        }
        // Only the switch is guarded. While a parent holds the bomb, its rotation and the arm root
        // follow the parent, but the mine detector line after the switch still runs.
        if(transform.parent == null)
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
            case BombTypes.BOMB_REMOTE_CONTROLLED:
            case BombTypes.BOMB_MINE:
                    // Normal, remote and mine bombs are forced upright on every frame, which
                    // undoes any tilt left by collisions.
                    transform.eulerAngles = new Vector3(0, 0, 0);
                // The arm root uses a fixed height of 0.608 rather than the bomb's own y, so arms
                // and ray markers stay level with the arena while the bomb bounces.
                explosionRangeParent.transform.position = new Vector3(transform.position.x, 0.608f, transform.position.z);
                explosionRangeParent.transform.eulerAngles = new Vector3(0, 0, 0);
                break;
            case BombTypes.BOMB_FLASHBANG:
                    // Turning the planar movement 90 degrees about Y, (x, z) to (z, -x), gives the
                    // axis that a ball rolling in that direction spins around.
                    Vector3 movement = this.transform.position - previousPosition;
                    movement = new Vector3(movement.z, 0, -movement.x);

                // Distance over circumference times 360 gives degrees. With extents.x 0.25 the
                // circumference is about 1.571, so moving 0.157 along +x gives (0, 0, -0.157),
                // which rotates about -36 degrees about world z.
                transform.Rotate((movement / circ) * 360, Space.World);

                // Stored after rotating, so the next frame measures only that frame's travel.
                previousPosition = this.transform.position;
                break;
        }
        // Keeps the mine trigger volume level whatever the bomb's rotation is.
        if(mineExplosionDetection != null)
        mineExplosionDetection.transform.eulerAngles = new Vector3(0, 0, 0);
    }
    #endregion
    #region Awake
    /// <summary>
    /// Runs before Start. It caches components and children and places the limits; Start then uses
    /// all of them.
    /// </summary>
    void Awake()
    {
        // Collider bounds extents.x is the world half-width, so this is the circumference of a
        // circle with that radius: extents.x 0.25 gives about 1.571.
        circ = 2 * Mathf.PI * GetComponent<Collider>().bounds.extents.x;
        previousPosition = this.transform.position;
        // The Get methods write indexes 0 to 2 of these arrays, so they need three slots before
        // ControlExplosionRange first runs.
        explosionRange1MaxValueArray = new float[3];
        explosionRange2MaxValueArray = new float[3];
        explosionRange3MaxValueArray = new float[3];
        explosionRange4MaxValueArray = new float[3];
        transform.localScale = new Vector3(1, 1, 1);
        // If the scene has no AudioGameplayManager, the cast yields null and the next line throws
        // NullReferenceException.
        var audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioSource = audioGameplayManager.audioSourceBomb;
        // The shared source is moved to the bomb first so that the one-shot is heard from the
        // bomb's position.
        audioSource.gameObject.transform.position = this.transform.position;
        audioSource.PlayOneShot(createBombSound);
        //Aumentado a aquantidade de possiblidades de tempo de explosao, para que a possibilidade de explodir ao mesmo tempo ser mais complicada
        ExplosionTime = UnityEngine.Random.Range(2.4F, 3.3F);
        rigidbody =  GetComponent<Rigidbody>();
        boxCollider = gameObject.GetComponent<BoxCollider>();
        // transform.Find returns null for a missing child, so a prefab without ExplosionEffect
        // throws here.
        explosionEffect = transform.Find("ExplosionEffect").gameObject;
        explosionEffectParticleSystem = transform.Find("ExplosionEffect").GetComponent<ParticleSystem>();
        //Serao sempre o equivalente ao range da bomba
        explosionLimit1GO.transform.localPosition = new Vector3(explosionLimit1GO.transform.localPosition.x, explosionLimit1GO.transform.localPosition.y, explosionRange); 
        explosionLimit2GO.transform.localPosition = new Vector3(explosionRange, explosionLimit2GO.transform.localPosition.y, explosionLimit2GO.transform.localPosition.z);
        explosionLimit3GO.transform.localPosition = new Vector3(explosionLimit3GO.transform.localPosition.x, explosionLimit3GO.transform.localPosition.y, -explosionRange);
        explosionLimit4GO.transform.localPosition = new Vector3(-explosionRange, explosionLimit4GO.transform.localPosition.y, explosionLimit4GO.transform.localPosition.z);

        //Arruma objeto qual os objetos vao ser destroidos apos a explosao
        dumpObjects = GameObject.Find("DumpObjects").transform;

        #region Find Explosion Range GameObjects
        // These replace any inspector references. If a path is missing, .gameObject throws right
        // away.
        explosionRange1GO = transform.Find("ExplosionRange/ExplosionRange1").gameObject;
        explosionRange2GO = transform.Find("ExplosionRange/ExplosionRange2").gameObject;
        explosionRange3GO = transform.Find("ExplosionRange/ExplosionRange3").gameObject;
        explosionRange4GO = transform.Find("ExplosionRange/ExplosionRange4").gameObject;
        explosionRange5GO = transform.Find("ExplosionRange/ExplosionRange5").gameObject;
        #endregion
        #region Find Explosion Trails Particles Parent RayCast
        // These assignments keep the Transform without dereferencing it, so a missing marker only
        // fails later, when a raycast reads its position.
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
        #endregion
        #region Find Explosion Trails Particles Parent
        // Trail parents start inactive and are only switched on by ControlExplosionRange.
        ExplosionLineDirection1GO = transform.Find("ExplosionRange/ExplosionRange1/ExplosionLineDirection1").gameObject;
        ExplosionLineDirection2GO = transform.Find("ExplosionRange/ExplosionRange2/ExplosionLineDirection2").gameObject;
        ExplosionLineDirection3GO = transform.Find("ExplosionRange/ExplosionRange3/ExplosionLineDirection3").gameObject;
        ExplosionLineDirection4GO = transform.Find("ExplosionRange/ExplosionRange4/ExplosionLineDirection4").gameObject;
        #endregion
        #region Find Explosion Trails Particles
        // GetComponent returns null if a TrailDirection child has no ParticleSystem. The
        // maxParticles writes in ControlExplosionRange would then throw.
        particleExplosionRange1 = transform.Find("ExplosionRange/ExplosionRange1/ExplosionLineDirection1/TrailDirection1").GetComponent<ParticleSystem>();
        particleExplosionRange2 = transform.Find("ExplosionRange/ExplosionRange2/ExplosionLineDirection2/TrailDirection2").GetComponent<ParticleSystem>();
        particleExplosionRange3 = transform.Find("ExplosionRange/ExplosionRange3/ExplosionLineDirection3/TrailDirection3").GetComponent<ParticleSystem>();
        particleExplosionRange4 = transform.Find("ExplosionRange/ExplosionRange4/ExplosionLineDirection4/TrailDirection4").GetComponent<ParticleSystem>();
        #endregion

        // Overrides any inspector reference with the child named ExplosionRange, which LateUpdate
        // and Start then move.
        explosionRangeParent = transform.Find("ExplosionRange");
        // Damage starts off until DoExplosion turns it on.
        bombCauseDamage = false;
    }
    #endregion
    #region Start
    /// <summary>
    /// Applies the per-type physics and collider setup, announces the bomb, and starts the delayed
    /// spawn visuals. It relies on Awake having already run.
    /// </summary>
    void Start()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                //Destroi script da mina pois a bomba nao eh do tipo mina
                Destroy(mineExplosionDetection.gameObject);
                // Normal and remote bombs get their drag set to 0 after a 0.1 s delay.
                StartCoroutine(SetRigidbodyDrag_Coroutine());
                break;
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                Destroy(mineExplosionDetection.gameObject);
                    StartCoroutine(SetRigidbodyDrag_Coroutine());
                break;
            case BombTypes.BOMB_MINE:
                //Ativa script da mina pois a bomba eh do tipo mina
                mineExplosionDetection.gameObject.SetActive(true);
                // Mass and drag of 1000 make the mine very hard to push.
                // SetRigidbodyDrag_Coroutine is not started for mines, and its mine case leaves
                // drag alone anyway.
                rigidbody.mass = 1000;
                rigidbody.drag = 1000;
                break;
                case BombTypes.BOMB_FLASHBANG:
                // FreezeAll pins the body in place. Until DoExplosion, nothing here lifts the
                // freeze for a flashbang.
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                StartCoroutine(SetRigidbodyDrag_Coroutine());
                // Sets off the flashbang 2 s after Start, whatever its position or height.
                StartCoroutine(ExplodeFlashBang_Coroutine());
                // Sends the arms and markers far below the arena. LateUpdate's flashbang case
                // never moves them back, so flashbang rays and arms stay out of play.
                explosionRangeParent.transform.position = new Vector3(0,-1000,0);
                if(boxCollider != null)
                Destroy(boxCollider);
                // A capsule of radius 0.12 and height 0.6 replaces the box. It is added disabled
                // and only enabled by SetRigidbodyDrag_Coroutine once the bomb has no parent.
                CapsuleCollider cca = gameObject.AddComponent<CapsuleCollider>();
                    cca.enabled = false;
                cca.radius = 0.12f;
                cca.height = 0.6f;
                
                break;
        }

        //Listener para exibir avisos na tela caso seja uma bomba do player
        if (OnNewBomb != null)
            OnNewBomb(this);
 
        // Runs the network setup with the bomb's own values. The color goes out through
        // ExtensionMethods.ToHex and comes back through ToColor, and the limits are placed again
        // from explosionRange.
        OnlineSetParametersBomb(belongPlayerID, ExtensionMethods.ToHex(bombColor), explosionRange, (int)BombType);
        // Applies bombColor to the display renderers and, for remote and mine bombs, to the LEDs.
        SetColor();
        // Started last, so the mesh appears 0.2 s after spawn and no earlier.
        StartCoroutine(EnableMeshRenderer());
    }
    #endregion
    #region SetRigidbodyDrag_Coroutine
    /// <summary>
    /// After 0.1 s, sets drag to 0 for normal, remote and flashbang bombs and leaves mines alone.
    /// For a flashbang it then also waits until the bomb is released before enabling its capsule
    /// collider.
    /// </summary>
    IEnumerator SetRigidbodyDrag_Coroutine()
    {
        //Da um delay de um decimo de segundo antes de aplicar o attrito no rigidbody
        //Isso da mais realismoo
        yield return new WaitForSeconds(0.1f);
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                rigidbody.drag = 0;
                break;
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                rigidbody.drag = 0;
                break;
            case BombTypes.BOMB_MINE:
                break;
            case BombTypes.BOMB_FLASHBANG:
                rigidbody.drag = 0;
                // Checks once per frame. If the bomb is never unparented, the capsule stays
                // disabled.
                while (this.transform.parent != null)
                {
                    yield return null;
                }
                // Relies on the capsule added in Start. This branch is only reached for
                // flashbangs.
                var capsuleCollider = this.GetComponent<CapsuleCollider>();
                capsuleCollider.enabled = true;
                break;
        }
    }
    #endregion
    #region StartFlashBang
    /// <summary>
    /// Waits 2 s, then sets ExplosionTime to 0.05. FixedUpdate ticks flashbangs at or below 0.2
    /// regardless of height, so with 0.02 s steps the value goes 0.05, 0.03, 0.01, about -0.01, and
    /// DoExplosion starts on the third step.
    /// </summary>
    IEnumerator ExplodeFlashBang_Coroutine()
    {
        yield return new WaitForSeconds(2);
        // Writing 0.05 rather than a negative value keeps the explosion inside FixedUpdate's
        // normal countdown.
        ExplodeBombManually();

    }
    #endregion
    #region EnableMeshRenderer
    /// <summary>
    /// Keeps the shadow hidden for 0.2 s, then pops in the mesh for this type with a scale tween,
    /// unless the game runs as a dedicated server.
    /// </summary>
    IEnumerator EnableMeshRenderer()
    {
        //fake shadow comeca
        fakeShadow.SetActive(false);
        yield return new WaitForSeconds(0.2f);
        // On a dedicated server the mesh is never shown and the shadow stays off, because
        // OnCompleteScaleBomb is never reached.
        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                case BombTypes.BOMB_REMOTE_CONTROLLED:
                case BombTypes.BOMB_MINE:
                    bombMesh[(int)BombType].gameObject.SetActive(true);
                    bombMeshes.SetActive(true);
                    // The scale starts at zero so the tween grows the mesh from nothing to full
                    // size.
                    bombMesh[(int)BombType].transform.localScale = new Vector3(0,0,0);
                    // Tweens to a uniform scale of 1 over 0.2 s. OnCompleteScaleBomb runs when the
                    // tween ends.
                    Tween tweenBomb = bombMesh[(int)BombType].transform.DOScale(1, 0.2f);
                    tweenBomb.OnComplete(OnCompleteScaleBomb);
                    break;
                case BombTypes.BOMB_FLASHBANG:
                    // The flashbang mesh stays hidden until the second ancestor of its mesh has a
                    // parent.
                    while (bombMesh[(int)BombType].transform.parent.parent.gameObject.transform.parent == null)
                    {
                        yield return null;
                    }
                    bombMesh[(int)BombType].gameObject.SetActive(true);
                    bombMeshes.SetActive(true);
                    bombMesh[(int)BombType].transform.localScale = new Vector3(0, 0, 0);
                    Tween tweenBomb2 = bombMesh[(int)BombType].transform.DOScale(1, 0.2f);
                    tweenBomb2.OnComplete(OnCompleteScaleBomb); 
                    break;
            }
        }
    }
    #endregion
    #region OnCompleteScaleBomb
    /// <summary>
    /// Runs once the spawn scale tween has finished. It starts the idle pulse on normal bombs and
    /// shows the shadow for every type except flashbang.
    /// </summary>
    void OnCompleteScaleBomb()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                // Loops forever, going linearly from 1 to 1.1 and back every 0.6 s each way. The
                // loop keeps running after the meshes are hidden.
                Tween tweenBomb = bombMesh[(int)BombType].transform.DOScale(1.1f, 0.6f).SetLoops(-1,LoopType.Yoyo).SetEase(Ease.Linear);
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
    #endregion
    #region DoExplosion
    #region DoExplosion_Coroutine
    /// <summary>
    /// Started once from the ExplosionTime setter. Non-flashbang bombs arm damage, reset the arm
    /// scales, hide the bomb, play the effects and then keep increaseRange set while the blast
    /// particles play. Flashbangs only swap visuals and retire.
    /// </summary>
    IEnumerator DoExplosion()
    {
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
            case BombTypes.BOMB_REMOTE_CONTROLLED:
            case BombTypes.BOMB_MINE:
                // All four arms start out harmful. ControlExplosionRange clears each flag once its
                // arm stops growing.
                range1CauseDamage = true;
                range2CauseDamage = true;
                range3CauseDamage = true;
                range4CauseDamage = true;
                bombCauseDamage = true;
                if (GameSettings.ShockwaveEffectSettingsType == GameSettings.ShockwaveEffectSettingsTypes.USE_SHOCKWAVE_EFFECT)
                {
                    // With the shockwave setting on and no ShockWaveExplosion in the scene, the
                    // cast is null and StartEffect throws, which ends the coroutine before the
                    // rest of this case runs.
                    ShockWaveExplosionEffect = FindObjectOfType(typeof(ShockWaveExplosion)) as ShockWaveExplosion;
                    ShockWaveExplosionEffect.StartEffect();
                }
                // Listeners get the bomb before any visual change and before the arms are reset.
                if (OnBombExploded != null)
                    OnBombExploded(this);
                //Shrinka a tag da explosao
                explosionRange1GO.transform.localScale = new Vector3(0.30f, 0.30f, .05f);
                explosionRange2GO.transform.localScale = new Vector3(0.30f, 0.30f, .05f);
                explosionRange3GO.transform.localScale = new Vector3(0.30f, 0.30f, .05f);
                explosionRange4GO.transform.localScale = new Vector3(0.30f, 0.30f, .05f);

                if (mineExplosionDetection != null)
                Destroy(mineExplosionDetection.gameObject);
                // Freezing the body and removing the box collider keep the spent bomb from moving
                // or blocking anything during the blast.
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                if (boxCollider != null)
                    Destroy(boxCollider);
                //Faz com que os limits de explosoes fiquem bem longe inicialmente
                explosionLimit1GO.transform.localPosition = new Vector3(0, -1000, 0);
                explosionLimit2GO.transform.localPosition = new Vector3(0, -1000, 0);
                explosionLimit3GO.transform.localPosition = new Vector3(0, -1000, 0);
                explosionLimit4GO.transform.localPosition = new Vector3(0, -1000, 0);
                // The bomb's visuals disappear at the moment the explosion effect appears.
                fakeShadow.SetActive(false);
                bombMeshes.SetActive(false);
                // Moves the shared bomb audio source to this bomb before playing, like Awake does
                // for the spawn sound.
                audioSource.gameObject.transform.position = transform.position;
                audioSource.PlayOneShot(explosionSound);
                fuseFireEffect.transform.gameObject.SetActive(false);
                explosionEffect.SetActive(true);
                // Raised after the visuals have switched to the explosion.
                if (OnTimeBeforeExplosionFinished != null)
                    OnTimeBeforeExplosionFinished(this);
                // Started before the wait loop, so the 2.3 s before retirement counts from this
                // point and not from the end of the particles.
                StartCoroutine(RetireBombFromArena());
                //Allow the AI to know when the explosion is still progress
                while (explosionEffectParticleSystem.isPlaying)
                {
                    increaseRange = true;
                    yield return null;
                }
                // Once the particles stop, FixedUpdate stops calling ControlExplosionRange, and
                // the arms keep whatever length they reached.
                increaseRange = false;
                break;

            // Flashbangs skip the damage flags, arm reset, limit move and shockwave, and never set
            // increaseRange, so no arm grows.
            case BombTypes.BOMB_FLASHBANG:
                if (OnBombExploded != null)
                    OnBombExploded(this);
                fakeShadow.SetActive(false);
                bombMeshes.SetActive(false);
                audioSource.gameObject.transform.position = transform.position;
                audioSource.PlayOneShot(explosionSound);
                explosionEffect.SetActive(true);
                if (OnTimeBeforeExplosionFinished != null)
                    OnTimeBeforeExplosionFinished(this);
                rigidbody.constraints = RigidbodyConstraints.FreezeAll;
                // The capsule was added in Start. Removing it leaves the spent flashbang without
                // that collider.
                if (GetComponent<CapsuleCollider>())
                {
                    CapsuleCollider res = GetComponent<CapsuleCollider>();
                    Destroy(res);
                }
                StartCoroutine(RetireBombFromArena());
                break;
        }

    }
    #endregion
    #region DisableExplosionWave
    /// <summary>
    /// Turns off the object of ShockWaveExplosionEffect, which DoExplosion only fills from the
    /// scene when the shockwave setting is on.
    /// </summary>
    void DisableExplosionWave()
    {
        ShockWaveExplosionEffect.gameObject.SetActive(false);
    }
    #endregion
    #region RetireBombFromArena
    /// <summary>
    /// Waits 2.3 s, then moves the bomb under dumpObjects at its local origin and disables this
    /// component. Update, FixedUpdate and LateUpdate stop after that.
    /// </summary>
    IEnumerator RetireBombFromArena()
    {
        //Todas os tipos de bombas, usam um dump que persiste por 2,3 segundos, para o efeito da explosao, nao parar abruptamente
        //Mas sim terminar de ser projetado na arena
        yield return new WaitForSeconds(2.3f);
        //Desativa script da bomba
        transform.parent = dumpObjects;
        // The bomb lands exactly on the dump object's origin.
        transform.localPosition = new Vector3(0, 0, 0);
        // Only this script is disabled. The GameObject and its colliders stay active under the
        // dump.
        this.enabled = false;
    }
    #endregion
    #endregion
    #region CheckRangeForIA
    /// <summary>
    /// Sizes the IA arms on every physics step while the fuse runs. It first grows each IA arm
    /// toward last step's reach, then raycasts the center, right and left rays per arm and keeps
    /// the smallest distance as the next target.
    /// </summary>
    void CheckRangeForIA()
    {
        //Ajusta o raio da zona de explosao conforme o jogo passa
        if (explosionRange1IAGO.transform.localScale.z < ExplosionRange1MaxValueIA)
        {
            // Grows by 30 × fixedDeltaTime per call, or 0.6 at a 0.02 s step, and only while below
            // the target. A smaller new target does not shrink the arm.
            explosionRange1IAGO.transform.localScale = new Vector3(0.8f, 1, explosionRange1IAGO.transform.localScale.z + 30 * Time.fixedDeltaTime);
        }
        if (explosionRange2IAGO.transform.localScale.z < ExplosionRange2MaxValueIA)
        {
            explosionRange2IAGO.transform.localScale = new Vector3(0.8f, 1, explosionRange2IAGO.transform.localScale.z + 30 * Time.fixedDeltaTime);
        }
        if (explosionRange3IAGO.transform.localScale.z < ExplosionRange3MaxValueIA)
        {
            explosionRange3IAGO.transform.localScale = new Vector3(0.8f, 1, explosionRange3IAGO.transform.localScale.z + 30 * Time.fixedDeltaTime);
        }
        if (explosionRange4IAGO.transform.localScale.z < ExplosionRange4MaxValueIA)
        {
            explosionRange4IAGO.transform.localScale = new Vector3(0.8f, 1, explosionRange4IAGO.transform.localScale.z + 30 * Time.fixedDeltaTime);
        }
        // The same five layers as the Get methods. The tag checks below decide how a hit turns
        // into a distance.
        LayerMask layermask = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena")) | (1 << LayerMask.NameToLayer("ExplosionLimit"));
        if (Physics.Raycast(ExplosionLineDirection1Ray.transform.position, ExplosionLineDirection1Ray.transform.forward, out returnedObjectByRay, float.PositiveInfinity, layermask))
        {
            // An arena hit is measured to the exact hit point. A bomb, block, hurry-up block or
            // this arm's limit is measured to the hit object's center, which lies further inside
            // it.
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange1MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit1GO)
            {
                explosionRange1MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        // The side rays start from their own markers but travel along the center marker's forward
        // axis.
        if (Physics.Raycast(ExplosionLineDirection1RayRight.transform.position, ExplosionLineDirection1Ray.transform.forward, out returnedObjectByRay, float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange1MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit1GO)
            {
                explosionRange1MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }
        if (Physics.Raycast(ExplosionLineDirection1RayLeft.transform.position, ExplosionLineDirection1Ray.transform.forward, out returnedObjectByRay, float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange1MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit1GO)
            {
                explosionRange1MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        // Sorting reorders the slots in place. The next call writes them by ray again, and a ray
        // that misses keeps whatever value its slot held, possibly one that came from another ray.
        Array.Sort(explosionRange1MaxValueArrayIA);
        ExplosionRange1MaxValueIA = explosionRange1MaxValueArrayIA[0];

        //Lado2 das bombas_ tag de colisao com vetor2
        if (Physics.Raycast(ExplosionLineDirection2Ray.transform.position, ExplosionLineDirection2Ray.transform.forward, out returnedObjectByRay,
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange2MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit2GO)
            {
                explosionRange2MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        if (Physics.Raycast(ExplosionLineDirection2RayRight.transform.position, ExplosionLineDirection2Ray.transform.forward, out returnedObjectByRay,
             float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange2MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit2GO)
            {
                explosionRange2MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }
        if (Physics.Raycast(ExplosionLineDirection2RayLeft.transform.position, ExplosionLineDirection2Ray.transform.forward, out returnedObjectByRay,
             float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange2MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit2GO)
            {
                explosionRange2MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        // Arm 2 follows the same rules against explosionLimit2GO.
        Array.Sort(explosionRange2MaxValueArrayIA);
        ExplosionRange2MaxValueIA = explosionRange2MaxValueArrayIA[0];

        //Lado3 bomba - Calcula o tamanho maximo do tag da direcao 3
        if (Physics.Raycast(ExplosionLineDirection3Ray.transform.position, ExplosionLineDirection3Ray.transform.forward, out returnedObjectByRay, 
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange3MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit3GO)
            {
                explosionRange3MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        if (Physics.Raycast(ExplosionLineDirection3RayRight.transform.position, ExplosionLineDirection3Ray.transform.forward, out returnedObjectByRay, 
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange3MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit3GO)
            {
                explosionRange3MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }
        if (Physics.Raycast(ExplosionLineDirection3RayLeft.transform.position, ExplosionLineDirection3Ray.transform.forward, out returnedObjectByRay, 
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange3MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit3GO)
            {
                explosionRange3MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        Array.Sort(explosionRange3MaxValueArrayIA);
        ExplosionRange3MaxValueIA = explosionRange3MaxValueArrayIA[0];

        //Lado4 das bombas_ tag de colisao com vetor3
        if (Physics.Raycast(ExplosionLineDirection4Ray.transform.position, ExplosionLineDirection4Ray.transform.forward, out returnedObjectByRay,
             float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange4MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit4GO)
            {
                explosionRange4MaxValueArrayIA[0] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }

        if (Physics.Raycast(ExplosionLineDirection4RayRight.transform.position, ExplosionLineDirection4Ray.transform.forward, out returnedObjectByRay, 
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange4MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit4GO)
            {
                explosionRange4MaxValueArrayIA[1] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
        }
        if (Physics.Raycast(ExplosionLineDirection4RayLeft.transform.position, ExplosionLineDirection4Ray.transform.forward, out returnedObjectByRay, 
            float.PositiveInfinity, layermask))
        {
            if (returnedObjectByRay.transform.tag == "CollidersArena")
            {
                explosionRange4MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.point);
            }
            if (returnedObjectByRay.transform.tag == "Bomb" || returnedObjectByRay.transform.tag == "Blocks" || returnedObjectByRay.transform.tag == "BlocksHurryup" || returnedObjectByRay.transform.gameObject == explosionLimit4GO)
            {
                explosionRange4MaxValueArrayIA[2] = Vector3.Distance(this.transform.position, returnedObjectByRay.collider.transform.position);
            }
            // Unlike arms 1 to 3, the sort and the assignment for arm 4 sit inside the left ray's
            // hit check, so ExplosionRange4MaxValueIA only changes on steps where that ray hits.
            Array.Sort(explosionRange4MaxValueArrayIA);
            ExplosionRange4MaxValueIA = explosionRange4MaxValueArrayIA[0];
        }
    }
    #endregion
    #region ControlExplosionRange
    /// <summary>
    /// Serves both phases. During the last 0.2 s of fuse, the blocks at the bottom measure any arm
    /// whose stop flag is false. After the fuse goes negative with all arms measured, the top block
    /// counts down the start delay and grows each arm toward its measured reach.
    /// </summary>
    void ControlExplosionRange()
    {
        // The top block requires every arm to be measured and the fuse spent, so it only runs from
        // the increaseRange path in FixedUpdate.
        if (stopExplosionRange1 && stopExplosionRange2 && stopExplosionRange3 && stopExplosionRange4 && ExplosionTime <= 0)
        {
            if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
            {
                ExplosionLineDirection1GO.SetActive(true);
                // The cast binds before the multiply: a 3.7 reach with a multiplier of 10 allows 3
                // * 10 = 30 particles.
                particleExplosionRange1.maxParticles = (int)ExplosionRange1MaxValue * multiplierParticleTrail;

                ExplosionLineDirection2GO.SetActive(true);
                particleExplosionRange2.maxParticles = (int)ExplosionRange2MaxValue * multiplierParticleTrail;

                ExplosionLineDirection3GO.SetActive(true);
                particleExplosionRange3.maxParticles = (int)ExplosionRange3MaxValue * multiplierParticleTrail;

                ExplosionLineDirection4GO.SetActive(true);
                particleExplosionRange4.maxParticles = (int)ExplosionRange4MaxValue * multiplierParticleTrail;
            }
            //Coloca aquele delay pra estourar a bomba so depois que chegar mais ou menos no circulo de sua posicao
            timeBeforeStartExplosionTrigger -= Time.fixedDeltaTime;
            // Arms wait until the counter passes -0.2. From a starting value of 0 with 0.02 s
            // steps, that happens after about eleven steps.
            if (timeBeforeStartExplosionTrigger < -0.2)
            {
                // Growth example: with a reach of 1.2, z goes from 0.05 to 0.65, then to 1.25, and
                // stops because 1.25 ≥ 1.2. The arm causes damage on those two steps and the flag
                // turns false on the next.
                if (explosionRange1GO.transform.localScale.z < ExplosionRange1MaxValue)
                {
                    range1CauseDamage = true;
                    explosionRange1GO.transform.localScale = new Vector3(0.30f, 0.30f, explosionRange1GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range1CauseDamage = false;
                }
                if (explosionRange2GO.transform.localScale.z < ExplosionRange2MaxValue)
                {
                    range2CauseDamage = true;
                    explosionRange2GO.transform.localScale = new Vector3(0.30f, 0.30f, explosionRange2GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range2CauseDamage = false;
                }
                if (explosionRange3GO.transform.localScale.z < ExplosionRange3MaxValue)
                {
                    range3CauseDamage = true;
                    explosionRange3GO.transform.localScale = new Vector3(0.30f, 0.30f, explosionRange3GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range3CauseDamage = false;
                }
                if (explosionRange4GO.transform.localScale.z < ExplosionRange4MaxValue)
                {
                    range4CauseDamage = true;
                    explosionRange4GO.transform.localScale = new Vector3(0.30f, 0.30f, explosionRange4GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
                else
                {
                    range4CauseDamage = false;
                }

                // Arm 5 has no measured reach and no damage flag. It simply grows until its z
                // passes 2.5.
                if (explosionRange5GO.transform.localScale.z < 2.5)
                {
                    explosionRange5GO.transform.localScale = new Vector3(1, 1, explosionRange5GO.transform.localScale.z + 30 * Time.fixedDeltaTime);
                }
            }
        }
        
        
        #region Get ExplosionRange1MaxValue
        // Each Get call sets its stop flag, so the measurement runs once per landing instead of on
        // every step of the 0.2 s window.
        if (!stopExplosionRange1)
        {
            GetExplosionRange1MaxValue();
   
            Array.Sort(explosionRange1MaxValueArray);
            // Keeps the smallest of the center, right and left readings. Readings of 1.2, 2.0 and
            // 1.9 give a reach of 1.2.
            ExplosionRange1MaxValue = explosionRange1MaxValueArray[0];
        }
        #endregion
        #region Get ExplosionRange2MaxValue
        if (!stopExplosionRange2)
        {
            //Lado 2 - Calcula o tamanho maximo do tag da direcao 2
            GetExplosionRange2MaxValue();
            //Sort sorteia a array por ordem crescente
            Array.Sort(explosionRange2MaxValueArray);
            ExplosionRange2MaxValue = explosionRange2MaxValueArray[0];
        }
        #endregion
        #region Get ExplosionRange3MaxValue
        if (!stopExplosionRange3)
        {
            GetExplosionRange3MaxValue();
            Array.Sort(explosionRange3MaxValueArray);
            ExplosionRange3MaxValue = explosionRange3MaxValueArray[0];
        }
        #endregion
        #region Get ExplosionRange4MaxValue
        if (!stopExplosionRange4)
        {
            GetExplosionRange4MaxValue();
            Array.Sort(explosionRange4MaxValueArray);
            ExplosionRange4MaxValue = explosionRange4MaxValueArray[0];
        }
        #endregion
    }
    #endregion
    #region GetExplosionRange1MaxValue
    /// <summary>
    /// Casts RaycastAll from the center, right and left markers of arm 1, each along its own
    /// forward axis. For each ray it takes the nearest hit of each kind, drops kinds with no hit
    /// (left at 0), and stores the smallest remaining distance in explosionRange1MaxValueArray.
    /// </summary>
    void GetExplosionRange1MaxValue()
    {
        float res1=0;
        float res2=0;
        float res3=0;
        float res4 = 0;
        float res5 = 0;
        // NameToLayer gives the layer index, and shifting 1 by it sets that layer's bit in the
        // mask.
        LayerMask layermask = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena")) | (1 << LayerMask.NameToLayer("ExplosionLimit"));
        //get the second collider aswell, when it hits a box
        RaycastHit[] hits  = Physics.RaycastAll(ExplosionLineDirection1Ray.transform.position, ExplosionLineDirection1Ray.transform.forward, float.PositiveInfinity, layermask);
        // Arena colliders are measured from the bomb center to the hit point, so the arm stops at
        // the wall surface.
        List<float> arenaDistances = hits.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistances.Count > 0)
        {
            arenaDistances.Sort();
            res1 = arenaDistances[0];
        }
        // Other bombs are measured to the bomb object's position, not to the hit point.
        var bombDistances = hits.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistances.Count > 0)
        {
            bombDistances.Sort();
            res2 = bombDistances[0];
        }
        // A block whose center is between 1.25 and 2 away is pulled 0.3 closer: 1.5 becomes 1.2,
        // while 2.5 stays 2.5.
        var blockDistances = hits.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistances.Count > 0)
        {
            blockDistances.Sort();
            res3 = blockDistances[0];
        }
        var hurryupDistances = hits.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistances.Count > 0)
        {
            hurryupDistances.Sort();
            res4 = hurryupDistances[0];
        }
        // Only this arm's own limit counts. A limit turned off by CheckBombOnSides or moved away
        // by DoExplosion is not hit.
        var limitDistances = hits.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistances.Count > 0)
        {
            limitDistances.Sort();
            res5 = limitDistances[0];
        }
        // Zero means no hit of that kind and is filtered out, so a genuine distance of exactly 0
        // is dropped as well.
        var arr = new float[5] { res1, res2, res3, res4, res5 };
        // Example: arena at 4.1, an adjusted block at 1.2 and the limit at 2.0, with no bomb or
        // hurry-up hit, sort to 1.2, 2.0, 4.1.
        List<float> sortedDistances = arr.Where(x => x != 0).OrderBy(x => x).ToList();
        // If the ray found nothing of any kind, the list is empty, indexing it throws
        // ArgumentOutOfRangeException, and the method ends before stopExplosionRange1 is set.
        explosionRange1MaxValueArray[0] = sortedDistances[0];





        float val1 = 0;
        float val2 = 0;
        float val3 = 0;
        float val4 = 0;
        float val5 = 0;
        // The right ray repeats the same five measurements from its own origin and direction,
        // still measuring distances from the bomb center.
        RaycastHit[] hits1 = Physics.RaycastAll(ExplosionLineDirection1RayRight.transform.position, ExplosionLineDirection1RayRight.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesRight = hits1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesRight.Count > 0)
        {
            arenaDistancesRight.Sort();
            val1 = arenaDistancesRight[0];
        }
        var bombDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesRight.Count > 0)
        {
            bombDistancesRight.Sort();
            val2 = bombDistancesRight[0];
        }
        var blockDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesRight.Count > 0)
        {
            blockDistancesRight.Sort();
            val3 = blockDistancesRight[0];
        }
        var hurryupDistancesRight = hits1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesRight.Count > 0)
        {
            hurryupDistancesRight.Sort();
            val4 = hurryupDistancesRight[0];
        }
        var limitDistancesRight = hits1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesRight.Count > 0)
        {
            limitDistancesRight.Sort();
            val5 = limitDistancesRight[0];
        }
      
        var arr1 = new float[5] { val1, val2, val3, val4, val5 };
        List<float> sortedDistancesRight = arr1.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange1MaxValueArray[1] = sortedDistancesRight[0];



        float val11 = 0;
        float val12 = 0;
        float val13 = 0;
        float val14 = 0;
        float val15 = 0;
        // The left ray repeats the same five measurements and fills slot 2.
        RaycastHit[] hits12 = Physics.RaycastAll(ExplosionLineDirection1RayLeft.transform.position, ExplosionLineDirection1RayLeft.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesLeft.Count > 0)
        {
            arenaDistancesLeft.Sort();
            val11 = arenaDistancesLeft[0];
        }
        var bombDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesLeft.Count > 0)
        {
            bombDistancesLeft.Sort();
            val12 = bombDistancesLeft[0];
        }
        var blockDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesLeft.Count > 0)
        {
            blockDistancesLeft.Sort();
            val13 = blockDistancesLeft[0];
        }
        var hurryupDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesLeft.Count > 0)
        {
            hurryupDistancesLeft.Sort();
            val14 = hurryupDistancesLeft[0];
        }
        var limitDistancesLeft = hits12.ToList().Where(x => x.collider.transform.gameObject == explosionLimit1GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesLeft.Count > 0)
        {
            limitDistancesLeft.Sort();
            val15 = limitDistancesLeft[0];
        }
        
        var arr12 = new float[5] { val11, val12, val13, val14, val15 };
        List<float> sortedDistancesLeft = arr12.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange1MaxValueArray[2] = sortedDistancesLeft[0];



        // Setting the flag only after all three slots are filled marks arm 1 as measured.
        stopExplosionRange1 = true;
    }
    #endregion
    #region GetExplosionRange2MaxValue
    /// <summary>
    /// Same procedure as GetExplosionRange1MaxValue for arm 2, measured against explosionLimit2GO
    /// and stored in explosionRange2MaxValueArray, with the same 0.3 block adjustment and the same
    /// throw when a ray finds nothing.
    /// </summary>
    void GetExplosionRange2MaxValue()
    {
        float res1 = 0;
        float res2 = 0;
        float res3 = 0;
        float res4 = 0;
        float res5 = 0;
        LayerMask layermask = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena")) | (1 << LayerMask.NameToLayer("ExplosionLimit"));
        //get the second collider aswell, when it hits a box
        RaycastHit[] hits = Physics.RaycastAll(ExplosionLineDirection2Ray.transform.position, ExplosionLineDirection2Ray.transform.forward, float.PositiveInfinity, layermask);
        List<float> arenaDistances = hits.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistances.Count > 0)
        {
            arenaDistances.Sort();
            res1 = arenaDistances[0];
        }
        var bombDistances = hits.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistances.Count > 0)
        {
            bombDistances.Sort();
            res2 = bombDistances[0];
        }
        var blockDistances = hits.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistances.Count > 0)
        {
            blockDistances.Sort();
            res3 = blockDistances[0];
        }
        var hurryupDistances = hits.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistances.Count > 0)
        {
            hurryupDistances.Sort();
            res4 = hurryupDistances[0];
        }
        var limitDistances = hits.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistances.Count > 0)
        {
            limitDistances.Sort();
            res5 = limitDistances[0];
        }
        var arr = new float[5] { res1, res2, res3, res4, res5 };
        List<float> sortedDistances = arr.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange2MaxValueArray[0] = sortedDistances[0];





        float val1 = 0;
        float val2 = 0;
        float val3 = 0;
        float val4 = 0;
        float val5 = 0;
        RaycastHit[] hits1 = Physics.RaycastAll(ExplosionLineDirection2RayRight.transform.position, ExplosionLineDirection2RayRight.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesRight = hits1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesRight.Count > 0)
        {
            arenaDistancesRight.Sort();
            val1 = arenaDistancesRight[0];
        }
        var bombDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesRight.Count > 0)
        {
            bombDistancesRight.Sort();
            val2 = bombDistancesRight[0];
        }
        var blockDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesRight.Count > 0)
        {
            blockDistancesRight.Sort();
            val3 = blockDistancesRight[0];
        }
        var hurryupDistancesRight = hits1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesRight.Count > 0)
        {
            hurryupDistancesRight.Sort();
            val4 = hurryupDistancesRight[0];
        }
        var limitDistancesRight = hits1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesRight.Count > 0)
        {
            limitDistancesRight.Sort();
            val5 = limitDistancesRight[0];
        }
        var arr1 = new float[5] { val1, val2, val3, val4, val5 };
        List<float> sortedDistancesRight = arr1.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange2MaxValueArray[1] = sortedDistancesRight[0];



        float val11 = 0;
        float val12 = 0;
        float val13 = 0;
        float val14 = 0;
        float val15 = 0;
        RaycastHit[] hits12 = Physics.RaycastAll(ExplosionLineDirection2RayLeft.transform.position, ExplosionLineDirection2RayLeft.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesLeft.Count > 0)
        {
            arenaDistancesLeft.Sort();
            val11 = arenaDistancesLeft[0];
        }
        var bombDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesLeft.Count > 0)
        {
            bombDistancesLeft.Sort();
            val12 = bombDistancesLeft[0];
        }
        var blockDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesLeft.Count > 0)
        {
            blockDistancesLeft.Sort();
            val13 = blockDistancesLeft[0];
        }
        var hurryupDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesLeft.Count > 0)
        {
            hurryupDistancesLeft.Sort();
            val14 = hurryupDistancesLeft[0];
        }
        var limitDistancesLeft = hits12.ToList().Where(x => x.collider.transform.gameObject == explosionLimit2GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesLeft.Count > 0)
        {
            limitDistancesLeft.Sort();
            val15 = limitDistancesLeft[0];
        }
        var arr12 = new float[5] { val11, val12, val13, val14, val15 };
        List<float> sortedDistancesLeft = arr12.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange2MaxValueArray[2] = sortedDistancesLeft[0];

        stopExplosionRange2 = true;
    }
    #endregion
    #region GetExplosionRange3MaxValue
    /// <summary>
    /// Same procedure as GetExplosionRange1MaxValue for arm 3, measured against explosionLimit3GO
    /// and stored in explosionRange3MaxValueArray.
    /// </summary>
    void GetExplosionRange3MaxValue()
    {
        float res1 = 0;
        float res2 = 0;
        float res3 = 0;
        float res4 = 0;
        float res5 = 0;
        LayerMask layermask = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena")) | (1 << LayerMask.NameToLayer("ExplosionLimit"));
        //get the second collider aswell, when it hits a box
        RaycastHit[] hits = Physics.RaycastAll(ExplosionLineDirection3Ray.transform.position, ExplosionLineDirection3Ray.transform.forward, float.PositiveInfinity, layermask);
        List<float> arenaDistances = hits.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistances.Count > 0)
        {
            arenaDistances.Sort();
            res1 = arenaDistances[0];
        }
        var bombDistances = hits.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistances.Count > 0)
        {
            bombDistances.Sort();
            res2 = bombDistances[0];
        }
        var blockDistances = hits.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistances.Count > 0)
        {
            blockDistances.Sort();
            res3 = blockDistances[0];
        }
        var hurryupDistances = hits.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistances.Count > 0)
        {
            hurryupDistances.Sort();
            res4 = hurryupDistances[0];
        }
        var limitDistances = hits.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistances.Count > 0)
        {
            limitDistances.Sort();
            res5 = limitDistances[0];
        }
        var arr = new float[5] { res1, res2, res3, res4, res5 };
        List<float> sortedDistances = arr.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange3MaxValueArray[0] = sortedDistances[0];





        float val1 = 0;
        float val2 = 0;
        float val3 = 0;
        float val4 = 0;
        float val5 = 0;
        RaycastHit[] hits1 = Physics.RaycastAll(ExplosionLineDirection3RayRight.transform.position, ExplosionLineDirection3RayRight.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesRight = hits1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesRight.Count > 0)
        {
            arenaDistancesRight.Sort();
            val1 = arenaDistancesRight[0];
        }
        var bombDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesRight.Count > 0)
        {
            bombDistancesRight.Sort();
            val2 = bombDistancesRight[0];
        }
        var blockDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesRight.Count > 0)
        {
            blockDistancesRight.Sort();
            val3 = blockDistancesRight[0];
        }
        var hurryupDistancesRight = hits1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesRight.Count > 0)
        {
            hurryupDistancesRight.Sort();
            val4 = hurryupDistancesRight[0];
        }
        var limitDistancesRight = hits1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesRight.Count > 0)
        {
            limitDistancesRight.Sort();
            val5 = limitDistancesRight[0];
        }

        var arr1 = new float[5] { val1, val2, val3, val4, val5 };
        List<float> sortedDistancesRight = arr1.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange3MaxValueArray[1] = sortedDistancesRight[0];



        float val11 = 0;
        float val12 = 0;
        float val13 = 0;
        float val14 = 0;
        float val15 = 0;
        RaycastHit[] hits12 = Physics.RaycastAll(ExplosionLineDirection3RayLeft.transform.position, ExplosionLineDirection3RayLeft.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesLeft.Count > 0)
        {
            arenaDistancesLeft.Sort();
            val11 = arenaDistancesLeft[0];
        }
        var bombDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesLeft.Count > 0)
        {
            bombDistancesLeft.Sort();
            val12 = bombDistancesLeft[0];
        }
        var blockDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesLeft.Count > 0)
        {
            blockDistancesLeft.Sort();
            val13 = blockDistancesLeft[0];
        }
        var hurryupDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesLeft.Count > 0)
        {
            hurryupDistancesLeft.Sort();
            val14 = hurryupDistancesLeft[0];
        }
        var limitDistancesLeft = hits12.ToList().Where(x => x.collider.transform.gameObject == explosionLimit3GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesLeft.Count > 0)
        {
            limitDistancesLeft.Sort();
            val15 = limitDistancesLeft[0];
        }
        var arr12 = new float[5] { val11, val12, val13, val14, val15 };
        List<float> sortedDistancesLeft = arr12.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange3MaxValueArray[2] = sortedDistancesLeft[0];

        stopExplosionRange3 = true;
    }
    #endregion
    #region GetExplosionRange4MaxValue
    /// <summary>
    /// Same procedure as GetExplosionRange1MaxValue for arm 4, measured against explosionLimit4GO
    /// and stored in explosionRange4MaxValueArray.
    /// </summary>
    void GetExplosionRange4MaxValue()
    {
        float res1 = 0;
        float res2 = 0;
        float res3 = 0;
        float res4 = 0;
        float res5 = 0;
        LayerMask layermask = (1 << LayerMask.NameToLayer("Bomb")) | (1 << LayerMask.NameToLayer("Blocks")) | (1 << LayerMask.NameToLayer("HurryupBlocks")) | (1 << LayerMask.NameToLayer("CollidersArena")) | (1 << LayerMask.NameToLayer("ExplosionLimit"));
        //get the second collider aswell, when it hits a box
        RaycastHit[] hits = Physics.RaycastAll(ExplosionLineDirection4Ray.transform.position, ExplosionLineDirection4Ray.transform.forward, float.PositiveInfinity, layermask);
        List<float> arenaDistances = hits.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistances.Count > 0)
        {
            arenaDistances.Sort();
            res1 = arenaDistances[0];
        }
        var bombDistances = hits.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistances.Count > 0)
        {
            bombDistances.Sort();
            res2 = bombDistances[0];
        }
        var blockDistances = hits.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistances.Count > 0)
        {
            blockDistances.Sort();
            res3 = blockDistances[0];
        }
        var hurryupDistances = hits.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistances.Count > 0)
        {
            hurryupDistances.Sort();
            res4 = hurryupDistances[0];
        }
        var limitDistances = hits.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistances.Count > 0)
        {
            limitDistances.Sort();
            res5 = limitDistances[0];
        }
        var arr = new float[5] { res1, res2, res3, res4, res5 };
        List<float> sortedDistances = arr.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange4MaxValueArray[0] = sortedDistances[0];





        float val1 = 0;
        float val2 = 0;
        float val3 = 0;
        float val4 = 0;
        float val5 = 0;
        RaycastHit[] hits1 = Physics.RaycastAll(ExplosionLineDirection4RayRight.transform.position, ExplosionLineDirection4RayRight.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesRight = hits1.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesRight.Count > 0)
        {
            arenaDistancesRight.Sort();
            val1 = arenaDistancesRight[0];
        }
        var bombDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesRight.Count > 0)
        {
            bombDistancesRight.Sort();
            val2 = bombDistancesRight[0];
        }
        var blockDistancesRight = hits1.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesRight.Count > 0)
        {
            blockDistancesRight.Sort();
            val3 = blockDistancesRight[0];
        }
        var hurryupDistancesRight = hits1.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesRight.Count > 0)
        {
            hurryupDistancesRight.Sort();
            val4 = hurryupDistancesRight[0];
        }
        var limitDistancesRight = hits1.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesRight.Count > 0)
        {
            limitDistancesRight.Sort();
            val5 = limitDistancesRight[0];
        }
        var arr1 = new float[5] { val1, val2, val3, val4, val5 };
        List<float> sortedDistancesRight = arr1.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange4MaxValueArray[1] = sortedDistancesRight[0];



        float val11 = 0;
        float val12 = 0;
        float val13 = 0;
        float val14 = 0;
        float val15 = 0;
        RaycastHit[] hits12 = Physics.RaycastAll(ExplosionLineDirection4RayLeft.transform.position, ExplosionLineDirection4RayLeft.transform.forward, float.PositiveInfinity, layermask);
        var arenaDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "CollidersArena").Select(x => x.point).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (arenaDistancesLeft.Count > 0)
        {
            arenaDistancesLeft.Sort();
            val11 = arenaDistancesLeft[0];
        }
        var bombDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Bomb").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (bombDistancesLeft.Count > 0)
        {
            bombDistancesLeft.Sort();
            val12 = bombDistancesLeft[0];
        }
        var blockDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "Blocks").Select(x => x.transform.gameObject.transform.position).Select(x2 => (Vector3.Distance(this.transform.position, x2) >= 1.25 && Vector3.Distance(this.transform.position, x2) <= 2) ? Vector3.Distance(this.transform.position, x2) - 0.3f : Vector3.Distance(this.transform.position, x2)).ToList();
        if (blockDistancesLeft.Count > 0)
        {
            blockDistancesLeft.Sort();
            val13 = blockDistancesLeft[0];
        }
        var hurryupDistancesLeft = hits12.ToList().Where(x => x.transform.tag == "BlocksHurryup").Select(x => x.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (hurryupDistancesLeft.Count > 0)
        {
            hurryupDistancesLeft.Sort();
            val14 = hurryupDistancesLeft[0];
        }
        var limitDistancesLeft = hits12.ToList().Where(x => x.collider.transform.gameObject == explosionLimit4GO).Select(x => x.collider.transform.gameObject.transform.position).Select(x2 => Vector3.Distance(this.transform.position, x2)).ToList();
        if (limitDistancesLeft.Count > 0)
        {
            limitDistancesLeft.Sort();
            val15 = limitDistancesLeft[0];
        }
        var arr12 = new float[5] { val11, val12, val13, val14, val15 };
        List<float> sortedDistancesLeft = arr12.Where(x => x != 0).OrderBy(x => x).ToList();
        explosionRange4MaxValueArray[2] = sortedDistancesLeft[0];

        stopExplosionRange4 = true;
    }
    #endregion
    /// <summary>
    /// Last frame's world position for the flashbang roll. Awake seeds it, so the first LateUpdate
    /// does not spin the bomb by its spawn offset.
    /// </summary>
    Vector3 previousPosition;
    /// <summary>
    /// Launches the bomb shooted from an item.
    /// </summary>
    public void Kicked(Transform direction, float velocity)
    {
        //wait some time before kicking the bombs
        if (ExplosionTime > 0.3)
        {
            // Acts only while more than 0.3 s of fuse remain. Normal and remote bombs keep
            // rotation locked and take the kicker's forward times velocity: a forward of (0, 0, 1)
            // at velocity 8 gives (0, 0, 8). Flashbangs ignore the kick.
            switch (BombType)
            {
                case BombTypes.BOMB_NORMAL:
                    rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
                    rigidbody.velocity = direction.transform.forward * velocity;
                    break;
                case BombTypes.BOMB_REMOTE_CONTROLLED:
                    rigidbody.constraints = RigidbodyConstraints.FreezeRotation;
                    rigidbody.velocity = direction.transform.forward * velocity;
                    break;
                case BombTypes.BOMB_MINE:
                    // A kicked mine detonates instead of moving. Its fuse drops to 0.05 and then
                    // ticks down once it is grounded.
                    ExplodeBombManually();
                    break;
            }
        }
    }

    #region Set Color
    /// <summary>
    /// Tints the bomb's display and, for remote and mine bombs, its LED particles with bombColor.
    /// Start calls it twice, once inside OnlineSetParametersBomb and once directly.
    /// </summary>
    void SetColor()
    {
        //Change the color of the display
        foreach (MeshRenderer meshr in bombColorRenderer)
        {
            // Reading .material gives this renderer its own material instance, so tinting one bomb
            // leaves others that share the asset unchanged.
            meshr.material.color = bombColor;
        }

        //Change the color of the leds
        if (BombType == BombTypes.BOMB_REMOTE_CONTROLLED || BombType == BombTypes.BOMB_MINE)
        {
            foreach(ParticleSystem part in ledsBombParticle)
            {
                // Sets the start color, so only particles emitted afterwards take the new tint.
                part.startColor = bombColor;
            }
        }
    }
    #endregion
    /// <summary>
    /// Frame-rate animation only. It spins the radar of a remote bomb and does nothing for the
    /// other types.
    /// </summary>
    void Update()
    {
        //Dependendo do tipo faz a animacao da bomba
        switch (BombType)
        {
            case BombTypes.BOMB_NORMAL:
                break;
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                //a bomba vai girando ate estourar
                radarBomb.transform.localEulerAngles = new Vector3(radarBomb.transform.localEulerAngles.x, radarBomb.transform.localEulerAngles.y + 500 * Time.deltaTime, radarBomb.transform.localEulerAngles.z);
                break;
        }

    }
    /// <summary>
    /// Clears the damage flag once the arms finish. While the fuse is positive it refreshes the
    /// side checks and IA arms, measures ranges in the last 0.2 s, and ticks the fuse according to
    /// type and height. After the fuse is spent, it grows the arms while increaseRange is set.
    /// </summary>
    void FixedUpdate()
    {
        // bombCauseDamage stays true until every arm has stopped growing, then falls back to
        // false.
        if (bombCauseDamage == true && range1CauseDamage == false && range2CauseDamage == false && range3CauseDamage == false && range4CauseDamage == false)
        {
            bombCauseDamage = false;
        }

        //Faz a explosao ativar, quando o timer chega a zero.
        if (ExplosionTime > 0)
        {
            //Detecta se  bomba esta com outra bomba dos lados
            CheckBombOnSides();
            //A help
            CheckRangeForIA();
            //apenas para termos que inicializar as explosoes quando a bomba estiver no chao
            if (transform.position.y < minArenaValuePosY) 
            {
                //Quando falta 0,2 segundos, da tempo de descobrir qual eh o maior range de explosao de cada lado
                // menos custoso para a maquina do player, pois comeca a detectar um de cada vez
                if (ExplosionTime > 0 && ExplosionTime <= 0.2)
                {
                    // Runs before this step's decrement, so ranges are measured while
                    // ExplosionTime is still positive and are ready before DoExplosion resets the
                    // arms.
                    ControlExplosionRange();
                }

                switch (BombType)
                {
                    case BombTypes.BOMB_NORMAL:
                        // A normal bomb ticks on every grounded step: a 2.8 s fuse takes about 140
                        // steps at 0.02 s.
                        ExplosionTime -= Time.fixedDeltaTime;
                         break;
                    case BombTypes.BOMB_REMOTE_CONTROLLED:
                        // Remote and mine bombs hold their random fuse until ExplodeBombManually,
                        // a kick or a mine trigger brings it to 0.2 or below.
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
                //Coloca as variaveis para comecar do zero, quando a bomba esta voando conforme o strike do player
                ExplosionRange1MaxValue = 1;
                ExplosionRange2MaxValue = 1;
                ExplosionRange3MaxValue = 1;
                ExplosionRange4MaxValue = 1;
                // Clearing the flags makes ControlExplosionRange measure all four arms again after
                // the bomb drops below minArenaValuePosY, so the reach fits where it lands.
                stopExplosionRange1 = false;
                stopExplosionRange2 = false;
                stopExplosionRange3 = false;
                stopExplosionRange4 = false;
            }


            switch (BombType)
            {
                case BombTypes.BOMB_FLASHBANG:
                    // Flashbangs tick at any height once the fuse is at or below 0.2, which
                    // happens when ExplodeFlashBang_Coroutine writes 0.05.
                    if (ExplosionTime <= 0.2)
                    {
                        ExplosionTime -= Time.fixedDeltaTime;
                    }
                    break;
            }
        }
        //Aumenta o raio da bomba enquanto explode
        if (increaseRange == true)
        {
            // increaseRange is only set by DoExplosion, so this path only drives the arms after
            // the bomb has gone off.
            ControlExplosionRange();
        }

    }
    #region CheckBombOnSides
    /// <summary>
    /// Casts one short bomb-only ray per side. A neighbouring bomb turns that side's limit object
    /// off and an empty side turns it back on, so arm measurements stop at the neighbour rather
    /// than at the range limit.
    /// </summary>
    private void CheckBombOnSides()
    {
        // Only the Bomb layer is in the mask, so blocks and walls never register here.
        LayerMask bombLayerMask = (1 << LayerMask.NameToLayer("Bomb"));
        //Usa o mesmo ray that poe o limitador em cima de bombas, para detectar bombas ao lado, quando outra bomba estoura
        if (Physics.Raycast(DetectBombOnSide1.transform.position, DetectBombOnSide1.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, bombLayerMask))
        {
            // The mask already restricts hits to the Bomb layer. This tag check additionally
            // requires the object to be tagged Bomb.
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide1 = true;
            }
            else
            {
                isBombOnSide1 = false;
            }
        }else
        {
            isBombOnSide1 = false;
        }
        if (Physics.Raycast(DetectBombOnSide2.transform.position, DetectBombOnSide2.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, bombLayerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide2 = true;
            }
            else
            {
                isBombOnSide2 = false;
            }
        }else
        {
            isBombOnSide2 = false;
        }
        if (Physics.Raycast(DetectBombOnSide3.transform.position, DetectBombOnSide3.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, bombLayerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide3 = true;
            }
            else
            {
                isBombOnSide3 = false;
            }
        }else
        {
            isBombOnSide3 = false;
        }
        if (Physics.Raycast(DetectBombOnSide4.transform.position, DetectBombOnSide4.transform.forward, out returnedObjectByRay, rayCastDistanceDectectBombOnSide, bombLayerMask))
        {
            if (returnedObjectByRay.transform.tag == "Bomb")
            {
                isBombOnSide4 = true;
            }
            else
            {
                isBombOnSide4 = false;
            }
        }else
        {
            isBombOnSide4 = false;
        }


        //Seta as bombas no limit
        if (isBombOnSide1)
        {
            // An inactive limit's collider is not hit by raycasts, so RaycastAll for arm 1 finds
            // the neighbouring bomb instead of the limit.
            explosionLimit1GO.SetActive(false);
        }
        else
        {
            explosionLimit1GO.SetActive(true);
        }
        if (isBombOnSide2)
        {
            explosionLimit2GO.SetActive(false);
        }
        else
        {
            explosionLimit2GO.SetActive(true);
        }
        if (isBombOnSide3)
        {
            explosionLimit3GO.SetActive(false);
        }
        else
        {
            explosionLimit3GO.SetActive(true);
        }
        if (isBombOnSide4)
        {
            explosionLimit4GO.SetActive(false);
        }
        else
        {
            explosionLimit4GO.SetActive(true);
        }

    }
    #endregion
    #region ExplodeBombManually
    /// <summary>
    /// Brings any bomb into its final 0.2 s window. After the explosion, the one-shot flag in the
    /// ExplosionTime setter keeps a second call from starting DoExplosion again.
    /// </summary>
    public void ExplodeBombManually()
    {
        // 0.05 is positive, so DoExplosion waits for FixedUpdate to tick it below zero, about
        // three 0.02 s steps once ticking is allowed.
        ExplosionTime = 0.05f;
    }
    #endregion
    #region OnlineSetParametersBomb
    /// <summary>
    /// Anota as caracteristicas da bomba recebidas pela rede, caso seja o dedicado server
    /// </summary>
    void OnlineSetParametersBomb(int newBelongPlayerID, string newBombColor, float newExplosionRange, int newBombType)
    {
        //Set some variables
        belongPlayerID = newBelongPlayerID;
        // An int outside 0 to 3 gives an enum value that none of the switches here handle.
        BombType = (BombTypes)newBombType;
        explosionRange = newExplosionRange;
        // The hex string is converted back through ToColor, and the result replaces bombColor
        // before the tint checks below.
        bombColor = newBombColor.ToColor();
        //Colore apenas se forem bombas que tem explosao
        switch (BombType)
        {
            case BombTypes.BOMB_MINE:
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                //So muda de cor se nao for muito escura, nesse caso a tinta da explosao eh branca
                if (bombColor.r > 0.5 || bombColor.g > 0.5 || bombColor.b > 0.5)
                {
                    // Only remote and mine bombs with at least one channel above 0.5 tint their
                    // explosion: (0.2, 0.6, 0.1) qualifies because of green, while (0.3, 0.3, 0.4)
                    // does not. The alpha is made fully opaque first.
                    bombColor.a = 1f;
                    SetCustomizableExplosionColor(bombColor);
                }
                break;
        }

        //Encolhe o alcance da explosao de acordo com o range
        explosionLimit1GO.transform.localPosition = new Vector3(explosionLimit1GO.transform.localPosition.x, explosionLimit1GO.transform.localPosition.y, newExplosionRange);
        // Places the limits again from the new range, matching what Awake did with explosionRange.
        explosionLimit2GO.transform.localPosition = new Vector3(newExplosionRange, explosionLimit2GO.transform.localPosition.y, explosionLimit2GO.transform.localPosition.z);
        explosionLimit3GO.transform.localPosition = new Vector3(explosionLimit3GO.transform.localPosition.x, explosionLimit3GO.transform.localPosition.y, -newExplosionRange);
        explosionLimit4GO.transform.localPosition = new Vector3(-newExplosionRange, explosionLimit4GO.transform.localPosition.y, explosionLimit4GO.transform.localPosition.z);

        //Set LedsColor
        SetColor();
    }
    #endregion
    #region SetCustomizableExplosionColor
    /// <summary>
    /// Altera as cores das particulas da explosão da bomba
    /// </summary>
    void SetCustomizableExplosionColor(Color bombColor)
    {
        // Stores the tint, then rebuilds the color settings of each explosion particle system by
        // its index in BombParticlesToChangeColor.
        colorParticles = bombColor;
        for (int i = 0; i < BombParticlesToChangeColor.Length; i++)
        {
            //Para alterar cores tem que habilitar modulo de particular colorOverLifeTime
            var col = BombParticlesToChangeColor[i].colorOverLifetime;
            // A fresh Gradient for each system. colorOverLifetime and main are module handles, so
            // writes through the local copies change the particle system itself.
            Gradient gradient = new Gradient();
            switch (i)
            {
                case 0:
                    BombParticlesToChangeColor[i].startColor = colorParticles;
                    col.enabled = true;
                    // Lifetime runs white, then the tint, then a version 0.2 darker on each
                    // channel, then the tint again: (0.9, 0.6, 0.4) gives a middle key of (0.7,
                    // 0.4, 0.2).
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.00f), new GradientColorKey(colorParticles, 0.25f), new GradientColorKey(new Color(colorParticles.r - 0.2f, colorParticles.g - 0.2f, colorParticles.b - 0.2f), 0.50f), new GradientColorKey(colorParticles, 0.75f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f), new GradientAlphaKey(1.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 1:
                    BombParticlesToChangeColor[i].startColor = colorParticles;
                    break;
                case 2:
                    BombParticlesToChangeColor[i].startColor = colorParticles;
                    break;
                case 3:
                    // Index 3 sets its start color through the main module rather than the
                    // startColor property.
                    var main = BombParticlesToChangeColor[i].main;
                    Color colorWhite = new Color(1, 1, 1, 0.78f);
                    Color colorMix = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.78f);
                    // Each particle starts at a random color between translucent white and the
                    // tint, both at alpha 0.78.
                    main.startColor = new ParticleSystem.MinMaxGradient(colorWhite, colorMix);
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.00f), new GradientColorKey(colorParticles, 0.356f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.70f), new GradientColorKey(new Color(colorParticles.r - 0.55f, colorParticles.g - 0.55f, colorParticles.b - 0.55f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.8f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 4:
                    // Index 4 keeps its start color and fades from transparent to opaque and back
                    // while shifting from white through the tint to a darker tint.
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.00f), new GradientColorKey(colorParticles, 0.25f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(0.0f, 0.0f), new GradientAlphaKey(1.0f, 0.1f), new GradientAlphaKey(1.0f, 0.5f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 5:
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(Color.white, 0.00f), new GradientColorKey(colorParticles, 0.356f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.70f), new GradientColorKey(new Color(colorParticles.r - 0.55f, colorParticles.g - 0.55f, colorParticles.b - 0.55f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.8f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 6:
                    col.enabled = true;
                    // Indexes 6 to 9 use one gradient, from the tint to a version 0.25 lighter on
                    // each channel, both as a random start color and as the lifetime color.
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(colorParticles, 0.00f), new GradientColorKey(new Color(colorParticles.r + 0.25f, colorParticles.g + 0.25f, colorParticles.b + 0.25f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.7f), new GradientAlphaKey(0.0f, 1.0f) });
                    var main11 = BombParticlesToChangeColor[i].main;
                    main11.startColor = new ParticleSystem.MinMaxGradient(gradient);
                    col.color = gradient;
                    break;
                case 7:
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(colorParticles, 0.00f), new GradientColorKey(new Color(colorParticles.r + 0.25f, colorParticles.g + 0.25f, colorParticles.b + 0.25f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.7f), new GradientAlphaKey(0.0f, 1.0f) });
                    var main21 = BombParticlesToChangeColor[i].main;
                    main21.startColor = new ParticleSystem.MinMaxGradient(gradient);
                    col.color = gradient;
                    break;
                case 8:
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(colorParticles, 0.00f), new GradientColorKey(new Color(colorParticles.r + 0.25f, colorParticles.g + 0.25f, colorParticles.b + 0.25f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.7f), new GradientAlphaKey(0.0f, 1.0f) });
                    var main31 = BombParticlesToChangeColor[i].main;
                    main31.startColor = new ParticleSystem.MinMaxGradient(gradient);
                    col.color = gradient;
                    break;
                case 9:
                    col.enabled = true;
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(colorParticles, 0.00f), new GradientColorKey(new Color(colorParticles.r + 0.25f, colorParticles.g + 0.25f, colorParticles.b + 0.25f), 1.00f) },
                                             new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.7f), new GradientAlphaKey(0.0f, 1.0f) });
                    var main41 = BombParticlesToChangeColor[i].main;
                    main41.startColor = new ParticleSystem.MinMaxGradient(gradient);
                    col.color = gradient;
                    break;
                case 10:
                    // Indexes 10 to 13 start at the tint with alpha 0.58 and apply a light-to-dark
                    // lifetime gradient, but do not enable the module, so the gradient only shows
                    // if it is already enabled on the asset.
                    BombParticlesToChangeColor[i].startColor = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.58f);
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(colorParticles.r + 0.45f, colorParticles.g + 0.45f, colorParticles.b + 0.45f), 0.000f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.29f), new GradientColorKey(new Color(colorParticles.r - 0.65f, colorParticles.g - 0.65f, colorParticles.b - 0.65f), 0.600f), new GradientColorKey(new Color(colorParticles.r - 0.48f, colorParticles.g - 0.48f, colorParticles.b - 0.48f), 0.800f) },
                                            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.697f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 11:
                    BombParticlesToChangeColor[i].startColor = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.58f);
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(colorParticles.r + 0.45f, colorParticles.g + 0.45f, colorParticles.b + 0.45f), 0.000f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.29f), new GradientColorKey(new Color(colorParticles.r - 0.65f, colorParticles.g - 0.65f, colorParticles.b - 0.65f), 0.600f), new GradientColorKey(new Color(colorParticles.r - 0.48f, colorParticles.g - 0.48f, colorParticles.b - 0.48f), 0.800f) },
                                            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.697f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 12:
                    BombParticlesToChangeColor[i].startColor = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.58f);
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(colorParticles.r + 0.45f, colorParticles.g + 0.45f, colorParticles.b + 0.45f), 0.000f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.29f), new GradientColorKey(new Color(colorParticles.r - 0.65f, colorParticles.g - 0.65f, colorParticles.b - 0.65f), 0.600f), new GradientColorKey(new Color(colorParticles.r - 0.48f, colorParticles.g - 0.48f, colorParticles.b - 0.48f), 0.800f) },
                                            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.697f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
                case 13:
                    BombParticlesToChangeColor[i].startColor = new Color(colorParticles.r, colorParticles.g, colorParticles.b, 0.58f);
                    gradient.SetKeys(new GradientColorKey[] { new GradientColorKey(new Color(colorParticles.r + 0.45f, colorParticles.g + 0.45f, colorParticles.b + 0.45f), 0.000f), new GradientColorKey(new Color(colorParticles.r - 0.25f, colorParticles.g - 0.25f, colorParticles.b - 0.25f), 0.29f), new GradientColorKey(new Color(colorParticles.r - 0.65f, colorParticles.g - 0.65f, colorParticles.b - 0.65f), 0.600f), new GradientColorKey(new Color(colorParticles.r - 0.48f, colorParticles.g - 0.48f, colorParticles.b - 0.48f), 0.800f) },
                                            new GradientAlphaKey[] { new GradientAlphaKey(1.0f, 0.0f), new GradientAlphaKey(1.0f, 0.697f), new GradientAlphaKey(0.0f, 1.0f) });
                    col.color = gradient;
                    break;
            }
        }
    }
    #endregion
    /// <summary>
    /// Only mines react to triggers. Every other type ignores what enters.
    /// </summary>
    void OnTriggerEnter(Collider other)
    {
        switch (BombType)
        {
            #region BOMB_NORMAL
            case BombTypes.BOMB_NORMAL:
                break;
            #endregion
            #region BOMB_REMOTE_CONTROLLED
            case BombTypes.BOMB_REMOTE_CONTROLLED:
                break;
            #endregion
            #region BOMB_MINE
            case BombTypes.BOMB_MINE:
                // The entering collider must carry a PlayerGamePlayControlPractice on the same
                // GameObject. Other colliders pass through without effect.
                if (other.gameObject.GetComponent<PlayerGamePlayControlPractice>())
                {

                    PlayerGamePlayControlPractice playerThatHitTheMine = other.gameObject.GetComponent<PlayerGamePlayControlPractice>();
                    // The owner cannot set off its own mine, and a mine with no owner assigned is
                    // never set off by a player.
                    if (playerGameplayControl != null && playerThatHitTheMine != playerGameplayControl)
                    {
                        ExplodeBombManually();
                    }
                }
                break;
            #endregion
            #region BOMB_FLASHBANG
            case BombTypes.BOMB_FLASHBANG:

                break;
                #endregion
        }
    }
}
