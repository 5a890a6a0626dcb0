/*
 * Runs one online match scene from waiting for players, through a countdown and a timed round, to
 * the end-of-round result and the return to the menu, for host, client and dedicated-server setups
 * that share this one component. The GameStatusType setter is the hub: each state change starts
 * music, UI changes and coroutines. FixedUpdate lowers TimeToStart during the countdown and
 * TimeRound during the round, and their setters fire effects inside fixed time windows and move
 * the status on. The server pushes status, timer, start flag, player counts and kick countdown to
 * clients through legacy NetworkView RPCs, and clients mostly mirror what they receive. Player
 * deaths, block explosions and disconnects arrive through static events that are subscribed in
 * Start and removed in OnDestroy, and the round's end awards points through ScoreManager and
 * Database before a loading scene starts.
 */
using DG.Tweening;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

/// <summary>
/// Expects a NetworkView on the same GameObject, which Start fetches and every RPC here goes
/// through, so the method names passed to RPC as strings must stay in step with the [RPC] methods
/// below.
/// </summary>
public class GameOnlineManager : MonoBehaviour
{
    #region VARIABLES
    [SerializeField]
    private LicenseCheckManager licenseCheckManagerPrefab;

    [SerializeField]
    private GameObject exitButton;

    /// <summary>
    /// Set true on a client once its own player dies; from then on, pausing, disconnecting or the
    /// return-panel choices pay points through GivePointsPlayerExploded instead of counting as a
    /// dropped connection.
    /// </summary>
    [SerializeField]
    public bool playerCanExitWithoutLostPoints;
    /// <summary>
    /// Becomes true the first time GivePointsPlayerExploded runs and is not cleared in this class;
    /// while true, the end-of-round, pause and forced-finish paths skip paying again, so points are
    /// credited once per scene.
    /// </summary>
    [SerializeField]
    private bool playerReceivePointsAfterExplosion;

    [Header("Game Config")]
    [SerializeField]
    private float m_TimeToStart = 3;
    /// <summary>
    /// Sent over RPCs as an int and cast back, and in CheckIfGameHasBeenStarted as its name string,
    /// so reordering or renaming members breaks the sync between peers that do not share the
    /// change.
    /// </summary>
    public enum GameStatusTypes
    {
        WAITING_GAME_START,
        STARTING_GAME,
        GAME_STARTED,
        GAME_FINISHED
    }

    /// <summary>
    /// Written by the end-of-round coroutines: a draw when no player or more than one player is
    /// still alive, a winner when exactly one is.
    /// </summary>
    public enum GameFinishResultTypes
    {
        GAME_DRAW,
        GAME_HAS_WINNER
    }
    [Header("Game Status")]
    [SerializeField]
    private GameStatusTypes m_GameStatusType;

    [Space]
    [Header("Scene Manager")]
    [SerializeField]
    private GameObject sceneManagerPrefab;

    [Header("Audio Gameplay Manager")]
    [SerializeField]
    private AudioGameplayManager audioGameplayManager;

    [Header("Joysticks")]
    [SerializeField]
    private GameObject[] joystickHanded;
    [SerializeField]
    private GameObject[] joystickObjects;

    [SerializeField]
    public MusicToPlayTypes MusicToPlayType;
    /// <summary>
    /// Start sets this by casting the scene name's last digit, so each member's position is its
    /// index into the starting, started and hurry-up clip arrays; digit 0 gives MUSIC_1.
    /// </summary>
    public enum MusicToPlayTypes
    {
        MUSIC_1,
        MUSIC_2,
        MUSIC_3,
        MUSIC_4,
        MUSIC_5,
        MUSIC_6,
        MUSIC_7
    }

    [Header("Audio Clips")]
    [SerializeField]
    AudioClip[] startingGameMusicClips;
    [SerializeField]
    AudioClip[] startedGameMusicClips;
    [SerializeField]
    AudioClip[] hurryupGameMusicClips;
    [SerializeField]
    AudioClip[] ambienceSoundsClips;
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
    [Space]
    [SerializeField]
    private ScoreManager m_scoreManager;
    /// <summary>
    /// Gate for the client loop in WaitForServer; it turns true when the server's buffered
    /// OnlineCheckGoToStartGame arrives (the server sets it in OnServerStartGame), and once true
    /// CheckIfGameHasBeenStarted ignores further status strings.
    /// </summary>
    [SerializeField]
    private bool goToStartGame;
    /// <summary>
    /// On the server, raised by each OnlineSendServerMapLoaded and lowered in
    /// OnSomePlayerDisconnected, then compared with Network.connections.Length to decide when
    /// everyone has loaded; clients get a copy through CheckForConnectedPlayers.
    /// </summary>
    [SerializeField]
    public int playersLoadedMapCount;
    [SerializeField]
    private NetworkManager networkManager;
    [SerializeField]
    private ConnectionProblemManager connectionProblemManager;
    [SerializeField]
    private NetworkView networkView;
    [SerializeField]
    private BlocksManager blocksManager;

    /// <summary>
    /// Kept so OnSomePlayerDisconnected2 can stop the running readiness wait before starting a
    /// fresh one, so two copies never run side by side.
    /// </summary>
    private Coroutine waitClientsReadyRoutine;
    

    /// <summary>
    /// sendStartEffectSoundOneTime and sendTimeFinishingOneTime are cleared in reset windows of the
    /// TimeToStart and TimeRound setters and set when their effect plays; sendHurryupOneTime is
    /// never cleared here, so the hurry-up cue fires once per scene.
    /// </summary>
    bool sendStartEffectSoundOneTime;
    bool sendTimeFinishingOneTime;
    bool sendHurryupOneTime;
    [SerializeField]
    private bool sendGameFinishingOneTime5;
    [SerializeField]
    private bool sendGameFinishingOneTime4;
    [SerializeField]
    private bool sendGameFinishingOneTime3;
    [SerializeField]
    private bool sendGameFinishingOneTime2;
    [SerializeField]
    private bool sendGameFinishingOneTime1;
    [SerializeField]
    private float m_TimeRound;
    /// <summary>
    /// Marks a disconnect as caused locally (pausing mid-round or a failed connectivity check), so
    /// the NONE server-type paths in OnDisconnect do not start the forced-finish flow for it.
    /// </summary>
    [SerializeField]
    public bool disconnectedByMe;

    [SerializeField]
    private TextMeshProUGUI timeRoundText;
    [SerializeField]
    private TextMeshProUGUI playerReportText;
    [SerializeField]
    private PlayerGamePlayControl[] playersGamePlayControl;

    /// <summary>
    /// Set only when exactly one player survives at the round's end.
    /// </summary>
    [SerializeField]
    public PlayerGamePlayControl playerGameplayControlWinner;

    /// <summary>
    /// Integer average PlayerLevel of the players found near the end of the countdown; computed in
    /// ReferencePlayersOnGame and passed to ScoreManager.OnSetPointsStrengthOfField when the round
    /// ends.
    /// </summary>
    [SerializeField]
    int strengthOfField;

    [Header("Dedicated Server Configs")]
    [SerializeField]
    int playersConnectedForClients;
    [SerializeField]
    Transform[] timeToStartTexts;

    public GameFinishResultTypes GameFinishResultType;

    [Header("UI Config")]
    [SerializeField]
    private Animator msgConnectionAnim;
    [SerializeField]
    private GameObject msgConnectionBackgroundGO;
    [SerializeField]
    private GameObject msgConnectionGO;
    [SerializeField]
    private GameObject connectedPlayersGO;
    [SerializeField]
    private TextMeshProUGUI msgConnectionText;
    [SerializeField]
    private TextMeshProUGUI connectedPlayersText;
    [SerializeField]
    private GameObject buttonPlayGO;
    [SerializeField]
    private Toggle ToggleReadyGO;
    [SerializeField]
    private TextMeshProUGUI ToggleReadyText;

    [Header("Powerups Config")]
    [SerializeField]
    float timeToInstantiatePowerup = 10;

    /// <summary>
    /// Filled by WaitForPowerUps_Coroutine; OnlineInitPowerupOnClient activates entries by the
    /// index the server sends.
    /// </summary>
    [SerializeField]
    Powerups[] powerupsOnClient;

    /// <summary>
    /// Static hook raised once, when the round timer first drops below 60 seconds, on every server
    /// type including the dedicated server.
    /// </summary>
    public static Action Hurryup_Action;

    /// <summary>
    /// Seconds left before unready players are kicked; reset to 10 when entering STARTING_GAME,
    /// when a player loads the map while counting, and every step in FixedUpdate while not
    /// counting, and synced to clients every physics step while counting.
    /// </summary>
    [SerializeField]
    float timeToKickUnreadyPlayers = 10;
    [SerializeField]
    TextMeshProUGUI timeToKickUnreadyPlayersText;
    /// <summary>
    /// Set when the kick request is sent and not cleared in this class, so only one kick request
    /// goes out per scene.
    /// </summary>
    [SerializeField]
    bool kickUnreadyPlayersOneTime;
    /// <summary>
    /// True while the kick countdown runs; StartKickUnreadyPlayers turns it on at the server and
    /// the two kick RPCs on clients, and it is turned off on entering STARTING_GAME or when a
    /// client's countdown runs out.
    /// </summary>
    [SerializeField]
    bool countTimeTokick;
    [SerializeField]
    RectTransform kickUnreadyPlayersRect;

    [SerializeField]
    GameObject returnToMenuBackground;
    /// <summary>
    /// Indexed by the scene name's last digit, the same digit that selects the music.
    /// </summary>
    [SerializeField]
    Color[] returnToMenuBackgroundColors;
    [SerializeField]
    TextMeshProUGUI returnToMenuTitleText;

    [SerializeField]
    GameObject ContentAvatar;
    [SerializeField]
    AvatarInGameManager AvatarLocalPrefab;
    #endregion "VARIABLES"

