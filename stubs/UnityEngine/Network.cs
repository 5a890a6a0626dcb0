// Stand-in for Unity's legacy networking (UnityEngine.Network and its value types): in-process, contacts no address.
// No other peer runs here: InitializeServer makes this process the server (player "0", no connections). Connect
// answers at the next frame: to a room another host registered on the master server (MasterServer.RegisterOtherHost)
// this process becomes its client (a player number above 0, OnConnectedToServer) unless the password is not the
// room's (OnFailedToConnect(InvalidPassword), then ConnectionFailed ends the attempt) or the room is full
// (TooManyConnectedPlayers); any other guid finds no peer (ConnectionFailed). No server sends its client anything.
// InitializeServer on a port a test marked as held by another program (portsInUse) fails and starts no server.
// The connection tester answers without testing. A test may seat clients on this server (ConnectPeer: OnPlayerConnected); CloseConnection lets one go
// (OnPlayerDisconnected, then it leaves connections); they are only entries of connections, nothing runs for them. Messages to the scripts go through Host.EngineHost.Broadcast; delayed ones are delivered on UpdateHook.
using System;
using System.Collections.Generic;
using Host;

namespace UnityEngine
{
    public enum NetworkConnectionError
    {
        NoError,
        ConnectionFailed,
        TooManyConnectedPlayers,
        InvalidPassword,
        NATPunchthroughFailed,
        CreateSocketOrThreadFailure
    }

    public enum NetworkDisconnection
    {
        Disconnected
    }

    public enum ConnectionTesterStatus
    {
        Error,
        Undetermined,
        PublicIPIsConnectable,
        PublicIPPortBlocked,
        PublicIPNoServerStarted,
        LimitedNATPunchthroughPortRestricted,
        LimitedNATPunchthroughSymmetric,
        NATpunchthroughFullCone,
        NATpunchthroughAddressRestrictedCone
    }

    public enum RPCMode
    {
        Server,
        Others,
        OthersBuffered,
        All,
        AllBuffered
    }

    // A peer of the session. Index 0 is the server; this process is player 0 unless it joined a room as a client.
    public struct NetworkPlayer
    {
        internal int index;
        internal int port;
        internal string guid;

        public string ipAddress { get; internal set; }

        public override string ToString()
        {
            return index.ToString();
        }
    }

    // Identifies a NetworkView across the session: a number and the player that allocated it.
    public struct NetworkViewID : IEquatable<NetworkViewID>
    {
        internal int id;
        internal NetworkPlayer owner;

        public bool Equals(NetworkViewID other)
        {
            return id == other.id && owner.index == other.owner.index;
        }

        public override bool Equals(object obj)
        {
            return obj is NetworkViewID other && Equals(other);
        }

        public override int GetHashCode()
        {
            return HashCode.Combine(id, owner.index);
        }

        public override string ToString()
        {
            return "AllocatedID: " + id;
        }
    }

    // What a message knows about its sending: who, when (Time.time), through which view.
    public struct NetworkMessageInfo
    {
        internal NetworkPlayer sender;
        internal double timestamp;
        internal NetworkView networkView;

        internal NetworkMessageInfo(NetworkView view)
        {
            sender = Network.player;
            timestamp = Time.time;
            networkView = view;
        }
    }

    public static class Network
    {
        // A buffered RPC, kept so RemoveRPCs can drop it.
        internal sealed class BufferedRpc
        {
            internal NetworkView view;
            internal string name;
            internal object[] args;
            internal NetworkPlayer sender;
        }

        internal static readonly List<NetworkView> views = new List<NetworkView>();
        internal static readonly List<BufferedRpc> bufferedRpcs = new List<BufferedRpc>();
        internal static readonly List<KeyValuePair<GameObject, NetworkPlayer>> instantiated = new List<KeyValuePair<GameObject, NetworkPlayer>>();
        private static readonly List<Action> pending = new List<Action>();
        private static readonly string localGuid = Guid.NewGuid().ToString("N");
        private static int nextViewId;
        private static int serverPort;
        // The other host's room this process joined as a client, and its player number there.
        private static HostData joined;
        private static int playerIndex;
        private static int testFrame;
        private static int natTestFrame;
        internal static bool useNat;

