/*
 * Drives one animated menu popup per component. InitPopup logs an analytics event chosen by
 * popupType, starts first-time tutorials, hides the main menu buttons through the static Actions
 * delegates and slides the panel in. The button handlers slide the panel back out and start the
 * PopupAction coroutine. PopupAction waits for the stored slide tween to stop and then, depending
 * on the action, closes the panel, reopens another PopupManager found in the scene by its
 * popupType, loads a scene through a SceneLoadingManager, or quits. Showing and hiding both go
 * through DOTweenPopup, so the tween field holds the latest slide.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;


public  class PopupManager : MonoBehaviour
{
    #region Fields

    [Header("Scene Manager")]
    [SerializeField]
    private   GameObject              sceneManagerPrefab;
    /// <summary>
    /// Selects the branch taken in InitPopup, Cancel and PopupAction. Other PopupManagers look up
    /// their return target by this value and reopen the first component that matches it.
    /// </summary>
    public    POPUPTYPE               popupType;
    [SerializeField]
    private Image backGround;
    [SerializeField]
    public GameObject popupGO;
    /// <summary>
    /// Holds the last horizontal slide started by DOTweenPopup. PopupAction polls it so that its
    /// step runs only after that slide has finished.
    /// </summary>
    private   Tween                   tween;
    [SerializeField]
    private   Color                   popupColor;
    /// <summary>
    /// Static and shared by every instance. Listeners get the tint of the popup that opened last,
    /// or the default from SetDefaultColorMenu.
    /// </summary>
    public static Action<Color>       popupColor_Action;
    [SerializeField]
    private TutorialSettingsManager tutorialSettingsManager;
    [SerializeField]
    private TutorialPlayGameManager tutorialPlayGameManager;
    
    
    public enum POPUPTYPE
    {
      NONE,
      OPTIONS,
      RANKING,
      CUSTOMIZE_CHARACTER,
      EXIT_GAME,
      PLAY_GAME,
      MULTIPLAYER_SELECT_GAME,
      MULTIPLAYER_CREATEGAME,
      MULTIPLAYER_SEARCHGAME,
      RETURN_MENU,
      FACEBOOK_SETTINGS,        
      CHAT_INGAME,
      PLAYER_STATUS,
      TIPS,
      SINGLE_PLAYER_CREATE_GAME,
      MESSAGE_TO_US,
      GIFT,
      GLOBAL_CHAT

    }
    #endregion


    #region Public Methods
    /// <summary>
    /// Opens the popup. The switch holds only per-type side effects: analytics, first-time
    /// tutorials, and, for in-game popups, calling NeedToDisableGraphicsElements_Action with false,
    /// which Cancel undoes with true. Types without a case, such as NONE, MULTIPLAYER_SELECT_GAME
    /// and GLOBAL_CHAT, go straight to the shared opening steps below.
    /// </summary>
    public void InitPopup()
    {
      switch (this.popupType)
      {
        case POPUPTYPE.EXIT_GAME:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_EXIT);
          break;
        
        case POPUPTYPE.OPTIONS:
          if (!GameSettings.UserSawTutorialGameSettings)
          {
            // The flag is set before the tutorial starts, so the next opening of this popup skips
            // the tutorial.
            GameSettings.UserSawTutorialGameSettings = true;
            tutorialSettingsManager.gameObject.SetActive(true);
            tutorialSettingsManager.Init();
          }
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_SETTINGS);
          break;
        
        case POPUPTYPE.CUSTOMIZE_CHARACTER:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_AVATAR);
          break;

        case POPUPTYPE.RANKING:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_RANKING);
          break;

        case POPUPTYPE.PLAY_GAME:
          if (!GameSettings.UserSawTutorialPlayGame)
          {
            GameSettings.UserSawTutorialPlayGame = true;
            tutorialPlayGameManager.gameObject.SetActive(true);
            tutorialPlayGameManager.Init();
          }
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_PLAYGAME);
          break;
        
        case POPUPTYPE.MULTIPLAYER_CREATEGAME:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_MULTIPLAYER_CREATE);
          break;
        
        case POPUPTYPE.MULTIPLAYER_SEARCHGAME:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_MULTIPLAYER_SEARCH);
          break;
        
        case POPUPTYPE.PLAYER_STATUS:
          break;
        
        case POPUPTYPE.RETURN_MENU:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          break;
        
        case POPUPTYPE.FACEBOOK_SETTINGS:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          break;
        
        case POPUPTYPE.CHAT_INGAME:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          break;
        
        case POPUPTYPE.TIPS:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_TIPS);
          break;
        
        case POPUPTYPE.SINGLE_PLAYER_CREATE_GAME:
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_SINGLEPLAYER);
          break;

        case POPUPTYPE.MESSAGE_TO_US:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.ON_CLICK_SEND_MESSAGE_TO_US);
          break;
        
        case POPUPTYPE.GIFT:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(false);
          }
          break;
      }

      // Listeners recolour to this popup's tint before the panel appears.
      if (popupColor_Action != null)
      {
        popupColor_Action(popupColor);
      }

      // Swaps the main menu buttons for the buttons inside the popup, then activates the panel and
      // its background.
      CallHideMenuAction();
      CallShowMenuInsidePopupAction();
      popupGO.SetActive(true);
      backGround.enabled = true;
      // Slides in to local x 15 with rotation back to zero over 0.25 seconds. DOTweenPopup first
      // snaps the panel to x 1000 at -90 degrees.
      DOTweenPopup(15f, new Vector3(0f, 0f, 0f), 0.25f, true);
    }
    
    /// <summary>
    /// Moves popupGO along local X to posX and rotates it to rot, both over speed seconds. With
    /// showPopup true it first snaps the panel offscreen to x 1000, rotated -90 on Z, so every
    /// opening starts from the same pose. Closing passes false and 1000, so the panel slides back
    /// there from wherever it is. Only the move tween is stored and carries the completion shake.
    /// </summary>
    private void DOTweenPopup(float posX, Vector3 rot, float speed, bool showPopup)
    {
      if (showPopup)
      {
        popupGO.transform.localPosition = new Vector3(1000f, 0f, 0f);
        popupGO.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
      }
     
      popupGO.transform.DOLocalRotate(rot, speed);
      tween = popupGO.transform.DOLocalMoveX(posX, speed).OnComplete(DOTweenPopupComplete);
    }

    /// <summary>
    /// Runs after every slide, in or out: a 0.5 second shake of strength 2 around the position just
    /// reached.
    /// </summary>
    private void DOTweenPopupComplete()
    {
      popupGO.transform.DOShakePosition(0.5f, 2f);
    }

    /// <summary>
    /// The Call helpers invoke their static delegate only when something is subscribed, so having
    /// no listener is not an error.
    /// </summary>
    private void CallShowMenuInsidePopupAction()
    {
      if (Actions.showButtonPopup_Action != null)
      {
        Actions.showButtonPopup_Action();
      }
    }

    private void CallHideMenuAction()
    {
      if (Actions.hideButtonMenus_Action != null)
      {
        Actions.hideButtonMenus_Action();
      }
    }
    
    private void CallShowMenuAction()
    {
      if (Actions.showButtonMenus_Action != null)
      {
        Actions.showButtonMenus_Action();
      }
    }
    #endregion


    #region PopupButtons
    /// <summary>
    /// Does not slide out first. PopupAction reshows the panel for this action and waits for that
    /// slide. After the slide, none of its later branches match this action string, so the panel
    /// stays open.
    /// </summary>
    public void CancelConnectRoom()
    {
      StartCoroutine(PopupAction("CancelConnectRoom"));
      AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_RECONNECT);
    }

    private void SetDefaultColorMenu()
    {
      if (popupColor_Action != null)
      {
        // Color32 alpha 100 converts to about 0.39 as a Color, giving a translucent white.
        Color32 col = new Color32(255, 255, 255, 100);
        popupColor_Action(col);
      }
    }
    
    public void SeeBestPlayersRanking()
    {
      // PopupAction runs synchronously up to its first yield. Because of that, it checks tween
      // before the slide-out on the next line replaces it.
      StartCoroutine(PopupAction("Cancel"));
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      SetDefaultColorMenu();
    }

    /// <summary>
    /// Starts the slide-out first so that PopupAction's wait covers it. Top-level popups then
    /// close, restore the default tint and show the main menu buttons again. In-game popups also
    /// pass true to re-enable graphics elements. Nested multiplayer and single-player popups reopen
    /// their parent popup instead. PLAYER_STATUS and NONE only slide out.
    /// </summary>
    public void Cancel()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);

      switch (popupType)
      {
        case POPUPTYPE.OPTIONS:
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_SETTINGS);
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;
        
        case POPUPTYPE.RANKING:
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_RANKING);
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;
        
        case POPUPTYPE.CUSTOMIZE_CHARACTER:
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_AVATAR);
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;

        case POPUPTYPE.PLAY_GAME:
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_PLAYGAME);
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;
        
        case POPUPTYPE.EXIT_GAME:
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_EXIT);
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;
        
        case POPUPTYPE.RETURN_MENU:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          SetDefaultColorMenu();
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_RETURN_TO_MENU);
          CallShowMenuAction();
          break;
        
        // Return targets: the select-game popup and the single-player popup go back to PLAY_GAME,
        // the create and search popups go back to MULTIPLAYER_SELECT_GAME, and global chat goes
        // back to MULTIPLAYER_SEARCHGAME.
        case POPUPTYPE.MULTIPLAYER_SELECT_GAME:
          StartCoroutine(PopupAction("ReturnPlayGame"));
          break;
        
        case POPUPTYPE.MULTIPLAYER_CREATEGAME:
          StartCoroutine(PopupAction("ReturnSelectGame"));
          break;
        
        case POPUPTYPE.MULTIPLAYER_SEARCHGAME:
          StartCoroutine(PopupAction("ReturnSelectGame"));
          break;
        
        case POPUPTYPE.FACEBOOK_SETTINGS:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          StartCoroutine(PopupAction("Cancel"));
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;
        
        case POPUPTYPE.CHAT_INGAME:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          StartCoroutine(PopupAction("Cancel"));
          SetDefaultColorMenu();
          CallShowMenuAction();
          break;

        case POPUPTYPE.TIPS:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          SetDefaultColorMenu();
          CallShowMenuAction();
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_TIPS);
          break;
        
        case POPUPTYPE.SINGLE_PLAYER_CREATE_GAME:
          StartCoroutine(PopupAction("ReturnPlayGame"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_SINGLEPLAYER);
          break;
        
        case POPUPTYPE.MESSAGE_TO_US:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          SetDefaultColorMenu();
          CallShowMenuAction();
          StartCoroutine(PopupAction("Cancel"));
          AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_SEND_MESSAGE_TO_US);
          break;
        
        case POPUPTYPE.GIFT:
          if (Actions.NeedToDisableGraphicsElements_Action != null)
          {
            Actions.NeedToDisableGraphicsElements_Action(true);
          }
          SetDefaultColorMenu();
          CallShowMenuAction();
          StartCoroutine(PopupAction("Cancel"));
          break;
        
        case POPUPTYPE.GLOBAL_CHAT:
          StartCoroutine(PopupAction("ReturnSearchGame"));
          break;
      }
    }

    /// <summary>
    /// PopupAction loads the customize scene only when this popup's type is CUSTOMIZE_CHARACTER.
    /// For any other type the panel just slides out.
    /// </summary>
    public void ConfirmCustomizeCharacter()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("ConfirmCustomizeCharacter"));
      AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CONFIRM_AVATAR);
    }
    
    /// <summary>
    /// The "Confirm" action is acted on by PopupAction only for RETURN_MENU, which goes back to the
    /// principal menu, and for EXIT_GAME.
    /// </summary>
    public void ConfirmReturnToMenuCustomizeCharacter()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("Confirm"));
      AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CANCEL_RETURN_TO_MENU);
    }

    public void ConfirmExitGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("Confirm"));
    }

    /// <summary>
    /// This handler and the next few slide out and pass their own action name. PopupAction hides
    /// the panel only when the popup type matches the action, for example PlayMultiplayerGame on
    /// PLAY_GAME. OpenGlobalChat has no branch there.
    /// </summary>
    public void PlayMultiplayerGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("PlayMultiplayerGame"));
    }

    public void AddMultiplayerGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("AddMultiplayerGame"));
    }
    
    public void OpenGlobalChat()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("OpenGlobalChat"));
    }
    
    public void AddSinglePlayerGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("AddSinglePlayerGame"));
    }

    public void FindMultiplayerGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, -90f), 0.25f, false);
      StartCoroutine(PopupAction("FindMultiplayerGame"));
    }

    /// <summary>
    /// Slides out while keeping rotation at zero instead of -90. PopupAction has no branch for this
    /// action, so after the slide the panel stays active at x 1000.
    /// </summary>
    public void TryConnectOnMultiplayerGame()
    {
      DOTweenPopup(1000f, new Vector3(0f, 0f, 0f), 0.25f, false);
      StartCoroutine(PopupAction("TryConnectOnMultiplayerGame"));
      AnalyticsManager.OnClickButtonsMenus(AnalyticsManager.AppEventsTypes.CONNECT_MULTIPLAYER_ROOM);
    }
    #endregion


    #region PopupAction
    /// <summary>
    /// Action names are plain strings compared exactly, so a caller's spelling must match one of
    /// the checks below; unknown names do nothing after the wait. The checks are independent ifs
    /// run in sequence, and only "Cancel" ends the coroutine early.
    /// </summary>
    private IEnumerator PopupAction(string action)
    {
      //Only for reconnect popup
      if (action == "CancelConnectRoom")
      {
        popupGO.SetActive(true);
        DOTweenPopup(15f, new Vector3(0f, 0f, 0f), 0.25f, true);
        StopCoroutine(PopupAction(action));
      }
      
      // DOTween's IsPlaying turns false once the tween completes or is killed, so this loop
      // resumes one frame after the slide ends.
      while (tween.IsPlaying())
      {
        yield return null;
      }
      
      // FindObjectsOfType returns only components on active GameObjects, so a return target must
      // be on an active object to be found.
      PopupManager[] popupManagerArray = FindObjectsOfType(typeof(PopupManager)) as PopupManager[];
      List<PopupManager> popupManagerList = new List<PopupManager>(popupManagerArray);

      if (action == "ReturnPlayGame")
      {
        popupGO.SetActive(false);
        // Reopens the first PLAY_GAME popup found. If nothing matches, the array is empty and
        // indexing element 0 throws.
        popupManagerArray = popupManagerList.Select(x => x).Where(x => x.popupType == POPUPTYPE.PLAY_GAME).ToArray();
        popupManagerArray[0].InitPopup();
      }
      
      if (action == "ReturnSelectGame")
      {
        popupGO.SetActive(false);
        popupManagerArray = popupManagerList.Select(x => x).Where(x => x.popupType == POPUPTYPE.MULTIPLAYER_SELECT_GAME).ToArray();
        popupManagerArray[0].InitPopup();
      }
      
      if (action == "ReturnSearchGame")
      {
        popupGO.SetActive(false);
        popupManagerArray = popupManagerList.Select(x => x).Where(x => x.popupType == POPUPTYPE.MULTIPLAYER_SEARCHGAME).ToArray();
        popupManagerArray[0].InitPopup();
        // The search popup's own tint is broadcast when GLOBAL_CHAT returns to it.
        if (popupColor_Action != null)
        {
          popupColor_Action(popupManagerArray[0].popupColor);
        }
      }
      
      // Hides the panel and stops here, so no scene load or quit branch runs for a plain cancel.
      if (action == "Cancel")
      {
        popupGO.SetActive(false);
        yield break;
      }

      // Reuses a SceneLoadingManager already in the scene, or instantiates one from the prefab's
      // component. It then goes to the LOADING scene with CUSTOMIZE_CHARACTER queued next.
      if (popupType == POPUPTYPE.CUSTOMIZE_CHARACTER && action == "ConfirmCustomizeCharacter")
      {
        SceneLoadingManager sceneLoadingManager;
        if (!FindObjectOfType(typeof(SceneLoadingManager)))
        {
          sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
          sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        }

        sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.CUSTOMIZE_CHARACTER;
        sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
      }

      // Marks the player offline and sends close data before Application.Quit, which has no effect
      // inside the Unity editor.
      if (popupType == POPUPTYPE.EXIT_GAME && action == "Confirm")
      {
        Database.SetPlayerOfflineOnDatabase();
        AnalyticsManager.SendCloseAppData();
        Application.Quit();
      }
      
      if (popupType == POPUPTYPE.RETURN_MENU && action == "Confirm")
      {
        // Application.loadedLevelName is the active scene's name. Outside the customize scene, the
        // network session is disconnected before the loader returns to the principal menu.
        if (Application.loadedLevelName != "CUSTOMIZE_CHARACTER")
        {
          NetworkManager networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
          networkManager.Disconnect();
        }

        SceneLoadingManager sceneLoadingManager;
        if (!FindObjectOfType(typeof(SceneLoadingManager)))
        {
          sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
          sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        }

        sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
        sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.DEFAULT_THEME);
      }

      // Only the panel is hidden in these last branches; the tint and the menu buttons are left as
      // they are.
      if (popupType == POPUPTYPE.PLAY_GAME && action == "PlayMultiplayerGame")
      {
        popupGO.SetActive(false);
      }

      if (popupType == POPUPTYPE.SINGLE_PLAYER_CREATE_GAME && action == "AddSinglePlayerGame")
      {
        popupGO.SetActive(false);
      }

      if (popupType == POPUPTYPE.MULTIPLAYER_SELECT_GAME)
      {
        if (action == "AddMultiplayerGame")
        {
          popupGO.SetActive(false);
        }

        if (action == "FindMultiplayerGame")
        {
          popupGO.SetActive(false);
        }
      }
    }
    #endregion
}
