// The start: does the engine's part for the game's first scene, the splash, on the engine stand-in.
// It builds the splash scene as the engine would load it, runs frames, prints each scene as it becomes
// active and the scene the loader chose next, and ends once LOADING is active.
// Usage: dotnet run --project example [-- LANGUAGE]   (LANGUAGE: a GameSettings language kept from an earlier run)
// With --dedicated-server it does the engine's part for the game's second program instead: it loads the
// DEDICATED_SERVER scene, whose NetworkDedicatedServer reads DedicatedServerConfig.json (beside the program) and
// starts the configured room, and prints the scenes and the room it registered on the master server.
using System;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine;
using UnityEngine.SceneManagement;

public static class Program
{
    public static int Main(string[] args)
    {
        // The game's backend is the stand-in on this machine (stubs/server, README), never the address the code names.
        if (Environment.GetEnvironmentVariable("DATABASE_SERVER_ADDRESS") == null)
        {
            Environment.SetEnvironmentVariable("DATABASE_SERVER_ADDRESS", "http://127.0.0.1:5080");
        }

        if (args.Contains("--dedicated-server"))
        {
            return DedicatedServer();
        }

        if (args.Length > 0)
        {
            PlayerPrefs.SetString("m_LanguageSettingType", args[0].ToUpperInvariant());
        }

        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene: " + scene.name);

        // The loader's prefab, as the splash scene's field holds it.
        GameObject loaderPrefab = new GameObject("SceneLoadingManager");
        loaderPrefab.SetActive(false);
        SceneLoadingManager prefabLoader = loaderPrefab.AddComponent<SceneLoadingManager>();
        EngineHost.LoadSerializedFields(prefabLoader);
        // The fade animator is the prefab's child, so each copy of the loader has its own.
        ((Component)typeof(SceneLoadingManager).GetField("fadeAnim", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .GetValue(prefabLoader)).transform.SetParent(loaderPrefab.transform);
        EngineHost.MakePrefab(loaderPrefab).SetActive(true);

        GameObject splash = new GameObject("SplashScreenManager");
        splash.SetActive(false);
        SplashScreenManager splashScreenManager = splash.AddComponent<SplashScreenManager>();
        typeof(SplashScreenManager).GetField("sceneManagerPrefab", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance)
            .SetValue(splashScreenManager, loaderPrefab);
        EngineHost.LoadSerializedFields(splashScreenManager);
        Console.WriteLine("scene: SPLASH");
        splash.SetActive(true);

        if (!EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 3000))
        {
            Console.Error.WriteLine("LOADING was not reached");
            return 1;
        }
        SceneLoadingManager loader = UnityEngine.Object.FindObjectOfType<SceneLoadingManager>();
        Console.WriteLine("next scene: " + loader.nextSceneToLoad);
        return 0;
    }

    // The DEDICATED_SERVER scene as the engine loads it: a GameObject with the NetworkManager (its spawn points
    // its children) and one with the NetworkDedicatedServer panel.
    private static int DedicatedServer()
    {
        SceneManager.sceneLoaded += (scene, mode) => Console.WriteLine("scene: " + scene.name);
        Console.WriteLine("scene: DEDICATED_SERVER");

        GameObject managerObject = new GameObject("NetworkManager");
        managerObject.SetActive(false);
        NetworkManager manager = managerObject.AddComponent<NetworkManager>();
        FieldInfo spawnPoints = typeof(NetworkManager).GetField("spawnPointsModel", BindingFlags.NonPublic | BindingFlags.Instance);
        spawnPoints.SetValue(manager, new[] { new Vector3(-7, 0, 7), new Vector3(7, 0, 7), new Vector3(-7, 0, -7), new Vector3(7, 0, -7), new Vector3(1, 0, 0) }
            .Select((position, i) =>
            {
                GameObject point = new GameObject("SpawnPoint" + i);
                point.transform.SetParent(managerObject.transform);
                point.transform.localPosition = position;
                return point;
            }).ToList());
        manager.networkPlayersClientList = new System.Collections.Generic.List<NetworkPlayerClient>();
        // The round's manager and the joined room are found at run time, not held by this scene: the loader's
        // blanks for them are taken away (the round's one never wakes: it is made on an inactive object).
        FieldInfo round = typeof(NetworkManager).GetField("gameOnlineManager", BindingFlags.NonPublic | BindingFlags.Instance);
        GameObject unused = new GameObject("unused");
        unused.SetActive(false);
        round.SetValue(manager, unused.AddComponent<GameOnlineManager>());
        EngineHost.LoadSerializedFields(manager);
        UnityEngine.Object.DestroyImmediate(unused);
        round.SetValue(manager, null);
        UnityEngine.Object.DestroyImmediate(manager.networkRoom.gameObject);
        manager.networkRoom = null;
        managerObject.SetActive(true);

        GameObject panel = new GameObject("DedicatedServer");
        panel.SetActive(false);
        NetworkDedicatedServer server = panel.AddComponent<NetworkDedicatedServer>();
        typeof(NetworkDedicatedServer).GetField("networkManager", BindingFlags.NonPublic | BindingFlags.Instance).SetValue(server, manager);
        EngineHost.LoadSerializedFields(server);
        panel.SetActive(true);

        if (!EngineHost.RunUntil(() => Network.isServer && SceneManager.GetActiveScene().name.StartsWith("BOMBER_BATTLE_MULTIPLAYER_ROUND_"), 300))
        {
            Console.Error.WriteLine("The dedicated server did not start");
            return 1;
        }
        MasterServer.RequestHostList((string)typeof(NetworkManager).GetField("gameName", BindingFlags.NonPublic | BindingFlags.Static).GetRawConstantValue());
        HostData room = MasterServer.PollHostList().FirstOrDefault();
        if (room == null)
        {
            Console.Error.WriteLine("No room was registered on the master server");
            return 1;
        }
        Console.WriteLine("room: " + room.gameName + ", map " + room.comment + ", players " + room.connectedPlayers + "/" + room.playerLimit
            + (room.passwordProtected ? ", password" : "") + ", master server " + MasterServer.ipAddress);
        return 0;
    }
}
