using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Host;
using UnityEngine.SceneManagement;
using Xunit;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// The scenes of online play as the engine would load them, built on the engine stand-in: the dedicated server's
/// scene and the multiplayer round's managers.
/// </summary>
public class OnlineArena : GameTest
{
    /// <summary>The DEDICATED_SERVER scene: the network manager and the dedicated server's panel.</summary>
    internal static NetworkDedicatedServer DedicatedServerScene()
    {
        NetworkManager manager = OnlineTests.PlaceNetworkManager();
        Set(manager, "spawnPointNetworkPrefab", Prefab("NetworkSpawnPoint", typeof(NetworkView), typeof(NetworkSpawnPoint)));
        NetworkDedicatedServer server = OnlineTests.PlaceWithout<NetworkDedicatedServer>("networkManager");
        server.gameObject.SetActive(true);
        return server;
    }

    /// <summary>The round scene's manager (with its NetworkView) and the scene's audio manager.</summary>
    internal static GameOnlineManager RoundManager()
    {
        Place<AudioGameplayManager>().gameObject.SetActive(true);
        // The players and power-ups of the round are found at run time; the scene's lists start empty.
        GameOnlineManager round = OnlineTests.PlaceWithout<GameOnlineManager>("networkManager", "networkView", "blocksManager", "audioGameplayManager", "playerGameplayControlWinner", "playersGamePlayControl", "powerupsOnClient");
        round.gameObject.AddComponent<NetworkView>();
        EngineHost.LoadSerializedFields(Get<AvatarInGameManager>(round, "AvatarLocalPrefab"));
        Get<GameObject>(round, "msgConnectionGO").AddComponent<Animator>();
        Set(round, "joystickObjects", Enumerable.Range(0, 6).Select(i => new GameObject("joystick" + i)).ToArray());
        Set(round, "timeToStartTexts", Enumerable.Range(0, 4).Select(i => new GameObject("count" + i).transform).ToArray());
        foreach (string clips in new[] { "startingGameMusicClips", "startedGameMusicClips", "hurryupGameMusicClips", "ambienceSoundsClips" })
        {
            Set(round, clips, Enumerable.Range(0, 8).Select(i => new AudioClip()).ToArray());
        }
        Set(round, "returnToMenuBackgroundColors", Enumerable.Repeat(Color.black, 8).ToArray());
        // The connection-problem panel is a hidden UI panel of the round's canvas.
        ConnectionProblemManager problem = Get<ConnectionProblemManager>(round, "connectionProblemManager");
        problem.gameObject.AddComponent<RectTransform>();
        EngineHost.LoadSerializedFields(problem);
        problem.gameObject.SetActive(false);
        return round;
    }

