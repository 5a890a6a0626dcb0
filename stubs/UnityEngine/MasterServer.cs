// Stand-in for Unity's legacy UnityEngine.MasterServer, HostData and MasterServerEvent: in-process, contacts no
// address. The host this process registers is kept here; a host list request for its game type lists it, built
// from the live server state (players = connections + 1, limit = maxConnections + 1, the comment carries the map),
// then the rooms other hosts registered for that game type through RegisterOtherHost (Network.Connect joins them).
using System.Collections.Generic;
using System.Linq;
using Host;

namespace UnityEngine
{
    public enum MasterServerEvent
    {
        RegistrationFailedNoServer,
        RegistrationSucceeded,
        HostListReceived
    }

    public class HostData
    {
        internal string gameType;
        public string gameName;
        public string comment;
        public int connectedPlayers;
        public int playerLimit;
        public bool passwordProtected;
        public string[] ip;
        public string guid;
        // The room's password ("" for none), checked when this process connects to another host's room.
        internal string password = "";
    }

    public static class MasterServer
    {
        // The registration of this process (game type, name, comment), or null.
        internal static HostData registered;
        private static HostData[] hostList = new HostData[0];
        internal static readonly List<HostData> otherHosts = new List<HostData>();

        static MasterServer()
        {
            EngineHost.ResetHook += Clear;
        }

        public static string ipAddress { get; set; } = "";

        public static void RegisterHost(string gameTypeName, string gameName, string comment = "")
        {
            if (!Network.isServer)
            {
                EngineHost.Broadcast("OnMasterServerEvent", MasterServerEvent.RegistrationFailedNoServer);
                return;
            }
            registered = new HostData { gameType = gameTypeName, gameName = gameName, comment = comment ?? "" };
            EngineHost.Broadcast("OnMasterServerEvent", MasterServerEvent.RegistrationSucceeded);
        }

        // Host entry: another host's room of that game type, its comment the map, its password "" for none.
        internal static void RegisterOtherHost(string gameTypeName, string gameName, string comment, int connectedPlayers, int playerLimit, string password, string guid)
        {
            otherHosts.Add(new HostData
            {
                gameType = gameTypeName,
                gameName = gameName,
                comment = comment,
                connectedPlayers = connectedPlayers,
                playerLimit = playerLimit,
                passwordProtected = !string.IsNullOrEmpty(password),
                password = password ?? "",
                ip = new[] { "127.0.0.1" },
                guid = guid
            });
        }

        public static void UnregisterHost()
        {
            registered = null;
        }

        public static void RequestHostList(string gameTypeName)
        {
            hostList = new HostData[0];
            if (registered != null && registered.gameType == gameTypeName && Network.isServer)
            {
                NetworkPlayer me = Network.player;
                hostList = new[]
                {
                    new HostData
                    {
                        gameType = registered.gameType,
                        gameName = registered.gameName,
                        comment = registered.comment,
                        connectedPlayers = Network.connections.Length + 1,
                        playerLimit = Network.maxConnections + 1,
                        passwordProtected = !string.IsNullOrEmpty(Network.incomingPassword),
                        ip = new[] { me.ipAddress },
                        guid = me.guid
                    }
                };
            }
            hostList = hostList.Concat(otherHosts.FindAll(h => h.gameType == gameTypeName)).ToArray();
            EngineHost.Broadcast("OnMasterServerEvent", MasterServerEvent.HostListReceived);
        }

        public static HostData[] PollHostList()
        {
            return (HostData[])hostList.Clone();
        }

        private static void Clear()
        {
            registered = null;
            hostList = new HostData[0];
            otherHosts.Clear();
            ipAddress = "";
        }
    }
}
