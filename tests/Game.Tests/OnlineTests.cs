/*
 * Drives the game's online menus, rooms and rounds frame by frame through EngineHost, then reads
 * the results back from the UI, from the static Network, MasterServer, PlayerPrefs and GameContext
 * state, and from the active scene's name. Each scene script is built by PlaceWithout: it is
 * created inactive, its serialized fields are loaded, and its scene references are left empty
 * until the test wires them. PlaceNetworkManager sets up the manager that most flows need, and
 * OnlineArena builds the round scenes on top of it. Flows that talk to the backend call
 * StartBackend and then SignIn before anything else, and use Until so that real HTTP answers have
 * wall time to arrive. The tests then press handlers or send RPCs directly and step frames until a
 * condition holds.
 */
using System.Collections.Generic;
using System.Linq;
using Host;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// The class reads many results from statics rather than from its own objects, so the order of the
/// calls inside one test decides what those statics hold when they are asserted.
/// </summary>
public class OnlineTests : GameTest
{
    // A player reaches the online menus with a language chosen.
    public OnlineTests()
    {
        // The language is written in the constructor, so it is already in place before any helper
        // places a script; the dedicated-server test later checks that GameSettings reads it back
        // as ENGLISH.
        PlayerPrefs.SetString("m_LanguageSettingType", "ENGLISH");
        failOnLoggedErrors = true;
    }

    /// <summary>
    /// The scene's script, its fields loaded; the named fields of game scripts are the scene's own objects (found
    /// at run time), so they start empty: the loader is given scripts on an inactive object for them, which never
    /// wake (as the example's dedicated server does), and these are taken away again.
    /// </summary>
    internal static T PlaceWithout<T>(params string[] sceneFields) where T : Component
    {
        GameObject go = new GameObject(typeof(T).Name);
        // The holder starts inactive, so the script does not wake while its named fields still
        // hold placeholders or its loaded fields are still missing.
        go.SetActive(false);
        T script = go.AddComponent<T>();
        // The placeholders are added to a second inactive object, so none of them wakes either.
        GameObject unused = new GameObject("unused");
        unused.SetActive(false);
        // The names are resolved once, and the same list is used first to fill the fields and then
        // to clear them.
        var fields = sceneFields.Select(name => FieldOf(typeof(T), name)).ToList();
        foreach (System.Reflection.FieldInfo field in fields)
        {
            // An array field takes its element type. For example, a PlayerGamePlayControl[] field
            // gets a one-element array holding one placeholder, while a NetworkManager field gets
            // the placeholder itself.
            System.Type type = field.FieldType.IsArray ? field.FieldType.GetElementType() : field.FieldType;
            // Array.CreateInstance builds an array of the exact element type, so it can be
            // assigned to a typed array field; an object[] could not be.
            System.Array held = System.Array.CreateInstance(type, 1);
            held.SetValue(unused.AddComponent(type), 0);
            field.SetValue(script, field.FieldType.IsArray ? held : held.GetValue(0));
        }
        // Loading happens only while every named field holds a placeholder. The clearing step must
        // come after it, or the placeholders would stay referenced.
        EngineHost.LoadSerializedFields(script);
        // Array fields end as empty arrays of their element type rather than null, and single
        // references end as null. Code that reads an array field's Length therefore sees 0 instead
        // of failing.
        fields.ForEach(field => field.SetValue(script, field.FieldType.IsArray ? System.Array.CreateInstance(field.FieldType.GetElementType(), 0) : null));
        // A single DestroyImmediate of the holder removes every placeholder at once, and the
        // previous step has already dropped the script's references to them.
        Object.DestroyImmediate(unused);
        // The script is returned still inactive. Callers set their remaining fields first and only
        // then activate it.
        return script;
    }

    internal static NetworkManager PlaceNetworkManager()
    {
        // The round's manager and the joined room are the scene references left empty here; tests
        // fill networkRoom later through a room's join button.
        NetworkManager manager = PlaceWithout<NetworkManager>("gameOnlineManager", "networkRoom");
        // This is the same loader prefab the score report is given. The LOADING scene and its
        // SceneLoadingManager, which later asserts check, come through it.
        Set(manager, "sceneManagerPrefab", LoaderPrefab());
        // The scene holds the serialized list empty, never null.
        manager.networkPlayersClientList = new List<NetworkPlayerClient>();
        // The five spawn points of the arena's corners and centre are children of the manager, kept with it.
        foreach (GameObject blank in Get<List<GameObject>>(manager, "spawnPointsModel"))
        {
            // DestroyImmediate removes them at once rather than at the end of the frame, so no
            // FindObjects call in the same frame can still see them.
            Object.DestroyImmediate(blank);
        }
        // Four points sit at the ±7 corners. The hosted-round test expects the host on one of
        // those four, and the client's marker on a different one.
        Vector3[] corners = { new Vector3(-7, 0, 7), new Vector3(7, 0, 7), new Vector3(-7, 0, -7), new Vector3(7, 0, -7), new Vector3(1, 0, 0) };
        // Each point is named by its index, SpawnPoint0 to SpawnPoint4, and the result is
        // collected with ToList because the field is a List<GameObject>.
        Set(manager, "spawnPointsModel", corners.Select((p, i) =>
        {
            GameObject point = new GameObject("SpawnPoint" + i);
            point.transform.SetParent(manager.transform);
            // A new GameObject starts at the origin, so these local positions equal world
            // positions only while the manager stays there.
            point.transform.localPosition = p;
            return point;
        }).ToList());
        // The manager is activated last, so it wakes with its list and its spawn points already in
        // place.
        manager.gameObject.SetActive(true);
        return manager;
    }

