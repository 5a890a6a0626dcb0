// Stand-in for Unity's legacy UnityEngine.MasterServer, HostData and MasterServerEvent: in-process, contacts no
// address. The host this process registers is kept here; a host list request for its game type lists it, built
// from the live server state (players = connections + 1, limit = maxConnections + 1, the comment carries the map).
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
    }

    public static class MasterServer
    {
        // The registration of this process (game type, name, comment), or null.
        internal static HostData registered;
        private static HostData[] hostList = new HostData[0];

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
            ipAddress = "";
        }
    }
}
