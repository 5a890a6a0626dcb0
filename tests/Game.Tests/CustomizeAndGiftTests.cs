/*
 * Drives the customize-character scene and the principal menu's gift popup end to end against the
 * backend that StartBackend brings up. Each test registers a player with PostToBackend (Register),
 * reads him into GameContext the way the login does (LoadPlayer), builds a scene by hand
 * (OpenCustomizer or OpenGifts), invokes its buttons, and then checks both the scene objects and
 * what the backend holds. Register must come before LoadPlayer. The customizer tests load the
 * player before opening the scene, while the gift tests open the popup first. The backend queries
 * post with the player's credentials through Mine. Until polls the engine so that asynchronous
 * backend round trips can finish before an assertion reads their result.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Text.Json.Nodes;
using Host;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.Purchasing;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using Xunit;
using Object = UnityEngine.Object;

/// <summary>
/// Every test starts from the GameTest base, which supplies Place, Get, Set, PostToBackend and the
/// engine host these helpers lean on.
/// </summary>
public class CustomizeAndGiftTests : GameTest
{
    /// <summary>
    /// The one player all tests use; every Mine post appends these, and Register also writes them
    /// to PlayerPrefs.
    /// </summary>
    const string UserId = "u-ana", Password = "pw-ana";

    public CustomizeAndGiftTests()
    {
        // Every job here runs without an exception logged by the engine.
        failOnLoggedErrors = true;
        // Fixed to English because the tests compare visible texts such as "AVAILABLE ON LEVEL 3"
        // and "TARGETED DAILY LIMIT" word for word.
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
    }

    // ---- backend: the player as the login leaves him (credentials kept, his data read into GameContext) ----

    static string Mine(string page, params (string Key, object Value)[] fields) =>
        PostToBackend(page, fields.Concat(new (string, object)[] { ("UsernameIDShared_Unity", UserId), ("Password_Unity", Password) }).ToArray());

    /// <summary>A player of the backend stand-in with a level, gift points and items (id, type, equipped), as earlier games left him.</summary>
    void Register(int level = 1, int giftPoints = 0, string genre = "M", params (string Id, string Type, bool Equipped)[] items)
    {
        // Started on each Register call, before the first post; tests that expect
        // Assert.Empty(BackendItems()) rely on the backend holding no items beyond those Register
        // adds.
        StartBackend();
        // The new-user post must answer NAME_DISPONIBLE, or the test stops here before any level,
        // points or items are written.
        Assert.Equal("NAME_DISPONIBLE", PostToBackend("newusermanager", ("UsernameIDShared_Unity", UserId), ("Password_Unity", Password),
            ("Name_Unity", "Ana"), ("Genre_Unity", genre), ("UpdateName_Unity", "True")));
        // Level-unlock heads are judged against this value: at level 3 VIKING (unlock value 3)
        // reads AVAILABLE, and at level 2 it reads AVAILABLE ON LEVEL 3.
        Mine("setuserstatistics", ("Level_Unity", level));
        // Each SINGLEPLAYER_GAME post adds one point as the tests read it, so giftPoints 40 later
        // shows as "40%" and Giftpoints 40 on the backend.
        for (int i = 0; i < giftPoints; i++)
        {
            Mine("managegiftpoints", ("GiftPointsType_Unity", "SINGLEPLAYER_GAME"));
        }
        foreach (var item in items)
        {
            // The request code GPA.earlier marks these items as bought before the test; the tests
            // check Requeststorecode only on items registered during the test.
            PostToBackend("setnewitemusermanager", ("UserID_Unity", 1), ("ItemToUnlockID_Unity", item.Id), ("ItemToUnlockType_Unity", item.Type),
                ("ItemToUnlockAdditionalType_Unity", "NONE"), ("ItemToUnlockRequestCode_Unity", "GPA.earlier"));
        }
        // Sends only the equipped items as an array of {itemid, itemtype}; for example,
        // ("00114","HEAD",true) becomes [{"itemid":"00114","itemtype":"HEAD"}], and with nothing
        // equipped the array is empty.
        Mine("setcurrentuseritemmanager", ("ItensSelectedJSON_Unity",
            new JsonArray(items.Where(i => i.Equipped).Select(i => (JsonNode)new JsonObject { ["itemid"] = i.Id, ["itemtype"] = i.Type }).ToArray()).ToJsonString()));
        // Keeps the credentials where the login leaves them, so the game's own backend calls act
        // for this player.
        PlayerPrefs.SetString("UsernameIDShared_Unity", UserId);
        PlayerPrefs.SetString("Password_Unity", Password);
    }

    /// <summary>What the login reads from the backend into GameContext.</summary>
    static void LoadPlayer()
    {
        // Each coroutine is run to completion in turn, in the login's order, so items are read
        // after the player's information and powerups.
        RunToEnd(Database.GetInitialGameInformationsOnDatabase_Coroutine());
        RunToEnd(Database.GetPlayerInfosOnDatabase_Coroutine());
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());
        RunToEnd(Database.GetPlayerItensOnDatabase_Coroutine());
    }

    /// <summary>
    /// The parsed array carries fields such as Itemid, Requeststorecode and Isequipped, which the
    /// tests read.
    /// </summary>
    static JsonArray BackendItems() => JsonNode.Parse(Mine("getuseritensmanager")).AsArray();

    /// <summary>
    /// Returns null when the id is not registered, which lets the gift tests poll until an item
    /// appears.
    /// </summary>
    static JsonNode BackendItem(string id) => BackendItems().FirstOrDefault(i => (string)i["Itemid"] == id);

    static JsonObject BackendInfo() => JsonNode.Parse(Mine("getuserinfomanager")).AsObject();

    /// <summary>
    /// Reads one counter, such as "Speedcount", from the player's powerups and casts it to int.
    /// </summary>
    static int BackendPowerup(string field) => (int)JsonNode.Parse(Mine("getuserpowerupsmanager"))[field];

    /// <summary>
    /// Returns false if the condition still fails when the 3000 limit given to EngineHost.RunUntil
    /// runs out, so every call is wrapped in Assert.True.
    /// </summary>
    static bool Until(Func<bool> condition) => EngineHost.RunUntil(condition, 3000);

    // ---- scenes ----

    static readonly Vector3 FemaleSize = new Vector3(0.9f, 0.9f, 0.9f);

    /// <summary>
    /// The MainCamera tag is what Camera.main looks for; the drag and zoom tests read Camera.main's
    /// transform.
    /// </summary>
    static void MainCamera()
    {
        GameObject camera = new GameObject("Main Camera");
        camera.tag = "MainCamera";
        camera.AddComponent<Camera>();
        camera.AddComponent<AudioSource>();
    }

    /// <summary>
    /// Builds one CharacterItem under a manager or holder transform; defaults describe a
    /// purchasable item at 0.99 with no gift tier.
    /// </summary>
    static CharacterItem Item(Transform parent, string id, string name, CharacterItem.ItemTypes type,
        CharacterItem.UnlockTypes unlock = CharacterItem.UnlockTypes.PURCHASABLE, float value = 0.99f,
        CharacterItem.ProbabilityGiftTypes tier = CharacterItem.ProbabilityGiftTypes.NONE)
    {
        GameObject go = new GameObject(name);
        go.transform.SetParent(parent.transform);
        // Only powerups get a MeshRenderer, since the first test reads the powerup texture from
        // its sharedMaterial.
        if (type == CharacterItem.ItemTypes.POWERUP)
        {
            go.AddComponent<MeshRenderer>();
        }
        CharacterItem item = go.AddComponent<CharacterItem>();
        // The serialized fields are loaded first and then overwritten, so the id, name, type,
        // unlock and tier set below win over loaded values.
        EngineHost.LoadSerializedFields(item);
        item.ItemID = id;
        item.itemName = name;
        item.ItemType = type;
        item.UnlockType = unlock;
        item.UnlockTypeValue = value;
        item.ProbabilityGiftType = tier;
        // The manager scales items by the body's genre: Vector3.one for male and FemaleSize (0.9)
        // for female, as the first test asserts after switching genre.
        Set(item, "sizeMaleMesh", Vector3.one);
        Set(item, "sizeFemaleMesh", FemaleSize);
        return item;
    }

    /// <summary>The customizer scene: the character's four item managers and their items, the store, the camera.</summary>
    sealed class Customizer
    {
        public CustomizeCharacterManager Manager;
        public StoreManager Store;
        public TutorialCustomizeCharacterManager Tutorial;
        public Dictionary<string, CharacterItem> Items = new Dictionary<string, CharacterItem>();
        /// <summary>
        /// The single action button that buys, wears or unlocks the item shown; its label reads
        /// "NAME\nSTATE", for example "SPEED\n0.49U$D".
        /// </summary>
        public Button Action => Get<Button>(Manager, "buttonItemAction");
        public string ActionText => Get<TextMeshProUGUI>(Manager, "buttonItemActionText").text;
        /// <summary>
        /// Single throws unless exactly one item of that manager type is active, so each call also
        /// asserts that only one item is shown.
        /// </summary>
        public CharacterItem Shown(CharacterItemManager.ItemTypes type) =>
            Items.Values.Single(i => i.transform.parent.GetComponent<CharacterItemManager>().ItemType == type && i.gameObject.activeSelf);
    }

    /// <summary>The customizer as the principal menu opens it; a player who saw its tutorial is not shown it.</summary>
    Customizer OpenCustomizer(bool sawTutorial = true)
    {
        // With sawTutorial false the flag is left as it is, so the manager decides from saved
        // state whether to start the tutorial.
        if (sawTutorial)
        {
            GameSettings.UserSawTutorialCustomizeCharacter = true;
        }
        // One Step after loading makes CUSTOMIZE_CHARACTER the active scene before the objects
        // below are created in it.
        SceneManager.LoadScene("CUSTOMIZE_CHARACTER");
        EngineHost.Step();
        MainCamera();
        var scene = new Customizer();
        scene.Store = Place<StoreManager>();
        scene.Store.gameObject.SetActive(true);

        // Seven items of four types: three heads, one powerup, one paint and two bombs; the order
        // within a type is the order the buttons step through, for example DRUNK HEAD, GAS MASK
        // CYAN, VIKING.
        var items = new (string Id, string Name, CharacterItem.ItemTypes Type, CharacterItem.UnlockTypes Unlock, float Value)[]
        {
            ("00014", "DRUNK HEAD", CharacterItem.ItemTypes.HEAD, CharacterItem.UnlockTypes.NONE, 0),
            ("00114", "GAS MASK CYAN", CharacterItem.ItemTypes.HEAD, CharacterItem.UnlockTypes.PURCHASABLE, 0.99f),
            ("00214", "VIKING", CharacterItem.ItemTypes.HEAD, CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL, 3),
            ("00050", "SPEED", CharacterItem.ItemTypes.POWERUP, CharacterItem.UnlockTypes.PURCHASABLE, 0.49f),
            ("00060", "PAINT AVATAR", CharacterItem.ItemTypes.PAINT, CharacterItem.UnlockTypes.PURCHASABLE, 1.99f),
            ("00043", "DEFAULT BOMB", CharacterItem.ItemTypes.BOMB, CharacterItem.UnlockTypes.NONE, 0),
            ("00143", "REMOTE CONTROLLED", CharacterItem.ItemTypes.BOMB, CharacterItem.UnlockTypes.PURCHASABLE, 0.99f),
        };
        var managers = new List<CharacterItemManager>();
        // GroupBy keeps first-appearance order, giving one manager per type: HEAD, POWERUP, PAINT,
        // BOMB.
        foreach (var kind in items.GroupBy(i => i.Type))
        {
            CharacterItemManager manager = Place<CharacterItemManager>(kind.Key + " ITEMS");
            // The cast converts by underlying value from CharacterItem.ItemTypes to
            // CharacterItemManager.ItemTypes.
            manager.ItemType = (CharacterItemManager.ItemTypes)kind.Key;
            foreach (var i in kind)
            {
                scene.Items[i.Name] = Item(manager.transform, i.Id, i.Name, i.Type, i.Unlock, i.Value);
            }
            managers.Add(manager);
        }

        CustomizeCharacterManager customizer = scene.Manager = Place<CustomizeCharacterManager>();
        // The scene leaves the store field unset: Start finds the scene's store and starts it.
        Set(customizer, "storeManager", null);
        Button action = Get<Button>(customizer, "buttonItemAction");
        // Gives the button an Image so that tests can read which sprite the manager put on it.
        action.image = action.gameObject.AddComponent<Image>();
        // Four sprites named state0 to state3; the tests read the name to see the state chosen:
        // state0 after wearing, state1 after buying, and state3 when the level is too low.
        Set(customizer, "buttonSprite", Enumerable.Range(0, 4).Select(i => new Sprite { name = "state" + i }).ToArray());
        Camera photo = Get<Camera>(customizer, "cameraAvatarTakePhoto");
        // The 4×4 target is what the leave test fills with pixels and expects back as a 4×4
        // avatar.
        photo.targetTexture = new RenderTexture(4, 4, 24);
        photo.gameObject.SetActive(false);
        customizer.colorPickerClass.AddComponent<CUIColorPicker>();
        // The scene's own objects hold their references too.
        CameraCustomizeCharacter camera = Get<CameraCustomizeCharacter>(customizer, "cameraCustomnizeCharacter");
        EngineHost.LoadSerializedFields(camera);
        PopupManager popup = Get<PopupManager>(customizer, "popupReturnToMenu");
        EngineHost.LoadSerializedFields(popup);
        // The return-to-menu popup needs its type and the loader prefab; the leave test then finds
        // a SceneLoadingManager bound for PRINCIPALMENU.
        popup.popupType = PopupManager.POPUPTYPE.RETURN_MENU;
        Set(popup, "sceneManagerPrefab", LoaderPrefab());
        TutorialCustomizeCharacterManager tutorial = scene.Tutorial = Get<TutorialCustomizeCharacterManager>(customizer, "tutorialCustomizeCharacterManager");
        // Starts hidden; only the manager's own check shows it, as the tutorial test expects on a
        // first opening.
        tutorial.gameObject.SetActive(false);
        Set(tutorial, "customizeCharacterManager", customizer);
        Set(tutorial, "cameraCustomizeCharacter", camera);
        Set(tutorial, "buttonManageItem", action);
        EngineHost.LoadSerializedFields(tutorial);
        // One flag per step, all false; the tutorial test expects the run to end at step 24.
        Set(tutorial, "stepsSettingsFinished", new bool[24]);
        // The tutorial gets the same four state sprites as the customizer, so both set the action
        // button alike.
        Set(tutorial, "buttonSprites", Get<Sprite[]>(customizer, "buttonSprite"));
        Get<TextMeshProUGUI>(tutorial, "touchToContinueText").gameObject.AddComponent<Button>();

        // The managers are activated before the customizer, and one Step lets their start-up run
        // before the scene is returned.
        managers.ForEach(m => m.gameObject.SetActive(true));
        customizer.gameObject.SetActive(true);
        EngineHost.Step();
        return scene;
    }

    // ---- 1. customize ----

    [Fact]
    public void Customize_OnOpening_ShowsThePlayersItems_AndTheButtonsAndSwipesChangeTheCharacter()
    {
        // A female player who bought and wears the cyan gas mask.
        Register(genre: "F", items: ("00114", "HEAD", true));
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        CustomizeCharacterManager manager = scene.Manager;

        // The store sells every item under its product id; the bought, equipped mask is on the head of her body.
        IStoreController store = Get<IStoreController>(scene.Store, "m_StoreController");
        // Product ids come from the item name, lower-cased with underscores, followed by its id:
        // "GAS MASK CYAN" and 00114 give gas_mask_cyan_00114. The head sells as non-consumable and
        // the powerup as consumable.
        Assert.Equal(ProductType.NonConsumable, store.products.WithID("gas_mask_cyan_00114").definition.type);
        Assert.Equal(ProductType.Consumable, store.products.WithID("speed_00050").definition.type);
        Assert.False(scene.Tutorial.gameObject.activeSelf);
        Assert.Same(scene.Items["GAS MASK CYAN"], scene.Shown(CharacterItemManager.ItemTypes.HEAD));
        Assert.True(scene.Items["GAS MASK CYAN"].IsEquipped);
        Assert.True(scene.Items["DEFAULT BOMB"].IsEquipped);
        SkinnedMeshRenderer body = Get<SkinnedMeshRenderer>(manager, "playerSkinnedMeshRenderer");
        Assert.Same(Get<Mesh>(manager, "femaleMesh"), body.sharedMesh);
        // Every item takes the female scale of 0.9 while the body uses the female mesh.
        Assert.All(scene.Items.Values, item => Assert.Equal(FemaleSize, item.transform.localScale));

        // The genre button switches to the male mesh, stores "M" and rescales items to one.
        Get<Button>(manager, "genreButton").onClick.Invoke();
        Assert.Same(Get<Mesh>(manager, "maleMesh"), body.sharedMesh);
        Assert.Equal("M", GameContext.genre);
        Assert.Equal(Vector3.one, scene.Items["GAS MASK CYAN"].transform.localScale);

        // The head button shows the current head first, then the next one; a swipe steps back.
        Button head = Get<Button>(manager, "headButton");
        // The first press only enters head mode, zooms the camera and labels the head already worn
        // as USING.
        head.onClick.Invoke();
        CameraCustomizeCharacter camera = Get<CameraCustomizeCharacter>(manager, "cameraCustomnizeCharacter");
        Assert.Equal(CameraCustomizeCharacter.CameraPostionType.ZOOM_HEAD, camera.cameraPositionType);
        Assert.Equal("GAS MASK CYAN\nUSING", scene.ActionText);
        head.onClick.Invoke();
        Assert.Same(scene.Items["VIKING"], scene.Shown(CharacterItemManager.ItemTypes.HEAD));
        // A head-change swipe handler acts as soon as its direction is set; the assertion follows
        // without a Step.
        HandlerUI swipe = Place<HandlerUI>();
        swipe.Type = HandlerUI.Types.BUTTON_CHANGE_HEAD_ITEM;
        swipe.gameObject.SetActive(true);
        EngineHost.Step();
        swipe.SwipeDirectionType = HandlerUI.SwipeDirectionTypes.SWIPE_LEFT;
        Assert.Same(scene.Items["GAS MASK CYAN"], scene.Shown(CharacterItemManager.ItemTypes.HEAD));
        // The zoom target is moved, and 60 steps let the main camera ease to within 0.01 of it.
        Transform zoom = Get<Transform>(camera, "CameraZoomHeadPosition");
        zoom.localPosition = new Vector3(0f, 1.5f, -2f);
        EngineHost.Step(60);
        Assert.True(Vector3.Distance(zoom.localPosition, Camera.main.transform.localPosition) < 0.01f);

        Get<Button>(manager, "powerupButton").onClick.Invoke();
        CharacterItem speed = scene.Shown(CharacterItemManager.ItemTypes.POWERUP);
        Assert.Same(scene.Items["SPEED"], speed);
        // SPEED shows the first texture of its manager's powerupsSprite array.
        Assert.Same(Get<Texture[]>(speed.transform.parent.GetComponent<CharacterItemManager>(), "powerupsSprite")[0],
            speed.GetComponent<MeshRenderer>().sharedMaterial.mainTexture);
        Assert.Equal("SPEED\n0.49U$D", scene.ActionText);

        // As with heads, the first press shows the bomb worn (DEFAULT BOMB) and the second steps
        // to the next one.
        Get<Button>(manager, "bombButton").onClick.Invoke();
        Get<Button>(manager, "bombButton").onClick.Invoke();
        Assert.Same(scene.Items["REMOTE CONTROLLED"], scene.Shown(CharacterItemManager.ItemTypes.BOMB));
        Assert.Equal("REMOTE CONTROLLED\n0.99U$D", scene.ActionText);

        // The paint is not bought: the colour button offers it instead of opening the picker.
        Get<Button>(manager, "colorButton").onClick.Invoke();
        // Forty steps let the action button slide; its x must round to 266.0 at one decimal place.
        EngineHost.Step(40);
        Assert.Equal(266f, scene.Action.transform.localPosition.x, 1);
        Assert.Equal("PAINT AVATAR\n1.99U$D", scene.ActionText);
        // Leaving the head for colour returns the camera to its DEFAULT position.
        Assert.Equal(CameraCustomizeCharacter.CameraPostionType.DEFAULT, camera.cameraPositionType);
    }

    /// <summary>Shows the heads one after the other until this one.</summary>
    static void ShowHead(Customizer scene, string name)
    {
        Button head = Get<Button>(scene.Manager, "headButton");
        // At most four presses cover the first press that only enters head mode plus the three
        // heads. The loop stops once the named head is active and the manager is in head mode.
        for (int i = 0; i < 4 && !(scene.Items[name].gameObject.activeSelf && scene.Manager.itemToChangeType == CustomizeCharacterManager.ItemToChangeTypes.HEAD_ITEM); i++)
        {
            head.onClick.Invoke();
        }
        Assert.Same(scene.Items[name], scene.Shown(CharacterItemManager.ItemTypes.HEAD));
    }

    [Fact]
    public void Customize_ADragFromTheCharacter_TurnsIt_AndOnReleaseItEasesBack()
    {
        // Needs no scene or player: a bare camera rig and mouse input are enough.
        MainCamera();
        CameraCustomizeCharacter customizeCamera = Place<CameraCustomizeCharacter>();
        Set(customizeCamera, "speedToReturn", 0.5f);
        Transform pivot = Get<Transform>(customizeCamera, "cameraPivot");
        customizeCamera.gameObject.SetActive(true);

        // A finger down on the character (mid-screen), then a quarter of the screen's width to the right: a quarter turn.
        Input.mousePosition = new Vector3(Screen.width / 2f, Screen.height / 2f, 0f);
        Input.SetMouseButton(0, true);
        EngineHost.Step(1);
        Input.mousePosition += new Vector3(Screen.width / 4f, 0f, 0f);
        EngineHost.Step(1);
        // A drag of a quarter of the screen's width turns the pivot 90 degrees about y, checked to
        // one decimal place.
        Assert.Equal(90f, pivot.localEulerAngles.y, 1);

        Input.SetMouseButton(0, false);
        // After release, twenty steps at speedToReturn 0.5 bring the pivot back to no rotation.
        EngineHost.Step(20);
        Assert.Equal(0f, Quaternion.Angle(Quaternion.identity, pivot.rotation), 1);
    }

    [Fact]
    public void Customize_AHeadOfTheLevelReached_IsRegisteredAsUnlockedByLevel_AndWorn()
    {
        // Level 3 reaches VIKING's unlock value of 3; the cyan mask starts out worn.
        Register(level: 3, items: ("00114", "HEAD", true));
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        ShowHead(scene, "VIKING");
        Assert.Equal("VIKING\nAVAILABLE", scene.ActionText);

        scene.Action.onClick.Invoke();
        // Waits until the backend call is done and the callback type says the item was registered.
        Assert.True(Until(() => !Database.isLoading && Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.ITEM_REGISTRED));
        // One more step lets the scene react to that callback before its state is read.
        EngineHost.Step();
        // A level unlock is stored with the request code unlock_by_level instead of a store
        // transaction.
        Assert.Equal("unlock_by_level", (string)BackendItem("00214")["Requeststorecode"]);
        Assert.True(scene.Items["VIKING"].IsEquipped);
        Assert.False(scene.Items["GAS MASK CYAN"].IsEquipped);
        Assert.Equal("00214", GameContext.lastHeadItemUsedID);
        // state0 is the sprite for an item being worn.
        Assert.Equal("state0", scene.Action.image.sprite.name);
    }

    [Fact]
    public void Customize_AHeadOfAHigherLevel_SaysWhichLevel_AndCannotBeWorn()
    {
        Register(level: 2);
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        ShowHead(scene, "VIKING");
        // Below the item's level, the label gives the level required and the button shows state3.
        Assert.Equal("VIKING\nAVAILABLE ON LEVEL 3", scene.ActionText);
        Assert.Equal("state3", scene.Action.image.sprite.name);

        scene.Action.onClick.Invoke();
        EngineHost.Step(20);
        Assert.False(scene.Items["VIKING"].IsEquipped);
        // Pressing the locked item registers nothing.
        Assert.Empty(BackendItems());
    }

    // ---- 2. buy an item ----

    [Fact]
    public void BuyItem_Unpaid_UnlocksNothing_Paid_RegistersTheItemWithItsTransaction()
    {
        Register();
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        ShowHead(scene, "GAS MASK CYAN");
        Assert.Equal("GAS MASK CYAN\n0.99U$D", scene.ActionText);

        scene.Action.onClick.Invoke();
        EngineHost.Step(20);
        // The store saw exactly one attempt, for this product id; it was not paid, so nothing is
        // unlocked or sent.
        Assert.Equal(new[] { "gas_mask_cyan_00114" }, StoreStandIn.Attempts);
        Assert.False(scene.Items["GAS MASK CYAN"].IsUnlocked);
        Assert.Empty(BackendItems());

        // The next purchase is paid with this transaction id, which the backend keeps as the
        // item's Requeststorecode.
        StoreStandIn.PayNextPurchase("GPA.3301-7");
        scene.Action.onClick.Invoke();
        Assert.True(Until(() => scene.Items["GAS MASK CYAN"].IsUnlocked));
        Assert.Equal("GPA.3301-7", (string)BackendItem("00114")["Requeststorecode"]);
        // state1 marks an item that is bought but not worn.
        Assert.Equal("state1", scene.Action.image.sprite.name);

        // Now bought, the same button wears it.
        scene.Action.onClick.Invoke();
        Assert.True(scene.Items["GAS MASK CYAN"].IsEquipped);
        // Wearing the mask takes off DRUNK HEAD, the head worn by default.
        Assert.False(scene.Items["DRUNK HEAD"].IsEquipped);
    }

    [Fact]
    public void BuyItem_APaidPowerup_AddsItsRoundsOnTheBackend()
    {
        Register();
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        Get<Button>(scene.Manager, "powerupButton").onClick.Invoke();
        Assert.Equal("SPEED\n0.49U$D", scene.ActionText);

        StoreStandIn.PayNextPurchase("GPA.speed-1");
        scene.Action.onClick.Invoke();
        // A paid SPEED adds 10 rounds to the backend's Speedcount, and GameContext mirrors the
        // same count.
        Assert.True(Until(() => BackendPowerup("Speedcount") == 10));
        Assert.Equal(10, GameContext.userPowerupsDatabase.Speedcount);
        Assert.Equal("GPA.speed-1", (string)BackendItem("00050")["Requeststorecode"]);
    }

    // ---- 3. leave the customizer ----

    [Fact]
    public void LeaveCustomizer_SendsThePictureTheItemsAndTheColours_ThenGoesToThePrincipalMenu()
    {
        // The mask is owned and worn; the remote bomb is owned but not worn, so it reads
        // AVAILABLE.
        Register(items: new[] { ("00114", "HEAD", true), ("00143", "BOMB", false) });
        LoadPlayer();
        Customizer scene = OpenCustomizer();
        Get<Button>(scene.Manager, "bombButton").onClick.Invoke();
        Get<Button>(scene.Manager, "bombButton").onClick.Invoke();
        Assert.Equal("REMOTE CONTROLLED\nAVAILABLE", scene.ActionText);
        // Wearing the remote bomb takes off the default bomb, while the head stays as it is.
        scene.Action.onClick.Invoke();
        Assert.False(scene.Items["DEFAULT BOMB"].IsEquipped);
        Assert.True(scene.Items["GAS MASK CYAN"].IsEquipped);
        // Red is sent as the RGBA hex FF0000FF, as the backend check below expects.
        GameContext.clothescolor = Color.red;
        // What the avatar camera sees.
        RenderTexture photo = Get<Camera>(scene.Manager, "cameraAvatarTakePhoto").targetTexture;
        // The first pixel is green and the rest are blue, so the decoded avatar shows whether the
        // picture arrived whole: (0,0) green and (3,3) blue.
        for (int i = 0; i < photo.pixels.Length; i++)
        {
            photo.pixels[i] = i == 0 ? Color.green : Color.blue;
        }

        // The confirm step leads through the LOADING scene toward the principal menu.
        scene.Manager.ConfirmReturnToMenuCustomizeCharacter();
        Assert.True(Until(() => SceneManager.GetActiveScene().name == "LOADING"));
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU, Object.FindObjectOfType<SceneLoadingManager>().nextSceneToLoad);

        // The saves reach the backend asynchronously, so each field is polled and not read at
        // once.
        Assert.True(Until(() => (string)BackendInfo()["Clothescolor"] == "FF0000FF"));
        Texture2D avatar = new Texture2D(1, 1);
        // The avatar is stored as base64 image bytes that LoadImage must decode.
        Assert.True(avatar.LoadImage(Convert.FromBase64String((string)BackendInfo()["Avatar"])));
        Assert.Equal((4, 4), (avatar.width, avatar.height));
        Assert.Equal(Color.green, avatar.GetPixel(0, 0));
        Assert.Equal(Color.blue, avatar.GetPixel(3, 3));
        Assert.True(Until(() => (bool)BackendItem("00143")["Isequipped"]));
        Assert.True((bool)BackendItem("00114")["Isequipped"]);
    }

    // ---- 4. first-time tutorial ----

    [Fact]
    public void Tutorial_FirstOpening_RunsEveryStepOnce_AndIsNotShownAgain()
    {
        Register();
        LoadPlayer();
        // A first opening, with the tutorial flag not set by the test.
        Customizer scene = OpenCustomizer(sawTutorial: false);
        TutorialCustomizeCharacterManager tutorial = scene.Tutorial;
        Assert.True(tutorial.gameObject.activeSelf);
        // Showing the tutorial saves "True" under this PlayerPrefs key at once, before any step
        // runs.
        Assert.Equal("True", PlayerPrefs.GetString("m_UserSawTutorialCustomizeCharacter"));
        TextMeshProUGUI text = Get<TextMeshProUGUI>(tutorial, "principalText");
        Assert.Equal(Languages.TutorialCustomizeAvatarThisIsYourAvatarPlaceText_Return(), text.text);

        // The player taps "touch to continue" a moment after it shows.
        var texts = new List<string>();
        int shownFor = 0;
        // Records each new principal text and taps once the continue prompt has been allowed for
        // more than 10 frames in a row; it ends when the tutorial hides itself, with a limit of
        // 20000.
        Assert.True(EngineHost.RunUntil(() =>
        {
            if (texts.LastOrDefault() != text.text)
            {
                texts.Add(text.text);
            }
            // The counter restarts at 0 on any frame where continuing is not allowed, so a tap
            // never lands on a step that is still playing.
            shownFor = tutorial.CanContinue ? shownFor + 1 : 0;
            if (shownFor > 10)
            {
                tutorial.TouchToContinue();
            }
            return !tutorial.gameObject.activeSelf;
        }, 20000));
        // 24 steps with 25 distinct texts: the first text plus one new text per step, ending with
        // the return text.
        Assert.Equal(24, Get<int>(tutorial, "atualStep"));
        Assert.Equal(25, texts.Count);
        Assert.Equal(Languages.TutorialCustomizeAvatarReturnText_Return(), texts.Last());
        // After the tutorial, the item description and the drag camera are back on.
        Assert.True(scene.Manager.ItemDescriptionBackground.gameObject.activeSelf);
        Assert.True(Get<CameraCustomizeCharacter>(scene.Manager, "cameraCustomnizeCharacter").enabled);

        // A later run of the game: only PlayerPrefs remain.
        typeof(GameSettings).GetField("m_UserSawTutorialCustomizeCharacter", System.Reflection.BindingFlags.NonPublic | System.Reflection.BindingFlags.Static).SetValue(null, false);
        // With the static flag cleared, only the saved PlayerPrefs value can keep the tutorial
        // hidden on this second opening.
        scene = OpenCustomizer(sawTutorial: false);
        Assert.False(scene.Tutorial.gameObject.activeSelf);
    }

    // ---- 5. gifts ----

    /// <summary>The principal menu's gift popup, the store, and the arena of items a gift may give.</summary>
    sealed class Gifts
    {
        public GiftManager Manager;
        public ItensUnlockedMenuManager Unlocked;
        public Button Button(string name) => Get<Button>(Manager, name);
        public string Percentage => Get<TextMeshProUGUI>(Manager, "percentageText").text;
    }

    /// <summary>
    /// Builds the principal menu with the store, the GIFT product and the arena of items a gift may
    /// give; each arena entry carries its gift tier.
    /// </summary>
    Gifts OpenGifts(params (string Id, string Name, CharacterItem.ItemTypes Type, CharacterItem.ProbabilityGiftTypes Tier)[] arena)
    {
        SceneManager.LoadScene("PRINCIPALMENU");
        EngineHost.Step();
        MainCamera();
        Place<StoreManager>().gameObject.SetActive(true);
        GameObject giftItems = new GameObject("gift items");
        // The GIFT item, 00090 at 1.99, is what the buy-gift button sells as product gift_00090.
        Item(giftItems.transform, "00090", "GIFT", CharacterItem.ItemTypes.GIFT, value: 1.99f);

        var scene = new Gifts();
        scene.Unlocked = Place<ItensUnlockedMenuManager>();
        Get<TextMeshProUGUI>(scene.Unlocked, "touchToCloseText").gameObject.AddComponent<Button>();
        foreach (var item in arena)
        {
            // Arena items hang under HeadItensPlayer whatever their type, so a gift can show any
            // of them there.
            Item(Get<Transform>(scene.Unlocked, "HeadItensPlayer"), item.Id, item.Name, item.Type, tier: item.Tier);
        }
        // The popup object is created inactive, so its component does not wake before its fields
        // are set and loaded.
        GameObject popup = new GameObject("GiftManager");
        popup.SetActive(false);
        scene.Manager = popup.AddComponent<GiftManager>();
        Set(scene.Manager, "itensUnlockedMenuManager", scene.Unlocked);
        EngineHost.LoadSerializedFields(scene.Manager);
        // Each of the four popup buttons gets a ButtonsEffects with its own serialized fields
        // loaded.
        foreach (string button in new[] { "giftButton", "showUnityADSButton", "buyGiftButton", "getGiftButton" })
        {
            EngineHost.LoadSerializedFields(Get<Button>(scene.Manager, button).gameObject.AddComponent<ButtonsEffects>());
        }
        scene.Unlocked.gameObject.SetActive(true);
        scene.Manager.gameObject.SetActive(true);
        EngineHost.Step();
        return scene;
    }

    /// <summary>
    /// SPEED and the pink mask share the VERY_EASY tier; the gold crown is the only DIFFICULT item.
    /// </summary>
    static readonly (string, string, CharacterItem.ItemTypes, CharacterItem.ProbabilityGiftTypes) Speed =
        ("00050", "SPEED", CharacterItem.ItemTypes.POWERUP, CharacterItem.ProbabilityGiftTypes.VERY_EASY);
    static readonly (string, string, CharacterItem.ItemTypes, CharacterItem.ProbabilityGiftTypes) PinkMask =
        ("00314", "GAS MASK PINK", CharacterItem.ItemTypes.HEAD, CharacterItem.ProbabilityGiftTypes.VERY_EASY);
    static readonly (string, string, CharacterItem.ItemTypes, CharacterItem.ProbabilityGiftTypes) Crown =
        ("00414", "GOLD CROWN", CharacterItem.ItemTypes.HEAD, CharacterItem.ProbabilityGiftTypes.DIFFICULT);

    [Fact]
    public void Gifts_ThePopupShowsThePoints_AnAdAndABoughtGiftEarnPoints_AndTheGiftIsDrawnRegisteredAndShown()
    {
        // 40 points, with the pink mask already owned, so SPEED is the only VERY_EASY item left to
        // give.
        Register(giftPoints: 40, items: (PinkMask.Item1, "HEAD", false));
        Gifts scene = OpenGifts(Speed, PinkMask);
        LoadPlayer();
        Assert.True(scene.Button("giftButton").interactable);

        scene.Manager.OnOpenPopupGift();
        Assert.Equal("0%", scene.Percentage);
        // The percentage counts up from 0% to the backend's 40%, and the test waits for the effect
        // to end.
        Assert.True(Until(() => scene.Percentage == "40%" && !Get<bool>(scene.Manager, "isPlayingPercentageEffect")));
        // The fill is points over 100: 40 gives 0.4.
        Assert.Equal(0.4f, scene.Manager.nextGiftImage.fillAmount, 3);
        // Getting a gift stays off until the points reach 100.
        Assert.False(scene.Button("getGiftButton").interactable);

        // A watched ad adds 5 points (40 to 45), and the ad button comes back after the ad.
        Advertisement.NextResult = ShowResult.Finished;
        scene.Button("showUnityADSButton").onClick.Invoke();
        Assert.True(Until(() => scene.Percentage == "45%" && scene.Button("showUnityADSButton").interactable));
        Assert.Equal(45, (int)BackendInfo()["Giftpoints"]);

        // A paid gift tops the points up to 100 from 45 and turns the buy button off.
        StoreStandIn.PayNextPurchase("GPA.gift-1");
        scene.Button("buyGiftButton").onClick.Invoke();
        Assert.True(Until(() => scene.Percentage == "100%" && scene.Button("getGiftButton").interactable));
        Assert.Equal(new[] { "gift_00090" }, StoreStandIn.Attempts);
        Assert.Equal(100, (int)BackendInfo()["Giftpoints"]);
        Assert.False(scene.Button("buyGiftButton").interactable);

        // The pink mask is already hers: the gift is the speed powerup, with its rounds.
        scene.Button("getGiftButton").onClick.Invoke();
        TextMeshProUGUI itemName = Get<TextMeshProUGUI>(scene.Unlocked, "itemNameText");
        // Taking the gift resets the backend points to 0 and shows SPEED in the unlocked menu.
        Assert.True(Until(() => itemName.text == "SPEED" && (int)BackendInfo()["Giftpoints"] == 0));
        Assert.True(scene.Unlocked.characterItens.Single(i => i.itemName == "SPEED").gameObject.activeSelf);
        // A drawn gift is registered with the request code new_gift_system, and a powerup gift
        // also adds its 10 rounds.
        Assert.Equal("new_gift_system", (string)BackendItem("00050")["Requeststorecode"]);
        Assert.True(Until(() => BackendPowerup("Speedcount") == 10));
    }

    [Fact]
    public void GetGift_WhenTheDrawnTierHasNothingLeft_GivesADifficultItem()
    {
        // 100 points, with the pink mask, the only VERY_EASY arena item, owned; the test expects
        // the DIFFICULT crown.
        Register(giftPoints: 100, items: (PinkMask.Item1, "HEAD", false));
        Gifts scene = OpenGifts(PinkMask, Crown);
        LoadPlayer();

        scene.Button("getGiftButton").onClick.Invoke();
        Assert.True(Until(() => Get<TextMeshProUGUI>(scene.Unlocked, "itemNameText").text == "GOLD CROWN"));
        Assert.True(Until(() => BackendItem(Crown.Item1) != null && (int)BackendInfo()["Giftpoints"] == 0));
        Assert.Contains(GameContext.userItens, i => i.Itemid == Crown.Item1);
    }

    [Fact]
    public void GetGift_WhenNothingIsLeftToGive_GivesNothing_AndTheButtonCanBeTappedAgain()
    {
        // Both arena items are owned, so no gift is given, the points stay at 100, and the player
        // keeps exactly two items.
        Register(giftPoints: 100, items: new[] { (PinkMask.Item1, "HEAD", false), (Crown.Item1, "HEAD", false) });
        Gifts scene = OpenGifts(PinkMask, Crown);
        LoadPlayer();

        scene.Button("getGiftButton").onClick.Invoke();
        Assert.True(Until(() => scene.Button("getGiftButton").interactable));
        Assert.Equal(100, (int)BackendInfo()["Giftpoints"]);
        Assert.Equal(2, GameContext.userItens.Count);
    }

    [Fact]
    public void Gifts_AnAdNotWatchedOrAGiftUnpaid_EarnNothing()
    {
        Register(giftPoints: 40);
        Gifts scene = OpenGifts(Speed);
        LoadPlayer();

        // The ad is not watched here; the button reports the daily limit and is disabled.
        scene.Button("showUnityADSButton").onClick.Invoke();
        EngineHost.Step(5);
        Assert.Equal("TARGETED DAILY LIMIT", Get<TextMeshProUGUI>(scene.Manager, "showUnityADSButtonText").text);
        Assert.False(scene.Button("showUnityADSButton").interactable);

        // The purchase is attempted but not paid, so the points stay at 40 both on the backend and
        // in the popup.
        scene.Button("buyGiftButton").onClick.Invoke();
        EngineHost.Step(20);
        Assert.Equal(new[] { "gift_00090" }, StoreStandIn.Attempts);
        Assert.Equal(40, (int)BackendInfo()["Giftpoints"]);
        Assert.Equal(40f, Get<float>(scene.Manager, "m_Percentage"));
    }

    [Fact]
    public void GetGift_WithMorePointsThanTheBackendHolds_BansThePlayerAndQuits()
    {
        Register(giftPoints: 40);
        Gifts scene = OpenGifts(Speed);
        LoadPlayer();
        // Points raised on the device only.
        Set(scene.Manager, "m_Percentage", 100f);

        // The device's 100 against the backend's 40 bans the player with this reason, gives no
        // item and requests quit.
        scene.Button("getGiftButton").onClick.Invoke();
        Assert.True(Until(() => Application.QuitRequested));
        JsonObject info = BackendInfo();
        Assert.Equal("true", (string)info["IsBanned"]);
        Assert.Equal("Fraud on Gift system!", (string)info["BanReason"]);
        Assert.Empty(BackendItems());
    }
}