    static NetworkMasterServerCheck PlaceMasterServerCheck()
    {
        NetworkMasterServerCheck check = PlaceWithout<NetworkMasterServerCheck>("networkManager");
        // Six sprites and three status colours fill the serialized arrays. The colours run red,
        // yellow, green, and the tests expect green after a working check and red after a failed
        // one.
        Set(check, "masterServerSprites", Enumerable.Range(0, 6).Select(i => Sprite.Create(null, default, default)).ToArray());
        Set(check, "masterServerTextStatusColor", new[] { Color.red, Color.yellow, Color.green });
        Button region = Get<Button>(check, "changeMasterServerButton");
        // The region button gets a HandlerUI and its own Image as its graphic; both master-server
        // tests toggle and read this button's interactable state.
        region.gameObject.AddComponent<HandlerUI>();
        region.image = region.gameObject.AddComponent<Image>();
        return check;
    }

    [Fact]
    public void MasterServerCheck_TestsTheRegion_ThenEnablesCreateAndFind_AndShowsVersionPlayersAndWarning()
    {
        NetworkManager manager = PlaceNetworkManager();
        NetworkMasterServerCheck check = PlaceMasterServerCheck();
        Button create = Get<Button>(check, "addRoomButton"), find = Get<Button>(check, "findRoomButton");
        TextMeshProUGUI status = Get<TextMeshProUGUI>(check, "masterServerStatusText");
        check.gameObject.SetActive(true);

        // Sixty frames in, the check is still running. While it runs, this process acts as a
        // server, which is why isServer is true here and false once the check has passed.
        EngineHost.Step(60);
        Assert.Equal(Languages.CheckingMasterServerText_Return(), status.text);
        Assert.True(Network.isServer);
        Assert.False(create.interactable);

        // The create and find buttons open only after the region check succeeds, which happens
        // within 600 frames.
        Assert.True(EngineHost.RunUntil(() => create.interactable, 600));
        Assert.True(find.interactable);
        Assert.Equal(Languages.OnlineMasterServerCheckText_Return(), status.text);
        Assert.Equal(Color.green, status.color);
        Assert.False(Network.isServer);
        Assert.Equal("203.0.113.10", MasterServer.ipAddress);

        // The database's answer is passed straight to the menu's static handler: the version, the
        // number of players online, and a warning message.
        PrincipalMenuManager.OnGetInitalGameInformationsDatabase_Action("1.0", 12, "MAINTENANCE AT 10PM");
        Assert.Equal("1.0", Get<TextMeshProUGUI>(check, "gameVersionText").text);
        // The label and the count are simply concatenated, so 12 players shows as the players
        // label followed by "12".
        Assert.Equal(Languages.PlayersOnlineText_Return() + "12", Get<TextMeshProUGUI>(check, "playersOnlineText").text);
        TextMeshProUGUI warning = Get<TextMeshProUGUI>(check, "warningMsgText");
        Assert.True(warning.gameObject.activeSelf);
        Assert.Equal("MAINTENANCE AT 10PM", warning.text);
    }

    static void MapPreviews(NetworkManagerCreateGame create)
    {
        // The map element's fields are loaded before its sprite array is set, so loading cannot
        // replace the eight sprites.
        EngineHost.LoadSerializedFields(create.networkMapElement);
        Set(create.networkMapElement, "maps", Enumerable.Range(0, 8).Select(i => Sprite.Create(null, default, default)).ToArray());
    }

    // The create button's handler (private: the scene wires it).
    static void CreateGame(NetworkManagerCreateGame create)
    {
        // Because the handler is invoked through reflection, any exception it throws reaches the
        // test wrapped in a TargetInvocationException.
        typeof(NetworkManagerCreateGame).GetMethod("CreateGame", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Instance).Invoke(create, null);
    }

    [Fact]
    public void CreateRoom_AfterTheUdpNotice_RegistersTheRoom_KeepsTheChoices_AndLoadsTheMapsRound()
    {
        StartBackend();
        NetworkManager manager = PlaceNetworkManager();
        MainCamera();
        Place<AudioGameplayManager>().gameObject.SetActive(true);
        Place<NetworkGlobalChatMenu>().gameObject.SetActive(true);
        NetworkManagerCreateGame create = PlaceWithout<NetworkManagerCreateGame>("networkManager");
        MapPreviews(create);
        Button createButton = Get<Button>(create, "createButton");
        // The listener is wired by hand because PlaceWithout builds the screen without the scene's
        // own wiring.
        createButton.onClick.AddListener(() => CreateGame(create));
        create.gameObject.SetActive(true);
        EngineHost.Step();

        create.EditRoomName();
        // The typed name "arena 7" comes back as "ARENA7": upper-cased with the space removed, as
        // the following asserts show.
        create.inputField.TypeText("arena 7");
        create.OnEditFinish();
        create.EditRoomPassword();
        create.inputField.TypeText("1234");
        create.inputField.EndEdit();
        // Two steps forward from map 0 reach map 2, POLAR_TREES. That index is what later appears
        // as LastMap, as the master server's comment "2", and as scene ROUND_2.
        create.SetMap(true);
        create.SetMap(true);
        // One press shows 3 players. That is stored as 2 in LastMaxPlayers and
        // Network.maxConnections, which count the connections besides the host.
        create.SetMaxPlayers();
        Assert.Equal(Languages.RoomNameCreateText_Return() + "ARENA7", create.roomNameText.text);
        // Each character of the password "1234" is shown as one asterisk.
        Assert.Equal(Languages.PasswordCreateText_Return() + "****", create.passwordText.text);
        Assert.Equal(Languages.MapCreateText_Return() + "POLAR_TREES", create.mapText.text);
        Assert.Equal(Languages.MaxPlayersCreateText_Return() + "3", create.maxPlayersText.text);

        // The first press shows the UDP port notice; nothing starts yet.
        createButton.onClick.Invoke();
        RectTransform notice = Get<RectTransform>(create, "udpPortAlert");
        Assert.True(notice.gameObject.activeSelf);
        Assert.False(createButton.interactable);
        Assert.False(Network.isServer);

        create.OnConfirmAfterUDPPortMessage();
        Assert.True(Network.isServer);
        Assert.Equal("1234", Network.incomingPassword);
        Assert.Equal(2, Network.maxConnections);
        Assert.Equal("ARENA7", MasterServer.registered.gameName);
        Assert.Equal("2", MasterServer.registered.comment);
        Assert.Equal("ARENA7", PlayerPrefs.GetString("LastRoomName"));
        Assert.Equal("1234", PlayerPrefs.GetString("LastPassword"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastMap"));
        Assert.Equal(2, PlayerPrefs.GetInt("LastMaxPlayers"));
        // The round time is never chosen on this screen, yet 180 is saved with the other choices.
        Assert.Equal(180f, PlayerPrefs.GetFloat("LastTimeRound"));

        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 300));
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.BOMBER_BATTLE_MULTIPLAYER_ROUND_2, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);
        // These use Unity's object truth test: the manager survives the scene change, while the
        // notice is destroyed with the menu.
        Assert.True(manager);
        Assert.False(notice);