        static Network()
        {
            Clear();
            EngineHost.UpdateHook += OnFrame;
            EngineHost.ResetHook += Clear;
        }

        public static bool isServer { get; private set; }

        public static bool isClient { get; private set; }

        public static int maxConnections { get; set; }

        public static string incomingPassword { get; set; }

        public static string natFacilitatorIP { get; set; }

        public static int natFacilitatorPort { get; set; }

        // Test hook: the ports another program holds (none unless a test said so).
        internal static readonly HashSet<int> portsInUse = new HashSet<int>();

        // The clients a test seated on this server (none unless a test did).
        internal static readonly List<NetworkPlayer> peers = new List<NetworkPlayer>();

        public static NetworkPlayer[] connections
        {
            get { return peers.ToArray(); }
        }

        // Test entry: a client connects to this server and gets the next player number.
        internal static NetworkPlayer ConnectPeer()
        {
            NetworkPlayer peer = new NetworkPlayer { index = peers.Count == 0 ? 1 : peers[peers.Count - 1].index + 1, guid = Guid.NewGuid().ToString("N"), ipAddress = "127.0.0.1" };
            peers.Add(peer);
            EngineHost.Broadcast("OnPlayerConnected", peer);
            return peer;
        }

        // This process, on loopback (not "0.0.0.0", which the game reads as "no internet").
        public static NetworkPlayer player
        {
            get { return new NetworkPlayer { index = playerIndex, port = serverPort, guid = localGuid, ipAddress = "127.0.0.1" }; }
        }

        public static NetworkConnectionError InitializeServer(int connections, int listenPort, bool useNat)
        {
            if (portsInUse.Contains(listenPort))
            {
                return NetworkConnectionError.CreateSocketOrThreadFailure;
            }
            isServer = true;
            isClient = false;
            maxConnections = connections;
            serverPort = listenPort;
            Network.useNat = useNat;
            EngineHost.Broadcast("OnServerInitialized");
            return NetworkConnectionError.NoError;
        }

        public static NetworkConnectionError Connect(HostData host)
        {
            return Connect(host.guid, "");
        }

        public static NetworkConnectionError Connect(string guid)
        {
            return Connect(guid, "");
        }

        // The attempt starts (NoError) and is answered at the next frame.
        public static NetworkConnectionError Connect(string guid, string password)
        {
            Later(() =>
            {
                HostData room = MasterServer.otherHosts.Find(h => h.guid == guid);
                bool refused = room != null && room.password != "" && room.password != password;
                if (refused)
                {
                    EngineHost.Broadcast("OnFailedToConnect", NetworkConnectionError.InvalidPassword);
                }
                if (room == null || refused)
                {
                    EngineHost.Broadcast("OnFailedToConnect", NetworkConnectionError.ConnectionFailed);
                }
                else if (room.connectedPlayers >= room.playerLimit)
                {
                    EngineHost.Broadcast("OnFailedToConnect", NetworkConnectionError.TooManyConnectedPlayers);
                }
                else
                {
                    isServer = false;
                    isClient = true;
                    joined = room;
                    playerIndex = room.connectedPlayers++;
                    EngineHost.Broadcast("OnConnectedToServer");
                }
            });
            return NetworkConnectionError.NoError;
        }

        public static void Disconnect()
        {
            if (!isServer && !isClient)
            {
                return;
            }
            isServer = false;
            isClient = false;
            serverPort = 0;
            if (joined != null)
            {
                joined.connectedPlayers--;
                joined = null;
            }
            playerIndex = 0;
            peers.Clear();
            bufferedRpcs.Clear();
            MasterServer.registered = null;
            EngineHost.Broadcast("OnDisconnectedFromServer", NetworkDisconnection.Disconnected);
        }