    /// <summary>
    /// A private room hosted by this process (as NetworkManagerCreateGame starts it) with one client seated, its
    /// round scene loaded and built (the round's manager, the blocks, the player prefab): the round waits for the
    /// client's map, then the host may press play. Returns the round's manager; the client is Network.connections[0].
    /// played: the map's arena and the online player, bomb and power-up prefabs instead (PlayedArena).
    /// </summary>
    internal static GameOnlineManager HostedRound(bool played = false)
    {
        NetworkManager manager = OnlineTests.PlaceNetworkManager();
        Set(manager, "playerPrefab", Prefab("Player", typeof(NetworkView)));
        Set(manager, "spawnPointNetworkPrefab", Prefab("NetworkSpawnPoint", typeof(NetworkView), typeof(NetworkSpawnPoint)));
        manager.ServerType = NetworkManager.ServerTypes.PRIVATE_SERVER;
        manager.StartServer(3, "ARENA7", 0, 25000, null);
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 200));
        if (played)
        {
            PlayedArena(manager);
        }
        SceneManager.LoadScene("BOMBER_BATTLE_MULTIPLAYER_ROUND_0");
        EngineHost.Step();

        GameContext.powerupsPositionsInstantiate = new List<Vector3>();
        if (played)
        {
            return StartRoundScene();
        }
        BlocksManager blocks = Place<BlocksManager>();
        Set(blocks, "neoworkView", blocks.gameObject.AddComponent<NetworkView>());
        Set(blocks, "blocksToDestroyCount", 1);
        foreach (string list in new[] { "blockList", "blocksToDestroy" })
        {
            Get<List<Block>>(blocks, list).ForEach(blank => Object.DestroyImmediate(blank.gameObject));
            Set(blocks, list, new List<Block>());
        }
        for (int i = 0; i < 3; i++)
        {
            Block block = Place<Block>();
            block.transform.SetParent(blocks.transform);
            block.transform.position = new Vector3(i - 1, 0.5f, 3);
            block.gameObject.SetActive(true);
        }
        blocks.gameObject.SetActive(true);
        return StartRoundScene();
    }

    static GameOnlineManager StartRoundScene()
    {
        GameOnlineManager round = RoundManager();
        round.gameObject.SetActive(true);
        EngineHost.Step();
        Network.ConnectPeer();
        return round;
    }

    const BindingFlags Fields = BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic;

    public static readonly Vector3[] Corners = { new Vector3(-7, 0, 7), new Vector3(7, 0, 7), new Vector3(-7, 0, -7), new Vector3(7, 0, -7) };

    /// <summary>
    /// The round's arena as the map's scene holds it, built by OfflineArena (floor and walls, a breakable block
    /// beside each corner with a power-up under it, a hurry-up block over each corner, the HUD with its touch
    /// buttons and stick, camera, audio, effects) with its player, bomb and power-up prefabs, on the online
    /// classes: the prefabs carry their NetworkView, the player and bomb their NetworkSyncInGame, and the
    /// network manager hands them out. OfflineArena builds in its own scene, so the arena is carried into the
    /// round's scene.
    /// </summary>
    static void PlayedArena(NetworkManager manager)
    {
        OfflineArena arena = OfflineArena.Build(1, new Vector3[0], Corners.Select(c => c - new Vector3(Mathf.Sign(c.x), 0, 0)).ToArray(), Corners.Select(c => c + new Vector3(0, 0.5f, 0)).ToArray());
        Object.DestroyImmediate(arena.Manager.gameObject);
        arena.PowerupPrefab.name = "Powerups";
        foreach (GameObject root in EngineHost.AllObjects.Where(o => o.transform.parent == null).ToList())
        {
            Port(root);
            Object.DontDestroyOnLoad(root);
        }
        foreach (GameObject prefab in new[] { arena.PlayerPrefab, arena.BombPrefab, arena.PowerupPrefab })
        {
            NetworkView view = prefab.AddComponent<NetworkView>();
            if (prefab != arena.PowerupPrefab)
            {
                prefab.AddComponent<NetworkSyncInGame>();
            }
            foreach (MonoBehaviour script in prefab.GetComponents<MonoBehaviour>())
            {
                script.GetType().GetField("networkView", Fields)?.SetValue(script, view);
            }
        }
        arena.BombPrefab.GetComponent<Bomb>().networkSyncInGameClass = arena.BombPrefab.GetComponent<NetworkSyncInGame>();
        BlocksManager blocks = Object.FindObjectOfType<BlocksManager>();
        Set(blocks, "neoworkView", blocks.gameObject.AddComponent<NetworkView>());
        // The online power-up prefab is active: the round finds the copies, then hides them until a block breaks.
        arena.PowerupPrefab.SetActive(true);
        Set(manager, "playerPrefab", arena.PlayerPrefab);
        Set(manager, "powerupPrefab", arena.PowerupPrefab);
        manager.numberOfPowerupsToInstantiate = Corners.Length;
        manager.PowerupInitType = NetworkManager.PowerupInitTypes.INIT_BY_BLOCK_EXPLODED;
    }

    /// <summary>
    /// Gives an object (and its children) the online class of each of its *Practice scripts, with the same
    /// serialized values (references to practice scripts point to their online ones); scripts with no online
    /// class go. The object is inactive meanwhile, so the online scripts wake with their values.
    /// </summary>
    static void Port(GameObject root)
    {
        List<MonoBehaviour> practice = root.GetComponentsInChildren<MonoBehaviour>(true).Where(s => s.GetType().Name.Contains("Practice") || s is BombExplosionRangeTriggerForIA).ToList();
        if (practice.Count == 0)
        {
            return;
        }
        bool active = root.activeSelf;
        root.SetActive(false);
        var online = new Dictionary<Component, Component>();
        foreach (MonoBehaviour script in practice)
        {
            System.Type type = typeof(Bomb).Assembly.GetType(script.GetType().Name.Replace("Practice", ""));
            if (type != null && !(script is BombExplosionRangeTriggerForIA))
            {
                online[script] = script.gameObject.AddComponent(type);
            }
        }
        foreach (KeyValuePair<Component, Component> pair in online)
        {
            foreach (FieldInfo field in pair.Value.GetType().GetFields(Fields))
            {
                FieldInfo from = pair.Key.GetType().GetField(field.Name, Fields);
                object value = from?.GetValue(pair.Key);
                value = value is Component c && online.ContainsKey(c) ? online[c] : value;
                if (from != null && (value == null ? !field.FieldType.IsValueType : field.FieldType.IsInstanceOfType(value)))
                {
                    field.SetValue(pair.Value, value);
                }
            }
        }
        practice.ForEach(Object.DestroyImmediate);
        root.SetActive(active);
    }

    /// <summary>
    /// The client's player as it reaches the host: its Network.Instantiate at its spawn marker, owned by the client
    /// and kept as that client's object, so Network.DestroyPlayerObjects removes it when the client drops.
    /// </summary>
    internal static PlayerGamePlayControl ClientPlayer(NetworkPlayer client)
    {
        NetworkSpawnPoint point = Object.FindObjectsOfType<NetworkSpawnPoint>().Single(p => p.networkID == client.ToString());
        GameObject prefab = Get<GameObject>(Object.FindObjectOfType<NetworkManager>(), "playerPrefab");
        GameObject player = (GameObject)Object.Instantiate(prefab, point.transform.position, point.transform.rotation);
        NetworkViewID id = Network.AllocateId();
        id.owner = client;
        player.GetComponent<NetworkView>().id = id;
        Network.instantiated.Add(new KeyValuePair<GameObject, NetworkPlayer>(player, client));
        Object.Destroy(point.gameObject);
        return player.GetComponent<PlayerGamePlayControl>();
    }
}
