/*
 * Runs a single-player practice match. It spawns one human and several AI players at random spawn
 * points and sets up the on-screen joysticks. It then drives the match through a four-state
 * status. FixedUpdate lowers either a start countdown or a round timer on each physics step, and
 * the setters of those two values fire one-shot animations and sounds inside fixed time windows
 * and move the status forward. The GameStatusType setter runs each transition's side effects once:
 * it starts the music, the player lookup and the end-of-game coroutine. Static death and
 * block-explosion events are subscribed in Start and removed in OnDestroy; a death can end the
 * match early, and the end coroutine picks a winner or a draw before showing a restart-or-menu
 * panel whose buttons load the next scene.
 */
using DG.Tweening;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;

/// <summary>
/// Relies on the active scene's name ending in a digit. Awake, Start and OpenReturnToMenuBackground
/// parse that last character as an index, so a name ending in 3 gives 3, and int.Parse throws if
/// the character is not a digit.
/// </summary>
public class GameOfflineManager : MonoBehaviour
{


    [SerializeField]
    LicenseCheckManager licenseCheckManagerPrefab;

    [Header("Game Status")]

    [SerializeField]
    GameStatusTypes m_GameStatusType;
    /// <summary>
    /// Assigning a new status runs only that status's side effects, then stores the backing field.
    /// Assigning the current value returns at once, so the repeated assignments made by the timer
    /// setters trigger each transition only once. The serialized starting value must not be
    /// STARTING_GAME, or the assignment in Start would return early and the countdown music and
    /// player lookup would never start.
    /// </summary>
    public GameStatusTypes GameStatusType
    {
        get { return m_GameStatusType; }

        set
        {
            if (m_GameStatusType == value)
            {
                return;
            }

            if (value == GameStatusTypes.STARTING_GAME)
            {
                // On a network server, setting maxConnections to 0 stops further clients from
                // joining once the countdown begins.
                if (Network.isServer)
                {
                    Network.maxConnections = 0;
                }

                var exitButton = GameObject.Find("ButtonExit");
                exitButton.SetActive(false);


                if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
                {
                    // The music arrays are indexed by MusicToPlayType, which comes from the scene
                    // name's last digit, so each array needs an entry for every value that digit
                    // can take.
                    audioGameplayManager.PlayAudioOnMusicSource(startingGameMusicClips[(int)MusicToPlayType], true);
                }

                // Collects the player list later, once the countdown has dropped to 1 second or
                // less; see ReferencePlayersOnGame.
                StartCoroutine(ReferencePlayersOnGame());
            }

            if (value == GameStatusTypes.GAME_STARTED)
            {
                if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
                {
                    // Slides the round timer text to its in-game anchor over half a second while
                    // the first power-up is spawned and the gameplay music starts.
                    timeRoundText.transform.GetComponent<RectTransform>().DOAnchorPos(new Vector3(15, -20, 0), .5f, false);
                    powerupsManagerPractice.InstantiatePowerUp();
                    audioGameplayManager.PlayAudioOnMusicSource(startedGameMusicClips[(int)MusicToPlayType], true);
                }
            }

            if (value == GameStatusTypes.GAME_FINISHED)
            {
                audioGameplayManager.audioSourceMusic.loop = false;
                StartCoroutine(OnGameEnded_Coroutine());
            }

            m_GameStatusType = value;
        }
    }

    [SpaceAttribute]
    [Header("Scene Manager")]

    [SerializeField]
    GameObject sceneManagerPrefab;

    [Header("Audio Gameplay Manager")]

    [SerializeField]
    AudioGameplayManager audioGameplayManager;

    [Header("Joysticks")]

    [SerializeField]
    GameObject[] joystickHanded;

    [SerializeField]
    GameObject[] joystickObjects;

    [SerializeField]
    public MusicToPlayTypes MusicToPlayType;

    [Header("Game Config")]

    [SerializeField]
    float m_TimeToStart = 3f;

    [Header("Audio Clips")]

    [SerializeField]
    AudioClip[] startingGameMusicClips;

    [SerializeField]
    AudioClip[] startedGameMusicClips;

    [SerializeField]
    AudioClip[] hurryupGameMusicClips;

