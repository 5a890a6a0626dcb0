/*
 * Fills the join screen from NetworkManager host data. Each host becomes a room entry in either
 * the dedicated or the private panel, and entries whose player count changes move to the top.
 * While isSeeyingRooms is true, one coroutine refreshes player counts every 2 seconds and another
 * polls the database every 10 seconds for how many players are searching. This player's own
 * "looking for a game" state is sent to the database as 1 or -1 when it enters, pauses, resumes or
 * leaves.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;

using System.Collections;
using System.Collections.Generic;
using System.Linq;

using TMPro;


public class NetworkManagerJoinGame : MonoBehaviour
{
    [SerializeField]
    GameObject RoomLocalPrefab;
    [SerializeField]
    NetworkManager networkManager;
    [SerializeField]
    Animator textUpdateListAnimator;
    [SerializeField]
    TextMeshProUGUI textUpdateListText;

    [SerializeField]
    HostData[] hostList;
    [SerializeField]
    GameObject[] roomsListGO;
    /// <summary>
    /// True only after a non-empty room list has been built. The refresh loops in
    /// UpdateRooms_Coroutine and CheckUsersLookingForAGame end once it turns false.
    /// </summary>
    [SerializeField]
    public bool isSeeyingRooms;

    [SerializeField]
    Button updateRoomsButton, returnButton;

    [SerializeField]
    TextMeshProUGUI playersLookingForAGameText;
    /// <summary>
    /// Set by ReturnBackMenu to end the 10-second polling loop; RefreshHostList clears it again.
    /// </summary>
    [SerializeField]
    bool stopCheckLookingForAGame;

    [SerializeField]
    RectTransform contentDedicatedRooms;
    [SerializeField]
    RectTransform contentPrivateRooms;
    [SerializeField]
    TextMeshProUGUI noDedicatedRoomsText;
    [SerializeField]
    TextMeshProUGUI noPrivateRoomsText;

    [SerializeField]
    HorizontalScrollSnap horizontalScrollSnap;
    [SerializeField]
    TextMeshProUGUI dedicatedServersText;
    [SerializeField]
    TextMeshProUGUI privatedServersText;
    [SerializeField]
    Button dedicatedServersTextButton, privatedServersTextButton;

    /// <summary>
    /// Needs at least four entries. Indexes 0 and 2 are used on screen 1, and 3 and 1 on screen 2.
    /// </summary>
    [SerializeField]
    Color[] textTitleColors;

    void Start()
    {
        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
        horizontalScrollSnap.ScreenChange_Action += OnScreenChangeAction;
    }

    void OnDestroy ()
    {
        horizontalScrollSnap.ScreenChange_Action -= OnScreenChangeAction;
    }

    /// <summary>
    /// Only screens 1 and 2 change the title colors; any other index leaves them as they are.
    /// </summary>
    void OnScreenChangeAction (int currentScreen)
    {
        switch (currentScreen)
        {
            case 1:
                dedicatedServersText.color = textTitleColors[0];
                privatedServersText.color = textTitleColors[2];
                break;
            case 2:
                dedicatedServersText.color = textTitleColors[3];
                privatedServersText.color = textTitleColors[1];
                break;

        }
    }

    /// <summary>
    /// Takes the player out of the searching count while the app is paused and adds them back on
    /// resume with a fresh list, but only while rooms are being shown.
    /// </summary>
    void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            if (isSeeyingRooms)
                Database.SetPlayerIsLookingForAGameOnDatabase(-1);
        }
        else
        {
            if (isSeeyingRooms)
            {
                Database.SetPlayerIsLookingForAGameOnDatabase(1);
                RefreshHostList();
            }
        }
    }

    /// <summary>
    /// Starts a full reload. Setting isSeeyingRooms to false makes the running refresh loops stop
    /// at their next check, then ReturnHostList rebuilds the list after its delays.
    /// </summary>
    public void RefreshHostList()
    {
        if (stopCheckLookingForAGame)
        {
            stopCheckLookingForAGame = false;
        }

        StartCoroutine(CheckUsersLookingForAGame());

        //Prevent sleep and black screen due get some lag in game.
        if (Screen.sleepTimeout != SleepTimeout.NeverSleep)
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

        returnButton.interactable = true;
        updateRoomsButton.interactable = false;
        isSeeyingRooms = false;
        networkManager.RefreshHostList();
        textUpdateListText.text = Languages.UpdateServersListFindText_Return();
        StartCoroutine(ReturnHostList());
    }

    /// <summary>
    /// Queries the database at once, then every 10 seconds. It stops when stopCheckLookingForAGame
    /// is set or when rooms are not being shown at the time of a check.
    /// </summary>
    IEnumerator CheckUsersLookingForAGame()
    {
        playersLookingForAGameText.text = Languages.MultiplayerJoinInAGameForOthersToSeeYouText_Return();
        StartCoroutine(Database.GetUsersLookingForAGameOnDatabase_Coroutine());
        StartCoroutine(WaitResponseGetUsersLookingForAGameOnDatabase());

        yield return new WaitForSeconds(10);

        while (!stopCheckLookingForAGame)
        {
            if (isSeeyingRooms)
            {
                StartCoroutine(Database.GetUsersLookingForAGameOnDatabase_Coroutine());
                StartCoroutine(WaitResponseGetUsersLookingForAGameOnDatabase());
            }
            else yield break;

            yield return new WaitForSeconds(10);
        }
    }


    /// <summary>
    /// Waits one frame at a time until the database callback type leaves NONE, then shows the
    /// searching count, the prompt, or a connection failure message.
    /// </summary>
    IEnumerator WaitResponseGetUsersLookingForAGameOnDatabase()
    {
        while (Database.CallBackDatabaseGetUsersLookingForAGameType == Database.CallBackDatabaseGetUsersLookingForAGameTypes.NONE) yield return null;

        switch (Database.CallBackDatabaseGetUsersLookingForAGameType)
        {
            case Database.CallBackDatabaseGetUsersLookingForAGameTypes.RESPONSE_DATA_OK:
                if (GameContext.playersLookingForAGame > 0)
                {
                    playersLookingForAGameText.text = Languages.MultiplayerJoinPlayersSearchingForARoomAtThisTimeText_Return() + GameContext.playersLookingForAGame.ToString();
                }
                else
                {
                    playersLookingForAGameText.text = Languages.MultiplayerJoinInAGameForOthersToSeeYouText_Return();
                }
                break;
            case Database.CallBackDatabaseGetUsersLookingForAGameTypes.RESPONSE_DATA_FAILED:
                playersLookingForAGameText.text = Languages.MultiplayerJoinInAGameForOthersToSeeYouText_Return();
                break;
            case Database.CallBackDatabaseGetUsersLookingForAGameTypes.FAILED_TO_CONNECT:
                playersLookingForAGameText.text = Languages.FailedToConnectWithServerText_Return();
                break;
        }
    }

    /// <summary>
    /// Clears the old entries, waits 1 second, shows the updating text, then waits 4 more seconds
    /// before reading host data, so the list is read about 5 seconds after the refresh request.
    /// </summary>
    IEnumerator ReturnHostList()
    {
        if (roomsListGO != null)
            foreach (GameObject go in roomsListGO)
            {
                Destroy(go);
            }
        roomsListGO = null;

        noDedicatedRoomsText.gameObject.SetActive(false);
        noPrivateRoomsText.gameObject.SetActive(false);

        yield return new WaitForSeconds(1);

        textUpdateListAnimator.gameObject.SetActive(true);

        yield return new WaitForSeconds(4);

        hostList = networkManager.hostData();

        if (hostList.Length > 0)
        {
            textUpdateListAnimator.SetTrigger("TextOut");
            yield return new WaitForSeconds(1);
            textUpdateListAnimator.gameObject.SetActive(false);

            for (int i = 0; i < hostList.Length; i++)
            {
                GameObject newRoom = Instantiate(RoomLocalPrefab);
                newRoom.SetActive(true);
                NetworkRoom networkRoom = newRoom.GetComponent<NetworkRoom>();
                networkRoom.roomNumber = i;
                networkRoom.roomID = hostList[i].guid;

                // The game name is split on '@'. "NAME@DEDICATED_SERVER" gives name NAME and marks
                // the room as dedicated. A name without '@' goes to the private panel. A name like
                // "NAME@OTHER" stays in the dedicated panel but is not marked as dedicated.
                string[] roomSplitNameType = hostList[i].gameName.Split("@"[0]);

                newRoom.transform.parent = contentDedicatedRooms;
                newRoom.transform.localEulerAngles = new Vector3(0, 0, 0);

                
                if (roomSplitNameType.Length > 1)
                {
                    networkRoom.roomName = roomSplitNameType[0];
                    networkRoom.isDedicatedServer = (roomSplitNameType[1] == "DEDICATED_SERVER") ? true : false;

                    if (networkRoom.isDedicatedServer)
                        if (hostList[i].connectedPlayers > 0) networkRoom.gameObject.transform.SetAsFirstSibling();
                }
                else
                {
                    newRoom.transform.parent = contentPrivateRooms;
                    networkRoom.roomName = hostList[i].gameName;
                    networkRoom.isDedicatedServer = false;
                }

                newRoom.transform.localScale = new Vector3(1, 1, 1);
                networkRoom.maxPlayers = hostList[i].playerLimit;
                networkRoom.connectedPlayers = hostList[i].connectedPlayers;
                // The host comment must hold the map index as an integer; int.Parse throws on any
                // other text.
                networkRoom.map = int.Parse(hostList[i].comment);
                networkRoom.passwordProtected = hostList[i].passwordProtected;
                networkRoom.ip = hostList[i].ip[0];
            }

            // The entry list is collected by tag after creation, so UpdateRooms and later clears
            // work on the objects that are actually in the scene.
            roomsListGO = GameObject.FindGameObjectsWithTag("RoomLocalPrefab");
            RoomLocalPrefab.SetActive(false);
            updateRoomsButton.interactable = true;
            isSeeyingRooms = true;
            StartCoroutine(UpdateRooms_Coroutine());

            List<NetworkRoom> NetworkRoomsDDS = roomsListGO.ToList().Select(x => x.GetComponent<NetworkRoom>()).Where(x => x.isDedicatedServer == true).ToList();
            List<NetworkRoom> NetworkRoomsPrivate = roomsListGO.ToList().Select(x => x.GetComponent<NetworkRoom>()).Where(x => x.isDedicatedServer == false).ToList();

            // Moves busier rooms to the top of their panel: dedicated rooms with more than 1
            // player and private rooms with more than 2.
            for (int i = 0; i < roomsListGO.Length; i++)
            {
                if (roomsListGO[i].GetComponent<NetworkRoom>().isDedicatedServer)
                {
                    if (roomsListGO[i].GetComponent<NetworkRoom>().connectedPlayers > 1)
                        roomsListGO[i].transform.SetAsFirstSibling();
                }
                else
                {
                    if (roomsListGO[i].GetComponent<NetworkRoom>().connectedPlayers > 2)
                        roomsListGO[i].transform.SetAsFirstSibling();
                }
            }

            // The "no rooms" labels follow the dedicated flag of each entry, not the panel it was
            // placed in.
            if (NetworkRoomsDDS != null)
            {
                if (NetworkRoomsDDS.Count > 0)
                    noDedicatedRoomsText.gameObject.SetActive(false);
                else noDedicatedRoomsText.gameObject.SetActive(true);
            }
            else noDedicatedRoomsText.gameObject.SetActive(true);

            if (NetworkRoomsPrivate != null)
            {
                if (NetworkRoomsPrivate.Count > 0)
                    noPrivateRoomsText.gameObject.SetActive(false);
                else noPrivateRoomsText.gameObject.SetActive(true);
            }
            else noPrivateRoomsText.gameObject.SetActive(true);

            yield break;
        }

        // No hosts were found. Both buttons are locked, the player is taken out of the searching
        // count, and after 2 seconds the search popup is cancelled if its panel sits left of x =
        // 16.
        updateRoomsButton.interactable = false;
        returnButton.interactable = false;
        Database.SetPlayerIsLookingForAGameOnDatabase(-1);

        textUpdateListText.text = Languages.NoRoomFoundText_Return();
        textUpdateListAnimator.SetTrigger("NoGamesFound");

        yield return new WaitForSeconds(2);

        PopupManager[] popupManagers = FindObjectsOfType(typeof(PopupManager)) as PopupManager[];
        List<PopupManager> listOfPopups = new List<PopupManager>(popupManagers);
        popupManagers = listOfPopups.Select(x => x).Where(x => x.popupType == PopupManager.POPUPTYPE.MULTIPLAYER_SEARCHGAME).ToArray();

        if (popupManagers[0].popupGO.transform.localPosition.x < 16)
            popupManagers[0].Cancel();
    }

    /// <summary>
    /// Refreshes and applies host data every 2 seconds while rooms are shown. It only updates
    /// player counts on entries that already exist.
    /// </summary>
    IEnumerator UpdateRooms_Coroutine()
    {
        networkManager.RefreshHostList();
        yield return new WaitForSeconds(2);

        HostData[] hostList = networkManager.hostData();

        UpdateRooms(hostList);

        yield return new WaitForSeconds(2);

        while (isSeeyingRooms)
        {
            if (!isSeeyingRooms) yield break;

            networkManager.RefreshHostList();
            yield return new WaitForSeconds(2);

            hostList = networkManager.hostData();
            UpdateRooms(hostList);
        }
    }

    /// <summary>
    /// Matches entries to hosts by guid. Only entries whose player count changed are updated and
    /// moved to the top. Hosts with no entry are not added, and entries whose host is gone are not
    /// removed.
    /// </summary>
    void UpdateRooms (HostData[] hostList)
    {
        if (hostList.Length > 0)
        {
            for (int i = 0; i < hostList.Length; i++)
            {
                List<NetworkRoom> NetworkRooms = (FindObjectsOfType(typeof(NetworkRoom)) as NetworkRoom[]).ToList();
                if (NetworkRooms != null)
                {
                    NetworkRoom NetworkRoom = NetworkRooms.FirstOrDefault(x => x.roomID == hostList[i].guid);
                    if (NetworkRoom != null) if (NetworkRoom.connectedPlayers != hostList[i].connectedPlayers)
                        {
                            NetworkRoom.connectedPlayers = hostList[i].connectedPlayers;
                            NetworkRoom.gameObject.transform.SetAsFirstSibling();
                            NetworkRoom.UpdateConnectedPlayers();
                        }
                }
            }
        }
    }


    public void LookingForAGame()
    {
        Database.SetPlayerIsLookingForAGameOnDatabase(1);
    }

    /// <summary>
    /// Ends the polling loop, puts the screen sleep timeout back to the system setting, and takes
    /// the player out of the searching count.
    /// </summary>
    public void ReturnBackMenu()
    {
        stopCheckLookingForAGame = true;

        //Normal the network behavior.
        if (Screen.sleepTimeout == SleepTimeout.NeverSleep)
            Screen.sleepTimeout = SleepTimeout.SystemSetting;

        Database.SetPlayerIsLookingForAGameOnDatabase(-1);
    }

    /// <summary>
    /// Stops every coroutine on this component, including both refresh loops, and destroys the
    /// current room entries.
    /// </summary>
    public void OnDestroyRooms()
    {
        textUpdateListAnimator.gameObject.SetActive(false);
        isSeeyingRooms = false;
        StopAllCoroutines();

        if (roomsListGO != null)
            foreach (GameObject go in roomsListGO)
            {
                Destroy(go);
            }
        roomsListGO = null;
    }
}
