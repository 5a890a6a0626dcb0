/*
 * Drives the game's login, profile, ranking, top-players, message, ticker, chat, ads, share and
 * push code end to end, one scenario per test. Each test seeds backend records with Player or
 * PostToBackend, seeds local credentials with SignIn, places a component and wires its serialized
 * fields, then advances frames through EngineHost and polls with Until. The screen helpers
 * (LoginMenu, RankingPopup, TopPlayersScreen, MessageToUsPopup, ChatMenu) build the scene each
 * group of tests needs. Private fields are read and written by name with Get and Set. The outside
 * services are checked through what their classes record: FB, Advertisement, Analytics,
 * AndroidJavaObject, OneSignal and the animator and audio source.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using Facebook.Unity;
using Host;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Analytics;
using UnityEngine.UI;
using Xunit;

/// <summary>
/// Tests that call StartBackend can reach the backend, and those that skip it run with the backend
/// down. Every test starts from the state the constructor builds.
/// </summary>
public class ProfileAndServicesTests : GameTest
{
    /// <summary>
    /// The token for business, not Id, is what a successful login stores as the user id in
    /// PlayerPrefs.
    /// </summary>
    static readonly FacebookAccount Ana = new FacebookAccount { Id = "10", TokenForBusiness = "tfb-ana", Name = "Ana Maria", Email = "ana@example.org" };
    /// <summary>
    /// The password a login with this account is expected to store. Player seeds the same value, so
    /// the known-account test finds a matching record.
    /// </summary>
    const string AnaPassword = "tfb-anaANAMARIA";

    public ProfileAndServicesTests()
    {
        // With this set, errors the game logs during a test are meant to fail it. A test then also
        // shows that its flow runs without logging an error.
        failOnLoggedErrors = true;
        // English is fixed so the Languages texts and the ticker's messages match. Tests that need
        // another language switch it themselves.
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        // The MainCamera tag makes this object Camera.main. Its AudioSource is where the chat test
        // looks for the new-message clip.
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Advances the engine until the condition holds or the limit of 3000 runs out. The result says
    /// which happened, so callers wrap it in Assert.True.
    /// </summary>
    static bool Until(Func<bool> condition) => EngineHost.RunUntil(condition, 3000);

    // A player of the backend stand-in, registered, with points and (unless savedLook is false) a look, as earlier games would leave them.
    static void Player(string id, string password, string name, int points, string genre = "M", int avatarWidth = 2, bool savedLook = true)
    {
        (string, object)[] fields = { ("UsernameIDShared_Unity", id), ("Password_Unity", password), ("Name_Unity", name), ("Genre_Unity", genre),
            ("UpdateName_Unity", "True"), ("Points_Unity", points), ("Rounds_Unity", 7), ("Wins_Unity", 3), ("Clothescolor_Unity", "FF0000FF"),
            ("Skincolor_Unity", "00FF00FF"), ("Footandglovescolor_Unity", "0000FFFF"), ("LogoColor_Unity", "FFFFFFFF"),
            ("AvatarBase64Code_Unity", Convert.ToBase64String(new Texture2D(avatarWidth, 1).EncodeToPNG())) };
        // Posts one field set to each page in turn. With savedLook false, Take(2) drops
        // setusercolorsmanager, so the player has statistics but no colours or picture. The
        // picture is an avatarWidth by 1 PNG, so a screen's texture width shows whose picture it
        // holds. Rounds 7 and wins 3 are the same for every player. An answer of NOT_FOUND fails
        // the seeding at once.
        foreach (string page in new[] { "newusermanager", "setuserstatistics", "setusercolorsmanager" }.Take(savedLook ? 3 : 2))
        {
            Assert.NotEqual("NOT_FOUND", PostToBackend(page, fields));
        }
    }

    /// <summary>
    /// Writes the same two keys a login writes, so profile loading uses these credentials without
    /// going through Facebook.
    /// </summary>
    static void SignIn(string id, string password)
    {
        PlayerPrefs.SetString("UsernameIDShared_Unity", id);
        PlayerPrefs.SetString("Password_Unity", password);
    }

    static string Text(object script, string field) => Get<TMP_Text>(script, field).text;

    // The serialized objects of a script become its children, as in a prefab, so clones get their own.
    static T Adopt<T>(T script) where T : Component
    {
        // GetFields on typeof(T) returns T's own fields and public inherited ones, but not private
        // fields of base classes, so objects held only there stay where they are. Null fields,
        // non-Unity values and the script's own object are skipped.
        foreach (FieldInfo field in typeof(T).GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic))
        {
            GameObject child = field.GetValue(script) is Component c ? c.gameObject : field.GetValue(script) as GameObject;
            if (child != null && child != script.gameObject)
            {
                child.transform.SetParent(script.transform);
            }
        }
        return script;
    }

    /// <summary>
    /// The type is set before LoadSerializedFields runs, and the PopupManager is returned so
    /// callers can reach popupGO or call InitPopup.
    /// </summary>
    static PopupManager Popup(Component owner, PopupManager.POPUPTYPE type)
    {
        PopupManager popup = Get<PopupManager>(owner, "popupManager");
        popup.popupType = type;
        EngineHost.LoadSerializedFields(popup);
        return popup;
    }

    // ---------- Facebook login ----------

    // The Facebook settings popup of the main menu, with the buttons only a logged-in user may use locked.
    FacebookManager LoginMenu()
    {
        FacebookManager manager = Place<FacebookManager>();
        // Both profile buttons start locked and get ButtonsEffects, so Unlocked later tells
        // whether the login itself enabled them.
        foreach (string field in new[] { "customizeCharacterButton", "sendMessageToUsButton" })
        {
            Button button = Get<Button>(manager, field);
            button.gameObject.AddComponent<ButtonsEffects>();
            button.interactable = false;
        }
        // The popup window starts hidden. The tests then check that a login opens it and, once
        // done, hides it again.
        Popup(manager, PopupManager.POPUPTYPE.FACEBOOK_SETTINGS).popupGO.SetActive(false);
        Get<TMP_InputField>(manager, "inputFieldUserName").characterLimit = 12;
        // The name panel starts hidden and should appear only when a new account has to choose a
        // name.
        Get<Transform>(manager, "ChangeNameParent").gameObject.SetActive(false);
        manager.gameObject.SetActive(true);
        // Two frames let the manager's start-up run before a test clicks anything.
        EngineHost.Step(2);
        return manager;
    }

    /// <summary>
    /// True only when both locked buttons have been made interactable. One of them alone is not
    /// enough.
    /// </summary>
    static bool Unlocked(FacebookManager manager) =>
        Get<Button>(manager, "customizeCharacterButton").interactable && Get<Button>(manager, "sendMessageToUsButton").interactable;

    /// <summary>
    /// A new account gets a suggested upper-case name without spaces ("Ana Maria" becomes
    /// ANAMARIA). The buttons stay locked until a name is confirmed. "Bomber" is then stored as
    /// BOMBER.
    /// </summary>
    [Fact]
    public void Login_WithANewAccount_RegistersTheUser_ThenTheChosenNameUnlocksTheProfileButtons()
    {
        StartBackend();
        FacebookStandIn.Account = Ana;
        FacebookManager manager = LoginMenu();
        Assert.Equal(Languages.LoginWithFacebookText_Return(), Text(manager, "loginButtonText"));

        Get<Button>(manager, "LoginButton").onClick.Invoke();
        // The report text changes only once registration has finished, so waiting on it orders the
        // checks that follow.
        Assert.True(Until(() => Text(manager, "reportText") == Languages.YouCanChangeYourNameText_Return()));
        Assert.Equal(Languages.LoggedWithFacebookText_Return(), Text(manager, "loginButtonText"));
        Assert.True(Get<PopupManager>(manager, "popupManager").popupGO.activeSelf);
        Assert.True(Get<Transform>(manager, "ChangeNameParent").gameObject.activeSelf);
        TMP_InputField nameField = Get<TMP_InputField>(manager, "inputFieldUserName");
        Assert.Equal("ANAMARIA", nameField.text);
        Assert.Equal("tfb-ana", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        Assert.Equal(AnaPassword, PlayerPrefs.GetString("Password_Unity"));
        Assert.False(Unlocked(manager));

        // The text is set before OnConfirmUserName, which reads the field when it is called.
        nameField.text = "Bomber";
        manager.OnConfirmUserName();
        Assert.True(Until(() => Text(manager, "reportText") == Languages.NameUpdatedText_Return()));
        Assert.True(Unlocked(manager));
        // The name is read only after login is flagged and loading has stopped, because it is
        // filled in as the profile loads.
        Assert.True(Until(() => GameContext.isLoggedIn && !Database.isLoading));
        Assert.Equal("BOMBER", GameContext.name);
        Assert.True(Until(() => !Get<PopupManager>(manager, "popupManager").popupGO.activeSelf));
    }

    /// <summary>
    /// Another player already holds BOMBER, so typing "bomber" in lower case is still refused. The
    /// check therefore does not depend on case.
    /// </summary>
    [Fact]
    public void Login_WithANewAccount_RefusesANameAnotherPlayerHas()
    {
        StartBackend();
        Player("tfb-bruno", "pw", "BOMBER", 0);
        FacebookStandIn.Account = Ana;
        FacebookManager manager = LoginMenu();
        Get<Button>(manager, "LoginButton").onClick.Invoke();
        Assert.True(Until(() => Get<Transform>(manager, "ChangeNameParent").gameObject.activeSelf));

        Get<TMP_InputField>(manager, "inputFieldUserName").text = "bomber";
        manager.OnConfirmUserName();
        // The panel hides at once while the name is checked and comes back with the in-use
        // message. The buttons stay locked throughout.
        Assert.False(Get<Transform>(manager, "ChangeNameParent").gameObject.activeSelf);
        Assert.True(Until(() => Text(manager, "reportText") == Languages.NameIsAlreadyInUseText_Return()));
        Assert.True(Get<Transform>(manager, "ChangeNameParent").gameObject.activeSelf);
        Assert.False(Unlocked(manager));
    }

    /// <summary>
    /// An existing record means no name panel, the stored password is kept, and the profile's 120
    /// points load.
    /// </summary>
    [Fact]
    public void Login_WithAKnownAccount_LoadsTheProfile_AndSendsTheStartEvents()
    {
        StartBackend();
        Player("tfb-ana", AnaPassword, "ANA", 120);
        FacebookStandIn.Account = Ana;
        FacebookManager manager = LoginMenu();
        Get<Button>(manager, "LoginButton").onClick.Invoke();

        Assert.True(Until(() => Unlocked(manager)));
        Assert.Equal(Languages.LoadingYourProfileText_Return(), Text(manager, "reportText"));
        Assert.False(Get<Transform>(manager, "ChangeNameParent").gameObject.activeSelf);
        Assert.Equal(AnaPassword, PlayerPrefs.GetString("Password_Unity"));
        Assert.True(Until(() => GameContext.userPowerupsDatabase != null && GameContext.userItens != null && !Database.isLoading));
        // Points are cast to long so the tuple compares equal whatever numeric type
        // GameContext.points has.
        Assert.Equal(("ANA", 120L), (GameContext.name, (long)GameContext.points));
        Assert.True(Until(() => !Get<PopupManager>(manager, "popupManager").popupGO.activeSelf));
        // Sorting the APP_ keys makes the check independent of send order: two user-parameter
        // events and one start event. The first user-parameter event carries the profile name.
        Assert.Equal(new[] { "APP_SEND_USER_PARAMETERS_EVENT", "APP_SEND_USER_PARAMETERS_EVENT", "APP_STARTED_EVENT" },
            Analytics.Events.Select(e => e.Key).Where(k => k.StartsWith("APP_")).OrderBy(k => k));
        Assert.Equal("ANA", Analytics.Events.First(e => e.Key == "APP_SEND_USER_PARAMETERS_EVENT").Value["NAME"]);
    }

    /// <summary>
    /// With no account set the login counts as cancelled. With an account that has no name, the
    /// label goes back to the plain login text. Both cases end on the second sprite, logged out,
    /// locked, and with no user id stored.
    /// </summary>
    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void Login_WithoutAnAccount_OrAProfileWithoutAName_IsCancelled_AndTheButtonsStayLocked(bool namelessAccount)
    {
        if (namelessAccount)
        {
            FacebookStandIn.Account = new FacebookAccount { Id = "11", TokenForBusiness = "tfb-x" };
        }
        FacebookManager manager = LoginMenu();
        Get<Button>(manager, "LoginButton").onClick.Invoke();
        // A fixed 100 frames are used because no state change exists to wait on when the login
        // goes nowhere.
        EngineHost.Step(100);

        Assert.Equal(namelessAccount ? Languages.LoginWithFacebookText_Return() : Languages.LoginCancelledText_Return(), Text(manager, "loginButtonText"));
        Assert.Same(Get<Sprite[]>(manager, "facebookSprites")[1], Get<Image>(manager, "buttonImage").sprite);
        Assert.False(FB.IsLoggedIn);
        Assert.False(Unlocked(manager));
        Assert.False(PlayerPrefs.HasKey("UsernameIDShared_Unity"));
    }

    /// <summary>
    /// Facebook is logged in and credentials are stored before the menu opens. The menu then loads
    /// the profile if the backend answers. Without StartBackend it logs out and shows the
    /// database-failure text.
    /// </summary>
    [Theory]
    [InlineData(true)]
    [InlineData(false)]
    public void Menu_WhenFacebookIsStillLoggedIn_LoadsTheProfile_OrLogsOutWhenTheBackendIsDown(bool backendUp)
    {
        if (backendUp)
        {
            StartBackend();
            Player("tfb-ana", AnaPassword, "ANA", 0);
        }
        SignIn("tfb-ana", AnaPassword);
        FacebookStandIn.Account = Ana;
        FB.Init();
        FB.LogInWithReadPermissions();

        FacebookManager manager = LoginMenu();
        // Waits for loading to end, then gives the menu two more frames to apply the result to the
        // buttons and label.
        Assert.True(Until(() => !Database.isLoading));
        EngineHost.Step(2);
        Assert.Equal(backendUp, Unlocked(manager));
        Assert.Equal(backendUp, FB.IsLoggedIn);
        Assert.Equal(backendUp ? Languages.LoggedWithFacebookText_Return() : Languages.LoginWithFacebookFailedDatabaseText_Return(),
            Text(manager, "loginButtonText"));
    }

    // ---------- Avatar, XP and level ----------

    [Fact]
    public void Profile_ShowsTheLevelOfItsPoints_ItsPopupTheStatisticsAndPicture_AndALevelUpShowsTheItemItUnlocks()
    {
        StartBackend();
        Player("id-ana", "pw", "ANA", 350, avatarWidth: 5);
        SignIn("id-ana", "pw");
        AvatarManager avatar = Place<AvatarManager>();
        // With a multiplier of 100 the level thresholds grow as 100, 200, 300 and so on. maxLevel
        // 21 caps the table.
        avatar.maxLevel = 21;
        avatar.pointsMultiplier = 100;
        AvatarPopupManager popup = Place<AvatarPopupManager>();
        ItensUnlockedMenuManager unlocked = Place<ItensUnlockedMenuManager>();
        // The close text gets a Button so the test can close the unlocked-items panel by clicking
        // it.
        Get<TextMeshProUGUI>(unlocked, "touchToCloseText").gameObject.AddComponent<Button>();
        // The panel background starts hidden, so its being shown marks a level-up.
        Get<GameObject>(unlocked, "background").SetActive(false);
        Transform heads = Get<Transform>(unlocked, "HeadItensPlayer");
        heads.SetParent(Get<GameObject>(unlocked, "itensPlayerGO").transform);
        // Three items are unlocked by level: CAP and HAT at level 3, CROWN at level 4. They sit
        // under HeadItensPlayer in that order.
        CharacterItem[] items = new[] { ("CAP", 3f), ("CROWN", 4f), ("HAT", 3f) }.Select(item =>
        {
            GameObject go = new GameObject(item.Item1);
            go.transform.SetParent(heads);
            CharacterItem c = go.AddComponent<CharacterItem>();
            c.itemName = item.Item1;
            c.UnlockType = CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL;
            c.UnlockTypeValue = item.Item2;
            return c;
        }).ToArray();
        avatar.gameObject.SetActive(true);
        popup.gameObject.SetActive(true);
        unlocked.gameObject.SetActive(true);
        EngineHost.Step(1);

        // Levels start at 0, 100, 300, 600, 1000 points: 350 is level 2, on its way to 600.
        avatar.StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
        Assert.True(Until(() => Text(avatar, "playerLevelText") == "2"));
        Assert.Equal("ANA", Text(avatar, "avatarNameText"));
        Assert.Equal("350 / 600 XP", Text(avatar, "currentAndMaxPointsText"));
        // The bar is points over the next threshold: 350 / 600 = 0.583, shown as 58%.
        Assert.Equal("58%", Text(avatar, "percentageXPBarText"));
        // The first load sets the level without counting as a level-up, so the panel stays hidden.
        Assert.False(Get<GameObject>(unlocked, "background").activeSelf);

        // Init fills the popup from the profile just loaded. The rounds and wins come from
        // Player's defaults, and the points get the "pts" suffix.
        popup.Init();
        Assert.Equal(new[] { Languages.NamePlayerStatusText_Return() + "ANA", Languages.LevelPlayerStatusText_Return() + "2",
            Languages.RoundsPlayerStatusText_Return() + "7", Languages.WinsPlayerStatusText_Return() + "3", Languages.PointsPlayerStatusText_Return() + "350pts" },
            new[] { "nameText", "levelText", "roundsText", "winsText", "pointsText" }.Select(field => Text(popup, field)));
        Texture2D picture = Get<Image>(popup, "avatarImage").sprite.texture;
        // A 5 by 1 texture shows the stored PNG was decoded into the popup's sprite.
        Assert.Equal((5, 1), (picture.width, picture.height));

        // A round brings 300 points; back in the menu the profile is loaded again and the bar climbs to level 3.
        PostToBackend("setuserstatistics", ("UsernameIDShared_Unity", "id-ana"), ("Password_Unity", "pw"), ("Points_Unity", 300), ("Level_Unity", 2));
        avatar.StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
        Assert.True(Until(() => Text(avatar, "currentAndMaxPointsText") == "650 / 1000 XP"));
        Assert.Equal("3", Text(avatar, "playerLevelText"));
        // The level went from 2 to 3, so the panel opens on the first level-3 item, CAP. CROWN, a
        // level-4 item, is not shown.
        Assert.True(Get<GameObject>(unlocked, "background").activeSelf);
        Assert.True(items[0].gameObject.activeSelf);
        Assert.False(items[1].gameObject.activeSelf);
        Assert.Equal("CAP", Text(unlocked, "itemNameText"));

        // Level 3 unlocks two items, shown in turn until the panel is closed.
        Get<TextMeshProUGUI>(unlocked, "touchToCloseText").GetComponent<Button>().onClick.Invoke();
        EngineHost.Step(200);
        Assert.False(Get<GameObject>(unlocked, "background").activeSelf);
        Assert.DoesNotContain(items, item => item.gameObject.activeSelf);
    }

    /// <summary>
    /// Negative points show "--" as the level and 0% on the bar. The points text uses its own
    /// format "-30/ 1000", with the 1000 threshold and no space before the slash. The popup adds
    /// the disconnect count as "(4 QUIT)".
    /// </summary>
    [Fact]
    public void Profile_WithNegativePoints_ShowsNoLevel_AndTheDisconnectionsNote()
    {
        StartBackend();
        // savedLook false checks that a profile without colours or picture still loads.
        Player("id-ana", "pw", "ANA", -30, savedLook: false);
        PostToBackend("setuserstatistics", ("UsernameIDShared_Unity", "id-ana"), ("Password_Unity", "pw"), ("Disconnects_Unity", 4));
        SignIn("id-ana", "pw");
        AvatarManager avatar = Place<AvatarManager>();
        avatar.maxLevel = 21;
        avatar.pointsMultiplier = 100;
        AvatarPopupManager popup = Place<AvatarPopupManager>();
        avatar.gameObject.SetActive(true);
        popup.gameObject.SetActive(true);
        EngineHost.Step(1);
        avatar.StartCoroutine(Database.GetPlayerInfosOnDatabase_Coroutine());
        Assert.True(Until(() => Text(avatar, "playerLevelText") == "--"));
        Assert.Equal("-30/ 1000", Text(avatar, "currentAndMaxPointsText"));
        Assert.Equal("0%", Text(avatar, "percentageXPBarText"));

        popup.Init();
        Assert.Equal(Languages.PointsPlayerStatusText_Return() + "-30 (4 QUIT)", Text(popup, "pointsText"));
    }

    // ---------- Ranking and top players ----------

    RankingManager RankingPopup()
    {
        // The tutorial is marked as seen and its object hidden so it cannot block the ranking
        // popup.
        GameSettings.UserSawTutorialRanking = true;
        RankingManager ranking = Place<RankingManager>();
        Popup(ranking, PopupManager.POPUPTYPE.RANKING).InitPopup();
        // The row template is adopted and given a Content parent before it is assigned as the
        // prefab. Rows made from it then start with their own child objects.
        PlayerRankingManager template = Adopt(Place<PlayerRankingManager>("Row"));
        template.transform.SetParent(new GameObject("Content").transform);
        Set(ranking, "playerRankingManagerLocalPrefab", template);
        Get<TutorialRankingManager>(ranking, "tutorialRankingManager").gameObject.SetActive(false);
        template.gameObject.SetActive(true);
        ranking.gameObject.SetActive(true);
        // Twenty frames let the manager and popup finish their start-up before Init is called.
        EngineHost.Step(20);
        return ranking;
    }

    [Fact]
    public void Ranking_ShowsARowPerPlayer_InTheBackendsOrder_AndOneRowsDetailsHideTheOthers()
    {
        StartBackend();
        Player("a", "pw", "ANA", 500, avatarWidth: 3);
        Player("b", "pw", "BRUNO", 900);
        Player("c", "pw", "CAIO", 200);
        Player("d", "pw", "DORA", 100, savedLook: false);
        // Asking for player a's info with its credentials is what leads ANA's row to show online
        // in green, while BRUNO's shows offline.
        PostToBackend("getuserinfomanager", ("UsernameIDShared_Unity", "a"), ("Password_Unity", "pw"));
        RankingManager ranking = RankingPopup();

        ranking.Init();
        Assert.Equal(Languages.UpdatePlayersRankingListText_Return(), Text(ranking, "textUpdate"));
        List<PlayerRankingManager> rows = Get<List<PlayerRankingManager>>(ranking, "playerRankingManagerList");
        // The list field is read again on every poll in case it is replaced. The wait ends at four
        // rows with the template hidden.
        Assert.True(Until(() => (rows = Get<List<PlayerRankingManager>>(ranking, "playerRankingManagerList")).Count == 4
            && !Get<PlayerRankingManager>(ranking, "playerRankingManagerLocalPrefab").gameObject.activeSelf));
        // Positions 1 to 4 follow the backend's order, here points from high to low: 900, 500,
        // 200, 100. DORA, without a saved look, still gets a row.
        Assert.Equal(new[] { "1 BRUNO 900", "2 ANA 500", "3 CAIO 200", "4 DORA 100" },
            rows.Select(r => Text(r, "posText") + " " + Text(r, "nameText") + " " + Text(r, "pointsText")));
        Assert.All(rows, r => Assert.Equal("7", Text(r, "roundsText")));
        Assert.Equal(new[] { Languages.OfflineRakingText_Return(), Languages.OnlineRakingText_Return() }, rows.Take(2).Select(r => Text(r, "textStatus")));
        Assert.Equal(new Color(0f, 1f, 0f, 1f), Get<TMP_Text>(rows[1], "textStatus").color);
        // Width 3 is ANA's avatar, so each row shows its own player's picture.
        Assert.Equal(3, rows[1].avatarImage.sprite.texture.width);

        // Opening one row's details hides the other rows. Hiding them brings all four back.
        Get<Button>(rows[1], "buttonShowDetails").onClick.Invoke();
        Assert.True(rows[1].playerDetailsGO.activeSelf);
        Assert.Equal(new[] { false, true, false, false }, rows.Select(r => r.gameObject.activeSelf));
        Get<Button>(rows[1], "buttonHideDetails").onClick.Invoke();
        Assert.All(rows, r => Assert.True(r.gameObject.activeSelf));
    }

    [Fact]
    public void Ranking_WithNoPlayers_SaysSo_AndClosesThePopup()
    {
        StartBackend();
        RankingManager ranking = RankingPopup();
        ranking.Init();
        GameObject popup = Get<PopupManager>(ranking, "popupManager").popupGO;
        // With no players the popup closes by itself. The text and the NoGamesFound trigger
        // recorded on the animator explain why.
        Assert.True(Until(() => !popup.activeSelf));
        Assert.Equal(Languages.NoPlayersFoundRankingListText_Return(), Text(ranking, "textUpdate"));
        Assert.Contains("NoGamesFound", Get<Animator>(ranking, "textUpdateListAnimator").Triggers);
    }

    TopPlayersManager TopPlayersScreen()
    {
        TopPlayersManager top = Place<TopPlayersManager>();
        // Each of the three podium slots gets a Player root with an Animator, starting inactive,
        // and a Body. The Body holds two items, 00014 and 00015, with male scale 1 and female
        // scale 0.8, and a Mesh with four materials.
        Set(top, "playersSkinnedMesh", Enumerable.Range(0, 3).Select(i =>
        {
            GameObject player = new GameObject("Player" + i);
            player.AddComponent<Animator>();
            player.SetActive(false);
            GameObject body = new GameObject("Body");
            body.transform.SetParent(player.transform);
            foreach (string id in new[] { "00014", "00015" })
            {
                GameObject item = new GameObject("Item" + id);
                item.transform.SetParent(body.transform);
                CharacterItem c = item.AddComponent<CharacterItem>();
                c.ItemID = id;
                Set(c, "sizeMaleMesh", Vector3.one);
                Set(c, "sizeFemaleMesh", new Vector3(0.8f, 0.8f, 0.8f));
            }
            GameObject mesh = new GameObject("Mesh");
            mesh.transform.SetParent(body.transform);
            SkinnedMeshRenderer renderer = mesh.AddComponent<SkinnedMeshRenderer>();
            renderer.materials = Enumerable.Range(0, 4).Select(m => new Material(Shader.Find("Standard"))).ToArray();
            return renderer;
        }).ToArray());
        // Each name and points label sits under its own Plate parent.
        foreach (string field in new[] { "playersName", "playersPoints" })
        {
            Set(top, field, Enumerable.Range(0, 3).Select(i =>
            {
                GameObject label = new GameObject(field + i);
                label.transform.SetParent(new GameObject("Plate").transform);
                return label.AddComponent<TextMeshPro>();
            }).ToArray());
        }
        GameObject particles = new GameObject("Particles");
        Set(top, "particleSystems", Enumerable.Range(0, 4).Select(i =>
        {
            GameObject p = new GameObject("Particle" + i);
            p.transform.SetParent(particles.transform);
            return p.AddComponent<ParticleSystem>();
        }).ToArray());
        // All four arrays give slot 0 x 0, slot 1 x -2 and slot 2 x 2, so a slot's position shows
        // which entry it used.
        foreach (string field in new[] { "positionsXPlayer", "rotationsYPlayer", "positionsBackOutXPlayer", "rotationsBackOutYPlayer" })
        {
            Set(top, field, new[] { 0f, -2f, 2f });
        }
        // The cancel button starts hidden. It shows once the players are placed, and the tests
        // wait on that.
        Get<Button>(top, "buttonCancel").gameObject.SetActive(false);
        top.gameObject.SetActive(true);
        EngineHost.Step(1);
        return top;
    }

    /// <summary>
    /// Four players are seeded but only three slots exist, so DANI with -5 is left out. Zero points
    /// use the singular suffix: "CAIO0pt".
    /// </summary>
    [Fact]
    public void TopPlayers_WalkInFromTheBackendsOrder_WithTheirNamesPointsAndLook()
    {
        StartBackend();
        Player("a", "pw", "ANA", 500, genre: "F");
        Player("b", "pw", "BRUNO", 900);
        Player("c", "pw", "CAIO", 0);
        Player("d", "pw", "DANI", -5);
        TopPlayersManager top = TopPlayersScreen();

        top.Init();
        Assert.True(Until(() => Get<Button>(top, "buttonCancel").gameObject.activeSelf));
        TextMeshPro[] names = Get<TextMeshPro[]>(top, "playersName"), points = Get<TextMeshPro[]>(top, "playersPoints");
        Assert.Equal(new[] { "BRUNO900pts", "ANA500pts", "CAIO0pt" }, names.Zip(points, (n, p) => n.text + p.text));
        SkinnedMeshRenderer[] meshes = Get<SkinnedMeshRenderer[]>(top, "playersSkinnedMesh");
        Mesh[] avatars = Get<Mesh[]>(top, "avatarsMesh");
        // ANA has genre F, so slot 1 gets the second avatar mesh and the male slots get the first.
        Assert.Equal(new[] { avatars[0], avatars[1], avatars[0] }, meshes.Select(m => m.sharedMesh));
        // Material 1 takes the clothes colour FF0000FF (red) and material 2 the skin colour
        // 00FF00FF (green).
        Assert.Equal(new Color(1f, 0f, 0f, 1f), meshes[1].materials[1].color);
        Assert.Equal(new Color(0f, 1f, 0f, 1f), meshes[1].materials[2].color);
        // On every model the first of its two items is shown and the second hidden.
        Assert.All(meshes, m => Assert.Equal(new[] { true, false }, m.transform.parent.GetComponentsInChildren<CharacterItem>(true).Select(c => c.gameObject.activeSelf)));
        // Each player's items sit as on its own model, not on the local player's ("M").
        Assert.Equal(new[] { 1f, 0.8f, 1f }, meshes.Select(m => m.transform.parent.GetComponentInChildren<CharacterItem>(true).transform.localScale.x));
        // Only slot 0 is checked for the celebration flag. Slot 1's x of -2 comes from
        // positionsXPlayer.
        Assert.True(meshes[0].transform.parent.parent.GetComponent<Animator>().GetBool("DoComemoration"));
        Assert.Equal(-2f, meshes[1].transform.parent.parent.localPosition.x, 3);
        Assert.Contains(Analytics.Events, e => e.Key == "CLICK_TOP_PLAYERS");
    }

    /// <summary>
    /// Init turns the main camera off at once. With no players the screen closes, turns the camera
    /// back on and leaves slot 0 inactive.
    /// </summary>
    [Fact]
    public void TopPlayers_WithoutAnswer_CloseAndGiveTheCameraBack()
    {
        StartBackend();
        TopPlayersManager top = TopPlayersScreen();
        top.Init();
        Assert.False(Get<Camera>(top, "principalCamera").enabled);
        Assert.True(Until(() => !top.gameObject.activeSelf));
        Assert.True(Get<Camera>(top, "principalCamera").enabled);
        Assert.False(Get<SkinnedMeshRenderer[]>(top, "playersSkinnedMesh")[0].transform.parent.parent.gameObject.activeSelf);
    }

    // ---------- Message to us ----------

    static MessageToUsManager MessageToUsPopup(out PopupManager popup)
    {
        // Order matters: the popup type is set before the manager wakes, and InitPopup runs after
        // a frame has passed.
        MessageToUsManager manager = Place<MessageToUsManager>();
        popup = Popup(manager, PopupManager.POPUPTYPE.MESSAGE_TO_US);
        manager.gameObject.SetActive(true);
        EngineHost.Step(1);
        popup.InitPopup();
        return manager;
    }

    /// <summary>
    /// The send button appears only when the title has at least 4 characters and the message at
    /// least 21. "Bug" fails with a long message. "Twenty characters!!!" (20) fails and "Twenty-one
    /// characters" (21) passes.
    /// </summary>
    [Fact]
    public void MessageToUs_ALongEnoughMessageIsSent_AndThePopupCloses_ShortOnesKeepTheSendButtonHidden()
    {
        StartBackend();
        MessageToUsManager manager = MessageToUsPopup(out PopupManager popup);
        Button send = Get<Button>(manager, "sendMessageButton");
        TMP_InputField title = Get<TMP_InputField>(manager, "titleMessageInputField"), message = Get<TMP_InputField>(manager, "messageInputField");
        Assert.False(send.gameObject.activeSelf);

        title.text = "Bug";
        message.text = "The arena freezes after a round.";
        manager.OnEndEditTitleOrMessageText();
        Assert.False(send.gameObject.activeSelf);
        title.text = "Bugs";
        message.text = "Twenty characters!!!";
        manager.OnEndEditTitleOrMessageText();
        Assert.False(send.gameObject.activeSelf);
        message.text = "Twenty-one characters";
        manager.OnEndEditTitleOrMessageText();
        Assert.True(send.gameObject.activeSelf);

        // While sending, the form is hidden. It is shown again after the popup closes, ready for
        // next time.
        send.onClick.Invoke();
        Assert.True(Until(() => Text(manager, "sedingMessageToUSText") == Languages.MessageSentSucefullyText_Return()));
        Assert.False(Get<GameObject>(manager, "messageContent").activeSelf);
        Assert.True(Until(() => !popup.popupGO.activeSelf));
        Assert.True(Get<GameObject>(manager, "messageContent").activeSelf);
    }

    /// <summary>
    /// StartBackend is not called, so sending fails. The form comes back with its text kept and the
    /// popup stays open.
    /// </summary>
    [Fact]
    public void MessageToUs_WhenTheBackendIsDown_SaysItFailed_AndKeepsTheForm()
    {
        MessageToUsManager manager = MessageToUsPopup(out PopupManager popup);
        Get<TMP_InputField>(manager, "titleMessageInputField").text = "Bugs";
        Get<TMP_InputField>(manager, "messageInputField").text = "Twenty-one characters";
        manager.OnEndEditTitleOrMessageText();
        Get<Button>(manager, "sendMessageButton").onClick.Invoke();

        Assert.True(Until(() => Text(manager, "sedingMessageToUSText") == Languages.FailedToSentMessageText_Return()));
        Assert.True(Until(() => Get<GameObject>(manager, "messageContent").activeSelf));
        Assert.True(popup.popupGO.activeSelf);
        Assert.Equal("Twenty-one characters", Get<TMP_InputField>(manager, "messageInputField").text);
    }

    // ---------- Menu ticker ----------

    [Fact]
    public void MenuTicker_ShowsTheBackendsMessages_OneAfterAnother()
    {
        StartBackend();
        AutomaticMessagesMenuManager ticker = Place<AutomaticMessagesMenuManager>();
        ticker.gameObject.SetActive(true);
        TextMeshProUGUI text = Get<TextMeshProUGUI>(ticker, "textMeshPro");
        // The first backend message shows once the request answers. After 50 frames it has slid in
        // to y 35.
        Assert.True(Until(() => text.text.Length > 0));
        Assert.Equal("Welcome to the arena!", text.text);
        EngineHost.Step(50);
        Assert.Equal(35f, Get<RectTransform>(ticker, "rectTransform").anchoredPosition.y, 3);

        // Each message stays 7 seconds after sliding in, then fades out in 1 second and the next one comes.
        EngineHost.Step(349);
        Assert.Equal("Welcome to the arena!", text.text);
        EngineHost.Step(52);
        Assert.Equal("Unlock new items by levelling up.", text.text);
        EngineHost.Step(450);
        Assert.Equal("Fill the gift bar to win a gift.", text.text);
        EngineHost.Step(450);
        Assert.Equal("Welcome to the arena!", text.text);

        // The language changes while a message is shown: the messages start again in it, in one cycle.
        EngineHost.Step(200);
        // The language changes 200 frames into a message. Frames are counted again from the
        // Portuguese first message, with the same 399 and 451 boundaries.
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
        Assert.True(Until(() => text.text == "Bem-vindo à arena!"));
        EngineHost.Step(399);
        Assert.Equal("Bem-vindo à arena!", text.text);
        EngineHost.Step(52);
        Assert.Equal("Desbloqueie novos itens subindo de nível.", text.text);
    }

    [Fact]
    public void MenuTicker_OnALaterVisitOfTheMenu_AsksTheBackendAgain_AndRunsOnce()
    {
        StartBackend();
        // responseMessagesWeb and an old menuMessages mimic an earlier menu visit. The ticker
        // still shows the backend's messages, not the old one, and changes message at 451 frames
        // like a single loop.
        Database.responseMessagesWeb = true;
        GameContext.menuMessages = new[] { "an old message" };
        AutomaticMessagesMenuManager ticker = Place<AutomaticMessagesMenuManager>();
        ticker.gameObject.SetActive(true);
        TextMeshProUGUI text = Get<TextMeshProUGUI>(ticker, "textMeshPro");
        Assert.True(Until(() => text.text.Length > 0));
        Assert.Equal("Welcome to the arena!", text.text);
        EngineHost.Step(451);
        Assert.Equal("Unlock new items by levelling up.", text.text);
    }

    [Fact]
    public void MenuTicker_WithoutMessages_HidesItself()
    {
        // StartBackend is not called, so no messages arrive. The ticker hides itself and leaves
        // the text empty.
        AutomaticMessagesMenuManager ticker = Place<AutomaticMessagesMenuManager>();
        ticker.gameObject.SetActive(true);
        Assert.True(Until(() => !ticker.gameObject.activeSelf));
        Assert.Equal(string.Empty, Text(ticker, "textMeshPro"));
    }

    // ---------- Global chat ----------

    // The chat of the multiplayer search, once the main menu has the game informations (the time chat is read from).
    static NetworkGlobalChatMenu ChatMenu()
    {
        NetworkGlobalChatMenu chat = Place<NetworkGlobalChatMenu>();
        chat.gameObject.SetActive(true);
        // The chat reads from the time in the initial game informations, so the helper waits for
        // that value before returning.
        chat.StartCoroutine(Database.GetInitialGameInformationsOnDatabase_Coroutine());
        Assert.True(Until(() => GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages != null));
        return chat;
    }

    [Fact]
    public void GlobalChat_SendsAMessage_AndShowsWhatIsReadBack_InThePlayersLanguage()
    {
        StartBackend();
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
        GameContext.name = "BOMBER";
        NetworkGlobalChatMenu chat = ChatMenu();

        // Searching for a game announces the player and starts reading; the player opens the chat and writes.
        chat.ManageReadMessages(true);
        chat.SetIsShowing();
        TextMeshProUGUI chatText = Get<TextMeshProUGUI>(chat, "chatText");
        string announce = "<#00ff48>GLOBAL: BOMBER " + Languages.GlobalChatMessagesIsLookingForAGameText_Return();
        Assert.True(Until(() => chatText.text == announce));
        TMP_InputField input = Get<TMP_InputField>(chat, "inputMessageField");
        Button send = Get<Button>(chat, "sendMessageButton");
        // Whitespace alone leaves the send button disabled. Text with spaces around it enables the
        // button and is read back trimmed.
        input.text = "   ";
        chat.OnFinishWriteMessage();
        Assert.False(send.interactable);
        input.text = "  oi, alguem?  ";
        chat.OnFinishWriteMessage();
        Assert.True(send.interactable);
        // Sending clears the field and disables the button at once, before the message comes back
        // on a later read.
        chat.SendMessage();
        Assert.Equal(string.Empty, input.text);
        Assert.False(send.interactable);

        Assert.True(Until(() => chatText.text == announce + "\nBOMBER: oi, alguem?"));
        Assert.Equal(0, chat.NotificationsCount);
        Assert.True(chatText.gameObject.activeSelf);
    }

    [Fact]
    public void GlobalChat_NewMessagesWhileTheChatIsClosed_AreCountedAndSounded()
    {
        StartBackend();
        NetworkGlobalChatMenu chat = ChatMenu();
        chat.ManageReadMessages(true);
        // Waits for the announcement first so the notification count covers only ANA's message.
        Assert.True(Until(() => Text(chat, "chatText").Length > 0));

        PostToBackend("sendmessage", ("Name_Unity", "ANA"), ("Message_Unity", "bora jogar"));
        Assert.True(Until(() => chat.NotificationsCount == 1));
        Assert.True(Get<Image>(chat, "backgroundNotificationsChat").gameObject.activeSelf);
        Assert.Equal("1", Text(chat, "backgroundNotificationsChatText"));
        // A closed chat counts the new message, shows the badge with "1" and plays the new-message
        // clip once on the main camera's AudioSource.
        Assert.Contains(Get<AudioClip>(chat, "newMessageClip"), Camera.main.GetComponent<AudioSource>().OneShots);

        // Stopping the search makes the chat post a leave message, which the next read of global
        // messages contains.
        chat.ManageReadMessages(false);
        Assert.True(Until(() => PostToBackend("readglobalmessages").Contains("GET OUT OF SEARCH MULTIPLAYER GAME")));
    }

    // ---------- Ads, analytics, share, push ----------

    [Fact]
    public void Advertisement_ShowsARewardedVideo_AndHandsItsResultToTheCaller()
    {
        // The result is set before initializing. The handler is attached before the first frame,
        // so the rewarded video is shown only once that frame runs.
        Advertisement.NextResult = ShowResult.Finished;
        List<(ShowResult, AdvertisementManager)> results = new List<(ShowResult, AdvertisementManager)>();
        AdvertisementManager ads = new AdvertisementManager();
        ads.InitializeAdvertisement();
        ads.ShowResults_Action += (result, manager) => results.Add((result, manager));
        EngineHost.Step(1);

        Assert.True(Advertisement.isInitialized);
        Assert.Equal(new[] { "rewardedVideo" }, Advertisement.ShownPlacements);
        Assert.Equal(new[] { (ShowResult.Finished, ads) }, results);
    }

    [Fact]
    public void Share_SendsItsEvent_AndStartsAnAndroidShareIntentWithTheLanguagesText()
    {
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.FRENCH;
        GameContext.name = "ANA";
        ShareApp share = Place<ShareApp>();
        share.gameObject.SetActive(true);
        EngineHost.Step(1);

        // The share event is sent at once, carrying the player's name. The Android intent is built
        // only later, so no Java call exists until 40 frames pass.
        share.ShareAppClicked();
        KeyValuePair<string, Dictionary<string, object>> shared = Assert.Single(Analytics.Events);
        Assert.Equal("ON_CLICK_SHARE", shared.Key);
        Assert.Equal(("ANA", "ON_CLICK_SHARE"), (shared.Value["NAME"], shared.Value["CLICKED"]));
        Assert.Empty(AndroidJavaObject.Calls);
        EngineHost.Step(40);

        List<AndroidJavaObject.JavaCall> calls = AndroidJavaObject.Calls;
        // Only Intent calls with arguments are kept: an action, the text/plain type and two
        // extras. The last extra holds the French share text, and startActivity on the current
        // activity comes last.
        Assert.Equal(new[] { "setAction", "setType", "putExtra", "putExtra" },
            calls.Where(c => c.ClassName == "android.content.Intent" && c.Args.Length > 0).Select(c => c.Method));
        Assert.Equal(new object[] { "text/plain" }, calls.First(c => c.Method == "setType").Args);
        Assert.StartsWith("Téléchargez ce jeu", (string)calls.Last(c => c.Method == "putExtra").Args[1]);
        AndroidJavaObject.JavaCall start = calls.Last();
        Assert.Equal(("com.unity3d.player.UnityPlayer.currentActivity", "startActivity"), (start.ClassName, start.Method));
    }

    [Fact]
    public void MainMenu_StartsOneSignal_ShowingNotificationsInFocus()
    {
        GameSettings.UserSawTutorialPrincipalMenu = true;
        PrincipalMenuManager menu = Place<PrincipalMenuManager>();
        // The audio manager's serialized fields are loaded by hand so the menu's start-up can use
        // it. The menu tutorial is marked as seen first.
        EngineHost.LoadSerializedFields(Get<AudioGameplayManager>(menu, "audioGameplayManager"));
        menu.gameObject.SetActive(true);
        EngineHost.Step(1);

        Assert.True(OneSignal.Initialized);
        Assert.Equal("YOUR_ONESIGNAL_APP_ID", OneSignal.AppId);
        Assert.NotNull(OneSignal.NotificationOpenedHandler);
        Assert.Equal(OneSignal.OSInFocusDisplayOption.Notification, OneSignal.inFocusDisplayType);
        // Calls the opened handler with an empty result. The test passes only if that call does
        // not throw, and with failOnLoggedErrors set, does not log an error either.
        OneSignal.OpenNotification(new OSNotificationOpenedResult());
    }
}