    [SerializeField]
    AudioClip hurryupVoiceClip;

    [SerializeField]
    AudioClip connectionMusicLostClip;

    [SerializeField]
    AudioClip drawGameMusicClip;

    [SerializeField]
    AudioClip winnerGameMusicClip;

    [SerializeField]
    AudioClip finishingTimeAudioClip;

    [SerializeField]
    AudioClip connectionOKClip;

    [SerializeField]
    AudioClip connectionFailClip;

    [SerializeField]
    AudioClip[] startRoundEffectSounds;

    [SpaceAttribute]
    [SerializeField]
    bool goToStartGame;
    [SerializeField]
    int playersReadyCount;

    [SerializeField]
    PowerupsManagerPractice powerupsManagerPractice;

    [Header("Powerups Config")]

    [SerializeField]
    float timeToInstantiatePowerup = 10f;

    /// <summary>
    /// One-shot guard for the countdown sounds: it is cleared in the short window just before each
    /// animation window and set when that window plays its sound.
    /// </summary>
    bool sendStartEffectSoundOneTime;

    /// <summary>
    /// FixedUpdate lowers this by Time.fixedDeltaTime on each step while STARTING_GAME, so several
    /// consecutive steps land in each window below. The tweens restart on each of those steps,
    /// while sendStartEffectSoundOneTime keeps each sound to one play. Trace from 3: around 2.8
    /// text 0 appears, around 1.9 text 1 replaces it, around 0.9 text 2, around -0.1 text 3 with
    /// the second sound, and below -1 the match starts.
    /// </summary>
    public float TimeToStart
    {
        get { return m_TimeToStart; }

        set
        {
            if (m_TimeToStart == value)
            {
                return;
            }

            // Each reset window sits just above an animation window: 2.9–3 before 2.7–2.9, 2–2.1
            // before 1.8–2, 1–1.2 before 0.8–1, and 0–0.2 before -0.2–0. The flag is therefore
            // false again when the next window is entered, as long as a physics step is shorter
            // than these windows.
            if (value < 3f && value > 2.9 || value < 2.1 && value > 2f || value < 1.2 && value > 1f || value < 0.2 && value > 0f)
                sendStartEffectSoundOneTime = false;

            if (value < 2.9 && value > 2.7)
            {
                // Moving a text to local position 0 brings it into view, and moving it to ±1000
                // sends it off; the rotations flip the texts in and out.
                timeToStartTexts[0].DOLocalMoveX(0f, 0.5f, false);
                timeToStartTexts[0].DOLocalRotate(new Vector3(0, 0, 0), 0.2f, RotateMode.Fast);

                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }

            }

            if (value < 2f && value > 1.8)
            {
                timeToStartTexts[1].DOLocalMoveX(0f, 0.5f, false);
                timeToStartTexts[1].DOLocalRotate(new Vector3(0, 0, 0), 0.2f, RotateMode.Fast);

                timeToStartTexts[0].DOLocalMoveX(1000f, 0.5f, false);
                timeToStartTexts[0].DOLocalRotate(new Vector3(-90, 0, 0), 0.2f, RotateMode.Fast);

                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }

            }