    #region GET AND SET
    /// <summary>
    /// The setter runs the new state's side effects first and stores the value last, so code called
    /// synchronously from them still reads the old status; assigning the current value again does
    /// nothing, which makes repeated RPCs and local echo calls harmless.
    /// </summary>
    public GameStatusTypes GameStatusType
    {
        get
        {
            return m_GameStatusType;
        }
        set
        {
            if (m_GameStatusType == value)
                return;

            if (value == GameStatusTypes.STARTING_GAME)
            {
                // Entering the countdown stops any kick countdown and hides its panel.
                timeToKickUnreadyPlayers = 10;
                countTimeTokick = false;
                kickUnreadyPlayersRect.gameObject.SetActive(false);

                if (Network.isServer)
                {
                    // A maxConnections of 0 closes the server to new connections once the
                    // countdown starts.
                    Network.maxConnections = 0;
                }

                exitButton.SetActive(false);

                // Non-dedicated builds start the countdown music picked by MusicToPlayType; the
                // dedicated server plays nothing and asks NetworkManager to remove the players who
                // are not ready.
                switch (GameSettings.ServerType)
                {
                    case GameSettings.ServerTypes.NONE:
                        audioGameplayManager.PlayAudioOnMusicSource(startingGameMusicClips[(int)MusicToPlayType], true);
                        break;
                    case GameSettings.ServerTypes.PRIVATE_SERVER:
                        audioGameplayManager.PlayAudioOnMusicSource(startingGameMusicClips[(int)MusicToPlayType], true);
                        break;
                    case GameSettings.ServerTypes.DEDICATED_SERVER:
                        networkManager.KickUnreadyPlayers();
                        break;
                }
                
                // The coroutine yields until TimeToStart drops to 1, so the player list is
                // captured after the countdown has run most of its course.
                StartCoroutine(ReferencePlayersOnGame());
            }

            if (value == GameStatusTypes.GAME_STARTED)
            {
                // Hosts and clients of the NONE and PRIVATE_SERVER types record the starting
                // statistics; private and dedicated servers also run an alive check after 3 s,
                // which finishes the round if one player or none is alive by then.
                switch (GameSettings.ServerType
                    )
                {
                    case GameSettings.ServerTypes.NONE:
                        audioGameplayManager.PlayAudioOnMusicSource(startedGameMusicClips[(int)MusicToPlayType], true);
                        if (Network.isServer || Network.isClient)
                            SetInitialPoints();
                        break;
                    case GameSettings.ServerTypes.PRIVATE_SERVER:
                        StartCoroutine(CheckPlayersAlive_Coroutine(3f));
                        audioGameplayManager.PlayAudioOnMusicSource(startedGameMusicClips[(int)MusicToPlayType], true);
                        if (Network.isServer || Network.isClient)
                            SetInitialPoints();
                        break;
                    case GameSettings.ServerTypes.DEDICATED_SERVER:
                        StartCoroutine(CheckPlayersAlive_Coroutine(3f));
                        break;
                }
            }

            if (value == GameStatusTypes.GAME_FINISHED)
            {
                // Music stops looping, and the server tells the others with a buffered RPC so that
                // clients connecting afterwards also receive the finished state.
                audioGameplayManager.audioSourceMusic.loop = false;
                if (Network.isServer)
                    networkView.RPC("OnlineSendEndGame", RPCMode.OthersBuffered, (int)value);
                // If the return-to-menu panel is open, it slides out and is hidden when the tween
                // completes.
                if (returnToMenuBackground.activeSelf)
                {
                    Tween backgroundTween = returnToMenuBackground.transform.DOLocalMoveX(2000, 0.5f);
                    backgroundTween.OnComplete(OnCompleteReturnMenuBackgroundTweenOut);
                }
                // OnGameEnded_Coroutine decides between draw and winner, awards points and loads
                // the next scene.
                StartCoroutine(OnGameEnded_Coroutine());
            }
            m_GameStatusType = value;
        }
    }

    void OnCompleteReturnMenuBackgroundTweenOut()
    {
        returnToMenuBackground.gameObject.SetActive(false);
    }


    public ScoreManager ScoreManager
    {
        get
        {
            return m_scoreManager;
        }
        set
        {
            m_scoreManager = value;
        }
    }

    public float TimeToStart
    {
        get
        {
            return m_TimeToStart;
        }
        set
        {
            if (m_TimeToStart == value)
                return;

            // Reset windows just above each effect window clear the sound flag so the next window
            // plays once, and the server re-sends TimeRound to clients that lack it. With a 0.02 s
            // step, 3 → 2.98 hits the first reset, 2.88 enters the 2.7–2.9 window and plays the
            // sound, and the flag stays set until the value reaches the 2.0–2.1 reset.
            if ((value < 3 && value > 2.9) ||
                (value < 2.1 && value > 2) ||
                (value < 1.2 && value > 1) ||
                (value < 0.2 && value > 0))
            {
                if (Network.isServer)
                {
                    networkView.RPC("OnlineShareTimeRound", RPCMode.Others, TimeRound);
                }
                sendStartEffectSoundOneTime = false;
            }

            // First effect window: text 0 slides in and the first start sound plays once.
            if (value < 2.9 && value > 2.7)
            {
                timeToStartTexts[0].DOLocalMoveX(0, 0.5f);
                timeToStartTexts[0].DOLocalRotate(new Vector3(0, 0, 0), 0.2f);
                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }
            }

            // Text 1 comes in while text 0 moves out to the right and tips over.
            if (value < 2 && value > 1.8)
            {
                timeToStartTexts[1].DOLocalMoveX(0, 0.5f);
                timeToStartTexts[1].DOLocalRotate(new Vector3(0, 0, 0), 0.2f);
                timeToStartTexts[0].DOLocalMoveX(1000, 0.5f);
                timeToStartTexts[0].DOLocalRotate(new Vector3(-90, 0, 0), 0.2f);

                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }
            }

