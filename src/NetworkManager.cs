/*
 * Runs the game's multiplayer session on Unity's Network and MasterServer API: hosting and
 * registering a room, listing and joining rooms, tracking connected clients, spawning players and
 * power-ups, and probing connectivity. One instance survives scene loads, and Awake destroys any
 * later copy. Hosting goes StartServer, then Network.InitializeServer, then OnServerInitialized
 * loading the round scene. Joining goes RefreshHostList, then OnMasterServerEvent filling
 * hostList, then ConnectToTheServer, then OnConnectedToServer loading the same round.
 * networkPlayersClientList, keyed by each NetworkPlayer's text, is the shared record that the
 * connect, disconnect, ready and spawn code all read and change, and ServerType switches private
 * and dedicated behaviour throughout.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.SceneManagement;

public class NetworkManager : MonoBehaviour {

    [HeaderAttribute("Scene Manager")]
    [SerializeField]
    private GameObject sceneManagerPrefab;

    [SerializeField]
    private int maxPlayers = 4;

    [SerializeField]
    private int masterServerPort = 25000;
    [SerializeField]
    private int facilitatorPort = 50005;

    [SerializeField]
    public bool useNat = true;

    /// <summary>
    /// Count of listed clients whose isReady is true. It is recounted from networkPlayersClientList
    /// after each ready change and, on a dedicated server, after each disconnect, and it is reset
    /// to zero when a server starts.
    /// </summary>
    [SerializeField]
    public int dedicatedServerPlayersReady;
    [SerializeField]
    public bool isConnectedInDedicatedServer;

    /// <summary>
    /// Backing field for ServerType. Writing through the property keeps GameSettings in step;
    /// writing this field directly does not.
    /// </summary>
    private ServerTypes m_ServerType;


    [SerializeField]
    private MasterServerRegionTypes m_MasterServerRegionType;


    [SerializeField]
    private const string gameName = "BomberBattle";
    [SerializeField]
    private const string roomName = "RoomTest";
    [SerializeField]
    private const string commentary = "This is our new Game";

    public int mapToLoad;

    [SerializeField]
    private HostData[] hostList;
    [SerializeField]
    private GameObject playerPrefab;
    [SerializeField]
    private GameObject spawnPointNetworkPrefab;

    [SpaceAttribute]
    [HeaderAttribute("Test Connection")]
    public string testStatus = "Testing network connection capabilities.";
    public string testMessage = "Test in progress";
    public string shouldEnableNatMessage = "";
    public int serverPort = 9999;
    public ConnectionTesterStatus connectionTestResult = ConnectionTesterStatus.Undetermined;

    public string networkID;

    public List<NetworkPlayerClient> networkPlayersClientList;

    [SerializeField]
    private List<GameObject> spawnPointsModel;
    [SerializeField]
    private List<GameObject> spawnPoints;

    public enum ServerTypes
    {
        NONE,
        PRIVATE_SERVER,
        DEDICATED_SERVER
    }

    /// <summary>
    /// The cast to GameSettings.ServerTypes copies the numeric value, so that enum must list the
    /// same members in the same order. Assigning the current value returns early and leaves
    /// GameSettings untouched.
    /// </summary>
    public ServerTypes ServerType
    {
        get { return m_ServerType; }
        set
        {
            if (m_ServerType == value)
                return;

            m_ServerType = value;
            GameSettings.ServerType = (GameSettings.ServerTypes)value;
        }

    }

    public enum MasterServerRegionTypes
    {
        LOCAL,
        UNITY_DEFAULT,
        OFFICIAL_NORVERO,
        OFFICIAL_NORVERO_USA,
        OFFICIAL_NORVERO_BRA,
        OFFICIAL_NORVERO_ENG
    }

    /// <summary>
    /// A changed region takes effect at once through ChangeMasterServerAddress. Assigning the
    /// current value returns early and does not re-apply the addresses.
    /// </summary>
    public MasterServerRegionTypes MasterServerRegionType { get { return m_MasterServerRegionType; }

        set
        {
            if (m_MasterServerRegionType == value)
                return;

            m_MasterServerRegionType = value;
            ChangeMasterServerAddress();
        }
    }

    /// <summary>
    /// Faz a mudança sobre os serviores 
    /// </summary>
    private void ChangeMasterServerAddress()
    {
        // Addresses change only while this peer is neither hosting nor connected. A region set
        // during a session updates the field but leaves the master server and facilitator as they
        // were.
        if( !Network.isServer && !Network.isClient)
        {
            // Each enum member sets an address. A value outside the enum leaves this null, and
            // that null is written to both the master server and the facilitator below.
            string serverAddress = null;

            switch (MasterServerRegionType)
            {
                case MasterServerRegionTypes.LOCAL:
                    serverAddress = "192.168.1.4";
                    useNat = true;
                    break;
                case MasterServerRegionTypes.UNITY_DEFAULT:
                    serverAddress = "67.225.180.24";
                    useNat = true;
                    break;
                case MasterServerRegionTypes.OFFICIAL_NORVERO:
                    serverAddress = "masterserver.example";
                    useNat = true;
                    break;
                case MasterServerRegionTypes.OFFICIAL_NORVERO_USA:
                    serverAddress = "203.0.113.10";
                    useNat = true;
                    break;
                case MasterServerRegionTypes.OFFICIAL_NORVERO_BRA:
                    serverAddress = "203.0.113.20";
                    useNat = true;
                    break;
                case MasterServerRegionTypes.OFFICIAL_NORVERO_ENG:
                    serverAddress = "203.0.113.30";
                    useNat = true;
                    break;
            }

            // One host serves as both master server and NAT facilitator. facilitatorPort is used
            // for every region.
            MasterServer.ipAddress = serverAddress;
            Network.natFacilitatorIP = serverAddress;
            Network.natFacilitatorPort = facilitatorPort;
        }
    }

    #region HeaderAttribute "Power Up"

    public enum PowerupInitTypes
    {
        INIT_BY_TIME,
        INIT_BY_BLOCK_EXPLODED
    }

    [HeaderAttribute("Powerup Manager")]
    [SerializeField]
    public PowerupInitTypes PowerupInitType;

    #endregion

    #region HeaderAttribute Game Online Manager
    [HeaderAttribute("GameOnline Manager")]
    [SerializeField]
    private GameOnlineManager gameOnlineManager;
    #endregion
    [SerializeField]
    private GameObject powerupPrefab;
    [SerializeField]
    public int numberOfPowerupsToInstantiate;
    [SerializeField]
    public GameObject[] powerupsGO;

    #region Singleton
    /// <summary>
    /// The one surviving NetworkManager. It is set and checked only in Awake and is not exposed to
    /// other code.
    /// </summary>
    private static NetworkManager instance;
    #endregion


    /// <summary>
    /// Raised when this peer loses its server outside a test. It is also raised when, after a
    /// player leaves during start-up or play, a private server has no clients left or a dedicated
    /// server has exactly one.
    /// </summary>
    public static Action Disconnect_Action;

    #region NAT 
    [SerializeField]
    private bool isTestConnection;
    public NetworkRoom networkRoom;
    /// <summary>
    /// Reset to NoError when a test starts and written by OnFailedToConnectToMasterServer. The test
    /// reads it only after its fixed wait.
    /// </summary>
    private NetworkConnectionError masterServerError = NetworkConnectionError.NoError;
    public static Action<bool> MasterServerResponse_Action;
    /// <summary>
    /// These four fields are state carried between repeated TestConnection calls. timer holds the
    /// Time.time deadline for the NAT probe that starts after a blocked public port.
    /// </summary>
    public bool doneTesting = false;
    public bool probingPublicIP = false;
    public bool useNatTest = false;
    public float timer;
    #endregion

    #region Unity Methodos
    /// <summary>
    /// The first instance renames itself and persists across scene loads. Any later copy, such as
    /// one placed in a reloaded scene, destroys its own GameObject.
    /// </summary>
    private void Awake()
    {
        if (instance == null)
        {
            instance = this;

            gameObject.name = "NetworkManager";
            DontDestroyOnLoad(this.gameObject);
        }
        else
            Destroy(this.gameObject);
    }

    private void Start()
    {
        // Applies the serialized region at start-up. The property setter runs only on a change, so
        // an Inspector value would otherwise never reach MasterServer.
        ChangeMasterServerAddress();
    }
    #endregion

    #region NetworkManager
    /// <summary>
    /// Hosts a room. A dedicated server appends "@" and the type name to the room name, so "Alpha"
    /// becomes "Alpha@DEDICATED_SERVER". The spawn-point models are then snapped to the chosen
    /// map's layout, and the server is started and registered. If this peer is already a server,
    /// only the name suffix and mapToLoad are applied.
    /// </summary>
    public void StartServer(int maxPlayers, string roomName, int mapToLoad, int port, string password)
    {
        switch(ServerType)
        {
            case ServerTypes.PRIVATE_SERVER:
                break;
            case ServerTypes.DEDICATED_SERVER:
                roomName = roomName + "@" + ServerType.ToString();
                break;
        }

        this.mapToLoad = mapToLoad;

        #region Init Food Spawn Points

        if (!Network.isServer)
        {
            for (int i = 0; i < spawnPointsModel.Count; i++)
            {
                float x = 0;
                float z = 0;


                // Maps 6 and 7 place corner spawns at ±5, and the other maps at ±7. Each branch
                // converts the other layout's values and keeps its own, so the same model objects
                // move back and forth between hostings. For example, x −7 on map 6 becomes −5, and
                // x 5 on map 2 becomes 7. An x of 1 or a z of 0 stays, any other value becomes 0,
                // and y is always set to 0. The comparisons use exact float equality.
                if (mapToLoad == 6 || mapToLoad == 7)
                {
                    x = spawnPointsModel[i].transform.localPosition.x == 7 ? 5 :
                        spawnPointsModel[i].transform.localPosition.x == -7 ? -5 :
                        spawnPointsModel[i].transform.localPosition.x == 1 ? 1 :
                        spawnPointsModel[i].transform.localPosition.x == 5 ? 5 :
                        spawnPointsModel[i].transform.localPosition.x == -5 ? -5 : 0;

                    z = spawnPointsModel[i].transform.localPosition.z == 7 ? 5 :
                        spawnPointsModel[i].transform.localPosition.z == -7 ? -5 :
                        spawnPointsModel[i].transform.localPosition.z == 0 ? 0 :
                        spawnPointsModel[i].transform.localPosition.z == 5 ? 5 :
                        spawnPointsModel[i].transform.localPosition.z == -5 ? -5 : 0;

                    spawnPointsModel[i].transform.localPosition = new Vector3(x, 0, z);
                }
                else
                {
                    x = spawnPointsModel[i].transform.localPosition.x == 5 ? 7 :
                        spawnPointsModel[i].transform.localPosition.x == -5 ? -7 :
                        spawnPointsModel[i].transform.localPosition.x == 1 ? 1 :
                        spawnPointsModel[i].transform.localPosition.x == 7 ? 7 :
                        spawnPointsModel[i].transform.localPosition.x == -7 ? -7 : 0;

                    z = spawnPointsModel[i].transform.localPosition.z == 5 ? 7 :
                        spawnPointsModel[i].transform.localPosition.z == -5 ? -7 :
                        spawnPointsModel[i].transform.localPosition.z == 0 ? 0 :
                        spawnPointsModel[i].transform.localPosition.z == 7 ? 7 :
                        spawnPointsModel[i].transform.localPosition.z == -7 ? -7 : 0;

                    spawnPointsModel[i].transform.localPosition = new Vector3(x, 0, z);
                }
            }

            // Rebuilt with five null slots and filled by index, so at most five models fit. The
            // entries are the model objects themselves. SpawnPlayer removes each point it uses,
            // which is why the list is rebuilt on every hosting.
            spawnPoints = new List<GameObject>(new GameObject[5]);

            for (int i = 0; i < spawnPointsModel.Count; i++)
            {
                spawnPoints[i] = spawnPointsModel[i];
            }



            #endregion

            // Clears clients left from an earlier session. OnServerInitialized replaces the list
            // with a new one afterwards as well.
            networkPlayersClientList.Clear();

            // The scene change and the per-session resets happen in the OnServerInitialized
            // callback, not here.
            Network.InitializeServer(maxPlayers, port, useNat);

            // A null password is stored as an empty string.
            Network.incomingPassword = password ?? String.Empty;

            // The map index goes into the host's comment field as text. Only rooms registered
            // under gameName are returned when clients request the host list.
            MasterServer.RegisterHost(gameName, roomName, mapToLoad.ToString());
        }
    }

    /// <summary>
    /// Closes the connection of each listed client whose isReady is false. The false argument
    /// closes it without sending a disconnection notification. The records are removed later, in
    /// OnPlayerDisconnected, and not here.
    /// </summary>
    public void KickUnreadyPlayers()
    {
        // If every client is ready the filtered list is empty and nobody is kicked.
        List<NetworkPlayerClient> networkPlayersClientListTemp = networkPlayersClientList.Select(x => x).Where(x => x.isReady == false).ToList();

        if(networkPlayersClientListTemp != null)
        {
            for (int i = 0; i < networkPlayersClientListTemp.Count; i++)
            {
                // A client's network ID is its NetworkPlayer's text, so the connection is found by
                // it; after a disconnect the IDs no longer follow the connections' indices.
                Network.CloseConnection(Network.connections.First(x => x.ToString() == networkPlayersClientListTemp[i].playerNetworkID), false);
            }
        }
    }

    /// <summary>
    /// When this peer loses its server, every object carrying a NetworkView is destroyed. The
    /// GameOnlineManager's own object, looked up fresh first, is spared. If no manager is found,
    /// every such object goes. Listeners are then told through Disconnect_Action. A test server's
    /// shutdown skips all of this.
    /// </summary>
    void OnDisconnectedFromServer(NetworkDisconnection info)
    {
       
        if( !isTestConnection)
        {
            NetworkView[] networkViews = FindObjectsOfType(typeof(NetworkView)) as NetworkView[];
            if (networkViews.Length > 0)
            {
                gameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;

                foreach (var view in networkViews)
                {
                    if (gameOnlineManager != null)
                    {
                        if (view.gameObject != gameOnlineManager.gameObject)
                            Destroy(view.gameObject);
                    }
                    else
                        Destroy(view.gameObject);
                }
            }

            if (Disconnect_Action != null)
                Disconnect_Action();
        }
    }

    /// <summary>
    /// Server-side clean-up for a client that left. It drops the client's record, announces its
    /// name, recounts ready players on a dedicated server, removes its buffered RPCs and
    /// network-instantiated objects, and then reacts to the match phase. The coroutines started
    /// here take Network.connections.Length as it is now and wait until it differs before judging
    /// how many clients remain.
    /// </summary>
    void OnPlayerDisconnected(NetworkPlayer player)
    {
        NetworkPlayerClient playerDisconnected = networkPlayersClientList.FirstOrDefault(x => x.playerNetworkID == player.ToString());

        if (playerDisconnected != null)
            networkPlayersClientList.Remove(playerDisconnected);

        // The announcement needs a matching record. A leaving peer that was never listed is only
        // cleaned up on the network side.
        if (gameOnlineManager != null && playerDisconnected != null)
            gameOnlineManager.ShowPlayerReportTextFromServer(playerDisconnected.playerName + Languages.MultiplayerPlayerReportTextIsDisconnectedText_Return());

        switch (ServerType)
        {
            case ServerTypes.PRIVATE_SERVER:
                break;
            case ServerTypes.DEDICATED_SERVER:
                // Watches for the server becoming empty so the chat history can be cleared while
                // the match has not started.
                StartCoroutine(CheckHowManyPlayersInTheServer_Coroutine(Network.connections.Length));
                dedicatedServerPlayersReady = 0;

                List<NetworkPlayerClient> networkPlayersClientListTemp = networkPlayersClientList.Select(x => x).Where(x => x.isReady == true).ToList();
                if(networkPlayersClientListTemp != null)
                    dedicatedServerPlayersReady = networkPlayersClientListTemp.Count;
                else
                    dedicatedServerPlayersReady = 0;
                break;
        }

        Network.RemoveRPCs(player);
        Network.DestroyPlayerObjects(player);


        // Runs only while a GameOnlineManager exists in the scene. In the waiting phase the
        // manager is told directly. During start-up or play, its player list is refreshed and the
        // remaining connections are checked once the count changes.
        if (FindObjectOfType(typeof(GameOnlineManager)))
        {
            switch (gameOnlineManager.GameStatusType)
            {
                case GameOnlineManager.GameStatusTypes.WAITING_GAME_START:
                    gameOnlineManager.OnSomePlayerDisconnected();
                    break;
                case GameOnlineManager.GameStatusTypes.STARTING_GAME:
                    StartCoroutine(gameOnlineManager.UpdateListOfPlayers_Coroutine());
                    StartCoroutine(CheckHowManyPlayersConnected_Coroutine(Network.connections.Length));
                    break;
                case GameOnlineManager.GameStatusTypes.GAME_STARTED:
                    StartCoroutine(gameOnlineManager.UpdateListOfPlayers_Coroutine());
                    StartCoroutine(CheckHowManyPlayersConnected_Coroutine(Network.connections.Length));
                    break;
            }

        }
    }

    /// <summary>
    /// Polls one frame at a time until the connection count moves off the value given. If no client
    /// is left and the match is still waiting to start, it clears the chat history on the chat
    /// manager when one exists. If the count never changes, the coroutine keeps polling.
    /// </summary>
    private IEnumerator CheckHowManyPlayersInTheServer_Coroutine(int networkConnections)
    {

        while (Network.connections.Length == networkConnections)
        {
            yield return null;
        }

        if(Network.connections.Length == 0)
        {
            if(gameOnlineManager.GameStatusType == GameOnlineManager.GameStatusTypes.WAITING_GAME_START)
            {
                NetworkChatGameplayManager networkChatGameplayManager = (FindObjectOfType(typeof(NetworkChatGameplayManager)) as NetworkChatGameplayManager);
                if (networkChatGameplayManager != null)
                    networkChatGameplayManager.ClearChatHistoricOnAllPlayersDisconnect();
            }
        }
    }

    /// <summary>
    /// Once the count changes, this starts the manager's alive check. A private server with no
    /// clients left disconnects, which also unregisters the room, and then raises
    /// Disconnect_Action. A dedicated server raises Disconnect_Action when exactly one client
    /// remains, for example when the count drops from 2 to 1. Each disconnect runs its own copy
    /// with its own starting count.
    /// </summary>
    private IEnumerator CheckHowManyPlayersConnected_Coroutine(int networkConnections)
    {
        while (Network.connections.Length == networkConnections)
        {
            yield return null;
        }
           
        StartCoroutine(gameOnlineManager.CheckPlayersAlive_Coroutine(0.1f));

        switch (ServerType)
        {
            case ServerTypes.NONE:
                break;
            case ServerTypes.PRIVATE_SERVER:
                if (Network.connections.Length == 0)
                {
                    Disconnect();

                    if (Disconnect_Action != null)
                        Disconnect_Action();
                }
                break;
            case ServerTypes.DEDICATED_SERVER:
                if (Network.connections.Length == 1)
                {
                    if (Disconnect_Action != null)
                        Disconnect_Action();
                }
                break;
        }
    }

    /// <summary>
    /// Restores the system sleep timeout, which both the hosting and joining paths set to
    /// NeverSleep. It unregisters the room only when this peer is hosting, then leaves the network.
    /// </summary>
    public void Disconnect()
    {
        Screen.sleepTimeout = SleepTimeout.SystemSetting;

        if (Network.isServer)
            MasterServer.UnregisterHost();

        Network.Disconnect();
    }

    #region Request Host
    /// <summary>
    /// Empties hostList at once so stale rooms disappear. The fresh list arrives later through
    /// OnMasterServerEvent.
    /// </summary>
    public void RefreshHostList()
    {
        hostList = new HostData[0];
        MasterServer.RequestHostList(gameName);
    }

    /// <summary>
    /// Returns the field's current array. Each refresh or received list replaces the field, so a
    /// caller keeps whatever array it was handed.
    /// </summary>
    public HostData[] hostData()
    {
        return hostList;
    }
    #endregion

    #region Connect
    /// <summary>
    /// roomNumber indexes hostList as last received. mapToLoad is stored first because
    /// OnConnectedToServer builds the round scene from it. Any exception from the lookup or the
    /// connect call, such as an index out of range after a refresh emptied the list, is reported to
    /// the scene's NetworkConnectToRoom as a failed connection.
    /// </summary>
    public void ConnectToTheServer(int roomNumber, int mapToLoad, bool needPassword, string password)
    {
        this.mapToLoad = mapToLoad;

        try
        {
            JoinServer(hostList[roomNumber], needPassword, password);

        }
        catch
        {
            NetworkConnectToRoom networkConnectToRoom = FindObjectOfType(typeof(NetworkConnectToRoom)) as NetworkConnectToRoom;
            networkConnectToRoom.OnConnectionFailed();
        }
    }

    void OnFailedToConnect(NetworkConnectionError error)
    {
       
    }

    /// <summary>
    /// Only HostListReceived is handled. Registration results and other master server events pass
    /// through unused.
    /// </summary>
    void OnMasterServerEvent(MasterServerEvent msEvent)
    {
        if (msEvent == MasterServerEvent.HostListReceived)
        {
            hostList = MasterServer.PollHostList();
        }
    }

    /// <summary>
    /// Connects by the host's GUID, which routes the join through the NAT facilitator. The password
    /// overload is used only when the room asks for one.
    /// </summary>
    void JoinServer(HostData hostData, bool needPassword, string password)
    {
        if(needPassword)
            Network.Connect(hostData.guid, password);
        else
            Network.Connect(hostData.guid);
    }

    /// <summary>
    /// On a real server start this records this peer's ID, resets the ready count and the client
    /// list, and keeps the screen awake. It then loads the round. A private host goes through the
    /// loading scene with an existing or new SceneLoadingManager, while a dedicated server loads
    /// the round directly. Map 3 gives "BOMBER_BATTLE_MULTIPLAYER_ROUND_3". Enum.Parse throws if
    /// NextSceneToLoad has no member with that name. ServerType NONE loads nothing.
    /// </summary>
    void OnServerInitialized()
    {
        if (!isTestConnection)
        {
            Screen.sleepTimeout = SleepTimeout.NeverSleep;

            networkID = Network.player.ToString();

            dedicatedServerPlayersReady = 0;

            // A new list, so no record from a previous session survives into the clients that
            // OnPlayerConnected adds.
            networkPlayersClientList = new List<NetworkPlayerClient>();

            switch(ServerType)
            {
                case ServerTypes.PRIVATE_SERVER:
                    SceneLoadingManager sceneLoadingManager;

                    if (FindObjectOfType(typeof(SceneLoadingManager)))
                        sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
                    else
                        sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());

                    sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
                    sceneLoadingManager.nextSceneToLoad = (SceneLoadingManager.NextSceneToLoad)Enum.Parse(typeof(SceneLoadingManager.NextSceneToLoad), "BOMBER_BATTLE_MULTIPLAYER_ROUND_" + mapToLoad.ToString());
                    sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.NONE);
                    break;
                case ServerTypes.DEDICATED_SERVER:
                    dedicatedServerPlayersReady = 0;

                    SceneManager.LoadScene("BOMBER_BATTLE_MULTIPLAYER_ROUND_" + mapToLoad.ToString(), LoadSceneMode.Single);
                    break;
            }
               
        }
    }

    /// <summary>
    /// Client-side counterpart of OnServerInitialized. It records its own ID, ends the room search
    /// and writes -1 as its database search state, announces the join in the global chat, and loads
    /// the round stored by ConnectToTheServer. The join message reads networkRoom, and the chat
    /// menu's result is used directly, so both must exist before this callback runs.
    /// </summary>
    void OnConnectedToServer()
    {
        networkID = Network.player.ToString();

        NetworkManagerJoinGame networkManagerJoinGame = (FindObjectOfType(typeof(NetworkManagerJoinGame)) as NetworkManagerJoinGame);
        if(networkManagerJoinGame != null && networkManagerJoinGame.isSeeyingRooms)
        {
            networkManagerJoinGame.isSeeyingRooms = false;
            Database.SetPlayerIsLookingForAGameOnDatabase(-1);
        }

        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        AnalyticsManager.OnConnected();

        SceneLoadingManager sceneLoadingManager;

        if (FindObjectOfType(typeof(SceneLoadingManager)))
            sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        else
            sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());


        NetworkGlobalChatMenu networkGlobalChatMenu = (FindObjectOfType(typeof(NetworkGlobalChatMenu)) as NetworkGlobalChatMenu);
        networkGlobalChatMenu.readMessages = false;

        Database.SendMessageGlobalChatOnDatabase("<#00ff48>GLOBAL: ", GameContext.name + " JOINED IN THE ROOM " + networkRoom.roomName + " MAP: " + networkRoom.mapToLoad + "</color>");

        sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneLoadingManager.nextSceneToLoad = (SceneLoadingManager.NextSceneToLoad)Enum.Parse(typeof(SceneLoadingManager.NextSceneToLoad), "BOMBER_BATTLE_MULTIPLAYER_ROUND_" + mapToLoad.ToString());
        sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.NONE);
    }


    /// <summary>
    /// Adds a record keyed by the new player's NetworkPlayer text. When the round scene has not
    /// finished loading and no GameOnlineManager exists yet, the manager is told later by
    /// WaitServerFinishLoadMap.
    /// </summary>
    void OnPlayerConnected(NetworkPlayer player)
    {
        NetworkPlayerClient networkPlayerClient = new NetworkPlayerClient();
        networkPlayerClient.playerNetworkID = player.ToString();

        if (gameOnlineManager != null)
        {
            gameOnlineManager.ShowPlayerReportTextFromServer(Languages.MultiplayerPlayerReportTextIsConnedtedText_Return());
        }

        networkPlayersClientList.Add(networkPlayerClient);

        if(FindObjectOfType(typeof(GameOnlineManager)))
        {
            gameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;
            gameOnlineManager.OnNewPlayerConnected();
        }
        else
        {
            StartCoroutine(WaitServerFinishLoadMap());
        }
    }


    /// <summary>
    /// Polls each frame until a GameOnlineManager exists, then caches it and reports the new
    /// player. Several clients joining during the load each run their own wait and are each
    /// reported once.
    /// </summary>
    private IEnumerator WaitServerFinishLoadMap()
    {
        while (!FindObjectOfType(typeof(GameOnlineManager)))
        {
            yield return null;
        }

        if (FindObjectOfType(typeof(GameOnlineManager)))
        {
            gameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;
            gameOnlineManager.OnNewPlayerConnected();
        }

    }
    #endregion

    #region Spawn Player
    /// <summary>
    /// Runs on both sides. The server first places its own player at a random spawn point on a
    /// private server; a dedicated server spawns none for itself. It then network-instantiates one
    /// marker per listed client at a random remaining point. Each used point is removed, so no two
    /// share a point. A client instead waits for its marker in SpawnPlayer_CoroutineOnClient.
    /// </summary>
    public void SpawnPlayer()
    {
        if (Network.isServer)
        {
            int pos = 0;
     
            switch(ServerType)
            {
                case ServerTypes.PRIVATE_SERVER:
                    pos = UnityEngine.Random.Range(0, spawnPoints.Count - 1);

                    Network.Instantiate(playerPrefab, spawnPoints[pos].transform.position, spawnPoints[pos].transform.rotation, 0);
                    spawnPoints.Remove(spawnPoints[pos]);
                    break;
                case ServerTypes.DEDICATED_SERVER:
                    break;
            }
    

            for (int i = 0; i < networkPlayersClientList.Count; i++)
            {
                // Random.Range with ints excludes its upper bound. With 5 points left, pos is 0 to
                // 3; with one left, Range(0, 1) returns 0.
                if(spawnPoints.Count > 1)
                    pos = UnityEngine.Random.Range(0, spawnPoints.Count - 1);
                else
                    pos = UnityEngine.Random.Range(0, 1);

                Debug.Log("Spawn Point:: " + pos);

                GameObject spawnPointInstatiade = Network.Instantiate(spawnPointNetworkPrefab, spawnPoints[pos].transform.position, spawnPoints[pos].transform.rotation, 0) as GameObject;
                // The marker carries the client's network ID, so only that client's coroutine
                // claims it.
                spawnPointInstatiade.GetComponent<NetworkSpawnPoint>().networkID = networkPlayersClientList[i].playerNetworkID;
   
                spawnPoints.Remove(spawnPoints[pos]);
            }
        }
        if (Network.isClient)
        {
            StartCoroutine(SpawnPlayer_CoroutineOnClient());
        }
    }

    /// <summary>
    /// Searches all NetworkSpawnPoint objects each frame for one tagged with this peer's ID,
    /// because the server's marker may arrive after this starts. It then spawns the player over the
    /// network at the marker's stored position and rotation and network-destroys the marker. With
    /// no marker it keeps waiting.
    /// </summary>
    private IEnumerator SpawnPlayer_CoroutineOnClient()
    {
        List<NetworkSpawnPoint> networkSpawnPointList = new List<NetworkSpawnPoint>();
        NetworkSpawnPoint networkSpawnPoint = null;

        while(networkSpawnPoint == null)
        {
            networkSpawnPointList = (FindObjectsOfType(typeof(NetworkSpawnPoint)) as NetworkSpawnPoint[]).ToList();
            networkSpawnPoint = networkSpawnPointList.FirstOrDefault(x => x.networkID == Network.player.ToString());

            yield return null;
        }

        Network.Instantiate(playerPrefab, networkSpawnPoint.spawnPosition, networkSpawnPoint.spawnRotation, 0);

        Network.Destroy(networkSpawnPoint.gameObject);

        System.GC.Collect();
    }
    #endregion

    #region
    /// <summary>
    /// Records a client's ready state and name, reports it, and recounts
    /// dedicatedServerPlayersReady for both server types. networkClientID must match a listed
    /// client, or the assignment below throws NullReferenceException.
    /// </summary>
    public void ManagerDedicatedServerClientsReady(bool isReady, String networkClientID, String playerName)
    {
        NetworkPlayerClient networkPlayer = networkPlayersClientList.FirstOrDefault(x => x.playerNetworkID == networkClientID);
        networkPlayer.isReady = isReady;

        if(isReady)
        {
            switch(ServerType)
            {
                case ServerTypes.PRIVATE_SERVER:
                    break;
                case ServerTypes.DEDICATED_SERVER:
                    // The kick check runs only on a dedicated server with more than two
                    // connections, and only when this client became ready.
                    if (Network.connections.Length > 2)
                    {
                        List<NetworkPlayerClient> networkPlayersClientListTemp = networkPlayersClientList.Select(x => x).Where(x => x.isReady == true).ToList();

                        if(networkPlayersClientListTemp != null)
                        {
                            int NetworkConnections = Network.connections.Length;
                            int NetworkStatusConnections = networkPlayersClientListTemp.Count;

                            // The product and division are done in int before the float
                            // conversion, so the percentage is truncated. 2 ready of 5 gives 40
                            // and starts the kick; 1 of 3 gives 33 and does not; 2 of 3 gives 66.
                            float NetStatusPercent = NetworkStatusConnections * 100 / NetworkConnections;

                            if (NetStatusPercent >= 40) // 40% das maquina confirmaram que vão iniciar a batalha
                            { 
                                gameOnlineManager.StartKickUnreadyPlayers();
                            }
                        }
                    }
                    break;
            }
        }

        // nova atualização do player ready report
        networkPlayer.playerName = playerName;

        if(gameOnlineManager != null) {
            gameOnlineManager.ShowPlayerReportTextFromServer(playerName + (isReady ? Languages.MultiplayerPlayerReportTextIsReadyText_Return() : Languages.MultiplayerPlayerReportTextIsNotReadyText_Return()));
        }

        // Recount used by both server types, so the figure stays current even on a private server.
        List<NetworkPlayerClient> networkPlayersClientListTemp2 = networkPlayersClientList.Select(x => x).Where(x => x.isReady == true).ToList();
        if (networkPlayersClientListTemp2 != null)
            dedicatedServerPlayersReady = networkPlayersClientListTemp2.Count;
        else
            dedicatedServerPlayersReady = 0;
    }

    /// <summary>
    /// Caches the scene's GameOnlineManager on a client. The field becomes null if none exists.
    /// </summary>
    public void ReferenceGameOnlineManagerOnClient()
    {
        gameOnlineManager = FindObjectOfType(typeof(GameOnlineManager)) as GameOnlineManager;
    }
    #endregion


    #region PowerUp Methods

    /// <summary>
    /// Network-instantiates the configured number of power-ups at random positions taken from
    /// GameContext.powerupsPositionsInstantiate. Each used position is removed, so it shrinks by
    /// one per power-up and must hold enough entries. Each object is kept at its loop index in
    /// powerupsGO, and that index is what InitPowerUp passes to InitPowerUpOnclient.
    /// </summary>
    public void InstantiatePowerUp()
    {
        powerupsGO = new GameObject[numberOfPowerupsToInstantiate];

        for (int i = 0; i < numberOfPowerupsToInstantiate; i++)
        {
            int pos = UnityEngine.Random.Range(0, GameContext.powerupsPositionsInstantiate.Count - 1);

            GameObject powerUpInstantiateGO = Network.Instantiate(powerupPrefab, GameContext.powerupsPositionsInstantiate[pos], powerupPrefab.transform.rotation, 0) as GameObject;
            powerupsGO[i] = powerUpInstantiateGO;
            GameContext.powerupsPositionsInstantiate.Remove(GameContext.powerupsPositionsInstantiate[pos]);
        }
    }

    /// <summary>
    /// Server only. By time, it picks a random slot and does nothing if that power-up is already
    /// active or its particles still play; otherwise it tells clients the slot and activates it
    /// locally. By block, the caller's object and index are used exactly as given.
    /// </summary>
    public void InitPowerUp(GameObject powerup, int powerupToInit)
    {

        if(Network.isServer)
        {
            switch (PowerupInitType)
            {
                case PowerupInitTypes.INIT_BY_TIME:
                    int pos = UnityEngine.Random.Range(0, powerupsGO.Length - 1);

                    Powerups powerupGO = powerupsGO[pos].GetComponent<Powerups>();

                    if (powerupGO.particleSystem.isPlaying || powerupGO.gameObject.activeSelf)
                        return;

                    gameOnlineManager.InitPowerUpOnclient(pos);
                    powerupGO.InitPowerup();
                    powerupGO.gameObject.SetActive(true);
                    break;
                case PowerupInitTypes.INIT_BY_BLOCK_EXPLODED:
                    gameOnlineManager.InitPowerUpOnclient(powerupToInit);
                    powerup.GetComponent<Powerups>().InitPowerup();
                    powerup.gameObject.SetActive(true);
                    break;
            }
        }
    }
    #endregion

    #region Test Connection
    /// <summary>
    /// Checks that the master server accepts a registration. It starts a throwaway server on
    /// masterServerPort, waits until it runs, and registers a test host. After eight seconds it
    /// reports false if ConnectionFailed was recorded, and true otherwise, so any other error code
    /// counts as success.
    /// </summary>
    public IEnumerator TestMasterServerConnection()
    {
        isTestConnection = true;

        masterServerError = NetworkConnectionError.NoError;
        // This test server accepts zero connections. It exists only to check that registration
        // with the master server succeeds.
        // A test server that does not start (its port in use, say) fails the test at once.
        if (Network.InitializeServer(0, masterServerPort, useNat) != NetworkConnectionError.NoError)
        {
            isTestConnection = false;

            if (MasterServerResponse_Action != null)
                MasterServerResponse_Action(false);
            yield break;
        }

        // Waits each frame until Network.isServer is true before registering.
        while (!Network.isServer)
        {
            yield return null;
        }

        MasterServer.RegisterHost("testServerBomberBattle", "test");


        // The fixed wait is the whole window for a failure callback. A failure reported later is
        // not seen by this test.
        yield return new WaitForSeconds(8f);

        if (masterServerError == NetworkConnectionError.ConnectionFailed)
        {
            isTestConnection = false;

            if (MasterServerResponse_Action != null)
                MasterServerResponse_Action(false);
        }
        else
        {
            isTestConnection = false;

            if (MasterServerResponse_Action != null)
                MasterServerResponse_Action(true);
        }
    }

    void OnFailedToConnectToMasterServer( NetworkConnectionError error )
    {
        masterServerError = error;
    }



    /// <summary>
    /// Turns one Network.TestConnection result into messages and flags. Undetermined leaves
    /// doneTesting false so the caller polls again. For a blocked public port, the first pass
    /// starts a NAT test and sets a ten-second deadline. A blocked result past that deadline ends
    /// testing with NAT recommended. For example, the first blocked call at Time.time 3 sets timer
    /// to 13, and a blocked call at 14 finishes.
    /// </summary>
    [ContextMenu("Test Connection")]
    public void TestConnection()
    {
        connectionTestResult = Network.TestConnection();

        switch (connectionTestResult)
        {
            case ConnectionTesterStatus.Error:
                testMessage = "Problem determining NAT capabilities";
                doneTesting = true;
                break;

            case ConnectionTesterStatus.Undetermined:
                testMessage = "Undetermined NAT capabilities";
                doneTesting = false;
                break;

            case ConnectionTesterStatus.PublicIPIsConnectable:
                testMessage = "Directly connectable public IP address.";
                useNatTest = false;
                doneTesting = true;
                break;

            case ConnectionTesterStatus.PublicIPPortBlocked:
                testMessage = "Non-connectable public IP address (port " + serverPort + " blocked), running a server is impossible.";
                useNatTest = false;
                // no need to connect to NAT enabled master server, since port is blocked we can't start a server at all
                if (!probingPublicIP)
                {
                    connectionTestResult = Network.TestConnectionNAT();
                    probingPublicIP = true;
                    testStatus = "Testing if blocked public IP can be circumvented";
                    timer = Time.time + 10;
                }
                else if (Time.time > timer)
                {
                    probingPublicIP = false; // Network.TestConnectinNAT returned Undetermined, problem determining NAT capabilities
                    useNatTest = true;
                    doneTesting = true;
                }
                break;

            case ConnectionTesterStatus.PublicIPNoServerStarted:
                testMessage = "Public IP address but server not initialized, it must be started to check server accessibility. Restart connection test when ready.";
                break;

            case ConnectionTesterStatus.LimitedNATPunchthroughPortRestricted:
                testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill advised as not everyone can connect.";
                useNatTest = true;
                doneTesting = true;
                break;

            case ConnectionTesterStatus.LimitedNATPunchthroughSymmetric:
                testMessage = "Limited NAT punchthrough capabilities. Cannot connect to all types of NAT servers. Running a server is ill advised as not everyone can connect.";
                useNatTest = true;
                doneTesting = true;
                break;

            case ConnectionTesterStatus.NATpunchthroughAddressRestrictedCone:
            case ConnectionTesterStatus.NATpunchthroughFullCone:
                testMessage = "NAT punchthrough capable. Can connect to all servers and receive connections from all clients. Enabling NAT punchthrough functionality.";
                useNatTest = true;
                doneTesting = true;
                break;

            default:
                testMessage = "Error in test routine, got " + connectionTestResult;
                break;

        }

        // The NAT advice is set only once testing is done. The Error case finishes without
        // touching useNatTest, so the value left by an earlier pass decides the message.
        if (doneTesting)
        {
            if (useNatTest)
                shouldEnableNatMessage = "When starting a server the NAT punchthrough feature should be enabled (useNat parameter)";
            else
                shouldEnableNatMessage = "NAT punchthrough not needed";

            testStatus = "Done testing";
        }
    }
    #endregion


    #region Test
    /// <summary>
    /// Starts a ping and, after five seconds, logs only whether it has finished. The round-trip
    /// time is not logged.
    /// </summary>
    [ContextMenu("Ping Test")]
    public void Ping()
    {
        Ping pingTest = new Ping("8.8.8.8");
        StartCoroutine(LogPingResult_Coroutine(pingTest));
    }

    private IEnumerator LogPingResult_Coroutine(Ping ping)
    {
        yield return new WaitForSeconds(5);

        if(ping.isDone == false)
            Debug.Log("Isn't DONE");
        else
            Debug.Log("Is DONE");
    }
    #endregion

    #endregion
}
