using System.Collections.Generic;
using System.Linq;
using Host;
using TMPro;
using UnityEngine;
using UnityEngine.Analytics;
using UnityEngine.EventSystems;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using UnityEngine.UI.Extensions;
using Xunit;

public class MenuTests : GameTest
{
    /// <summary>Every screen here runs its job without an exception logged by the engine.</summary>
    public MenuTests()
    {
        failOnLoggedErrors = true;
    }

    /// <summary>Runs frames until the loader has brought up LOADING; gives the loader that did it.</summary>
    static SceneLoadingManager LoaderAtLoading()
    {
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "LOADING", 1000));
        return Object.FindObjectOfType<SceneLoadingManager>();
    }

    [Theory]
    [InlineData("buttonLanguageBRA", SelectLanguageBomb.LanguageTypes.PORTUGUES, "CONFIRMA ESTE IDIOMA?", GameSettings.LanguageSettingTypes.PORTUGUESE, GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_BRA)]
    [InlineData("buttonLanguageENG", SelectLanguageBomb.LanguageTypes.ENGLISH, "CONFIRM THIS LANGUAGE?", GameSettings.LanguageSettingTypes.ENGLISH, GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_USA)]
    [InlineData("buttonLanguageFRE", SelectLanguageBomb.LanguageTypes.FRENCH, "CONFIRMER CETTE LANGUE?", GameSettings.LanguageSettingTypes.FRENCH, GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_ENG)]
    public void SelectLanguage_ConfirmedLanguage_IsKeptWithItsRegion_AndTheLoaderGoesToIntro(string button, SelectLanguageBomb.LanguageTypes bombType,
        string title, GameSettings.LanguageSettingTypes language, GameSettings.MasterServerRegionTypes region)
    {
        SelectLanguageManager manager = PlaceSelectLanguage(bombType, out SelectLanguageBomb bomb);
        GameObject dialog = Get<GameObject>(manager, "confirmLanguageBackground");

        Get<Button>(manager, button).onClick.Invoke();
        Assert.Equal(title, Get<TextMeshProUGUI>(manager, "confirmLanguageTitle").text);
        Assert.True(dialog.activeSelf);
        EngineHost.Step(20);
        Assert.InRange(dialog.GetComponent<RectTransform>().anchoredPosition.x, -10.5f, 10.5f);

        Get<Button>(manager, "buttonConfirmLanguage").onClick.Invoke();
        Assert.Equal(new[] { "DoExplodBomb" }, Get<Animator>(manager, "playerAnimator").Triggers);
        EngineHost.Step(30);
        Assert.True(Get<Transform>(bomb, "explosionWave").gameObject.activeSelf);
        Assert.False(dialog.activeSelf);

        SceneLoadingManager loader = LoaderAtLoading();
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.INTRO, loader.nextSceneToLoad);
        Assert.Equal(language.ToString(), PlayerPrefs.GetString("m_LanguageSettingType"));
        Assert.Equal(region, GameSettings.MasterServerRegionType);
    }

    [Fact]
    public void SelectLanguage_WhileTheDialogIsOpenNoOtherLanguageAnswers_AndCancelLetsTheUserChooseAgain()
    {
        SelectLanguageManager manager = PlaceSelectLanguage(SelectLanguageBomb.LanguageTypes.ENGLISH, out _);
        GameObject dialog = Get<GameObject>(manager, "confirmLanguageBackground");
        TextMeshProUGUI title = Get<TextMeshProUGUI>(manager, "confirmLanguageTitle");
        void Tap(string button) => Get<Button>(manager, button).onClick.Invoke();

        Tap("buttonLanguageENG");
        // Confirm answers only once the dialog has slid in; no other language answers while it is open.
        Tap("buttonConfirmLanguage");
        Tap("buttonLanguageFRE");
        EngineHost.Step(20);
        Tap("buttonLanguageSPA");
        Tap("buttonLanguageBRA");
        Assert.Equal("CONFIRM THIS LANGUAGE?", title.text);
        Assert.Equal(GameSettings.LanguageSettingTypes.ENGLISH, GameSettings.LanguageSettingType);
        Assert.Empty(Get<Animator>(manager, "playerAnimator").Triggers);

        Tap("buttonCancelLanguage");
        // Confirm no longer answers while the dialog slides away.
        Tap("buttonConfirmLanguage");
        EngineHost.Step(20);
        Assert.False(dialog.activeSelf);
        Assert.Empty(Get<Animator>(manager, "playerAnimator").Triggers);
        Tap("buttonLanguageSPA");
        Assert.True(dialog.activeSelf);
        Assert.Equal("CONFIRME ESTE IDIOMA?", title.text);
        Assert.Equal("SPAINISH", PlayerPrefs.GetString("m_LanguageSettingType"));
    }

    SelectLanguageManager PlaceSelectLanguage(SelectLanguageBomb.LanguageTypes bombType, out SelectLanguageBomb bomb)
    {
        bomb = Place<SelectLanguageBomb>();
        bomb.LanguageType = bombType;
        Get<Transform>(bomb, "explosionWave").gameObject.AddComponent<MeshRenderer>();
        Get<Transform>(bomb, "explosionWave").gameObject.SetActive(false);
        bomb.gameObject.SetActive(true);

        SelectLanguageManager manager = Place<SelectLanguageManager>();
        Set(manager, "sceneManagerPrefab", LoaderPrefab());
        GameObject dialog = Get<GameObject>(manager, "confirmLanguageBackground");
        dialog.AddComponent<RectTransform>().anchoredPosition = new Vector2(1000f, 0f);
        dialog.SetActive(false);
        manager.gameObject.SetActive(true);
        EngineHost.Step(1);
        return manager;
    }

    [Fact]
    public void Intro_TouchToContinue_FadesTheMusic_AndTheLoaderGoesToThePrincipalMenu()
    {
        AudioGameplayManager audio = Place<AudioGameplayManager>();
        audio.gameObject.SetActive(true);
        IntroMenuManager intro = Place<IntroMenuManager>();
        Set(intro, "sceneManagerPrefab", LoaderPrefab());
        GameObject eventSystem = Get<GameObject>(intro, "eventSystem");
        eventSystem.SetActive(false);
        intro.gameObject.SetActive(true);

        EngineHost.Step(101);
        Assert.True(eventSystem.activeSelf);
        Button screen = Get<Button>(intro, "touchOnScreenButton");
        screen.onClick.Invoke();
        Assert.False(screen.interactable);
        EngineHost.Step(25);
        Assert.Equal(0f, audio.audioSourceMusic.volume, 3);

        SceneLoadingManager loader = LoaderAtLoading();
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU, loader.nextSceneToLoad);
    }

    static AudioGameplayManager PlaceAudio()
    {
        AudioGameplayManager audio = Place<AudioGameplayManager>();
        audio.gameObject.SetActive(true);
        return audio;
    }

    /// <summary>The main menu scene: its manager, the camera it drifts, the music and its first-time tutorial.</summary>
    static PrincipalMenuManager PlacePrincipalMenu()
    {
        new GameObject("Main Camera").tag = "MainCamera";
        PrincipalMenuManager menu = Place<PrincipalMenuManager>();
        EngineHost.LoadSerializedFields(Get<AudioGameplayManager>(menu, "audioGameplayManager"));
        TutorialManager tutorial = Get<TutorialManager>(menu, "tutorialManager");
        tutorial.gameObject.SetActive(false);
        EngineHost.LoadSerializedFields(tutorial);
        Set(tutorial, "stepsPrincipalMenuFinished", new bool[10]);
        Set(tutorial, "handColorsPrincipalMenu", Enumerable.Repeat(Color.white, 9).ToArray());
        Get<TextMeshProUGUI>(tutorial, "touchToContinueText").gameObject.AddComponent<Button>();
        menu.gameObject.SetActive(true);
        return menu;
    }

    [Theory]
    [InlineData(true, "1.0", true)]
    [InlineData(true, "0.9", false)]
    [InlineData(false, "0.9", true)]
    public void MainMenu_Boot_EnablesPlayForThisVersionOrWithoutServer_ElseShowsTheStoreButton(bool serverUp, string appVersion, bool canPlay)
    {
        if (serverUp)
        {
            StartBackend();
        }
        Application.version = appVersion;
        PrincipalMenuManager menu = PlacePrincipalMenu();
        Button play = Get<Button>(menu, "buttonPlayGame"), store = Get<Button>(menu, "playStoreButton");
        Assert.False(play.interactable);

        Assert.True(EngineHost.RunUntil(() => Database.CallBackDatabaseGetInitialGameInformationsType != Database.CallBackDatabaseGetInitialGameInformationsTypes.NONE, 1000));
        EngineHost.Step(1);
        Assert.Equal(serverUp ? Database.CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_OK : Database.CallBackDatabaseGetInitialGameInformationsTypes.FAILED_TO_CONNECT,
            Database.CallBackDatabaseGetInitialGameInformationsType);
        Assert.Equal(canPlay, play.interactable);
        Assert.Equal(canPlay, play.gameObject.activeSelf);
        Assert.Equal(!canPlay, store.gameObject.activeSelf);
        store.onClick.Invoke();
        Assert.Contains("play.google.com/store/apps/details", Application.OpenedUrls.Single());
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void PrincipalMenuTutorial_ShowsTheFirstTime_AndItsFlagKeepsItHidden(bool sawBefore)
    {
        if (sawBefore)
        {
            PlayerPrefs.SetString("m_UserSawTutorialPrincipalMenu", "True");
        }
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        PrincipalMenuManager menu = PlacePrincipalMenu();
        TutorialManager tutorial = Get<TutorialManager>(menu, "tutorialManager");
        EngineHost.Step(60);
        Assert.Equal(!sawBefore, tutorial.gameObject.activeSelf);
        Assert.Equal("True", PlayerPrefs.GetString("m_UserSawTutorialPrincipalMenu"));
        if (sawBefore)
        {
            return;
        }

        TextMeshProUGUI text = Get<TextMeshProUGUI>(tutorial, "principalText");
        Assert.Equal(Languages.TutorialThankYouDownloadGameText_Return(), text.text);
        EngineHost.Step(30);
        tutorial.TouchToContinue();
        EngineHost.Step(20);
        Assert.Equal(Languages.TutorialWeWillShowAllFeaturesText_Return(), text.text);

        Get<Button>(tutorial, "exitTutorialButton").onClick.Invoke();
        Assert.False(text.gameObject.activeSelf);
        EngineHost.Step(30);
        Assert.False(tutorial.gameObject.activeSelf);
    }

    /// <summary>A first-time tutorial as its popup holds it: inactive, its steps and touch-to-continue button set.</summary>
    static T LoadTutorial<T>(T tutorial, int steps) where T : MonoBehaviour
    {
        tutorial.gameObject.SetActive(false);
        EngineHost.LoadSerializedFields(tutorial);
        Set(tutorial, "stepsSettingsFinished", new bool[steps]);
        Get<TextMeshProUGUI>(tutorial, "touchToContinueText").gameObject.AddComponent<Button>();
        return tutorial;
    }

    static PopupManager PlacePopup(PopupManager.POPUPTYPE type)
    {
        PopupManager popup = Place<PopupManager>(type.ToString());
        popup.popupType = type;
        Set(popup, "sceneManagerPrefab", LoaderPrefab());
        Set(popup, "popupColor", new Color(0.2f, 0.4f, 0.6f, 1f));
        LoadTutorial(Get<TutorialSettingsManager>(popup, "tutorialSettingsManager"), 13);
        TutorialPlayGameManager playTutorial = LoadTutorial(Get<TutorialPlayGameManager>(popup, "tutorialPlayGameManager"), 13);
        Get<NetworkRoom>(playTutorial, "networkRoomToTutorial").gameObject.SetActive(false);
        popup.popupGO.SetActive(false);
        popup.gameObject.SetActive(true);
        return popup;
    }

    [Fact]
    public void Popups_OpenAndCancelSlideThePopup_AndConfirmingExitQuitsTheGame()
    {
        List<Color> tints = new List<Color>();
        List<string> menu = new List<string>();
        PopupManager.popupColor_Action += tints.Add;
        Actions.hideButtonMenus_Action += () => menu.Add("hide");
        Actions.showButtonMenus_Action += () => menu.Add("show");
        PopupManager exit = PlacePopup(PopupManager.POPUPTYPE.EXIT_GAME);

        exit.InitPopup();
        Assert.True(exit.popupGO.activeSelf);
        Assert.True(Get<Image>(exit, "backGround").enabled);
        EngineHost.Step(40);
        Assert.Equal(15f, exit.popupGO.transform.localPosition.x, 3);
        Assert.Equal(0f, exit.popupGO.transform.localEulerAngles.z, 1);

        exit.Cancel();
        EngineHost.Step(14);
        Assert.False(exit.popupGO.activeSelf);
        EngineHost.Step(26);
        Assert.Equal(1000f, exit.popupGO.transform.localPosition.x, 3);
        Assert.Equal(new[] { "hide", "show" }, menu);
        Assert.Equal(new[] { new Color(0.2f, 0.4f, 0.6f, 1f), (Color)new Color32(255, 255, 255, 100) }, tints);

        exit.InitPopup();
        EngineHost.Step(13);
        exit.ConfirmExitGame();
        Assert.False(Application.QuitRequested);
        EngineHost.Step(14);
        Assert.True(Application.QuitRequested);
        Assert.Equal(new[] { "ON_CLICK_EXIT", "CANCEL_EXIT", "ON_CLICK_EXIT", "APP_CLOSED_EVENT" }, Analytics.Events.Select(e => e.Key));
    }

    [Fact]
    public void Popups_ConfirmingReturnToMenu_LeavesTheRoom_AndTheLoaderGoesToThePrincipalMenu()
    {
        List<bool> graphics = new List<bool>();
        Actions.NeedToDisableGraphicsElements_Action += graphics.Add;
        // The round's network manager (its prefabs stay assets, out of the scene).
        new GameObject("NetworkManager").AddComponent<NetworkManager>();
        Network.InitializeServer(4, 25000, false);
        PopupManager popup = PlacePopup(PopupManager.POPUPTYPE.RETURN_MENU);

        popup.InitPopup();
        Assert.Equal(new[] { false }, graphics);
        EngineHost.Step(13);
        popup.ConfirmReturnToMenuCustomizeCharacter();
        EngineHost.Step(14);
        Assert.False(Network.isServer);

        SceneLoadingManager loader = LoaderAtLoading();
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU, loader.nextSceneToLoad);
        Assert.Equal(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME, TutorialLoadingManager.TutorialType);
    }

    [Fact]
    public void Popups_CancellingASetupScreen_StepsBackToThePopupBeforeIt()
    {
        PlayerPrefs.SetString("m_UserSawTutorialPlayGame", "True");
        PopupManager play = PlacePopup(PopupManager.POPUPTYPE.PLAY_GAME);
        PopupManager single = PlacePopup(PopupManager.POPUPTYPE.SINGLE_PLAYER_CREATE_GAME);

        play.InitPopup();
        EngineHost.Step(40);
        play.PlayMultiplayerGame();
        single.InitPopup();
        EngineHost.Step(14);
        Assert.False(play.popupGO.activeSelf);
        Assert.True(single.popupGO.activeSelf);

        EngineHost.Step(30);
        single.Cancel();
        EngineHost.Step(14);
        Assert.False(single.popupGO.activeSelf);
        Assert.True(play.popupGO.activeSelf);
        EngineHost.Step(40);
        Assert.Equal(15f, play.popupGO.transform.localPosition.x, 3);
        Assert.False(Get<TutorialPlayGameManager>(play, "tutorialPlayGameManager").gameObject.activeSelf);
    }

    [Theory]
    [InlineData(PopupManager.POPUPTYPE.OPTIONS, "tutorialSettingsManager", "m_UserSawTutorialGameSettings", false)]
    [InlineData(PopupManager.POPUPTYPE.OPTIONS, "tutorialSettingsManager", "m_UserSawTutorialGameSettings", true)]
    [InlineData(PopupManager.POPUPTYPE.PLAY_GAME, "tutorialPlayGameManager", "m_UserSawTutorialPlayGame", false)]
    [InlineData(PopupManager.POPUPTYPE.PLAY_GAME, "tutorialPlayGameManager", "m_UserSawTutorialPlayGame", true)]
    public void PopupTutorials_ShowTheFirstTimeThePopupOpens_AndTheirFlagKeepsThemHidden(PopupManager.POPUPTYPE type, string field, string flag, bool sawBefore)
    {
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        if (sawBefore)
        {
            PlayerPrefs.SetString(flag, "True");
        }
        PopupManager popup = PlacePopup(type);
        MonoBehaviour tutorial = Get<MonoBehaviour>(popup, field);

        popup.InitPopup();
        Assert.Equal(!sawBefore, tutorial.gameObject.activeSelf);
        Assert.Equal("True", PlayerPrefs.GetString(flag));
        if (sawBefore)
        {
            return;
        }
        TextMeshProUGUI text = Get<TextMeshProUGUI>(tutorial, "principalText");
        Assert.Equal(type == PopupManager.POPUPTYPE.OPTIONS ? Languages.TutorialSettingsThisIsPopupSettingsText_Return() : Languages.TutorialPlayGameThisIsYourPopupPlayText_Return(), text.text);
        EngineHost.Step(30);
        tutorial.SendMessage("TouchToContinue");
        EngineHost.Step(20);
        Assert.Equal(type == PopupManager.POPUPTYPE.OPTIONS ? Languages.TutorialSettingsWeWillShowText_Return() : Languages.TutorialPlayGameThereisTwoOptionsLocalAndMultiplayerText_Return(), text.text);

        Get<Button>(tutorial, "exitTutorialButton").onClick.Invoke();
        EngineHost.Step(30);
        Assert.False(tutorial.gameObject.activeSelf);
    }

    [Theory]
    [InlineData(false)]
    [InlineData(true)]
    public void RankingTutorial_ShowsTheFirstTimeTheRankingOpens_AndItsFlagKeepsItHidden(bool sawBefore)
    {
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        if (sawBefore)
        {
            PlayerPrefs.SetString("m_UserSawTutorialRanking", "True");
        }
        RankingManager ranking = Place<RankingManager>();
        TutorialRankingManager tutorial = LoadTutorial(Get<TutorialRankingManager>(ranking, "tutorialRankingManager"), 5);
        ranking.gameObject.SetActive(true);

        ranking.Init();
        Assert.Equal(!sawBefore, tutorial.gameObject.activeSelf);
        Assert.Equal("True", PlayerPrefs.GetString("m_UserSawTutorialRanking"));
        if (!sawBefore)
        {
            Assert.Equal(Languages.TutorialRankingThisIsYourPopupRankingText_Return(), Get<TextMeshProUGUI>(tutorial, "principalText").text);
            EngineHost.Step(30);
            Assert.True(Get<TextMeshProUGUI>(tutorial, "touchToContinueText").GetComponent<Button>().interactable);
        }
    }

    [Fact]
    public void Settings_EachControl_ChangesAndKeepsItsSetting_AndTheEngineTakesItsEffect()
    {
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        int fpsChanges = 0;
        GameSettings.OnFPSSettingsChange_Action += () => fpsChanges++;
        SettingsManager settings = Place<SettingsManager>();
        foreach (string text in new[] { "graphicsText", "gamePerformanceQualityText", "languageText", "joystickText", "joystickHandText" })
        {
            Get<TextMeshProUGUI>(settings, text).gameObject.AddComponent<Button>();
        }
        GameObject[] joystick = Enumerable.Range(0, 6).Select(i => new GameObject("joystick" + i, typeof(RectTransform))).ToArray();
        Set(settings, "joystickObjects", joystick);
        Set(settings, "textTitleColors", new[] { Color.yellow, Color.gray });
        settings.gameObject.SetActive(true);
        EngineHost.Step(1);
        TextMeshProUGUI graphics = Get<TextMeshProUGUI>(settings, "graphicsText"), language = Get<TextMeshProUGUI>(settings, "languageText");
        Assert.Equal(Languages.GraphicsSettingsText_Return() + Languages.UltraText_Return(), graphics.text);
        Assert.True(Get<Toggle>(settings, "enableSoundToggle").isOn);
        Assert.False(Get<Toggle>(settings, "bloomEffectToggle").isOn);

        void Tap(string control) => EventSystemStandIn.Click(Get<Component>(settings, control).gameObject);
        Tap("graphicsText");
        Tap("gamePerformanceQualityText");
        foreach (string toggle in new[] { "bloomEffectToggle", "showFpsToggle", "enableSoundToggle", "ultraShadersToggle", "shadowsToggle", "shockWaveToggle" })
        {
            Tap(toggle);
        }
        Tap("joystickText");
        Tap("joystickHandText");
        Tap("languageText");

        Assert.Equal(Languages.GraphicsSettingsText_Return() + Languages.LowText_Return(), graphics.text);
        Assert.Equal(new Dictionary<string, string>
        {
            ["m_LanguageSettingType"] = "FRENCH",
            ["m_GraphicsSettingsType"] = "LOW",
            ["m_GamePerformanceSettingsType"] = "MEDIUM",
            ["m_BloomEffectSettingsType"] = "USE_BLOOM",
            ["m_ShowFPSSettingsType"] = "SHOW_FPS",
            ["m_EnableSoundSettingsType"] = "NOT_USE_SOUND",
            ["m_UltraShadersSettingsType"] = "NOT_USE_ULTRA_SHADERS",
            ["m_ShadowsSettingsType"] = "NOT_USE_SHADOWS",
            ["m_ShockwaveEffectSettingsType"] = "USE_SHOCKWAVE_EFFECT",
            ["m_MovementJoystickSettingsType"] = "ANALOG_MOVEMENT_FREE",
            ["m_JoystickHandSettingsType"] = "LEFT_HANDED",
        }, PlayerPrefs.Store.ToDictionary(p => p.Key, p => p.Value.ToString()));
        Assert.Equal(0, QualitySettings.GetQualityLevel());
        Assert.Equal(44, Application.targetFrameRate);
        Assert.Equal(0f, AudioListener.volume);
        Assert.Equal(1, fpsChanges);
        // The language applies at once: every label is written again in French.
        Assert.Equal(Languages.LanguageSettingsText_Return() + "FRENCH", language.text);
        Assert.StartsWith(Languages.GraphicsSettingsText_Return(), graphics.text);
        Assert.NotEqual(GameSettings.LanguageSettingTypes.ENGLISH, GameSettings.LanguageSettingType);

        EngineHost.Step(30);
        Assert.Equal(170f, joystick[0].GetComponent<RectTransform>().anchoredPosition.x, 1);
        Assert.Equal(-170f, joystick[3].GetComponent<RectTransform>().anchoredPosition.x, 1);
        HorizontalScrollSnap pages = Get<HorizontalScrollSnap>(settings, "horizontalScrollSnap");
        pages.GoToScreen(2);
        Assert.Equal(Color.yellow, Get<TextMeshProUGUI>(settings, "joytickSettingsText").color);
        Assert.Equal(Color.gray, Get<TextMeshProUGUI>(settings, "gameSettingsText").color);
    }

    [Fact]
    public void Settings_CycleThroughTheirValues_AndWrapAround()
    {
        PlayerPrefs.SetString("m_LanguageSettingType", "SPAINISH");
        PlayerPrefs.SetString("m_MovementJoystickSettingsType", "ARROWS_MOVEMENT");
        SettingsManager settings = Place<SettingsManager>();
        foreach (string text in new[] { "graphicsText", "gamePerformanceQualityText", "languageText", "joystickText", "joystickHandText" })
        {
            Get<TextMeshProUGUI>(settings, text).gameObject.AddComponent<Button>();
        }
        GameObject[] joystick = Enumerable.Range(0, 6).Select(i => new GameObject("joystick" + i, typeof(RectTransform))).ToArray();
        Set(settings, "joystickObjects", joystick);
        settings.gameObject.SetActive(true);
        EngineHost.Step(1);
        Assert.False(joystick[0].activeSelf);
        Assert.True(joystick[1].activeSelf);

        settings.OnManipulateGameSettings(SettingsManager.ManipulateGameSettingsTypes.LANGUAGE_SETTINGS);
        Assert.Equal(GameSettings.LanguageSettingTypes.PORTUGUESE, GameSettings.LanguageSettingType);
        Get<TextMeshProUGUI>(settings, "joystickText").GetComponent<Button>().onClick.Invoke();
        Assert.Equal(GameSettings.MovementJoystickSettingsTypes.ANALOG_MOVEMENT_BLOCKED_ANGLES, GameSettings.MovementJoystickSettingsType);
        Assert.True(joystick[0].activeSelf);
        Assert.False(joystick[1].activeSelf);
        // The first preview moves the stick up, then down, a step a second.
        EngineHost.Step(10);
        Assert.Equal(20f, joystick[2].GetComponent<RectTransform>().anchoredPosition.y, 1);
        EngineHost.Step(50);
        Assert.Equal(-20f, joystick[2].GetComponent<RectTransform>().anchoredPosition.y, 1);
        for (int i = 0; i < 4; i++)
        {
            settings.OnManipulateGameSettings(SettingsManager.ManipulateGameSettingsTypes.GRAPHICS);
        }
        Assert.Equal(GameSettings.GraphicsSettingsTypes.ULTRA, GameSettings.GraphicsSettingsType);
        Assert.Equal(3, QualitySettings.GetQualityLevel());
    }

    [Fact]
    public void SinglePlayer_TheSwipedMapAndPlayerCount_StartThatMapsRoundThroughTheLoader()
    {
        GameObject camera = new GameObject("Main Camera", typeof(Camera), typeof(AudioSource)) { tag = "MainCamera" };
        PlaceAudio();
        SinglePlayerCreateGame setup = Place<SinglePlayerCreateGame>();
        Set(setup, "sceneManagerPrefab", LoaderPrefab());
        EngineHost.LoadSerializedFields(setup.networkMapElement);
        Set(setup.networkMapElement, "maps", Enumerable.Range(0, 6).Select(i => new Sprite { name = "map" + i }).ToArray());
        HandlerUI miniature = Place<HandlerUI>();
        miniature.Type = HandlerUI.Types.MAP_MINIATURE_SINGLE_PLAYER;
        miniature.gameObject.SetActive(true);
        setup.gameObject.SetActive(true);
        EngineHost.Step(1);
        Assert.EndsWith("4", setup.maxPlayersText.text);

        PointerEventData finger = EventSystemStandIn.PointerDown(miniature.gameObject, new Vector2(400f, 300f));
        EventSystemStandIn.Drag(finger, new Vector2(600f, 300f), miniature.gameObject);
        EventSystemStandIn.Drag(finger, new Vector2(700f, 300f), miniature.gameObject);
        EventSystemStandIn.PointerUp(finger);
        Assert.Equal(SinglePlayerCreateGame.MAP.FARM_TOON, setup.map);
        Assert.Equal("map1", setup.networkMapElement.image.sprite.name);
        Assert.Single(camera.GetComponent<AudioSource>().OneShots);
        setup.SetMaxPlayers();
        Assert.EndsWith("1", setup.maxPlayersText.text);

        Button create = Get<Button>(setup, "createButton");
        create.onClick.Invoke();
        Assert.False(create.interactable);
        Assert.Equal(2, GameContext.maxPlayersSinglePlayer);
        SceneLoadingManager loader = LoaderAtLoading();
        Assert.Equal(SceneLoadingManager.NextSceneToLoad.BOMBER_BATTLE_SINGLEPLAYER_ROUND_1, loader.nextSceneToLoad);
        loader.NextSceneInit();
        Assert.True(EngineHost.RunUntil(() => SceneManager.GetActiveScene().name == "BOMBER_BATTLE_SINGLEPLAYER_ROUND_1", 200));
        Assert.Equal("START_SINGLEPLAYER_ROOM", Analytics.Events.Last().Key);
    }

    [Fact]
    public void SinglePlayer_MapsAndPlayerCounts_WrapAroundAtTheirEnds()
    {
        SinglePlayerCreateGame setup = Place<SinglePlayerCreateGame>();
        EngineHost.LoadSerializedFields(setup.networkMapElement);
        Set(setup.networkMapElement, "maps", Enumerable.Range(0, 6).Select(i => new Sprite()).ToArray());
        setup.gameObject.SetActive(true);
        EngineHost.Step(1);

        setup.SetMap(false);
        Assert.Equal(SinglePlayerCreateGame.MAP.CLASSIC_BOMBER, setup.map);
        setup.SetMap(true);
        Assert.Equal(SinglePlayerCreateGame.MAP.BLOCKS_BLUE, setup.map);
        // While the miniature is hidden, a swipe does not step through the maps.
        setup.networkMapElement.gameObject.SetActive(false);
        setup.SetMap(true);
        Assert.Equal(SinglePlayerCreateGame.MAP.BLOCKS_BLUE, setup.map);

        Assert.Equal(5, setup.maxPlayers);
        setup.SetMaxPlayers();
        setup.SetMaxPlayers();
        Assert.Equal(3, setup.maxPlayers);
    }
}
