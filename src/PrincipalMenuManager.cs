/*
 * Runs the main menu scene. Awake clears leftover score objects, subscribes to ban, level-up and
 * gift events, locks the play button and requests the server's initial game data; that answer
 * decides between the play button and the store button. Start plays the menu music, sets up push
 * notifications and tweening, starts the looping camera drift and the delayed bomb throw, and
 * opens the tutorial the first time only. CustomMessageType is public and static, so a value set
 * before this scene loads is shown from Awake.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using Object = UnityEngine.Object;
using UnityEngine.SceneManagement;
using System;
using UnityEngine.UI;
using TMPro;
using OneSignalPush.MiniJSON;
using DG.Tweening;

public class PrincipalMenuManager : MonoBehaviour
{
    [SerializeField] private GameObject eventSystem;
    [SerializeField] private Rigidbody Bomb;
    [SerializeField] private AudioClip BombWhistleClip;
    [SerializeField] private AudioSource BombWhistleSource;
    [SerializeField] private float bombThrowPower;
    [SerializeField] private SpriteRenderer BackgroundBlur;
    public enum CustomMessageTypes
    {
        NONE = -1,
        DISCONNECT_UNREADY_ROOM = 0,
        RETIRE_FOCUS_IN_MIDDLE_OF_ROUND = 1,
        BANNED = 2,
    }
    public static CustomMessageTypes CustomMessageType = CustomMessageTypes.NONE;

    [SerializeField] private TutorialManager tutorialManager;
    [SerializeField] private AudioGameplayManager audioGameplayManager;
    [SerializeField] private AudioClip musicMenuClip;
    [SerializeField] private AudioClip newItemUnlockedClip;

    public static Action<string, int, string> OnGetInitalGameInformationsDatabase_Action;

    [SerializeField] private Button buttonPlayGame;
    [SerializeField] private Button playStoreButton;

    [SerializeField] private CustomMessagesItem CustomMessagesGO;

    void Awake()
    {
        CleanPossiblesScoreManager();
        Database.PlayerBanned_Action += OnPlayerBanned;
        AvatarManager.IncreaseLevel_Action += OnNewItemUnlocked;
        GiftManager.NewItemGiftArrived_Action += OnNewItemUnlocked;

        // Play stays locked until the version check in
        // WaitResponseGetInitialGameInformationsOnDatabase decides.
        buttonPlayGame.interactable = false;

        playStoreButton.onClick.AddListener(() => {
            OnClickPlayStoreButton();
        });

        StartCoroutine(Database.GetInitialGameInformationsOnDatabase_Coroutine());
        StartCoroutine(WaitResponseGetInitialGameInformationsOnDatabase());

        CheckCustomMessages(null);
    }

    private void CleanPossiblesScoreManager()
    {
        // Destroys the object of any ScoreManager found in the loaded scenes.
        var scoreManagers = (FindObjectsOfType(typeof(ScoreManager)) as ScoreManager[]).ToList();
        if (scoreManagers != null && scoreManagers.Count > 0)
        {
            foreach (var item in scoreManagers.ToArray())
            {
                Destroy(item.gameObject);
            }
        }
    }

    public void CheckCustomMessages(string customText)
    {
        if (CustomMessageType != CustomMessageTypes.NONE)
        {
            // The object is shown first and then filled. BANNED uses the text passed in, the two
            // disconnect reasons use localized texts, and the type is not reset here.
            CustomMessagesGO.gameObject.SetActive(true);

            switch (CustomMessageType)
            {
                case CustomMessageTypes.DISCONNECT_UNREADY_ROOM:
                    CustomMessagesGO.ShowCustomMessage(Languages.YouIsDiconnectedFromTheRoomText_Return() + Languages.DisconnectedReason1RoomText_Return(), CustomMessagesItem.EffectTypes.GO_TO_CENTER);
                    break;
                case CustomMessageTypes.RETIRE_FOCUS_IN_MIDDLE_OF_ROUND:
                    CustomMessagesGO.ShowCustomMessage(Languages.YouIsDiconnectedFromTheRoomText_Return() + Languages.DisconnectedReason2RoomText_Return(), CustomMessagesItem.EffectTypes.GO_TO_CENTER);
                    break;
                case CustomMessageTypes.BANNED:
                    CustomMessagesGO.ShowCustomMessage(customText, CustomMessagesItem.EffectTypes.GO_TO_CENTER);
                    break;
                default:
                    break;
            }
        }
    }

    private void OnClickPlayStoreButton()
    {
        Application.OpenURL("https://play.google.com/store/apps/details?id=com.ValsaVan.ValsaVanBomberBattle");
    }

    private void OnNewItemUnlocked(int notUsedHere)
    {
        // The unlock jingle replaces the menu music on the same source without looping, and
        // WaitAudioFinish brings back looping menu music after the clip's length. The int from the
        // level or gift event is ignored.
        audioGameplayManager.PlayAudioOnMusicSource(newItemUnlockedClip, true);
        audioGameplayManager.audioSourceMusic.loop = false;
        StartCoroutine(WaitAudioFinish());
    }

    IEnumerator WaitResponseGetInitialGameInformationsOnDatabase()
    {
        // Polls every frame until Database sets a callback type other than NONE.
        while (Database.CallBackDatabaseGetInitialGameInformationsType == Database.CallBackDatabaseGetInitialGameInformationsTypes.NONE)
        {
            yield return null;
        }

        switch (Database.CallBackDatabaseGetInitialGameInformationsType)
        {
            case Database.CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_OK:
                {
                    if (OnGetInitalGameInformationsDatabase_Action != null)
                    {
                        // Passes the server's version, players online and warning message to any
                        // listener before the buttons change.
                        OnGetInitalGameInformationsDatabase_Action(GameContext.gameInitialInformationsDatabase.Gameversion, GameContext.gameInitialInformationsDatabase.Playersonline, GameContext.gameInitialInformationsDatabase.Warningmsg);
                    }

                    // Play opens only when the server's version string equals Application.version
                    // exactly; any other string swaps in the store button.
                    if (GameContext.gameInitialInformationsDatabase.Gameversion == Application.version)
                    {
                        buttonPlayGame.interactable = true;
                        buttonPlayGame.gameObject.SetActive(true);
                        playStoreButton.gameObject.SetActive(false);
                    }
                    else
                    {
                        buttonPlayGame.interactable = false;
                        buttonPlayGame.gameObject.SetActive(false);
                        playStoreButton.gameObject.SetActive(true);
                    }                   
                    break;
                }
            case Database.CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_FAILED:
                {
                    // A failed response changes nothing, so play stays locked as Awake left it.
                    break;
                }
            case Database.CallBackDatabaseGetInitialGameInformationsTypes.FAILED_TO_CONNECT:
                {
                    // When the server can't be reached, play opens without a version check.
                    buttonPlayGame.interactable = true;
                    buttonPlayGame.gameObject.SetActive(true);
                    playStoreButton.gameObject.SetActive(false);
                    break;
                }
        }

    }

    IEnumerator WaitAudioFinish()
    {
        yield return new WaitForSeconds(newItemUnlockedClip.length);
        audioGameplayManager.PlayAudioOnMusicSource(musicMenuClip, true);
        audioGameplayManager.audioSourceMusic.loop = true;
    }

    private void OnDestroy()
    {
        Database.PlayerBanned_Action -= OnPlayerBanned;
        AvatarManager.IncreaseLevel_Action -= OnNewItemUnlocked;
        GiftManager.NewItemGiftArrived_Action -= OnNewItemUnlocked;
    }

    private void OnPlayerBanned(string banReason)
    {
        CustomMessageType = CustomMessageTypes.BANNED;
        CheckCustomMessages(banReason);
    }

    private void Start()
    {
        audioGameplayManager.PlayAudioOnMusicSource(musicMenuClip, false);

        // Sets up OneSignal push notifications with an empty opened-notification handler, and
        // shows incoming notifications as system notifications even while the app is in focus.
        var onesignalinit = OneSignal.StartInit("YOUR_ONESIGNAL_APP_ID");
        onesignalinit.HandleNotificationOpened(HandleNotificationOpened);
        onesignalinit.EndInit();
        OneSignal.inFocusDisplayType = OneSignal.OSInFocusDisplayOption.Notification;

        // DOTween starts without recycling tweens and logs only errors.
        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
        GameContext.Init();
        StartCoroutine(Effect());

        //background
        GameObject.FindGameObjectWithTag("MainCamera").transform.DOMove(new Vector3(0, -0.55f, 0.75f), 40).SetLoops(-1, LoopType.Yoyo);
        BackgroundBlur.gameObject.transform.DOMoveY(-0.11f, 40).SetLoops(-1, LoopType.Yoyo);

        StartCoroutine(InitTutorial_Coroutine());
    }
    // Called when your app is in focus and a notification is opened.
    // The name of the method can be anything as long as the signature matches.
    // Method must be static or this object should be marked as DontDestroyOnLoad
    private static void HandleNotificationOpened(OSNotificationOpenedResult result)
    {
    }

    System.Collections.IEnumerator InitTutorial_Coroutine()
    {
        // Runs one second after Start. The flag is set before the tutorial opens, so the tutorial
        // shows only the first time.
        yield return new WaitForSeconds(1);

        if (!GameSettings.UserSawTutorialPrincipalMenu)
        {
            GameSettings.UserSawTutorialPrincipalMenu = true;
            tutorialManager.gameObject.SetActive(true);
            tutorialManager.Init();
        }
    }

    [ContextMenu("Test")]
    public void teste()
    {
        SceneManager.LoadScene("SCORE_REPORT");
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            // Marks the player offline on the database whenever the app goes to the background;
            // resuming doesn't mark the player online again here.
            Database.SetPlayerOfflineOnDatabase();
        }
    }

    [ContextMenu("BombEffect")]
    IEnumerator Effect()
    {
        // After five seconds the whistle plays, and the bomb is freed from all rigidbody
        // constraints and thrown along its forward axis at bombThrowPower.
        yield return new WaitForSeconds(5);
        BombWhistleSource.PlayOneShot(BombWhistleClip);

        Bomb.constraints = RigidbodyConstraints.None;
        Bomb.velocity = Bomb.gameObject.transform.forward * bombThrowPower;
    }

    public void OnClickSpecialMenuButtons(string action)
    {
        // Only the OUR_GAMES action is handled: it records an analytics event and then opens the
        // developer's store page, and any other string does nothing.
        if (action == "OUR_GAMES")
        {
            AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_OUR_GAMES);
            Application.OpenURL("https://play.google.com/store/apps/dev?id=0000000000000000000");
        }
    }
}