        // Drops a seated client: the server hears OnPlayerDisconnected while the client is still listed, and
        // connections lose it at the next frame.
        public static void CloseConnection(NetworkPlayer target, bool sendDisconnectionNotification)
        {
            if (peers.Exists(p => p.index == target.index))
            {
                EngineHost.Broadcast("OnPlayerDisconnected", target);
                Later(() => peers.RemoveAll(p => p.index == target.index));
            }
        }

        public static void RemoveRPCs(NetworkPlayer playerToRemove)
        {
            bufferedRpcs.RemoveAll(r => r.sender.index == playerToRemove.index);
        }

        public static void DestroyPlayerObjects(NetworkPlayer playerToDestroy)
        {
            foreach (KeyValuePair<GameObject, NetworkPlayer> entry in instantiated.ToArray())
            {
                if (entry.Value.index == playerToDestroy.index)
                {
                    instantiated.Remove(entry);
                    if (entry.Key != null)
                    {
                        Object.Destroy(entry.Key);
                    }
                }
            }
        }

        // Clones the prefab and gives each NetworkView of the clone a new view ID owned by this player.
        public static Object Instantiate(Object prefab, Vector3 position, Quaternion rotation, int group)
        {
            Object clone = Object.Instantiate(prefab, position, rotation);
            GameObject root = clone as GameObject ?? (clone as Component)?.gameObject;
            if (root == null)
            {
                return clone;
            }
            NetworkView first = null;
            foreach (NetworkView view in root.transform.GetComponentsInChildren<NetworkView>(true))
            {
                view.id = AllocateId();
                Register(view);
                first = first ?? view;
            }
            instantiated.Add(new KeyValuePair<GameObject, NetworkPlayer>(root, player));
            EngineHost.SendMessageTo(root, "OnNetworkInstantiate", new NetworkMessageInfo(first));
            return clone;
        }

        public static void Destroy(Object target)
        {
            GameObject go = target as GameObject ?? (target as Component)?.gameObject;
            if (go != null)
            {
                instantiated.RemoveAll(e => e.Key == go);
                Object.Destroy(go);
            }
        }

        public static ConnectionTesterStatus TestConnection()
        {
            return Tested(ref testFrame, ConnectionTesterStatus.PublicIPIsConnectable);
        }

        public static ConnectionTesterStatus TestConnectionNAT()
        {
            return Tested(ref natTestFrame, ConnectionTesterStatus.NATpunchthroughFullCone);
        }

        // Undetermined while "testing" (the frame of the first call), the final status from the next frame on.
        private static ConnectionTesterStatus Tested(ref int startFrame, ConnectionTesterStatus final)
        {
            if (startFrame < 0)
            {
                startFrame = EngineHost.Frame;
            }
            return EngineHost.Frame > startFrame ? final : ConnectionTesterStatus.Undetermined;
        }

        internal static NetworkViewID AllocateId()
        {
            return new NetworkViewID { id = ++nextViewId, owner = player };
        }

        internal static void Register(NetworkView view)
        {
            if (!views.Contains(view))
            {
                views.Add(view);
            }
        }

        // Runs an action at the next frame's UpdateHook.
        internal static void Later(Action action)
        {
            pending.Add(action);
        }

        private static void OnFrame()
        {
            Action[] due = pending.ToArray();
            pending.Clear();
            foreach (Action action in due)
            {
                action();
            }
            views.RemoveAll(v => v == null);
            if (isServer || isClient)
            {
                foreach (NetworkView view in views.ToArray())
                {
                    view.SerializeOut();
                }
            }
        }

        private static void Clear()
        {
            views.Clear();
            bufferedRpcs.Clear();
            instantiated.Clear();
            peers.Clear();
            portsInUse.Clear();
            pending.Clear();
            nextViewId = 0;
            serverPort = 0;
            joined = null;
            playerIndex = 0;
            testFrame = -1;
            natTestFrame = -1;
            useNat = false;
            isServer = false;
            isClient = false;
            maxConnections = 0;
            incomingPassword = "";
            natFacilitatorIP = "";
            natFacilitatorPort = 0;
        }
    }
}