        // A second room in this run starts at once: the notice shows only once.
        manager.Disconnect();
        NetworkManagerCreateGame again = PlaceWithout<NetworkManagerCreateGame>("networkManager");
        MapPreviews(again);
        // The second screen's notice is hidden before the screen wakes. The asserts below check
        // that CreateGame leaves it hidden and starts the server at once.
        Get<RectTransform>(again, "udpPortAlert").gameObject.SetActive(false);
        again.gameObject.SetActive(true);
        Place<AudioGameplayManager>().gameObject.SetActive(true);
        EngineHost.Step();
        // The room name comes back from the LastRoomName entry saved by the first room.
        Assert.Equal(Languages.RoomNameCreateText_Return() + "ARENA7", again.roomNameText.text);
        CreateGame(again);
        Assert.True(Network.isServer);
        Assert.Equal("ARENA7", MasterServer.registered.gameName);
        Assert.Equal("1234", Network.incomingPassword);
        Assert.False(Get<RectTransform>(again, "udpPortAlert").gameObject.activeSelf);

        // With the password cleared, the next room is open.
        manager.Disconnect();
        // Editing the password and ending the edit with nothing typed clears it, so the next room
        // has an empty incoming password.
        again.EditRoomPassword();
        again.inputField.EndEdit();
        CreateGame(again);
        Assert.Equal("", Network.incomingPassword);
    }

    /// <summary>Signs a player in on the backend stand-in as the menus would leave them: registered, loaded, logged in.</summary>
    internal static void SignIn(string name)
    {
        // These are the two entries the database coroutines read this player's id and password
        // from.
        PlayerPrefs.SetString("UsernameIDShared_Unity", name + "-id");
        PlayerPrefs.SetString("Password_Unity", "pw");
        // The steps run in order, each to completion: first the register-or-check call, then the
        // player's information, then the power-ups, so later reads find the player set up.
        RunToEnd(Database.CheckPlayerOnDatabase_Coroutine("mac", name + "-id", name, "pw", "", "M", false));
        RunToEnd(Database.GetPlayerInfosOnDatabase_Coroutine());
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());
        // The logged-in flag is set only after the three requests have finished.
        GameContext.isLoggedIn = true;
    }

    /// <summary>Frames until the condition holds, giving the backend's answers (real HTTP) time to come.</summary>
    internal static bool Until(System.Func<bool> condition, int maxFrames = 3000)
    {
        return EngineHost.RunUntil(() =>
        {
            // Each frame sleeps one millisecond, so the default 3000 frames allows at least three
            // seconds of wall time for answers from the backend.
            System.Threading.Thread.Sleep(1);
            return condition();
        }, maxFrames);
    }

    NetworkManagerJoinGame PlaceRoomFinder(NetworkConnectToRoom connect)
    {
        NetworkManagerJoinGame join = PlaceWithout<NetworkManagerJoinGame>("networkManager");
        GameObject row = Get<GameObject>(join, "RoomLocalPrefab");
        // The row template stays inactive and so wakes only in its copies. Since FindObjectsOfType
        // skips inactive objects, tests that count rooms see only the listed copies.
        row.SetActive(false);
        row.tag = "RoomLocalPrefab";
        NetworkRoom room = row.AddComponent<NetworkRoom>();
        // Every row copied from this template reports to the same connect popup.
        Set(room, "networkConnectToRoom", connect);
        Set(room, "variableColors", new[] { Color.white, Color.cyan, Color.red });
        // The row's own fields are loaded only after the popup and the colours have been set.
        EngineHost.LoadSerializedFields(room);
        // The row's texts and buttons are its children, so each listed room has its own.
        foreach (Component part in new Component[] { room.roomNameText, room.playersText, room.mapText, room.pingText, room.joinButton, Get<Image>(room, "connectButton") })
        {
            part.transform.SetParent(row.transform);
        }
        join.gameObject.SetActive(true);
        return join;
    }

    NetworkConnectToRoom PlaceConnectPopup()
    {
        NetworkConnectToRoom connect = PlaceWithout<NetworkConnectToRoom>("networkManager");
        connect.gameObject.SetActive(true);
        return connect;
    }

    [Fact]
    public void FindRooms_ListsTheMasterServersRoom_AndThePlayersLooking_ThenAFailedJoinOffersReconnectAndCancel()
    {
        StartBackend();
        SignIn("ANA");
        NetworkManager manager = PlaceNetworkManager();
        // This process hosts its own room, so the master server has one room to list.
        manager.StartServer(3, "ARENA7", 5, 25000, null);
        NetworkConnectToRoom connect = PlaceConnectPopup();
        NetworkManagerJoinGame join = PlaceRoomFinder(connect);
        EngineHost.Step();

        join.LookingForAGame();
        join.RefreshHostList();
        TextMeshProUGUI looking = Get<TextMeshProUGUI>(join, "playersLookingForAGameText");
        // The wait ends when rooms are showing and the looking count has replaced its initial
        // prompt.
        Assert.True(Until(() => join.isSeeyingRooms && looking.text != Languages.MultiplayerJoinInAGameForOthersToSeeYouText_Return(), 400));
        NetworkRoom room = Object.FindObjectsOfType<NetworkRoom>().Single();
        // One more frame lets the new row fill its texts before they are read.
        EngineHost.Step();
        Assert.Equal("ARENA7", room.roomNameText.text);
        Assert.Equal("CLASSIC_BOMBER", room.mapText.text);
        Assert.Equal("1/4", room.playersText.text);
        // A private room is placed under the private-rooms content, which is why only the
        // dedicated list shows its empty text.
        Assert.Same(Get<RectTransform>(join, "contentPrivateRooms"), room.transform.parent);
        Assert.True(Get<TextMeshProUGUI>(join, "noDedicatedRoomsText").gameObject.activeSelf);
        Assert.False(Get<TextMeshProUGUI>(join, "noPrivateRoomsText").gameObject.activeSelf);
        // The count of 1 is this player, who is the one looking for a game.
        Assert.Equal(Languages.MultiplayerJoinPlayersSearchingForARoomAtThisTimeText_Return() + "1", looking.text);

        room.joinButton.onClick.Invoke();
        // Pressing join records the pressed room on the manager before the connection is tried.
        Assert.Same(room, manager.networkRoom);
        EngineHost.Step(2);
        TextMeshProUGUI text = Get<TextMeshProUGUI>(connect, "principalText");
        Button reconnect = Get<Button>(connect, "buttonConfirm"), cancel = Get<Button>(connect, "buttonReturn");
        Assert.Equal(Languages.ConnectionFailedNetworkConnectoToRoomGameplayText_Return(), text.text);
        Assert.Equal(Get<Color>(connect, "failedColor"), text.color);
        Assert.True(reconnect.gameObject.activeSelf);
        Assert.Equal(Languages.ButtonReconnectNetworkConnectoToRoomGameplayText_Return(), Get<TextMeshProUGUI>(connect, "buttonConfirmText").text);
        Assert.True(cancel.gameObject.activeSelf);
        // The attempt's timeout ends with its failure: no NAT failure screen comes over this one later.
        EngineHost.Step(520);
        Assert.Equal(Languages.ConnectionFailedNetworkConnectoToRoomGameplayText_Return(), text.text);

        // Reconnect tries the room again and fails the same way; cancel goes back to the room list.
        reconnect.onClick.Invoke();
        Assert.Equal(Languages.ConnectingNetworkConnectoToRoomGameplayText_Return(), text.text);
        EngineHost.Step(2);
        Assert.Equal(Languages.ConnectionFailedNetworkConnectoToRoomGameplayText_Return(), text.text);
        cancel.onClick.Invoke();
        Assert.False(connect.tryingToConnect);
        Assert.True(Get<GameObject>(connect, "popupMultiplayerJoin").activeSelf);
        Assert.False(join.isSeeyingRooms);

        // Joined again and failed, one tap on cancel acts once.
        connect.ReceiveRoomParameters(0, 5, false, false);
        EngineHost.Step(2);
        cancel.onClick.Invoke();
        // One event came from the first cancel and one from this tap, making two in all, so this
        // tap was counted once.
        Assert.Equal(2, UnityEngine.Analytics.Analytics.Events.Count(e => e.Key == "CANCEL_RECONNECT"));
    }

    [Fact]
    public void JoinRoom_OfAnotherHost_RefusesAWrongPassword_ThenWithItsPasswordLoadsTheRoomsMapAsItsClient_AndPostsTheJoinedLine()
    {
        StartBackend();
        SignIn("ANA");
        MainCamera();
        NetworkManager manager = PlaceNetworkManager();
        Place<NetworkGlobalChatMenu>().gameObject.SetActive(true);
        // A const field has no instance value to read, so GetRawConstantValue returns its literal.
        // That literal is the game name the other rooms must be registered under to be listed.
        string game = (string)typeof(NetworkManager).GetField("gameName", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).GetRawConstantValue();
        // The comment strings "2" and "1" are the rooms' map indexes. The next two numbers are the
        // players already in and the maximum, read back as "2/4" and "1/3". The room LOCKED has
        // the password "42".
        MasterServer.RegisterOtherHost(game, "ARENA7", "2", 2, 4, "", "host-a");
        MasterServer.RegisterOtherHost(game, "LOCKED", "1", 1, 3, "42", "host-b");
        NetworkConnectToRoom connect = PlaceConnectPopup();
        NetworkManagerJoinGame join = PlaceRoomFinder(connect);
        EngineHost.Step();

        join.LookingForAGame();
        join.RefreshHostList();
        Assert.True(Until(() => join.isSeeyingRooms, 400));
        EngineHost.Step();
        // The rooms are sorted by name, because the order in which FindObjectsOfType returns them
        // is not fixed.
        NetworkRoom[] rooms = Object.FindObjectsOfType<NetworkRoom>().OrderBy(r => r.roomName).ToArray();
        Assert.Equal(new[] { "ARENA7", "LOCKED" }, rooms.Select(r => r.roomNameText.text));
        Assert.Equal(new[] { "2/4", "1/3" }, rooms.Select(r => r.playersText.text));

        rooms[1].joinButton.onClick.Invoke();
        Assert.Equal(Languages.WaitingPasswordNetworkConnectoToRoomGameplayText_Return(), Get<TextMeshProUGUI>(connect, "principalText").text);
        InputField password = Get<InputField>(connect, "passwordInput");
        Button confirm = Get<Button>(connect, "buttonConfirm");
        // "41" does not match the room's password "42", so the join is refused and no client
        // connection starts.
        password.TypeText("41");
        confirm.onClick.Invoke();
        EngineHost.Step(2);
        Assert.Equal(Languages.InvalidPasswordNetworkConnectoToRoomGameplayText_Return(), Get<TextMeshProUGUI>(connect, "principalText").text);
        Assert.False(Network.isClient);

        // The password is asked again; with the room's own this process joins as its client, and the room's map loads.
        Assert.True(EngineHost.RunUntil(() => password.gameObject.activeSelf, 200));
        password.TypeText("42");
        confirm.onClick.Invoke();
        EngineHost.Step(2);
        Assert.True(Network.isClient);
        Assert.Equal("1", manager.networkID);
        Assert.False(join.isSeeyingRooms);
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 300));
        SceneLoadingManager loader = Object.FindObjectOfType<SceneLoadingManager>();
        // The room's comment "1" selects map 1, so the ROUND_1 scene is the next one to load.
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.BOMBER_BATTLE_MULTIPLAYER_ROUND_1, loader.nextSceneToLoad);
        // The loader is told to go on, which loads the round scene itself.
        loader.NextSceneInit();
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "BOMBER_BATTLE_MULTIPLAYER_ROUND_1", 200));
        Assert.True(Network.isClient);
        // An empty time base asks for the chat messages from the start. The joined line carries
        // the name ANA, the room LOCKED and map 1's name.
        Assert.True(Until(() => PostToBackend("readglobalmessages", ("TimeBaseToReadNextChatMessages_Unity", "")).Contains("ANA JOINED IN THE ROOM LOCKED MAP: FARM_TOON"), 200));
    }

    internal static AudioSource MainCamera()
    {
        // The MainCamera tag lets the game find this camera as the main one. Its AudioSource is
        // returned so the chat test can read the clips played on it.
        GameObject camera = new GameObject("Main Camera") { tag = "MainCamera" };
        camera.AddComponent<Camera>();
        return camera.AddComponent<AudioSource>();
    }

    [Fact]
    public void Chat_TheHostsMessageIsSharedWithAll_AndAClosedChatCountsItAsUnread()
    {
        AudioSource cameraAudio = MainCamera();
        GameContext.name = "ana";
        // This process is the server, so the chat's RPCs are delivered locally.
        PlaceNetworkManager().StartServer(3, "ARENA7", 0, 25000, null);
        NetworkChatGameplayManager chat = Place<NetworkChatGameplayManager>();
        // The chat's networkView field is one of the scene references that has to be wired by
        // hand.
        Set(chat, "networkView", chat.gameObject.AddComponent<NetworkView>());
        chat.gameObject.SetActive(true);
        EngineHost.Step();

        TMP_InputField input = Get<TMP_InputField>(chat, "inputMessageField");
        Button send = Get<Button>(chat, "sendMessageButton");
        // The text "  good luck " comes back as "ANA: GOOD LUCK" on its own line: trimmed,
        // upper-cased, and prefixed with the upper-cased name.
        input.TypeText("  good luck ");
        chat.OnFinishWriteMessage();
        Assert.True(send.interactable);
        chat.SendMessage();

        Assert.Equal("ANA: GOOD LUCK\n", Get<TextMeshProUGUI>(chat, "chatText").text);
        Assert.Equal("", input.text);
        Assert.False(send.interactable);
        // The chat is closed, so the host's own message counts as one unread notification.
        Assert.Equal(1, chat.NotificationsCount);
        Assert.True(Get<Image>(chat, "backgroundNotificationsChat").gameObject.activeSelf);
        Assert.Equal(new[] { Get<AudioClip>(chat, "newMessageClip") }, cameraAudio.OneShots);

        // Opening the chat clears the badge; the next message arrives read, on its own line, its number kept.
        chat.SetIsShowing();
        Assert.False(Get<Image>(chat, "backgroundNotificationsChat").gameObject.activeSelf);
        input.TypeText("gg 25");
        chat.OnFinishWriteMessage();
        chat.SendMessage();
        Assert.Equal("ANA: GOOD LUCK\nANA: GG 25\n", Get<TextMeshProUGUI>(chat, "chatText").text);
        Assert.Equal(0, chat.NotificationsCount);
    }

    /// <summary>
    /// The two totals differ by 700 points. The only difference between the runs is the fair-play
    /// call.
    /// </summary>
    [Theory]
    [InlineData(true, "752pts")]
    // A player who left: the fair-play category takes points off, and the report still ends.
    [InlineData(false, "52pts")]
    public void ScoreReport_CountsUpEachCategory_ThenGoesBackToTheMainMenu(bool fairPlay, string expectedTotal)
    {
        // The score manager is placed next to a network manager, as in an online round.
        PlaceNetworkManager();
        ScoreManager score = Place<ScoreManager>();
        score.gameObject.SetActive(true);
        score.OnSetPointsRound(false);
        score.OnSetPointsCreateBomb();
        score.OnSetPointsTakePowerup();
        // Three stronger opponents: a category long enough to be still counting when the next starts.
        for (int i = 0; i < 3; i++)
        {
            // Each call counts one opponent, passed as (1, 3); the three calls make the
            // exploded-opponents category the long one.
            score.OnSetPointsExplodeOponent(1, 3);
        }
        if (fairPlay)
        {
            score.SetPointsFairPlayer();
        }
        else
        {
            score.SetPointsNotFairPlayer();
        }
        // One frame passes before the scene change, so the score manager has woken with its
        // points.
        EngineHost.Step();
        SceneManager.LoadScene("SCORE_REPORT");
        EngineHost.Step();
        // The score manager outlives the scene load and carries the points into the report.
        Assert.True(score);

        Place<CharacterItemManager>().gameObject.SetActive(true);
        ScoreReportManager report = Place<ScoreReportManager>();
        Set(report, "sceneManagerPrefab", LoaderPrefab());
        report.CurrentScoreType = ScoreReportManager.CurrentScoreTypes.ROUND_POINTS;
        foreach (MeshRenderer renderer in Get<MeshRenderer[]>(report, "itensPaintableMeshRenderer"))
        {
            // Each paintable item renderer gets two materials, and the player's renderer gets
            // four, so the report can recolour them.
            renderer.materials = new[] { new Material((Shader)null), new Material((Shader)null) };
        }
        Get<SkinnedMeshRenderer>(report, "playerSkinnedMeshRenderer").materials = Enumerable.Range(0, 4).Select(i => new Material((Shader)null)).ToArray();
        report.gameObject.AddComponent<AudioSource>();
        report.gameObject.SetActive(true);

        TextMeshPro total = Get<TextMeshPro>(report, "ScoreText"), title = Get<TextMeshPro>(report, "provisionalPointsTitleText");
        List<string> titles = new List<string>();
        // Each title is recorded once as it changes, which gives the order of the categories until
        // the report moves to the loading scene.
        Assert.True(EngineHost.RunUntil(() =>
        {
            if (titles.LastOrDefault() != title.text)
            {
                titles.Add(title.text);
            }
            return SceneManager.GetActiveScene().name == "LOADING";
        }, 3000));
        Assert.Equal(expectedTotal, total.text);
        // The first entry is the empty title shown before counting begins. One title follows for
        // each of the five categories, in the order they are counted.
        Assert.Equal(new[] { "", Languages.JoinInTheRoundScoreReportText_Return(), Languages.BombsCreatedScoreReportText_Return(), Languages.PoweupsTakeScoreReportText_Return(),
            Languages.ExplodedOpponentsScoreReportText_Return(), Languages.FairPlayNotDisconnectedScoreReportText_Return() }, titles);
        // The score manager is destroyed when the report leaves, so a later round starts without
        // it.
        Assert.False(score);
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);
    }

    [Fact]
    public void DedicatedServer_InBatchMode_StartsTheConfiguredRoom_ThenKicksTheUnreadyAndStartsWithTheReady()
    {
        // The configuration file must exist next to the application's data folder; the server
        // reads its room from there.
        Assert.True(System.IO.File.Exists(System.IO.Path.Combine(Application.dataPath, "..", "DedicatedServerConfig.json")));
        NetworkDedicatedServer server = OnlineArena.DedicatedServerScene();
        NetworkManager manager = Object.FindObjectOfType<NetworkManager>();
        EngineHost.Step(2);

        Assert.True(Network.isServer);
        Assert.Equal(NetworkManager.ServerTypes.DEDICATED_SERVER, manager.ServerType);
        Assert.Equal(GameSettings.ServerTypes.DEDICATED_SERVER, GameSettings.ServerType);
        // The registered comment "0" is map 0, matching the ROUND_0 scene that becomes active.
        Assert.Equal("DEDICATED ROOM@DEDICATED_SERVER", MasterServer.registered.gameName);
        Assert.Equal("0", MasterServer.registered.comment);
        Assert.Equal(4, Network.maxConnections);
        Assert.Equal("203.0.113.10", MasterServer.ipAddress);
        Assert.Equal(GameSettings.LanguageSettingTypes.ENGLISH, GameSettings.LanguageSettingType);
        Assert.Equal("BOMBER_BATTLE_MULTIPLAYER_ROUND_0", SceneManager.GetActiveScene().name);
        // The server's object does not survive the change to the round scene.
        Assert.False(server);

        // The round manager is built by hand, because loading the scene name alone places none of
        // its objects.
        GameOnlineManager round = OnlineArena.RoundManager();
        round.gameObject.SetActive(true);
        EngineHost.Step();
        Assert.Equal(180f, round.TimeRound);
        // Four peers join, with IDs "1" to "4"; closing "1" leaves the list holding "2", "3" and
        // "4".
        NetworkPlayer[] clients = { Network.ConnectPeer(), Network.ConnectPeer(), Network.ConnectPeer(), Network.ConnectPeer() };
        // The first client leaves, so the others' IDs no longer follow their connections' places.
        Network.CloseConnection(clients[0], true);
        EngineHost.Step();
        Assert.Equal(new[] { "2", "3", "4" }, manager.networkPlayersClientList.Select(c => c.playerNetworkID));

        // Two of three clients tick ready (40% or more): the unready one has ten seconds, then is kicked.
        NetworkView view = round.GetComponent<NetworkView>();
        view.RPC("OnlineClientsReady", RPCMode.Server, true, "2", "ANA");
        // After the first tick, 1 of 3 is about 33%, below the threshold, so no kick countdown
        // starts.
        Assert.Equal(1, manager.dedicatedServerPlayersReady);
        Assert.False(Get<bool>(round, "countTimeTokick"));
        view.RPC("OnlineClientsReady", RPCMode.Server, true, "3", "BIA");
        Assert.Equal(2, manager.dedicatedServerPlayersReady);
        // After the second tick, 2 of 3 is about 67%, so the countdown starts and the room closes
        // to new connections.
        Assert.True(Get<bool>(round, "countTimeTokick"));
        Assert.Equal(0, Network.maxConnections);
        // After 450 frames the unready client is still connected and the round is still waiting.
        EngineHost.Step(450);
        Assert.Equal(3, Network.connections.Length);
        Assert.Equal(GameOnlineManager.GameStatusTypes.WAITING_GAME_START, round.GameStatusType);

        // Within 100 more frames the unready client "4" is kicked, and the round starts with the
        // two who ticked ready.
        Assert.True(EngineHost.RunUntil(() => round.GameStatusType == GameOnlineManager.GameStatusTypes.STARTING_GAME, 100));
        Assert.Equal(new[] { "2", "3" }, Network.connections.Select(c => c.ToString()));
        Assert.Equal(new[] { "ANA", "BIA" }, manager.networkPlayersClientList.Select(c => c.playerName));
        Assert.Equal(new[] { "2", "3" }, Object.FindObjectsOfType<NetworkSpawnPoint>().Select(p => p.networkID).OrderBy(id => id));
        // Spawn markers exist for both ready clients, but no player object has been created yet.
        Assert.Empty(Object.FindObjectsOfType<PlayerGamePlayControl>());
    }

    [Fact]
    public void OnlineRound_AsHost_WaitsForTheClient_StartsAtPlay_SpawnsTheHost_AndTheEndPostsTheRoundThenGoesToTheScoreReport()
    {
        StartBackend();
        SignIn("ANA");
        GameOnlineManager round = OnlineArena.HostedRound();
        TextMeshProUGUI message = Get<TextMeshProUGUI>(round, "msgConnectionText");
        GameObject play = Get<GameObject>(round, "buttonPlayGO");
        // This round's time is 150, while the dedicated round above reads 180.
        Assert.Equal(150f, round.TimeRound);
        Assert.Equal(Languages.WaitingForPlayersText_Return(), message.text);
        Assert.Equal(Languages.TotalPlayersMultiplayerMapText_Return() + "1", Get<TextMeshProUGUI>(round, "connectedPlayersText").text);
        Assert.False(play.activeSelf);
        // HostedRound placed three blocks and set blocksToDestroyCount to 1, which leaves 3 − 1 =
        // 2 blocks.
        Assert.Equal(2, Object.FindObjectsOfType<Block>().Length);

        // The client's map is loaded: it tells the server, which lets the host start.
        round.GetComponent<NetworkView>().RPC("OnlineSendServerMapLoaded", RPCMode.Server);
        EngineHost.Step();
        Assert.True(play.activeSelf);
        Assert.Equal(Languages.AllPlayersReadyText_Return(), message.text);

        round.OnServerStartGame();
        Assert.Equal(GameOnlineManager.GameStatusTypes.STARTING_GAME, round.GameStatusType);
        // Starting the game closes the room, so maxConnections drops to 0.
        Assert.Equal(0, Network.maxConnections);
        GameObject host = Object.FindObjectsOfType<NetworkView>().Select(v => v.gameObject).Single(o => o.name.StartsWith("Player"));
        Assert.Contains(host.transform.position, new[] { new Vector3(-7, 0, 7), new Vector3(7, 0, 7), new Vector3(-7, 0, -7), new Vector3(7, 0, -7) });
        // Only the client's marker is left, with network ID "1"; the host's player has already
        // been placed at another corner.
        NetworkSpawnPoint clientSpawn = Object.FindObjectsOfType<NetworkSpawnPoint>().Single();
        Assert.Equal("1", clientSpawn.networkID);
        Assert.NotEqual(host.transform.position, clientSpawn.transform.position);

        Assert.True(EngineHost.RunUntil(() => round.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED, 300));
        EngineHost.Step();
        // One frame after the start, the 150-second round shows 2:29.
        Assert.Equal("2:29", Get<TextMeshProUGUI>(round, "timeRoundText").text);
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "LOADING", 1500));
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.SCORE_REPORT, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);
        Assert.True(round.ScoreManager);

        // The player's data is fetched again, so the round posted at the end can be read back from
        // GameContext.
        RunToEnd(Database.GetPlayerInfosOnDatabase_Coroutine());
        Assert.Equal(1, GameContext.rounds);
        Assert.Equal(2f, GameContext.giftPoints);
    }

    [Fact]
    public void OnlineRound_AsHost_TheHostsBombBreaksABlock_ItTakesThePowerup_AndTheHurryupBlockOnTheClientMakesItTheWinner()
    {
        StartBackend();
        SignIn("ANA");
        // The backend's game information makes the round 70 s long; the client's player is its copy on the host.
        GameContext.gameInitialInformationsDatabase = new GameInitialInformationsDatabase { TimeRoundNormalMaps = 70f };
        GameOnlineManager round = OnlineArena.HostedRound(played: true);
        NetworkManager manager = Object.FindObjectOfType<NetworkManager>();
        round.GetComponent<NetworkView>().RPC("OnlineSendServerMapLoaded", RPCMode.Server);
        EngineHost.Step();
        round.OnServerStartGame();
        // The client's player is created here, after the start has placed the client's spawn
        // marker, which this call then removes.
        PlayerGamePlayControl client = OnlineArena.ClientPlayer(Network.connections[0]);
        Assert.True(EngineHost.RunUntil(() => round.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED, 300));
        EngineHost.Step();
        // Of the two players, only the host's has a NetworkView owned by this process.
        PlayerGamePlayControl host = Object.FindObjectsOfType<PlayerGamePlayControl>().Single(p => p.networkView.isMine);
        Assert.Equal("ANA", host.transform.Find("NameHolder/Name").GetComponent<TextMeshPro>().text);
        Vector3 spawn = host.transform.position;
        Assert.Contains(spawn, OnlineArena.Corners);
        float sx = Mathf.Sign(spawn.x), sz = Mathf.Sign(spawn.z);
        // The breakable block sits one cell from the corner toward the centre along x, raised half
        // a unit. For example, a spawn at (7, 0, −7) gives a block at (6, 0.5, −7).
        Block block = Object.FindObjectsOfType<Block>().Single(b => b.transform.position == spawn + new Vector3(-sx, 0.5f, 0));
        // The power-up copy placed for that block shares its position, which is how it is found
        // among the manager's power-ups.
        Powerups powerup = manager.powerupsGO.Single(p => p.transform.position == block.transform.position).GetComponent<Powerups>();
        Assert.False(powerup.gameObject.activeSelf);

        // The stick moves the host; its touch button lays a bomb at the corner, and it runs three cells down the lane.
        AnalogJoystick stick = Object.FindObjectOfType<AnalogJoystick>();
        void Walk(Vector2 direction, System.Func<bool> until)
        {
            // The stick is held until the condition is met, then released, and 15 frames let the
            // player come to rest.
            stick.position = direction;
            Assert.True(EngineHost.RunUntil(until, 200));
            stick.position = Vector2.zero;
            EngineHost.Step(15);
        }
        GameObject.Find("TouchButton4").GetComponent<Button>().onClick.Invoke();
        EngineHost.Step(10);
        Bomb bomb = Object.FindObjectOfType<Bomb>();
        Assert.Same(host, bomb.playerGameplayControl);
        // Laying one bomb leaves the host with none remaining, so it started with one.
        Assert.Equal("0", GameObject.Find("BombsRemaining").GetComponent<TextMeshProUGUI>().text);
        // The host runs until it is more than three units from the spawn in z; with a spawn at z =
        // 7, that means below z = 4.
        Walk(new Vector2(-sz, 0), () => Mathf.Abs(host.transform.position.z - spawn.z) > 3f);

        // The blast breaks the block beside the corner, and the power-up under it shows.
        Assert.True(EngineHost.RunUntil(() => bomb.ExplosionTime < 0, 200));
        Assert.True(EngineHost.RunUntil(() => !block.gameObject.activeSelf, 50));
        Assert.False(host.isDead);
        Assert.True(powerup.gameObject.activeSelf);
        // The power-up has to have started before the host can collect it.
        Assert.True(EngineHost.RunUntil(() => powerup.isStarted, 60));
        // The host walks back onto the broken block's cell and takes the power-up (of a kind drawn at random).
        Walk(new Vector2(0, sx), () => Mathf.Abs(host.transform.position.x - spawn.x) >= 1f);
        Walk(new Vector2(sz, 0), () => powerup.powerupUsed);

        // Under a minute the hurry-up blocks drop on the corners: the one on the client's player kills it.
        BlockHurryup[] hurryup = Object.FindObjectOfType<BlocksHurryupManager>().GetComponentsInChildren<BlockHurryup>(true);
        // In a 70-second round, all of the hurry-up blocks are shown within 700 frames.
        Assert.True(EngineHost.RunUntil(() => hurryup.All(b => b.gameObject.activeSelf), 700));
        foreach (BlockHurryup falling in hurryup)
        {
            // The stand-in has no gravity: the blocks are given their falling speed.
            falling.GetComponent<Rigidbody>().velocity = new Vector3(0, -20, 0);
        }
        Assert.True(EngineHost.RunUntil(() => client.isDead, 100));
        Assert.False(host.isDead);
        // With the client dead, the host is the last player left, so the round finishes within 20
        // frames.
        Assert.True(EngineHost.RunUntil(() => round.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_FINISHED, 20));
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "LOADING", 1500));
        Assert.Equal(GameOnlineManager.GameFinishResultTypes.GAME_HAS_WINNER, round.GameFinishResultType);
        Assert.Same(host, round.playerGameplayControlWinner);
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.SCORE_REPORT, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);

        RunToEnd(Database.GetPlayerInfosOnDatabase_Coroutine());
        // The backend reports one round, one win, one bomb and one power-up: the host's actions in
        // this round.
        Assert.Equal(1, GameContext.rounds);
        Assert.Equal(1, GameContext.wins);
        Assert.Equal(1, GameContext.bombsCreated);
        Assert.Equal(1, GameContext.powerupsTake);
    }

    [Fact]
    public void ConnectionProblem_WhenTheLastClientDropsMidRound_ShowsThePanel_AndLeavesTheRoundForTheScoreReport()
    {
        StartBackend();
        SignIn("ANA");
        GameOnlineManager round = OnlineArena.HostedRound();
        round.GetComponent<NetworkView>().RPC("OnlineSendServerMapLoaded", RPCMode.Server);
        EngineHost.Step();
        round.OnServerStartGame();
        Assert.True(EngineHost.RunUntil(() => round.GameStatusType == GameOnlineManager.GameStatusTypes.GAME_STARTED, 300));

        ConnectionProblemManager problem = Get<ConnectionProblemManager>(round, "connectionProblemManager");
        // The other side dropped, this machine's internet is up: 8.8.8.8 answers. The ping's check five seconds on
        // would end the round as won by the drop, but the round, the host left alone, ends first on its own.
        Ping.Reachable.Add("8.8.8.8");
        Network.CloseConnection(Network.connections[0], true);
        // Once its last client has gone, the host stops serving within five frames.
        Assert.True(EngineHost.RunUntil(() => !Network.isServer, 5));
        // The room's registration with the master server is removed along with the server.
        Assert.Null(MasterServer.registered);
        // The connection-problem panel, which RoundManager left hidden, is now shown.
        Assert.True(problem.gameObject.activeSelf);
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "LOADING", 1500));
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.SCORE_REPORT, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);
    }

    [Theory]
    [InlineData(false)]
    // The test server's port is held by another program, so the test server does not start.
    [InlineData(true)]
    public void MasterServerCheck_WhenTheMasterServerFails_ShowsTheProblemInRed_KeepsCreateAndFindOff_AndLetsThePlayerRetry(bool portInUse)
    {
        NetworkManager manager = PlaceNetworkManager();
        if (portInUse)
        {
            // Reserving the manager's master-server port makes the check fail on its own, without
            // the broadcast sent in the other case.
            Network.portsInUse.Add(Get<int>(manager, "masterServerPort"));
        }
        NetworkMasterServerCheck check = PlaceMasterServerCheck();
        Button region = Get<Button>(check, "changeMasterServerButton");
        TextMeshProUGUI status = Get<TextMeshProUGUI>(check, "masterServerStatusText");
        check.gameObject.SetActive(true);
        // While the check is running, the region button stays locked.
        EngineHost.Step(40);
        Assert.False(region.interactable);

        if (!portInUse)
        {
            EngineHost.Step(20);
            // Twenty more frames in, the failure message is sent to every script, which plays out
            // a master server that cannot be reached.
            EngineHost.Broadcast("OnFailedToConnectToMasterServer", NetworkConnectionError.ConnectionFailed);
        }
        Assert.True(EngineHost.RunUntil(() => region.interactable, 600));
        Assert.Equal(Languages.CouldNotPossibleToComunicateWithCurrentMasterServerText_Return(), status.text);
        Assert.Equal(Color.red, status.color);
        Assert.False(Get<Button>(check, "addRoomButton").interactable);
        Assert.False(Get<Button>(check, "findRoomButton").interactable);

        // Touching the region tests it again.
        Network.portsInUse.Clear();
        // Pressing the region starts a new check at once and resets the status text to "checking".
        region.onClick.Invoke();
        Assert.Equal(Languages.CheckingMasterServerText_Return(), status.text);
        Assert.True(EngineHost.RunUntil(() => Get<Button>(check, "addRoomButton").interactable, 600));
    }
}