            if (value < 1f && value > 0.8)
            {
                timeToStartTexts[2].DOLocalMoveY(0f, 0.5f, false);

                timeToStartTexts[1].DOLocalMoveY(1000f, 0.5f, false);
                timeToStartTexts[1].DOLocalRotate(new Vector3(90, 0, 0), 0.2f, RotateMode.Fast);

                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }
            }

            if (value < 0f && value > -0.2)
            {
                timeToStartTexts[3].DOLocalMoveY(0f, 0.5f, false);
                timeToStartTexts[2].DOLocalMoveY(-1000f, 0.5f, false);

                // The final window plays startRoundEffectSounds[1] instead of [0], so that array
                // needs at least two clips.
                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[1]);
                }
            }


            // Below -1 the last text leaves and all countdown texts are deactivated two seconds
            // later. The status moves to GAME_STARTED, after which FixedUpdate stops lowering this
            // value and starts lowering TimeRound.
            if (value < -1f)
            {
                timeToStartTexts[3].DOLocalMoveY(-1000f, 0.5f, false);
                StartCoroutine(DisableTextsEffects());

                GameStatusType = GameStatusTypes.GAME_STARTED;
            }

            m_TimeToStart = value;

        }

    }

    [SerializeField]
    bool sendGameFinishingOneTime5;
    [SerializeField]
    bool sendGameFinishingOneTime4;
    [SerializeField]
    bool sendGameFinishingOneTime3;
    [SerializeField]
    bool sendGameFinishingOneTime2;
    [SerializeField]
    bool sendGameFinishingOneTime1;

    /// <summary>
    /// Round length in seconds. Its serialized value is the starting time, and FixedUpdate lowers
    /// it once the status is GAME_STARTED.
    /// </summary>
    [SerializeField]
    float m_TimeRound;

    /// <summary>
    /// One-shot guards: the first for the last-seconds tick effect, the second for the hurry-up
    /// cue.
    /// </summary>
    bool sendTimeFinishingOneTime;
    bool sendHurryupOneTime;

    /// <summary>
    /// Stores the new time first, then fires cues based on it. The hurry-up cue fires once when the
    /// time goes under 60 seconds, a tick effect fires once in each of the last five whole seconds,
    /// and the match finishes at zero or below.
    /// </summary>
    public float TimeRound
    {
        get { return m_TimeRound; }

        set
        {
            if (m_TimeRound == value)
            {
                return;
            }

            m_TimeRound = value;

            // sendHurryupOneTime is never cleared in this class, so the hurry-up cue fires once
            // per instance of the manager.
            if (value < 60 && !sendHurryupOneTime)
            {
                sendHurryupOneTime = true;

                if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
                {
                    audioGameplayManager.PlayAudioOnGeneralSource(hurryupVoiceClip);

                    // Most music choices speed the music source up to pitch 1.2. MUSIC_2 also
                    // swaps to its hurry-up clip, and MUSIC_5 only swaps the clip without changing
                    // the pitch.
                    switch (MusicToPlayType)
                    {
                        case MusicToPlayTypes.MUSIC_1:
                            StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                            break;

                        case MusicToPlayTypes.MUSIC_2:
                            StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                            audioGameplayManager.PlayAudioOnMusicSource(hurryupGameMusicClips[(int)MusicToPlayType], true);
                            break;

                        case MusicToPlayTypes.MUSIC_3:
                            StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                            break;

                        case MusicToPlayTypes.MUSIC_4:
                            StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                            break;

                        case MusicToPlayTypes.MUSIC_5:
                            audioGameplayManager.PlayAudioOnMusicSource(hurryupGameMusicClips[(int)MusicToPlayType], true);
                            break;

                        case MusicToPlayTypes.MUSIC_6:
                            StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                            break;
                        default:
                            break;
                    }
                }

                // The static event is raised outside the audio branch, so it fires on a dedicated
                // server too; the null-conditional call skips it when nothing has subscribed.
                Hurryup_Action?.Invoke();
            }

            // As with the countdown, these windows just below each whole second (4.5–4.7, 3.5–3.7,
            // 2.5–2.7, 1.5–1.7) clear the guard so the next tick window can fire. The first
            // window, 4.7–5, relies on the guard starting out false.
            if (value < 4.7 && value > 4.5 || value < 3.7 && value > 3.5 || value < 2.7 && value > 2.5 || value < 1.7 && value > 1.5)
                sendTimeFinishingOneTime = false;

            // Example: with 0.02 s steps, the values 4.98 down to 4.72 all fall in this window,
            // but only the first of them calls DoTimeFinishTextEffect.
            if (value < 5 && value > 4.7f && !sendTimeFinishingOneTime)
            {
                sendTimeFinishingOneTime = true;
                DoTimeFinishTextEffect();
            }

            if (value < 4 && value > 3.7f && !sendTimeFinishingOneTime)
            {
                sendTimeFinishingOneTime = true;
                DoTimeFinishTextEffect();
            }

            if (value < 3 && value > 2.7f && !sendTimeFinishingOneTime)
            {
                sendTimeFinishingOneTime = true;
                DoTimeFinishTextEffect();

            }

            if (value < 2 && value > 1.7f && !sendTimeFinishingOneTime)
            {
                sendTimeFinishingOneTime = true;
                DoTimeFinishTextEffect();

            }

            if (value < 1 && value > 0.7f && !sendTimeFinishingOneTime)
            {
                sendTimeFinishingOneTime = true;
                DoTimeFinishTextEffect();

            }

            // Reaching zero or below ends the match through the status setter. FixedUpdate then
            // stops lowering the time because the status is no longer GAME_STARTED.
            if (value <= 0)
            {
                GameStatusType = GameStatusTypes.GAME_FINISHED;
            }
        }

    }

    /// <summary>
    /// Plays the tick clip and pulses the timer text: a 0.3 s scale up to 1.1 with a colour change,
    /// after which OnCompleteTextTimeScale scales it back to 1 and restores the resting colour.
    /// Both colours are built from hex strings through a ToColor extension.
    /// </summary>
    private void DoTimeFinishTextEffect()
    {
        audioGameplayManager.PlayAudioOnGeneralSource(finishingTimeAudioClip);
        var sequenceScale = timeRoundText.transform.DOScale(1.1f, .3f);
        sequenceScale.OnComplete(OnCompleteTextTimeScale);
        timeRoundText.DOColor("ff0030".ToColor(), .4f);
    }

    void OnCompleteTextTimeScale()
    {
        timeRoundText.transform.DOScale(1f, .2f);
        timeRoundText.DOColor("00bfff".ToColor(), .3f);
    }

    /// <summary>
    /// Waits two seconds so the last countdown text can finish sliding out, then deactivates every
    /// countdown text.
    /// </summary>
    IEnumerator DisableTextsEffects()
    {
        yield return new WaitForSeconds(2f);

        foreach (var item in timeToStartTexts)
        {
            item.gameObject.SetActive(false);
        }

    }


    [SerializeField]
    TextMeshProUGUI timeRoundText;

    [SerializeField]
    TextMeshProUGUI playerReportText;

    /// <summary>
    /// Filled by ReferencePlayersOnGame and refreshed in OnGameEnded_Coroutine. OnSomePlayerDead
    /// reads whatever the array holds at the moment of the death.
    /// </summary>
    [SerializeField]
    private PlayerGamePlayControlPractice[] playersGamePlayControl;

    /// <summary>
    /// Set by OnGameEnded_Coroutine only when exactly one player is alive at the end.
    /// </summary>
    [SerializeField]
    public PlayerGamePlayControlPractice playerGameplayControlWinner;

    [Header("Dedicated Server Configs")]
    [SerializeField]
    private int playersConnectedForClients;
    [SerializeField]
    public bool disconnectedByMe;


    /// <summary>
    /// Countdown texts, indexed 0 to 3 in the order the TimeToStart setter shows them, so at least
    /// four are needed.
    /// </summary>
    [SerializeField]
    Transform[] timeToStartTexts;

    public GameFinishResultTypes GameFinishResultType;

    [SerializeField]
    Powerups[] powerupsOnClient;

    [SerializeField]
    int strengthOfField;


    public enum GameStatusTypes
    {
        WAITING_GAME_START,
        STARTING_GAME,
        GAME_STARTED,
        GAME_FINISHED
    }

    public enum GameFinishResultTypes
    {
        GAME_DRAW,
        GAME_HAS_WINNER
    }

    public enum MusicToPlayTypes
    {
        MUSIC_1,
        MUSIC_2,
        MUSIC_3,
        MUSIC_4,
        MUSIC_5,
        MUSIC_6
    }


    /// <summary>
    /// Raised once by the TimeRound setter when the round time drops below 60 seconds.
    /// </summary>
    public static System.Action Hurryup_Action;


    [SerializeField]
    List<Transform> spawnPoints;

    [SerializeField]
    int numberOfIAs;

    [SerializeField]
    GameObject playerPracticePrefab;

    [SerializeField]
    GameObject returnToMenuBackground;
    [SerializeField]
    Color[] returnToMenuBackgroundColors;
    [SerializeField]
    TextMeshProUGUI returnToMenuTitleText;



    /// <summary>
    /// Spawns the players and enables the joystick layout chosen in GameSettings. Awake runs before
    /// Start, so every player exists before the countdown begins.
    /// </summary>
    void Awake()
    {
        for (int i = 0; i < spawnPoints.Count; i++)
        {
            // Reads the last character of the active scene name as a digit; only the digit 6
            // triggers the spawn point remap.
            int sceneIndex = int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString());

            if (sceneIndex == 6)
            {
                // Maps each local coordinate: 7 becomes 5, -7 becomes -5, -1 stays -1, and any
                // other value becomes 1. For example, a point at x 7, z -1 moves to (5, 0, -1),
                // with y forced to 0.
                float x = spawnPoints[i].transform.localPosition.x != 7 ? spawnPoints[i].transform.localPosition.x != -7 ? spawnPoints[i].transform.localPosition.x != -1 ? 1 : -1 : -5 : 5;
                float z = spawnPoints[i].transform.localPosition.z != 7 ? spawnPoints[i].transform.localPosition.z != -7 ? spawnPoints[i].transform.localPosition.z != -1 ? 1 : -1 : -5 : 5;
                spawnPoints[i].transform.localPosition = new Vector3(x, 0, z);
            }
        }

        // Creates one player per slot up to GameContext.maxPlayersSinglePlayer. The instance at
        // loop index 0 keeps the prefab's own player types, and every later instance is switched
        // to IA on all four player components.
        numberOfIAs = GameContext.maxPlayersSinglePlayer;
        for (int i = 0; i < numberOfIAs; i++)
        {
            int spawnPointIndex = UnityEngine.Random.Range(0, spawnPoints.Count - 1);
            var playerInstantiated = Instantiate(playerPracticePrefab, spawnPoints[spawnPointIndex].transform.position, spawnPoints[spawnPointIndex].transform.rotation);

            if (i > 0)
            {
                playerInstantiated.GetComponent<PlayerMovementPractice>().PlayerType = PlayerMovementPractice.PlayerTypes.IA;
                playerInstantiated.GetComponent<PlayerGamePlayControlPractice>().PlayerType = PlayerGamePlayControlPractice.PlayerTypes.IA;
                playerInstantiated.GetComponent<PlayerPowerupManagerPractice>().PlayerType = PlayerPowerupManagerPractice.PlayerTypes.IA;
                playerInstantiated.GetComponent<PlayerParametersPractice>().PlayerType = PlayerParametersPractice.PlayerTypes.IA;
            }

            // Removing each used point stops two players from sharing a spawn point, so the list
            // must hold at least as many points as there are players.
            spawnPoints.Remove(spawnPoints[spawnPointIndex]);
        }


        // Enables the joystick root for the chosen hand (index 0 for right, 1 for left) and
        // adjusts the child objects for the movement style. The two analog styles are handled
        // identically, and any other hand setting enables neither root.
        switch (GameSettings.JoystickHandSettingsType)
        {
            case GameSettings.JoystickHandSettingsTypes.RIGHT_HANDED:

                joystickHanded[0].gameObject.SetActive(true);

                switch (GameSettings.MovementJoystickSettingsType)
                {

                    case GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:

                        joystickObjects[0].SetActive(true);
                        joystickObjects[3].SetActive(false);

                        break;

                    case GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_FREE:

                        joystickObjects[0].SetActive(true);
                        joystickObjects[3].SetActive(false);

                        break;

                    case GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT:
                        joystickObjects[0].SetActive(false);
                        joystickObjects[2].SetActive(false);

                        break;
                }

                break;

            case GameSettings.JoystickHandSettingsTypes.LEFT_HANDED:

                joystickHanded[1].gameObject.SetActive(true);

                switch (GameSettings.MovementJoystickSettingsType)
                {
                    case GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES:

                        joystickObjects[1].SetActive(true);
                        joystickObjects[5].SetActive(false);

                        break;

                    case GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_FREE:

                        joystickObjects[1].SetActive(true);
                        joystickObjects[5].SetActive(false);

                        break;

                    case GameSettings.MovementJoystickSettingsTypes.ARROWS_MOVEMENT:
                        joystickObjects[1].SetActive(false);
                        joystickObjects[4].SetActive(false);

                        break;
                }

                break;
        }

    }


    /// <summary>
    /// Order matters here: the audio and power-up managers are found before the STARTING_GAME
    /// assignment at the end, because that setter plays music through audioGameplayManager.
    /// </summary>
    void Start()
    {

        var g = Instantiate(licenseCheckManagerPrefab);

        powerupsManagerPractice = FindObjectOfType(typeof(PowerupsManagerPractice)) as PowerupsManagerPractice;

        int index = int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString());
        // The scene name's last digit picks the music: 0 gives MUSIC_1 and 5 gives MUSIC_6.
        MusicToPlayType = (MusicToPlayTypes)int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString());

        audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;


        // These are static events that outlive this component, which is why OnDestroy removes the
        // same handlers.
        PlayerGamePlayControlPractice.OnDead_Action += OnSomePlayerDead;
        BlockPractice.OnBlockExploded_Action += OnSomeBlockDestroyed;

        GameStatusType = GameStatusTypes.STARTING_GAME;
    }



    /// <summary>
    /// Unsubscribes the static handlers so that later deaths or explosions do not call a destroyed
    /// manager, and a reloaded scene does not add a second subscription.
    /// </summary>
    void OnDestroy()
    {
        PlayerGamePlayControlPractice.OnDead_Action -= OnSomePlayerDead;
        BlockPractice.OnBlockExploded_Action -= OnSomeBlockDestroyed;
    }

    /// <summary>
    /// Spawns the block's power-up only in INIT_BY_BLOCK_EXPLODED mode and only when the block
    /// carried one; in INIT_BY_TIME mode this handler does nothing.
    /// </summary>
    void OnSomeBlockDestroyed(BlockPractice blockDestroyed, GameObject powerup, int powerupToInit)
    {
        switch (powerupsManagerPractice.PowerupInitType)
        {
            case PowerupsManagerPractice.PowerupInitTypes.INIT_BY_TIME:
                break;
            case PowerupsManagerPractice.PowerupInitTypes.INIT_BY_BLOCK_EXPLODED:

                if (powerup != null)
                {
                    powerupsManagerPractice.InitPowerUp(powerup, powerupToInit);
                }

                break;
        }
    }

    /// <summary>
    /// Polls once per frame until TimeToStart reaches 1 or less, then caches every
    /// PlayerGamePlayControlPractice in the scene for OnSomePlayerDead.
    /// </summary>
    IEnumerator ReferencePlayersOnGame()
    {
        while (TimeToStart > 1)
        {
            yield return null;
        }
        playersGamePlayControl = FindObjectsOfType(typeof(PlayerGamePlayControlPractice)) as PlayerGamePlayControlPractice[];

    }

    /// <summary>
    /// Physics-step clock: only the timer for the current status is lowered, so the countdown and
    /// the round timer never run at the same time.
    /// </summary>
    void FixedUpdate()
    {
        switch (GameStatusType)
        {
            case GameStatusTypes.STARTING_GAME:

                TimeToStart -= Time.fixedDeltaTime;

                break;
            case GameStatusTypes.GAME_STARTED:


                TimeRound -= Time.fixedDeltaTime;

                // Worked example: a TimeRound of 125.4 truncates to 125, giving seg 5 and min 2,
                // which the second format shows as "2:05". Abs keeps the display non-negative on
                // the step where the time passes zero.
                var newTime = Mathf.Abs(TimeRound);

                int seg = (int)newTime % 60;
                int min = (int)newTime / 60;
                string timeFormated = min + ":" + seg;

                timeRoundText.text = timeFormated;

                timeRoundText.text = string.Format("{0}:{1:00}", min, seg);

                break;

            case GameStatusTypes.GAME_FINISHED:

                break;

        }

    }

    /// <summary>
    /// Handles the static death event. It counts the players still alive in the cached array and
    /// ends the match when one or none remain; otherwise it opens the return panel if the dead
    /// player was the human. In both cases the player's name plus a localized suffix is shown in
    /// upper case.
    /// </summary>
    void OnSomePlayerDead(PlayerGamePlayControlPractice playerGamePlayControlPractice, BombPractice bomb)
    {
        List<PlayerGamePlayControlPractice> playersAlive = new List<PlayerGamePlayControlPractice>();

        playersAlive = playersGamePlayControl
            .ToList()
            .Select(x => x)
            .Where(x => x.isDead == false)
            .ToList();

        // Example: with four players and two already dead, a third death leaves one player alive
        // and finishes the match.
        if (playersAlive.Count <= 1)
        {
            GameStatusType = GameStatusTypes.GAME_FINISHED;
        }
        else
        {
            if (playerGamePlayControlPractice.PlayerType == PlayerGamePlayControlPractice.PlayerTypes.HUMAN)
            {
                // The activeSelf check stops the panel from being opened a second time.
                if (!returnToMenuBackground.activeSelf)
                {
                    OpenReturnToMenuBackground(true);
                }
            }

        }

        playerReportText.text = (playerGamePlayControlPractice.GetComponent<PlayerParametersPractice>().PlayerName + Languages.PlayerIsOffGameplayText_Return()).ToUpper();

        // Tween chain: OnStart places the text at local y -500, visible and opaque. The text then
        // rises to -205 over one second, fades out over half a second after a one-second delay,
        // and is finally deactivated.
        var sequence = playerReportText.transform.DOLocalMoveY(-205f, 1, false)
            .OnStart(OnPlayerReportTextEffectStart)
            .OnComplete(OnPlayerReportTextEffectFinish);

    }

    void OnPlayerReportTextEffectStart()
    {
        playerReportText.gameObject.SetActive(true);
        playerReportText.transform.localPosition = new Vector3(0f, -500f, 0f);
        playerReportText.color = new Color(1f, 1f, 1f, 1f);
    }

    void OnPlayerReportTextEffectFinish()
    {
        var sequence = playerReportText.DOColor(new Color(1f, 1f, 1f, 0f), .5f).SetDelay(1f);
        sequence.OnComplete(OnPlayerReportTextEffectAlphaFinish);
    }

    void OnPlayerReportTextEffectAlphaFinish()
    {
        playerReportText.gameObject.SetActive(false);
    }

    /// <summary>
    /// When the application is paused, the player is marked offline in the database.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (pause)
            Database.SetPlayerOfflineOnDatabase();

    }

    /// <summary>
    /// Runs once, from the GAME_FINISHED transition. After half a second it grants gift points to a
    /// logged-in player and re-collects the players; a second later it counts who is still alive.
    /// Zero or more than one player alive is a draw, and exactly one is a win.
    /// </summary>
    IEnumerator OnGameEnded_Coroutine()
    {
        yield return new WaitForSeconds(.5f);

        if (GameContext.isLoggedIn)
        {
            StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.SINGLEPLAYER_GAME));
        }

        List<PlayerGamePlayControlPractice> winnerPlayer = new List<PlayerGamePlayControlPractice>();

        // Re-collected here rather than relying on the array cached during the countdown.
        playersGamePlayControl = FindObjectsOfType(typeof(PlayerGamePlayControlPractice)) as PlayerGamePlayControlPractice[];

        // Deaths that happen during this one-second wait are counted in the result below.
        yield return new WaitForSeconds(1f);

        winnerPlayer = playersGamePlayControl
            .ToList()
            .Select(x => x)
            .Where(x => x.isDead == false)
            .ToList();

        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {

            if (winnerPlayer.Count == 0)
            {

                GameFinishResultType = GameFinishResultTypes.GAME_DRAW;

                audioGameplayManager.PlayAudioOnMusicSource(drawGameMusicClip, true);
            }
            else if (winnerPlayer.Count == 1)
            {


                GameFinishResultType = GameFinishResultTypes.GAME_HAS_WINNER;

                audioGameplayManager.PlayAudioOnMusicSource(winnerGameMusicClip, true);

                playerGameplayControlWinner = winnerPlayer[0];

                GameFinishEffectsManager gameFinishedEffect = FindObjectOfType(typeof(GameFinishEffectsManager)) as GameFinishEffectsManager;
                gameFinishedEffect.Init();
            }
            else
            {

                GameFinishResultType = GameFinishResultTypes.GAME_DRAW;

                audioGameplayManager.PlayAudioOnMusicSource(drawGameMusicClip, true);

                yield return new WaitForSeconds(3f);
            }

            // Holds the return panel back until the music source stops playing.
            while (audioGameplayManager.audioSourceMusic.isPlaying)
            {
                yield return null;
            }
        }
        else
        {

            // A dedicated server plays no audio, so it waits for each clip's length plus any extra
            // delay instead of polling the music source.
            if (winnerPlayer.Count == 0)
            {
                GameFinishResultType = GameFinishResultTypes.GAME_DRAW;

                yield return new WaitForSeconds(drawGameMusicClip.length + 3f);

            }
            else if (winnerPlayer.Count == 1)
            {

                GameFinishResultType = GameFinishResultTypes.GAME_HAS_WINNER;

                playerGameplayControlWinner = winnerPlayer[0];

                yield return new WaitForSeconds(winnerGameMusicClip.length);

            }
            else
            {

                GameFinishResultType = GameFinishResultTypes.GAME_DRAW;
                yield return new WaitForSeconds(drawGameMusicClip.length + 3f);
                
            }
        }

        // Skipped when the panel was already opened by the human player's death.
        if (!returnToMenuBackground.activeSelf)
        {
            OpenReturnToMenuBackground(false);
        }

    }

    /// <summary>
    /// With playerIsDead true, it shows the death title and plays the draw clip without looping;
    /// with false, it shows the end-of-game title. The panel colour is picked by the scene name's
    /// last digit, so returnToMenuBackgroundColors needs an entry for that index.
    /// </summary>
    void OpenReturnToMenuBackground(bool playerIsDead)
    {
        if (playerIsDead)
        {
            returnToMenuTitleText.text = Languages.SinglePlayerPlayerDeadText_Return();
            audioGameplayManager.PlayAudioOnMusicSource(drawGameMusicClip, true);
            audioGameplayManager.audioSourceMusic.loop = false;
        }
        else
        {
            returnToMenuTitleText.text = Languages.SinglePlayerEndGameText_Return();
        }


        returnToMenuBackground.SetActive(true);

        returnToMenuBackground.GetComponent<UnityEngine.UI.Image>().color = returnToMenuBackgroundColors[int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString())];

        returnToMenuBackground.transform.DOLocalMoveX(0, .5f);

        AnalyticsManager.OpenReturnToMenuBackground(playerIsDead);

    }

    /// <summary>
    /// Button handlers for the return panel: restart reloads the current scene and cancel goes to
    /// the main menu, and each also reports to analytics.
    /// </summary>
    public void OnConfirmRestart()
    {
        LoadNextScene(true);
        AnalyticsManager.RestartSinglePlayer();

    }

    public void OnCancelRestart()
    {
        LoadNextScene(false);
        AnalyticsManager.ReturnToMenuSinglePlayer();
    }

    /// <summary>
    /// Slides the panel off, then routes through the loading scene, reusing an existing
    /// SceneLoadingManager or creating one from the prefab. On a dedicated server it loads the
    /// DEDICATED_SERVER scene directly instead.
    /// </summary>
    void LoadNextScene(bool restart)
    {

        returnToMenuBackground.transform.DOLocalMoveX(2000, .5f, false);

        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            SceneLoadingManager sceneLoadingManager;

            if (!FindObjectOfType(typeof(SceneLoadingManager)))
            {
                sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
            }
            else
            {
                sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
            }

            sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;

            if (restart)
            {
                // Restarting requires the active scene's name to match a NextSceneToLoad member
                // exactly; otherwise Enum.Parse throws an ArgumentException.
                SceneLoadingManager.NextSceneToLoad sceneToRestart = (SceneLoadingManager.NextSceneToLoad)System.Enum.Parse(typeof(SceneLoadingManager.NextSceneToLoad), SceneManager.GetActiveScene().name);
                sceneLoadingManager.nextSceneToLoad = sceneToRestart;
            }
            else
            {
                if (GameContext.gameInitialInformationsDatabase.Showunityadsunregistredmembers)
                {
                    AdvertisementManager adManager = new AdvertisementManager();
                    adManager.InitializeAdvertisement();
                }
                sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
            }

            sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
        }
        else
        {
            SceneManager.LoadScene("DEDICATED_SERVER");
        }
    }
}