            // Text 2 rises in while text 1 leaves upward.
            if (value < 1 && value > 0.8)
            {
                timeToStartTexts[2].DOLocalMoveY(0, 0.5f);
                timeToStartTexts[1].DOLocalMoveY(1000, 0.5f);
                timeToStartTexts[1].DOLocalRotate(new Vector3(90, 0, 0), 0.2f);
                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[0]);
                }
            }

            // The last window, just below zero, brings in text 3 with the second start sound.
            if (value < 0 && value > -0.2)
            {
                timeToStartTexts[3].DOLocalMoveY(0, 0.5f);
                timeToStartTexts[2].DOLocalMoveY(-1000, 0.5f);
                if (!sendStartEffectSoundOneTime)
                {
                    sendStartEffectSoundOneTime = true;
                    audioGameplayManager.PlayAudioOnGeneralSource(startRoundEffectSounds[1]);
                }
            }

            // Past -1 the round begins; this branch runs once because the status change stops
            // FixedUpdate from lowering TimeToStart any further.
            if (value < -1f)
            {
                timeToStartTexts[3].DOLocalMoveY(-1000, 0.5f);
                StartCoroutine(DisableTextsEffects());
                GameStatusType = GameStatusTypes.GAME_STARTED;
                GameStarted();
            }
            m_TimeToStart = value;
        }
    }

    /// <summary>
    /// Unlike the other setters, this one stores the new value before the switch, so the checks
    /// below see it. Only GAME_STARTED reacts, so Awake and the lobby can set the value without
    /// side effects.
    /// </summary>
    public float TimeRound
    {
        get
        {
            return m_TimeRound;
        }
        set
        {
            if (m_TimeRound == value)
                return;

            m_TimeRound = value;
            switch (GameStatusType)
            {
                case GameStatusTypes.WAITING_GAME_START:
                    break;
                case GameStatusTypes.STARTING_GAME:
                    break;
                case GameStatusTypes.GAME_STARTED:
                    // Between 62 and 70 seconds the server re-sends the timer on every change,
                    // about once per physics step, so clients line up with it before the hurry-up
                    // point at 60.
                    if (value > 62 && value < 70)
                    {
                        if (Network.isServer)
                        {
                            networkView.RPC("OnlineShareTimeRound", RPCMode.Others, value);
                        }
                    }

                    // The first time the timer goes below 60: a voice cue and, depending on the
                    // track, a faster pitch, a switched clip or both; MUSIC_5 only swaps the clip
                    // and MUSIC_2 does both.
                    if (value < 60)
                    {
                        if (!sendHurryupOneTime)
                        {
                            sendHurryupOneTime = true;

                            if(GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
                            {
                                audioGameplayManager.PlayAudioOnGeneralSource(hurryupVoiceClip);
                                switch (MusicToPlayType)
                                {
                                    case MusicToPlayTypes.MUSIC_1:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        break;
                                    case MusicToPlayTypes.MUSIC_2:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        audioGameplayManager.PlayAudioOnMusicSource(hurryupGameMusicClips[(int)MusicToPlayType], false);
                                        break;
                                    case MusicToPlayTypes.MUSIC_3:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        break;
                                    case MusicToPlayTypes.MUSIC_4:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        break;
                                    case MusicToPlayTypes.MUSIC_5:
                                        audioGameplayManager.PlayAudioOnMusicSource(hurryupGameMusicClips[(int)MusicToPlayType], false);
                                        break;
                                    case MusicToPlayTypes.MUSIC_6:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        break;
                                    case MusicToPlayTypes.MUSIC_7:
                                        StartCoroutine(audioGameplayManager.SetMusicSourcePitch_Coroutine(1.2f));
                                        break;
                                }
                            }

                            if (Hurryup_Action != null)
                            {
                                Hurryup_Action();
                            }
                        }
                    }

                    // Reset windows between the countdown ticks clear the flag so the next
                    // whole-second window fires once. For example, 4.9 falls in 4.7–5 and fires,
                    // 4.6 clears the flag and 3.9 fires again. The last reset, at 1.5–1.7, comes
                    // before the final 0.7–1 window.
                    if ((value < 4.7 && value > 4.5) ||
                        (value < 3.7 && value > 3.5) ||
                        (value < 2.7 && value > 2.5) ||
                        (value < 1.7 && value > 1.5))
                    {
                        sendTimeFinishingOneTime = false;
                    }

                    if (value < 5 && value > 4.7 && !sendTimeFinishingOneTime)
                    {
                        sendTimeFinishingOneTime = true;
                        DoTimeFinishTextEffect();
                    }

                    if (value < 4 && value > 3.7 && !sendTimeFinishingOneTime)
                    {
                        sendTimeFinishingOneTime = true;
                        DoTimeFinishTextEffect();
                    }

                    if (value < 3 && value > 2.7 && !sendTimeFinishingOneTime)
                    {
                        sendTimeFinishingOneTime = true;
                        DoTimeFinishTextEffect();
                    }

                    if (value < 2 && value > 1.7 && !sendTimeFinishingOneTime)
                    {
                        sendTimeFinishingOneTime = true;
                        DoTimeFinishTextEffect();
                    }

                    if (value < 1 && value > 0.7 && !sendTimeFinishingOneTime)
                    {
                        sendTimeFinishingOneTime = true;
                        DoTimeFinishTextEffect();
                    }

                    // Only the server decides the end; a client reaching zero passes its current
                    // status back through the RPC's handler, so its round ends when the server's
                    // OnlineSendEndGame arrives.
                    if (value <= 0f)
                    {
                        if (Network.isServer)
                        {
                            GameStatusType = GameStatusTypes.GAME_FINISHED;
                        }
                        else
                        {
                            OnlineSendEndGame((int)GameStatusType);
                        }
                    }
                    break;
                case GameStatusTypes.GAME_FINISHED:
                    break;
            }
        }

    }

    /// <summary>
    /// Plays the tick clip and pulses the timer text, which scales up and changes colour;
    /// OnCompleteTextTimeScale then scales it back to 1 and sets the second colour.
    /// </summary>
    void DoTimeFinishTextEffect()
    {
        audioGameplayManager.PlayAudioOnGeneralSource(finishingTimeAudioClip);
        Tween scaleTween = timeRoundText.transform.DOScale(1.1f, 0.3f);
        scaleTween.OnComplete(OnCompleteTextTimeScale);
        timeRoundText.DOColor("ff0030".ToColor(), 0.4f);
    }

    void OnCompleteTextTimeScale()
    {
        timeRoundText.transform.DOScale(1, 0.2f);
        timeRoundText.DOColor("00bfff".ToColor(), 0.3f);
    }

    /// <summary>
    /// Hides every countdown text two seconds after the round starts, which leaves time for the
    /// last one to slide out.
    /// </summary>
    IEnumerator DisableTextsEffects()
    {
        yield return new WaitForSeconds(2);

        for (int i = 0; i < timeToStartTexts.Length; i++)
        {
            timeToStartTexts[i].gameObject.SetActive(false);

        }
    }
    #endregion"GET AND SET"

    #region DEFAUULT CALLBACKS
    /// <summary>
    /// Runs before Start. The server fixes the round length, while clients zero it and wait for the
    /// server's value. Then the on-screen joystick layout for the saved hand and movement settings
    /// is switched on.
    /// </summary>
    void Awake()
    {
        if (Network.isServer)
        {
            switch (GameSettings.ServerType)
            {
                case GameSettings.ServerTypes.DEDICATED_SERVER:
                    TimeRound = NetworkDedicatedServer.timeRoundRenderMode;
                    break;
                case GameSettings.ServerTypes.PRIVATE_SERVER:
                    // The scene name must end in a digit, since int.Parse throws otherwise; scenes
                    // ending in 6 or 7 use the short-map round time.
                    var num = SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1];
                    int sceneNumber = int.Parse(num.ToString());
                    if(sceneNumber == 6 || sceneNumber == 7)
                    {
                        TimeRound = GameContext.gameInitialInformationsDatabase.TimeRoundShortMaps;
                    }else
                    {
                        TimeRound = GameContext.gameInitialInformationsDatabase.TimeRoundNormalMaps;
                    }
                    break;
            }
        }
        if (Network.isClient)
        {
            // Zero is the not-yet-received marker that GetTimeRound polls.
            TimeRound = 0;
            StartCoroutine(GetTimeRound());
        }

        //LOAD JOYSTICK ON GAMEPLAYCONTROLMANAGER
        switch (GameSettings.JoystickHandSettingsType)
        {
            // The right-handed branch uses joystickHanded[0] and joystick objects 0, 2 and 3; the
            // left-handed branch uses joystickHanded[1] and objects 1, 4 and 5.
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
    /// Polls every frame until TimeRound is nonzero. The local OnlineShareTimeRound call writes
    /// back the same zero, so the loop ends only once the server's RPC of that name, sent from the
    /// countdown's reset windows or between 62 and 70 seconds, gives a real value.
    /// </summary>
    IEnumerator GetTimeRound()
    {
        while (TimeRound == 0)
        {
            OnlineShareTimeRound(TimeRound);
            yield return null;
        }
    }

    void Start()
    {
        Instantiate(licenseCheckManagerPrefab);

        // Same last-digit rule as in Awake; the digit is cast straight to MusicToPlayTypes and
        // also indexes ambienceSoundsClips. For example, a scene ending in 2 picks MUSIC_3 and
        // ambience clip 2.
        int indexOfScene = int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString());
        MusicToPlayType = (MusicToPlayTypes)indexOfScene;

        // These references are looked up at runtime and replace anything assigned in the
        // inspector.
        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
        networkView = GetComponent<NetworkView>();
        audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        msgConnectionAnim = msgConnectionGO.GetComponent<Animator>();
        blocksManager = FindObjectOfType(typeof(BlocksManager)) as BlocksManager;

        if (ambienceSoundsClips[indexOfScene] != null)
        {
            audioGameplayManager.PlayAudioOnAmbientSource(ambienceSoundsClips[indexOfScene]);
        }

        if (Network.isServer)
        {
            msgConnectionText.text = Languages.WaitingForPlayersText_Return();
            msgConnectionBackgroundGO.SetActive(true);
            connectedPlayersText.text = string.Empty;

            switch (networkManager.ServerType)
             {
                case NetworkManager.ServerTypes.PRIVATE_SERVER:
                    break;
                case NetworkManager.ServerTypes.DEDICATED_SERVER:
                    // Only the dedicated server starts the game by itself once players are ready;
                    // for a private server nothing here starts it automatically.
                    waitClientsReadyRoutine = StartCoroutine(WaitClientsReady());
                    break;
            }
        }

        if (Network.isClient)
        {
            msgConnectionBackgroundGO.SetActive(true);
            if (!networkManager.isConnectedInDedicatedServer)
            {
                msgConnectionText.text = Languages.WaitHostStartTheGameText_Return();
                connectedPlayersText.text = string.Empty;
            }
            else
            {
                ToggleReadyGO.gameObject.SetActive(true);
                ToggleReadyGO.onValueChanged.AddListener(OnReadyToggleChange);
                msgConnectionText.text = Languages.WaitMorePlayersToStartTheGameText_Return();
                // One connection shows the just-you text; otherwise the you-and-more text is
                // followed by the others' count and the singular or plural word. For example, 3
                // connections give 2 and the plural.
                connectedPlayersText.text = Languages.PlayersConnectedText_Return() + (playersConnectedForClients == 1 ? (Languages.JustYouText_Return()) : Languages.YouAndMoreText_Return() + (playersConnectedForClients - 1).ToString() + ((playersConnectedForClients - 1) <= 1 ? Languages.PlayerText_Return() : Languages.PlayersText_Return()));
                ToggleReadyText.text = Languages.MultiplayerDedicatedServerPlayerWaitReadyText_Return();
            }
            StartCoroutine(WaitForServer());
        }

        // A scene loaded with no connection at all goes straight to the forced-finish flow and
        // back to the menu.
        if (!Network.isServer && !Network.isClient)
        {
            OnGameFinishForcedBeforeStartTheGame();
        }

        // These are static events, so OnDestroy must remove them, or they would keep calling this
        // destroyed instance in later scenes.
        PlayerGamePlayControl.OnDead_Action += OnSomePlayerDead;
        Block.OnBlockExploded_Action += OnSomeBlockDestroyed;
        NetworkManager.Disconnect_Action += OnDisconnect;
    }

    /// <summary>
    /// Picks a reaction to a lost connection from the status and the server type. Before the round,
    /// only a NONE-type player whose disconnect was not self-caused goes through the forced finish.
    /// During the round, such a player gets the connection check unless already allowed to leave
    /// with points, in which case they just return to the menu; a private server always gets the
    /// connection check.
    /// </summary>
    void OnDisconnect()
    {
        if(GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            switch (GameStatusType)
            {
                case GameStatusTypes.WAITING_GAME_START:
                case GameStatusTypes.STARTING_GAME:
                    switch (GameSettings.ServerType)
                    {
                        case GameSettings.ServerTypes.NONE:
                            //SE A DESCONEXÃO VEIO DE ALGUMA PERDA DE CONEXÃO
                            if (!disconnectedByMe && !playerCanExitWithoutLostPoints)
                            {
                                OnGameFinishForcedBeforeStartTheGame();
                            }
                            break;
                        case GameSettings.ServerTypes.PRIVATE_SERVER:
                            break;
                    }
                    break;
                case GameStatusTypes.GAME_STARTED:
                    switch (GameSettings.ServerType)
                    {
                        case GameSettings.ServerTypes.NONE:
                            if (!disconnectedByMe && !playerCanExitWithoutLostPoints)
                            {
                                OnGameFinishForcedAfterStartTheGame();
                            }else if(playerCanExitWithoutLostPoints)
                            {
                                ReturnToMenuScene();
                            }
                            break;
                        case GameSettings.ServerTypes.PRIVATE_SERVER:
                            OnGameFinishForcedAfterStartTheGame();
                            break;
                        case GameSettings.ServerTypes.DEDICATED_SERVER:
                            GameStatusType = GameStatusTypes.GAME_FINISHED;
                            break;
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Client handler for the ready toggle: updates the label and reports the new state to the
    /// server with this client's network id and name. While the kick countdown runs, ticking ready
    /// also locks the toggle so it cannot be undone.
    /// </summary>
    void OnReadyToggleChange(bool isOn)
    {
        if (isOn)
        {
            ToggleReadyText.text = Languages.MultiplayerDedicatedServerPlayerReadyText_Return();
            if (countTimeTokick)
            {
                ToggleReadyGO.interactable = false;
            }
        }
        else
        {
            ToggleReadyText.text = Languages.MultiplayerDedicatedServerPlayerWaitReadyText_Return();
        }
        networkView.RPC("OnlineClientsReady", RPCMode.Server, isOn, networkManager.networkID, GameContext.name);
    }

    /// <summary>
    /// Gate for the dedicated server. It waits for at least two connections, then for
    /// NetworkManager's ready count to equal the connection count, and gives up if connections fall
    /// below two. For example, 3 connected with 2 ready keeps waiting; if the unready one leaves, 2
    /// equals 2 and the game starts.
    /// </summary>
    IEnumerator WaitClientsReady()
    {
        while (Network.connections.Length < 2)
        {
            yield return null;
        }

        while (networkManager.dedicatedServerPlayersReady != Network.connections.Length)
        {
            if (Network.connections.Length < 2)
            {
                yield break;
            }
            yield return null;
        }

        // The loop condition can match with fewer than two connections (for example, 1 ready of 1)
        // and end without reaching the inner check, so that check is repeated here.
        if (Network.connections.Length < 2)
        {
            yield break;
        }

        this.OnServerStartGame();
    }



    void OnDestroy()
    {
        PlayerGamePlayControl.OnDead_Action -= OnSomePlayerDead;
        Block.OnBlockExploded_Action -= OnSomeBlockDestroyed;
        NetworkManager.Disconnect_Action -= OnDisconnect;
    }

    /// <summary>
    /// Only under INIT_BY_BLOCK_EXPLODED does a destroyed block that carries a powerup have
    /// NetworkManager initialise it; under INIT_BY_TIME, FixedUpdate spawns the powerups instead.
    /// </summary>
    void OnSomeBlockDestroyed(Block blockDestroyed, GameObject powerup, int powerupToInit)
    {
        switch (networkManager.PowerupInitType)
        {
            case NetworkManager.PowerupInitTypes.INIT_BY_TIME:
                break;
            case NetworkManager.PowerupInitTypes.INIT_BY_BLOCK_EXPLODED:
                if (powerup != null)
                {
                    networkManager.InitPowerUp(powerup, powerupToInit);
                }
                break;
        }
    }

    /// <summary>
    /// Client lobby loop: it tells the server the map is loaded, then refreshes the lobby text
    /// every frame until goToStartGame turns true. The local calls to RPC methods pass this
    /// client's own values and so mostly re-apply state; real changes come from the server's RPCs
    /// to the same methods. When the loop ends, the overlay animates out and the client starts its
    /// countdown.
    /// </summary>
    IEnumerator WaitForServer()
    {
        networkView.RPC("OnlineSendServerMapLoaded", RPCMode.Server);
        while (!goToStartGame)
        {
            // With its own status this changes nothing unless the status is already GAME_STARTED,
            // in which case the client disconnects.
            CheckIfGameHasBeenStarted(this.GameStatusType.ToString());
            if (networkManager.isConnectedInDedicatedServer)
            {
                CheckForConnectedPlayers(playersConnectedForClients, playersLoadedMapCount);
                if (playersConnectedForClients > 0)
                {
                    if (playersLoadedMapCount != playersConnectedForClients)
                    {
                        msgConnectionText.text = Languages.WaitNewPlayerLoadMapText_Return();
                    }
                    else
                    {
                        msgConnectionText.text = Languages.AllPlayersReadyText_Return();
                    }
                    CheckIfOthersPlayersWantToStartTheRound(countTimeTokick);
                }
                else
                {
                    msgConnectionText.text = Languages.WaitMorePlayersToStartTheGameText_Return();
                }
                connectedPlayersText.text = Languages.PlayersConnectedText_Return() + (playersConnectedForClients == 1 ? (Languages.JustYouText_Return()) : Languages.YouAndMoreText_Return() + (playersConnectedForClients - 1).ToString() + ((playersConnectedForClients - 1) <= 1 ? Languages.PlayerText_Return() : Languages.PlayersText_Return()));
            }
            
            OnlineCheckGoToStartGame(goToStartGame);
            yield return null;
        }
        StartCoroutine(DisableMsgConnection());
        StartGame();
    }

    /// <summary>
    /// The server sends this with its status name after each map load. A client not yet let into
    /// the round adopts that status through the setter; if it is GAME_STARTED, the overlay is
    /// hidden and the client disconnects. Enum.Parse throws on a name that is not a member.
    /// </summary>
    [RPC]
    void CheckIfGameHasBeenStarted(string gameStatusTypeStr)
    {
        if (gameStatusTypeStr == null)
            return;

        if (goToStartGame)
            return;
        if (!Network.isClient)
            return;

        GameStatusType = (GameStatusTypes)System.Enum.Parse(typeof(GameStatusTypes), gameStatusTypeStr);
        switch (GameStatusType)
        {
            case GameStatusTypes.GAME_STARTED:
                msgConnectionBackgroundGO.SetActive(false);
                networkManager.Disconnect();
                break;
        }
    }

    /// <summary>
    /// Refreshes the server's lobby when a player connects. The play button stays hidden until
    /// OnNewPlayerConnected2 sees that every connection has loaded the map, and a private server
    /// vibrates the device while waiting to start.
    /// </summary>
    public void OnNewPlayerConnected()
    {
        switch (GameSettings.ServerType)
        {
            case GameSettings.ServerTypes.NONE:

                break;
            case GameSettings.ServerTypes.PRIVATE_SERVER:
                if (GameStatusType == GameStatusTypes.WAITING_GAME_START)
                {
                    Handheld.Vibrate();

                }

                break;
            case GameSettings.ServerTypes.DEDICATED_SERVER:
                break;
        }
        buttonPlayGO.SetActive(false);
        msgConnectionAnim.SetTrigger("OnPlayerConnected");
        msgConnectionText.text = Languages.WaitingForPlayersText_Return();
        connectedPlayersText.text = Languages.TotalPlayersMultiplayerMapText_Return() + Network.connections.Length;
        StartCoroutine(OnNewPlayerConnected2());
    }

    /// <summary>
    /// Polls until the loaded-map count equals the connection count; then a dedicated server
    /// restarts any running kick countdown at 10 seconds and pushes the counts to the clients.
    /// </summary>
    IEnumerator OnNewPlayerConnected2()
    {
        while (playersLoadedMapCount != Network.connections.Length)
        {
            yield return null;
        }

        switch (networkManager.ServerType)
        {
            case NetworkManager.ServerTypes.PRIVATE_SERVER:
                break;
            case NetworkManager.ServerTypes.DEDICATED_SERVER:
                if (countTimeTokick)
                {
                    timeToKickUnreadyPlayers = 10;
                }
                networkView.RPC("CheckForConnectedPlayers", RPCMode.Others, Network.connections.Length, playersLoadedMapCount);
                break;
        }
        msgConnectionText.text = Languages.AllPlayersReadyText_Return();
        buttonPlayGO.SetActive(true);
    }

    /// <summary>
    /// Lowers the loaded count for the departed player, then waits in OnSomePlayerDisconnected2 for
    /// Network.connections to change before rebuilding the lobby state.
    /// </summary>
    public void OnSomePlayerDisconnected()
    {
        buttonPlayGO.SetActive(false);

        msgConnectionText.text = "SOME PLAYER DISCONNECTED";
        connectedPlayersText.text = "PLAYERS CONNECTED: CHECKING...";
        playersLoadedMapCount--;
        StartCoroutine(OnSomePlayerDisconnected2());
    }

    /// <summary>
    /// Compares against the count captured at entry, so it continues only once
    /// Network.connections.Length differs. Only WAITING_GAME_START is handled; in later states
    /// nothing more happens here.
    /// </summary>
    IEnumerator OnSomePlayerDisconnected2()
    {
        int atualConnections = Network.connections.Length;
        while (Network.connections.Length == atualConnections)
        {
            yield return null;
        }

        switch (GameStatusType)
        {
            case GameStatusTypes.WAITING_GAME_START:
                // Below two connections the readiness wait is stopped and started afresh, so it
                // waits again for two players.
                if (Network.connections.Length < 2)
                {
                    if (waitClientsReadyRoutine != null)
                    {
                        StopCoroutine(waitClientsReadyRoutine);
                    }
                    waitClientsReadyRoutine = StartCoroutine(WaitClientsReady());
                }

                switch (networkManager.ServerType)
                {
                    case NetworkManager.ServerTypes.PRIVATE_SERVER:
                        break;
                    case NetworkManager.ServerTypes.DEDICATED_SERVER:
                        networkView.RPC("CheckForConnectedPlayers", RPCMode.Others, Network.connections.Length, playersLoadedMapCount);
                        break;
                }

                if (Network.connections.Length > 0)
                {
                    msgConnectionText.text = "ALL PLAYERS ARE READY";
                    connectedPlayersText.text = "PLAYERS CONNECTED: " + Network.connections.Length;
                    buttonPlayGO.SetActive(true);

                }
                else
                {
                    msgConnectionText.text = "WAITING FOR PLAYERS";
                    connectedPlayersText.text = "PLAYERS CONNECTED: " + Network.connections.Length;
                    buttonPlayGO.SetActive(false);
                }
                break;

        }
    }

    /// <summary>
    /// Starts the countdown on the server, then sets goToStartGame and sends it buffered, so
    /// waiting clients leave WaitForServer and clients connecting later also receive it.
    /// </summary>
    public void OnServerStartGame()
    {
        StartGame();
        goToStartGame = true;
        networkView.RPC("OnlineCheckGoToStartGame", RPCMode.OthersBuffered, goToStartGame);
        StartCoroutine(DisableMsgConnection());
    }

    IEnumerator ReferencePlayersOnGame()
    {
        //ESPERA O TIME TO START CHEGAR PRÓXIMO A 0
        while (TimeToStart > 1f)
        {
            yield return null;
        }

        playersGamePlayControl = FindObjectsOfType(typeof(PlayerGamePlayControl)) as PlayerGamePlayControl[];
        SetAvatarInGame(playersGamePlayControl);
        for (int i = 0; i < playersGamePlayControl.Length; i++)
        {
            strengthOfField += playersGamePlayControl[i].GetComponent<PlayerParameters>().PlayerLevel;
        }
        // Integer average of PlayerLevel, clamped to 0 when the sum is not positive; the clamp
        // also avoids dividing by zero when no players are found. For example, levels 3, 4 and 6
        // give 13 / 3 = 4.
        strengthOfField = strengthOfField <= 0 ? 0 : strengthOfField / playersGamePlayControl.Length;
        if (Network.isServer)
        {
            List<PlayerParameters> playerParametersList = new List<PlayerParameters>();
            for (int i = 0; i < playersGamePlayControl.Length; i++)
            {
                playerParametersList.Add(playersGamePlayControl[i].GetComponent<PlayerParameters>());
            }

            AnalyticsManager.OnlineRoundStartedStatistics(GameContext.name, playersGamePlayControl.Length.ToString(), playerParametersList);
        }
    }

    /// <summary>
    /// Waits for the connection count to change, then for the cached player array's length to
    /// differ from it, then asks every peer, this one included, to re-scan its players through
    /// UpdateListOfPlayersOnline.
    /// </summary>
    public IEnumerator UpdateListOfPlayers_Coroutine()
    {
        int atualConnections = Network.connections.Length;
        while (Network.connections.Length == atualConnections)
        {
            yield return null;
        }

        while (playersGamePlayControl.Length == Network.connections.Length)
        {
            yield return null;
        }


        networkView.RPC("UpdateListOfPlayersOnline", RPCMode.All);
    }

    /// <summary>
    /// Relies on the Out animation shrinking the overlay's x scale to zero; the background is
    /// hidden only after that.
    /// </summary>
    IEnumerator DisableMsgConnection()
    {
        msgConnectionAnim.SetTrigger("Out");
        while (msgConnectionGO.transform.localScale.x > 0)
        {
            yield return null;
        }

        msgConnectionBackgroundGO.SetActive(false);
    }

    #region FixedUpdate
    /// <summary>
    /// Every timer runs on the fixed physics step, so timings are in fixedDeltaTime units and the
    /// TimeToStart and TimeRound setters run once per step.
    /// </summary>
    void FixedUpdate()
    {
        switch (GameStatusType)
        {
            case GameStatusTypes.WAITING_GAME_START:
                switch (networkManager.ServerType)
                {
                    case NetworkManager.ServerTypes.PRIVATE_SERVER:
                        break;
                    case NetworkManager.ServerTypes.DEDICATED_SERVER:
                        //SE JA CHEGOU NO TIMEOUT E AINDA NÃO FOI MANDADO UMA REQUISIÇÃO PARA CHUTAR OS JOGADORES DESPRONTOS, FAÇA!
                        if (countTimeTokick)
                        {
                            // Counts the kick timeout down while countTimeTokick is set and asks
                            // NetworkManager to kick once the timeout passes zero; while not
                            // counting it is held at 10.
                            timeToKickUnreadyPlayers -= Time.fixedDeltaTime;
                            if (timeToKickUnreadyPlayers < 0 && !kickUnreadyPlayersOneTime)
                            {
                                kickUnreadyPlayersOneTime = true;
                                networkManager.KickUnreadyPlayers();
                            }
                            // Sent every physics step while counting, so the clients' displays
                            // follow this value.
                            networkView.RPC("OnlineTimeToKickUnreadyPlayers", RPCMode.Others, timeToKickUnreadyPlayers);
                        }
                        else
                        {
                            timeToKickUnreadyPlayers = 10;
                        }
                        break;
                }

                // A client of a dedicated server leaves on its own: below half a second the panel
                // closes, and a client that never ticked ready is sent to the menu after one
                // second with the unready-room message.
                if (Network.isClient)
                {
                    if (networkManager.isConnectedInDedicatedServer)
                    {
                        if (countTimeTokick)
                        {
                            // A local call with the current value; the value itself changes only
                            // through the server's RPC of the same name.
                            OnlineTimeToKickUnreadyPlayers(timeToKickUnreadyPlayers);
                            if (timeToKickUnreadyPlayers < 0.5f)
                            {
                                countTimeTokick = false;
                                kickUnreadyPlayersRect.gameObject.SetActive(false);
                                if (!ToggleReadyGO.isOn)
                                {
                                    ToggleReadyGO.interactable = false;
                                    PrincipalMenuManager.CustomMessageType = PrincipalMenuManager.CustomMessageTypes.DISCONNECT_UNREADY_ROOM;
                                    StartCoroutine(ReturnToMenuForced_Coroutine(1));
                                }
                            }
                        }
                    }
                }

                // The "n0" format rounds to a whole number, so 9.6 shows as 10.
                timeToKickUnreadyPlayersText.text = timeToKickUnreadyPlayers.ToString("n0");
                break;
            case GameStatusTypes.STARTING_GAME:
                if (Network.isServer || Network.isClient)
                {
                    TimeToStart -= Time.fixedDeltaTime;
                }
                break;
            case GameStatusTypes.GAME_STARTED:
                TimeRound -= Time.fixedDeltaTime;
                if (Network.isServer)
                {
                    //POWERUP CONTROL
                    switch (networkManager.PowerupInitType)
                    {
                        // The server spawns a powerup after 10 s at first, then at a random whole
                        // 5 to 9 seconds each time, since the int overload of Random.Range
                        // excludes its upper bound.
                        case NetworkManager.PowerupInitTypes.INIT_BY_TIME:
                            timeToInstantiatePowerup -= Time.fixedDeltaTime;
                            if (timeToInstantiatePowerup < 0)
                            {
                                networkManager.InitPowerUp(null, 0);
                                timeToInstantiatePowerup = UnityEngine.Random.Range(5, 10);
                            }
                            break;
                        case NetworkManager.PowerupInitTypes.INIT_BY_BLOCK_EXPLODED:
                            break;
                    }
                }

                // Abs keeps the display positive if the value dips below zero before the finished
                // state arrives. For example, 75.4 s gives min 1 and sec 15, and the format pads
                // the seconds, so 65 s shows as 1:05.
                var time = Mathf.Abs(TimeRound);
                var sec = (int)time % 60;
                var min = (int)time / 60;
                string aux = min + ":" + sec;

                timeRoundText.text = aux;

                timeRoundText.text = string.Format("{0}:{1:00}", min, sec);
                break;
            case GameStatusTypes.GAME_FINISHED:
                break;
        }
    }
    #endregion

    /// <summary>
    /// On a client whose own player died, leaving is allowed without losing points, and the
    /// return-to-menu panel opens after 2 s. On every peer an alive check follows 0.1 s later and
    /// the dead player's name is announced.
    /// </summary>
    void OnSomePlayerDead(PlayerGamePlayControl deadPlayer, Bomb bomb)
    {
        if (deadPlayer.networkView.isMine)
        {
            if(Network.isClient)
            {
                playerCanExitWithoutLostPoints = true;
                StartCoroutine(OpenReturnToMenuAfterPlayerDead());
            }
        }

        StartCoroutine(CheckPlayersAlive_Coroutine(0.1f));
        ShowPlayerReportText((deadPlayer.GetComponent<PlayerParameters>().PlayerName + Languages.PlayerIsOffGameplayText_Return()).ToUpper());
    }

    /// <summary>
    /// Ends the round when one player or none in the cached list is still alive;
    /// ReferencePlayersOnGame or a later re-scan must have filled the list first. Setting
    /// GAME_FINISHED again is ignored by the setter.
    /// </summary>
    public IEnumerator CheckPlayersAlive_Coroutine(float yieldTime)
    {
        yield return new WaitForSeconds(yieldTime);
        List<PlayerGamePlayControl> alivePlayers = new List<PlayerGamePlayControl>();
        alivePlayers = playersGamePlayControl.ToList().Select(x => x).Where(x => x.isDead == false).ToList();

        if (alivePlayers.Count <= 1)
        {
            GameStatusType = GameStatusTypes.GAME_FINISHED;
        }
    }

    /// <summary>
    /// Server side: sends the text to every other peer, which shows it through
    /// ShowPlayerReportText.
    /// </summary>
    public void ShowPlayerReportTextFromServer(string textToShow)
    {
        networkView.RPC("ShowPlayerReportMsgFromServer", RPCMode.Others, textToShow);
    }

    /// <summary>
    /// The banner slides from y -500 up to -205 over a second, waits a second, fades out over half
    /// a second and is then hidden. The device vibrates only on a client still in the lobby.
    /// </summary>
    void ShowPlayerReportText(string text)
    {
        if (Network.isClient)
        {
            if (GameStatusType == GameStatusTypes.WAITING_GAME_START)
            {
                if (GameStatusType == GameStatusTypes.WAITING_GAME_START)
                {
                    Handheld.Vibrate();
                }
            }
        }

        playerReportText.text = text;
        Tween playerReportTween = playerReportText.transform.DOLocalMoveY(-205f, 1f);
        playerReportTween.OnStart(OnPlayerReportTextEffectStart);
        playerReportTween.OnComplete(OnPlayerReportTextEffectFinish);
    }

    void OnPlayerReportTextEffectStart()
    {
        playerReportText.gameObject.SetActive(true);
        playerReportText.transform.localPosition = new Vector3(0, -500f, 0);
        playerReportText.color = new Color(1, 1, 1, 1);

    }

    void OnPlayerReportTextEffectFinish()
    {
        Tween playerReportColorTween = playerReportText.DOColor(new Color(1, 1, 1, 0), 0.5f);
        playerReportColorTween.SetDelay(1f);
        playerReportColorTween.OnComplete(OnPlayerReportTextEffectAlphaFinish);
    }

    void OnPlayerReportTextEffectAlphaFinish()
    {
        playerReportText.gameObject.SetActive(false);
    }

    #endregion

    #region REMOTE PROCESS CALL
    [RPC]
    private void UpdateListOfPlayersOnline()
    {
        playersGamePlayControl = FindObjectsOfType(typeof(PlayerGamePlayControl)) as PlayerGamePlayControl[];
    }

    /// <summary>
    /// Server handler for a client's map-loaded message. It sends the current block destruction to
    /// the clients and counts the load. It sends the status, so a late joiner learns whether the
    /// round has started, and the counts. If the kick countdown is running, it shows it to the
    /// others and restarts it at 10 seconds.
    /// </summary>
    [RPC]
    void OnlineSendServerMapLoaded()
    {
        blocksManager.SendToClientBlocksToDestroy();
        playersLoadedMapCount++;
        networkView.RPC("CheckIfGameHasBeenStarted", RPCMode.Others, GameStatusType.ToString());
        networkView.RPC("CheckForConnectedPlayers", RPCMode.Others, Network.connections.Length, playersLoadedMapCount);
        if (countTimeTokick)
        {
            networkView.RPC("CheckIfOthersPlayersWantToStartTheRound", RPCMode.Others, countTimeTokick);
            timeToKickUnreadyPlayers = 10;
        }
    }

    [RPC]
    void OnlineCheckGoToStartGame(bool newGoToStartGame)
    {
        goToStartGame = newGoToStartGame;
    }
    #endregion

    #region METHODS

    /// <summary>
    /// Shared by server and clients: it enters STARTING_GAME, which FixedUpdate then counts down,
    /// the server tells the other peers to do the same, and each peer spawns its own player. It can
    /// also be run from the inspector's context menu.
    /// </summary>
    [ContextMenu("Start Game")]
    void StartGame()
    {
        GameStatusType = GameStatusTypes.STARTING_GAME;

        if (Network.isServer)
        {
            networkView.RPC("OnlineStartingGame", RPCMode.Others, (int)GameStatusTypes.STARTING_GAME);
        }

        networkManager.SpawnPlayer();

        if (Network.isClient)
        {
            networkManager.ReferenceGameOnlineManagerOnClient();
        }

    }

    /// <summary>
    /// Inspector test hook that runs the pause path as if the app had gone to the background.
    /// </summary>
    [ContextMenu("Call Pause")]
    public void CallPause()
    {
        OnApplicationPause(true);
    }



    /// <summary>
    /// Unity calls this when the app pauses or resumes, and only pausing acts. Pausing mid-round
    /// leaves the match: the peer disconnects, then either pays points, if the player may already
    /// leave and has not been paid, or marks the disconnect as self-caused. The loading scene then
    /// heads to the main menu with a left-mid-round message.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            if(GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
            {
                if(GameContext.isLoggedIn)
                {
                    Database.SetPlayerOfflineOnDatabase();
                }
            }

            switch (GameStatusType)
            {
                case GameStatusTypes.WAITING_GAME_START:
                case GameStatusTypes.STARTING_GAME:
                    break;
                case GameStatusTypes.GAME_STARTED:
                    if (Network.isServer || Network.isClient)
                    {
                        networkManager.Disconnect();

                        if(playerCanExitWithoutLostPoints)
                        {
                            if(!playerReceivePointsAfterExplosion)
                            {
                                GivePointsPlayerExploded(false);
                            }
                        }else
                        {
                            // Keeps OnDisconnect from treating this pause as a lost connection.
                            disconnectedByMe = true;
                        }

                        SceneLoadingManager sceneManager;
                        // Reuses a loader already in the scene, otherwise instantiates the
                        // prefab's SceneLoadingManager; ReturnToMenuScene and
                        // ReturnToMenuForced_Coroutine use the same lookup.
                        if (!FindObjectOfType(typeof(SceneLoadingManager)))
                        {
                            sceneManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
                        }
                        else
                        {
                            sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
                        }
                        sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
                        sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
                        sceneManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
                        PrincipalMenuManager.CustomMessageType = PrincipalMenuManager.CustomMessageTypes.RETIRE_FOCUS_IN_MIDDLE_OF_ROUND;
                    }

                    // Recorded for any pause during the round, whether or not a connection
                    // existed.
                    AnalyticsManager.OnlineDisconnectFromTheRound();

                    break;
            }
        }
    }

    /// <summary>
    /// Watch choice: the panel slides away and points are paid while the player stays connected to
    /// watch the rest of the round.
    /// </summary>
    public void OnConfirmWatchRound()
    {
        Tween backgroundTween = returnToMenuBackground.transform.DOLocalMoveX(2000, 0.5f);
        backgroundTween.OnComplete(OnCompleteReturnMenuBackgroundTweenOut);
        GivePointsPlayerExploded(false);
    }

    /// <summary>
    /// Leave choice: pays points, then disconnects; while the round is still running, OnDisconnect
    /// sends a NONE-type player who may leave back to the menu.
    /// </summary>
    public void OnCancelWatchRound()
    {
        Tween backgroundTween = returnToMenuBackground.transform.DOLocalMoveX(2000, 0.5f);
        backgroundTween.OnComplete(OnCompleteReturnMenuBackgroundTweenOut);
        GivePointsPlayerExploded(true);
    }

    /// <summary>
    /// Pays a player who died before the round ended. The flag is set first, whether or not points
    /// are given, so the end-of-round and pause paths do not pay again. Points go out only when
    /// leaving is allowed, the build is not a dedicated server and the player is logged in: marked
    /// offline, gift points, the round scored as lost plus fair-play points, and statistics
    /// totalling the five score components.
    /// </summary>
    [ContextMenu("Test Exit Game before Finish")]
    public void GivePointsPlayerExploded(bool needToDisconnect)
    {
        playerReceivePointsAfterExplosion = true;
        if (playerCanExitWithoutLostPoints)
        {
            if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
            {
                if (GameContext.isLoggedIn)
                {
                    Database.SetPlayerOfflineOnDatabase();
                    StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.MULTIPLAYER_GAME));
                    this.ScoreManager.OnSetPointsRound(false);
                    this.ScoreManager.SetPointsFairPlayer();
                    StartCoroutine(Database.SetPlayerStatisticsOnDatabase_Coroutine(0, 1, GameContext.level, ScoreManager.RoundPoints + ScoreManager.FairPlayerPoints + ScoreManager.ExplodeOponentPoints + ScoreManager.TakePowerupPoints + ScoreManager.CreateBombPoints, ScoreManager.TakePowerupPoints, ScoreManager.CreateBombPoints, -1));
                }
            }
        }
        if (needToDisconnect)
        {
            networkManager.Disconnect();
        }
    }

    /// <summary>
    /// Moves the timer to its in-round spot; the server spawns the powerups, and every peer then
    /// waits for them to appear.
    /// </summary>
    void GameStarted()
    {
        var timeRoundTextRect = timeRoundText.transform.GetComponent<RectTransform>();
        timeRoundTextRect.DOAnchorPos(new Vector3(10, -17, 0), 0.5f);
        if (Network.isServer)
        {

            networkManager.InstantiatePowerUp();
        }

        StartCoroutine(WaitForPowerUps_Coroutine());
    }

    /// <summary>
    /// Polls until at least numberOfPowerupsToInstantiate Powerups exist. GameObject.Find returns
    /// only active objects, so deactivating each clone found makes the next Find return another
    /// one; each clone stays hidden until OnlineInitPowerupOnClient shows it.
    /// </summary>
    IEnumerator WaitForPowerUps_Coroutine()
    {
        int totalPowerups = 0;
        while (totalPowerups < networkManager.numberOfPowerupsToInstantiate)
        {
            totalPowerups = FindObjectsOfType(typeof(Powerups)).Length;
            yield return null;
        }

        powerupsOnClient = new Powerups[totalPowerups];
        for (int i = 0; i < totalPowerups; i++)
        {
            powerupsOnClient[i] = GameObject.Find("Powerups(Clone)").GetComponent<Powerups>();
            powerupsOnClient[i].gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// Two seconds after the local player's death, unless the round has already ended, slides in
    /// the return-to-menu panel tinted by the scene's last digit.
    /// </summary>
    IEnumerator OpenReturnToMenuAfterPlayerDead()
    {
        yield return new WaitForSeconds(2);
        if (GameStatusType == GameStatusTypes.GAME_FINISHED)
            yield break;

        returnToMenuTitleText.text = Languages.SinglePlayerPlayerDeadText_Return();
        returnToMenuBackground.SetActive(true);
        returnToMenuBackground.GetComponent<Image>().color = returnToMenuBackgroundColors[int.Parse(SceneManager.GetActiveScene().name[SceneManager.GetActiveScene().name.Length - 1].ToString())];
        returnToMenuBackground.transform.DOLocalMoveX(0, 0.5f);
    }

    /// <summary>
    /// Server helper that tells the other peers to show the powerup at this index of their
    /// powerupsOnClient.
    /// </summary>
    public void InitPowerUpOnclient(int powerupToInit)
    {
        networkView.RPC("OnlineInitPowerupOnClient", RPCMode.Others, powerupToInit);
    }

    /// <summary>
    /// Waits 0.5 s, re-scans the players, waits another second and then counts the survivors: none
    /// or more than one is a draw, exactly one is a win.
    /// </summary>
    IEnumerator OnGameEnded_Coroutine()
    {
        yield return new WaitForSeconds(0.5f);

        List<PlayerGamePlayControl> winnerPlayer = new List<PlayerGamePlayControl>();
        playersGamePlayControl = FindObjectsOfType(typeof(PlayerGamePlayControl)) as PlayerGamePlayControl[];
        yield return new WaitForSeconds(1f);
        winnerPlayer = playersGamePlayControl.ToList().Select(x => x).Where(x => x.isDead == false).ToList();
        switch (GameSettings.ServerType)
        {
            case GameSettings.ServerTypes.NONE:
            case GameSettings.ServerTypes.PRIVATE_SERVER:
                

                // Hosts and clients always get fair-play and strength-of-field points; gift points
                // and statistics are added only when logged in and not already paid by
                // GivePointsPlayerExploded. Statistics are written only with a single survivor,
                // and the round is scored as won or lost by whether that survivor is the local
                // player.
                this.ScoreManager.SetPointsFairPlayer();
                this.ScoreManager.OnSetPointsStrengthOfField(strengthOfField);

                if (GameContext.isLoggedIn && !playerReceivePointsAfterExplosion)
                {
                    StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.MULTIPLAYER_GAME));
                }

                if (winnerPlayer.Count == 0)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_DRAW;
                    audioGameplayManager.PlayAudioOnMusicSource(drawGameMusicClip,true);
                }
                else
                if (winnerPlayer.Count == 1)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_HAS_WINNER;
                    audioGameplayManager.PlayAudioOnMusicSource(winnerGameMusicClip,true);
                    playerGameplayControlWinner = winnerPlayer[0];
                    GameFinishEffectsManager gameFinishManager = FindObjectOfType(typeof(GameFinishEffectsManager)) as GameFinishEffectsManager;
                    gameFinishManager.Init();

                    if (winnerPlayer[0].playerParameterClass.isLocalPlayer)
                    {
                        this.ScoreManager.OnSetPointsRound(true);
                        if (GameContext.isLoggedIn && !playerReceivePointsAfterExplosion)
                        {
                            this.ScoreManager.SetPointsFairPlayer();
                            StartCoroutine(Database.SetPlayerStatisticsOnDatabase_Coroutine(0, 1, GameContext.level, ScoreManager.RoundPoints + ScoreManager.FairPlayerPoints + ScoreManager.ExplodeOponentPoints + ScoreManager.TakePowerupPoints + ScoreManager.CreateBombPoints, ScoreManager.TakePowerupPoints, ScoreManager.CreateBombPoints, -1));
                        }
                    }
                    else
                    {
                        this.ScoreManager.OnSetPointsRound(false);
                        if (GameContext.isLoggedIn && !playerReceivePointsAfterExplosion)
                        {
                            this.ScoreManager.SetPointsFairPlayer();
                            StartCoroutine(Database.SetPlayerStatisticsOnDatabase_Coroutine(0, 0, GameContext.level, ScoreManager.RoundPoints + ScoreManager.FairPlayerPoints + ScoreManager.ExplodeOponentPoints + ScoreManager.TakePowerupPoints + ScoreManager.CreateBombPoints, ScoreManager.TakePowerupPoints, ScoreManager.CreateBombPoints, -1));
                        }
                    }
                }
                else if (winnerPlayer.Count > 1)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_DRAW;
                    audioGameplayManager.PlayAudioOnMusicSource(drawGameMusicClip,true);
                    yield return new WaitForSeconds(3);
                }
                // Holds the scene until the result music has stopped playing.
                while (audioGameplayManager.audioSourceMusic.isPlaying)
                {
                    yield return null;
                }
                break;
            // The dedicated server plays no audio but waits the matching clip's length plus a
            // margin, 4 s after a draw and 1 s after a win, before reloading.
            case GameSettings.ServerTypes.DEDICATED_SERVER:
                if (winnerPlayer.Count == 0)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_DRAW;
                    yield return new WaitForSeconds(drawGameMusicClip.length + 4f);
                }
                else
                if (winnerPlayer.Count == 1)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_HAS_WINNER;
                    playerGameplayControlWinner = winnerPlayer[0];
                    yield return new WaitForSeconds(winnerGameMusicClip.length + 1f);
                }
                else if (winnerPlayer.Count > 1)
                {
                    GameFinishResultType = GameFinishResultTypes.GAME_DRAW;
                    yield return new WaitForSeconds(drawGameMusicClip.length + 4f);
                }
                break;
        }
        


        ReturnToMenuScene();
    }

    /// <summary>
    /// Reached once the ping in OnGameFinishedForced_Coroutine has completed: a logged-in player is
    /// credited with a won round, then returns to the menu.
    /// </summary>
    IEnumerator OnGameEndedForced_Coroutine()
    {
        yield return new WaitForSeconds(0.5f);

        if(GameContext.isLoggedIn)
        {
            this.ScoreManager.SetPointsFairPlayer();
            this.ScoreManager.OnSetPointsStrengthOfField(strengthOfField);

            GameFinishResultType = GameFinishResultTypes.GAME_HAS_WINNER;
            this.ScoreManager.OnSetPointsRound(true);
            this.ScoreManager.SetPointsFairPlayer();
            StartCoroutine(Database.SetPlayerStatisticsOnDatabase_Coroutine(0, 1, GameContext.level, ScoreManager.RoundPoints + ScoreManager.FairPlayerPoints + ScoreManager.ExplodeOponentPoints + ScoreManager.TakePowerupPoints + ScoreManager.CreateBombPoints, ScoreManager.TakePowerupPoints, ScoreManager.CreateBombPoints, -1));
        }

        ReturnToMenuScene();
    }

    /// <summary>
    /// Players go through the loading scene: logged-in players to the score report, guests to the
    /// main menu, with the ScoreManager object destroyed and an ad initialised if the game settings
    /// allow it. The dedicated server instead reloads its own scene directly.
    /// </summary>
    public void ReturnToMenuScene()
    {
        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            SceneLoadingManager sceneManager;
            if (!FindObjectOfType(typeof(SceneLoadingManager)))
            {
                sceneManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
            }
            else
            {
                sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
            }
            if (GameContext.isLoggedIn)
            {
                sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
                sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.SCORE_REPORT;
            }
            else
            {
                Destroy(ScoreManager.gameObject);
                sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
                sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;

                //IF THE PLAYER IS LOGGED AS OFFLINE PLAYER, SHOW ADS
                if (GameContext.gameInitialInformationsDatabase.Showunityadsunregistredmembers)
                {
                    AdvertisementManager advertisementManager = new AdvertisementManager();
                    advertisementManager.InitializeAdvertisement();
                }
            }
            sceneManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
        }
        else
        {
            SceneManager.LoadScene("DEDICATED_SERVER");
        }
    }

    public void OnGameFinishForcedBeforeStartTheGame()
    {
        StartCoroutine(OnGameFinishForcedBeforeStartTheGame_Coroutine());
    }

    /// <summary>
    /// Shows why the lobby was left, with one text on a dedicated server and the host-disconnected
    /// text otherwise, waits 3 s and returns to the menu.
    /// </summary>
    IEnumerator OnGameFinishForcedBeforeStartTheGame_Coroutine()
    {
        msgConnectionText.gameObject.SetActive(true);
        if (networkManager.isConnectedInDedicatedServer)
        {
            msgConnectionText.text = Languages.TheRoundHasBeenStartedText_Return();
        }
        else
        {
            msgConnectionText.text = Languages.HostDisconnectedText_Return();
        }
        yield return new WaitForSeconds(3);
        StartCoroutine(ReturnToMenuForced_Coroutine(0));
    }


    /// <summary>
    /// Handles a connection lost mid-round. Guests, dedicated servers and players already paid just
    /// return to the menu. Otherwise the connection-lost music and panel appear. A local address
    /// equal to the literal checked here takes the failure path at once and marks the disconnect as
    /// self-caused, with the menu after 3 s; any other address starts a ping that is checked after
    /// 5 s.
    /// </summary>
    public void OnGameFinishForcedAfterStartTheGame()
    {

        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            if (GameContext.isLoggedIn)
            {
                if (!playerReceivePointsAfterExplosion)
                {
                    audioGameplayManager.PlayAudioOnMusicSource(connectionMusicLostClip,true);
                    audioGameplayManager.audioSourceMusic.loop = false;
                    connectionProblemManager.gameObject.SetActive(true);
                    connectionProblemManager.Init();
                    if (Network.isServer)
                    {
                        NetworkPlayer currentPlay = Network.player;
                        if (currentPlay.ipAddress == "0.0.0.0")
                        {
                            disconnectedByMe = true;
                            audioGameplayManager.PlayAudioOnGeneralSource(connectionFailClip);
                            StartCoroutine(ReturnToMenuForced_Coroutine(3));
                            //SE DESCONECTOU POR CONTA DE NÃO TER INTERNET
                        }
                        else
                        {
                            Ping ping = new Ping("8.8.8.8");
                            StartCoroutine(OnGameFinishedForced_Coroutine(ping));
                        }
                    }

                    // Runs the same check as the server branch above; this branch also covers a
                    // peer that is no longer connected at all.
                    if (Network.isClient || (!Network.isServer && !Network.isClient))
                    {
                        if (Network.player.ipAddress == "0.0.0.0")
                        {
                            disconnectedByMe = true;
                            audioGameplayManager.PlayAudioOnGeneralSource(connectionFailClip);
                            StartCoroutine(ReturnToMenuForced_Coroutine(3));
                            //SE DESCONECTOU POR CONTA DE NÃO TER INTERNET
                        }
                        else
                        {
                            Ping ping = new Ping("8.8.8.8");
                            StartCoroutine(OnGameFinishedForced_Coroutine(ping));
                        }
                    }
                }
                else
                {
                    ReturnToMenuScene();
                }
            }
            else
            {
                ReturnToMenuScene();
            }
        }
        else
        {
            ReturnToMenuScene();
        }
    }

    /// <summary>
    /// Five seconds after the ping starts, an unfinished ping takes the failure path (failure
    /// sound, self-caused disconnect, menu after 1 s); a finished one confirms the connection and
    /// credits the round through OnGameEndedForced_Coroutine.
    /// </summary>
    IEnumerator OnGameFinishedForced_Coroutine(Ping ping)
    {
        yield return new WaitForSeconds(5f);
        if (!ping.isDone)
        {
            disconnectedByMe = true;
            audioGameplayManager.PlayAudioOnGeneralSource(connectionFailClip);
            StartCoroutine(ReturnToMenuForced_Coroutine(1));
            //SE DESCONECTOU POR CONTA DE NÃO TER INTERNET
            connectionProblemManager.ValidateConnection(false);
        }
        else
        {
            audioGameplayManager.PlayAudioOnGeneralSource(connectionOKClip);
            connectionProblemManager.ValidateConnection(true);
            StartCoroutine(OnGameEndedForced_Coroutine());
        }
    }

    void SetAvatarInGame(PlayerGamePlayControl[] playerGameplayControlList)
    {
        StartCoroutine(SetAvatarInGame_Coroutine(playerGameplayControlList));
    }

    /// <summary>
    /// Builds the row of in-game avatars. Player ids go to the database as JSON, then the coroutine
    /// waits while Database.CallBackDatabaseType is still NONE. With a result list, each player's
    /// avatar is filled from the matching entry; with no match, with id 10000000 or with no list at
    /// all, the avatar uses "default". The dedicated server builds no avatars.
    /// </summary>
    IEnumerator SetAvatarInGame_Coroutine(PlayerGamePlayControl[] playerGameplayControlList)
    {
        List<UserIdInGame> userIdsInGameList = new List<UserIdInGame>();
        for (int i = 0; i < playerGameplayControlList.Length; i++)
        {
            var userIdInGame = new UserIdInGame();
            userIdInGame.id = playerGameplayControlList[i].playerParameterClass.PlayerID;
            userIdsInGameList.Add(userIdInGame);
        }

        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            StartCoroutine(Database.GetPlayersInformationsInGameOnDatabase_Coroutine(userIdsInGameList.UsersIdInGameToJSON()));

            while (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE)
            {
                yield return null;
            }

            if (GameContext.playerInformationsInGameList != null)
            {
                ContentAvatar.SetActive(true);

                for (int i = 0; i < playerGameplayControlList.Length; i++)
                {
                    AvatarInGameManager auxAvatar = Instantiate(AvatarLocalPrefab);
                    // Assigning transform.parent keeps the world transform, so the local scale is
                    // set back to 1 afterwards.
                    auxAvatar.transform.parent = AvatarLocalPrefab.transform.parent;
                    auxAvatar.gameObject.SetActive(true);
                    auxAvatar.transform.localScale = new Vector3(1, 1, 1);
                    auxAvatar.name = playerGameplayControlList[i].playerParameterClass.PlayerName;
                    auxAvatar.playerId = playerGameplayControlList[i].playerParameterClass.PlayerID;

                    var auxPlayersInformationsInGame = GameContext.playerInformationsInGameList.FirstOrDefault(x => x.PlayerId == playerGameplayControlList[i].playerParameterClass.PlayerID);
                    if (auxPlayersInformationsInGame != null)
                    {
                        if (playerGameplayControlList[i].playerParameterClass.PlayerID != 10000000)
                        {
                            auxAvatar.avatarBase64 = auxPlayersInformationsInGame.AvatarBase64;
                            auxAvatar.speedPowerupCount = auxPlayersInformationsInGame.SpeedCount;
                            auxAvatar.explosionrangecount = auxPlayersInformationsInGame.Explosionrangecount;
                            auxAvatar.Maxbombscount = auxPlayersInformationsInGame.Maxbombscount;
                            auxAvatar.Cankickbombcount = auxPlayersInformationsInGame.Cankickbombcount;
                            auxAvatar.Canpushbombcount = auxPlayersInformationsInGame.Canpushbombcount;
                            auxAvatar.IgnoreconfusePowerupcount = auxPlayersInformationsInGame.Ignoreconfusepowerupcount;
                            auxAvatar.IgnoreFlashBangcount = auxPlayersInformationsInGame.Ignoreflashbangcount;
                        }
                        else
                        {
                            auxAvatar.avatarBase64 = "default";
                        }
                    }
                    else
                    {
                        auxAvatar.avatarBase64 = "default";
                    }
                    auxAvatar.Init();
                }
            }
            else
            {
                ContentAvatar.SetActive(true);

                for (int i = 0; i < playerGameplayControlList.Length; i++)
                {
                    AvatarInGameManager auxAvatar = Instantiate(AvatarLocalPrefab);
                    auxAvatar.transform.parent = AvatarLocalPrefab.transform.parent;
                    auxAvatar.gameObject.SetActive(true);
                    auxAvatar.transform.localScale = new Vector3(1, 1, 1);
                    auxAvatar.name = playerGameplayControlList[i].playerParameterClass.PlayerName;
                    auxAvatar.playerId = playerGameplayControlList[i].playerParameterClass.PlayerID;

                    auxAvatar.avatarBase64 = "default";
                    auxAvatar.Init();
                }
            }
        }
    }

    /// <summary>
    /// Called when the round starts on NONE and PRIVATE_SERVER peers; only logged-in players
    /// outside the dedicated server get the starting statistics row, built from ScoreManager's
    /// NotFairPlayerPoints.
    /// </summary>
    void SetInitialPoints()
    {
        if (GameSettings.ServerType != GameSettings.ServerTypes.DEDICATED_SERVER)
        {
            if (GameContext.isLoggedIn)
            {
                //SINCE THE ROUND HAS BEEN STARTED FOR A FAIRPLAYER, ADD 1 FAIR PLAY POINT TO DATABASE
                StartCoroutine(Database.SetPlayerStatisticsOnDatabase_Coroutine(1, 0, GameContext.level, this.ScoreManager.NotFairPlayerPoints, 0, 0, 1));
            }
        }

    }

    /// <summary>
    /// Server entry point that starts the kick countdown, closes the server to new connections and
    /// sends a buffered notice, so clients, late ones included, show the countdown.
    /// </summary>
    public void StartKickUnreadyPlayers()
    {
        countTimeTokick = true;
        Network.maxConnections = 0;
        networkView.RPC("SendToClientKickUnreadyPlayers", RPCMode.OthersBuffered);
    }

    /// <summary>
    /// Client copy of the server's countdown flag; when it is on, the kick panel is shown and
    /// slides into place.
    /// </summary>
    [RPC]
    void CheckIfOthersPlayersWantToStartTheRound(bool newCountTimeTokick)
    {
        countTimeTokick = newCountTimeTokick;
        if (countTimeTokick)
        {
            countTimeTokick = true;
            kickUnreadyPlayersRect.gameObject.SetActive(true);
            Tween kickUnreadyPlayersTween = kickUnreadyPlayersRect.DOLocalMoveX(0, 0.5f);
        }
    }

    /// <summary>
    /// A client already marked ready can no longer untick, so its readiness stays fixed until the
    /// kick.
    /// </summary>
    [RPC]
    void SendToClientKickUnreadyPlayers()
    {
        if (ToggleReadyGO.isOn)
        {
            ToggleReadyGO.interactable = false;
        }

        countTimeTokick = true;
        kickUnreadyPlayersRect.gameObject.SetActive(true);
        Tween kickUnreadyPlayersTween = kickUnreadyPlayersRect.DOLocalMoveX(0, 0.5f);
    }

    [RPC]
    void OnlineTimeToKickUnreadyPlayers(float newTimeToKickUnreadyPlayers)
    {
        timeToKickUnreadyPlayers = newTimeToKickUnreadyPlayers;
    }

    /// <summary>
    /// Waits the given seconds, then loads the main menu through the loading scene; unlike
    /// ReturnToMenuScene it never goes to the score report and leaves ScoreManager in place.
    /// </summary>
    IEnumerator ReturnToMenuForced_Coroutine(int yieldTime)
    {

        yield return new WaitForSeconds(yieldTime);
        SceneLoadingManager sceneManager;
        if (!FindObjectOfType(typeof(SceneLoadingManager)))
        {
            sceneManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
            sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        }

        sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
        sceneManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
    }

    #endregion

    #region REMOTE PROCESS CALL
    /// <summary>
    /// The cast assumes the sender's GameStatusTypes order matches this build's.
    /// </summary>
    [RPC]
    void OnlineStartingGame(int newGameStatusType)
    {
        GameStatusType = (GameStatusTypes)newGameStatusType;
    }

    [RPC]
    void OnlineInitPowerupOnClient(int powerupToInitOnClient)
    {
        powerupsOnClient[powerupToInitOnClient].gameObject.SetActive(true);
    }

    /// <summary>
    /// The server sends this buffered when the round finishes; it goes through the setter, so each
    /// client runs its own end-of-round flow.
    /// </summary>
    [RPC]
    void OnlineSendEndGame(int castGameStatusType)
    {
        GameStatusType = (GameStatusTypes)castGameStatusType;
    }

    [RPC]
    void OnlineClientsReady(bool isReady, string networkClientID, string playerName)
    {
        networkManager.ManagerDedicatedServerClientsReady(isReady, networkClientID, playerName);
    }

    /// <summary>
    /// The second argument is the server's loaded-map count and replaces playersLoadedMapCount.
    /// </summary>
    [RPC]
    void CheckForConnectedPlayers(int newPlayersConnected, int newPlayersReadyCount)
    {
        playersLoadedMapCount = newPlayersReadyCount;
        this.playersConnectedForClients = newPlayersConnected;
    }

    [RPC]
    void ShowPlayerReportMsgFromServer(string textToShow)
    {
        ShowPlayerReportText(textToShow);
    }

    /// <summary>
    /// Goes through the TimeRound setter, so a received value can trigger the same in-round effects
    /// as a local tick.
    /// </summary>
    [RPC]
    void OnlineShareTimeRound(float timeRound)
    {
        TimeRound = timeRound;
    }
    #endregion
}
