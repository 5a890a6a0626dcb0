using System.Collections.Generic;
using System.Linq;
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
        GameOnlineManager round = OnlineTests.PlaceWithout<GameOnlineManager>("networkManager", "networkView", "blocksManager", "audioGameplayManager", "playerGameplayControlWinner");
        // The players and power-ups of the round are found at run time; the scene's lists start empty.
        foreach (string list in new[] { "playersGamePlayControl", "powerupsOnClient" })
        {
            foreach (Component blank in Get<System.Array>(round, list))
            {
                Object.DestroyImmediate(blank.gameObject);
            }
        }
        Set(round, "playersGamePlayControl", new PlayerGamePlayControl[0]);
        Set(round, "powerupsOnClient", new Powerups[0]);
        round.gameObject.AddComponent<NetworkView>();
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
    /// </summary>
    internal static GameOnlineManager HostedRound()
    {
        NetworkManager manager = OnlineTests.PlaceNetworkManager();
        Set(manager, "playerPrefab", Prefab("Player", typeof(NetworkView)));
        Set(manager, "spawnPointNetworkPrefab", Prefab("NetworkSpawnPoint", typeof(NetworkView), typeof(NetworkSpawnPoint)));
        manager.ServerType = NetworkManager.ServerTypes.PRIVATE_SERVER;
        manager.StartServer(3, "ARENA7", 0, 25000, null);
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 200));
        SceneManager.LoadScene("BOMBER_BATTLE_MULTIPLAYER_ROUND_0");
        EngineHost.Step();

        GameContext.powerupsPositionsInstantiate = new List<Vector3>();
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

        GameOnlineManager round = RoundManager();
        round.gameObject.SetActive(true);
        EngineHost.Step();
        Network.ConnectPeer();
        return round;
    }
}
