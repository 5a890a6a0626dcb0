/*
 * Hosts or joins a networked game through a master server and draws the connection menu. Starting
 * a server registers it under gameName. Refreshing asks for that game's host list, which arrives
 * later in OnMasterServerEvent and is stored in hostList for OnGUI to show as join buttons. Once a
 * server initializes or a client connects, that machine network-instantiates its own player at a
 * random spawn point.
 */
using UnityEngine;

public class NetworkDefaultScript : MonoBehaviour
{
    #region VARIABLES

    [SerializeField]
    private const string gameName = "BomberBattle";
    [SerializeField]
    private const string roomName = "RoomTest";
    [SerializeField]
    private const string commentary = "This is our new Game";


    [SerializeField]
    private HostData[] hostList;
    [SerializeField]
    private GameObject playerPrefab;
    [SerializeField]
    private GameObject[] spawPoints;

    [SerializeField]
    private int maxPlayers = 4;
    [SerializeField]
    private int port = 25000;
    [SerializeField]
    private bool useNat = true;

    #endregion

    #region METHODS

    private void Start()
    {
        // Set at startup so that registering and host-list requests reach this master server.
        MasterServer.ipAddress = "masterserver.example"; // SERVER IP    
    }

    private void StartServer()
    {
        Network.InitializeServer(maxPlayers, port, useNat);
        // Registering under gameName lets other instances find this host with
        // RequestHostList(gameName).
        MasterServer.RegisterHost(gameName, roomName, commentary);
    }

    private void OnGUI()
    {
        // The host menu shows only while offline; once connected, only Disconnect is drawn.
        if (!Network.isClient && !Network.isServer)
        {
            if (GUI.Button(new Rect(100, 100, 250, 100), "Start Server"))
            {
                StartServer();
            }

            if (GUI.Button(new Rect(100, 250, 250, 100), "Refresh Hosts"))
            {
                RefreshHostList();
            }

            if (hostList != null)
            {
                for (int i = 0; i < hostList.Length; i++)
                {
                    // Buttons stack 110 pixels apart from y = 100, so host index 2 sits at y =
                    // 320.
                    if (GUI.Button(new Rect(400, 100 + (110 * i), 300, 100), hostList[i].gameName))
                    {
                        JoinServer(hostList[i]);
                    }
                }
            }
        }

        if (Network.isClient || Network.isServer)
        {
            if (GUI.Button(new Rect(650, 70, 100, 50), "Disconnect"))
            {
                Disconnect();
            }
        }
    }

    private void OnDisconnectedFromServer(NetworkDisconnection info)
    {
        // On the client, every object carrying a NetworkView is destroyed when the connection
        // ends.
        NetworkView[] networkViews = FindObjectsOfType(typeof(NetworkView)) as NetworkView[];
        foreach(NetworkView networkView in networkViews)
        {
            Destroy(networkView.gameObject);
        }
    }

    private void OnPlayerDisconnected(NetworkPlayer player)
    {
        // The server drops the leaving player's buffered RPCs and network-instantiated objects, so
        // later joiners don't receive them.
        Network.RemoveRPCs(player);
        Network.DestroyPlayerObjects(player);
    }

    private void Disconnect()
    {
        if (Network.isServer)
        {
            // Only a server has a registration to remove.
            MasterServer.UnregisterHost();
        }
        Network.Disconnect();
    }

    private void RefreshHostList()
    {
        // The list isn't returned here; it arrives through OnMasterServerEvent.
        MasterServer.RequestHostList(gameName);
    }

    private void OnMasterServerEvent(MasterServerEvent msEvent)
    {
        if (msEvent == MasterServerEvent.HostListReceived)
        {
            // Polling replaces the whole array, so hosts missing from the new list disappear from
            // the menu.
            hostList = MasterServer.PollHostList();
        }
    }

    private void JoinServer(HostData hostData)
    {
        Network.Connect(hostData);
    }

    private void OnServerInitialized()
    {
        
        SpawnPlayer();
    }

    private void OnConnectedToServer()
    {
        SpawnPlayer();
    }

    private void SpawnPlayer()
    {
        // The integer range excludes its maximum, so 4 spawn points give indices 0 to 3.
        int randomSpawPlayer = Random.RandomRange(0, spawPoints.Length);

        Network.Instantiate(playerPrefab, spawPoints[randomSpawPlayer].transform.position, spawPoints[randomSpawPlayer].transform.rotation, 0);
    }

    public void LoadCustomizeCaracter()
    {
        // The scene loads only while neither hosting nor connected.
        if (!Network.isClient && !Network.isServer)
        {
           Application.LoadLevelAsync("CustomizeCharacter");
        }
    }

    #endregion
}
