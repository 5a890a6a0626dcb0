/*
 * Runs the create-room screen: it loads the last settings from GameContext, shows them with labels
 * in the current language, and lets the player edit the room name, password, map and player count.
 * One shared InputField serves both text edits, so each edit method first clears the field's
 * listeners before adding its own. Creating a room takes two steps: the first pass only slides in
 * a UDP port notice, and a later pass writes the settings back to GameContext, saves them and
 * starts a private server through NetworkManager.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

using DG.Tweening;

public class NetworkManagerCreateGame : MonoBehaviour
{
    /// <summary>
    /// Set on every keystroke by SetRoomName and from the displayed text in OnEditFinish, and
    /// copied to GameContext in CreateGame.
    /// </summary>
    public string roomName;
    [SerializeField]
    string password;

    /// <summary>
    /// Records which of the two text edits owns the shared InputField, so OnEditFinish knows which
    /// field to commit.
    /// </summary>
    public enum InputFieldCurrentEditTypes
    {
        ROOM_NAME,
        PASSWORD,
    }
    public InputFieldCurrentEditTypes InputFieldCurrentEditType;

    public enum MAP
    {
        BLOCKS_BLUE, //0
        FARM_TOON, //1
        POLAR_TREES, //2
        GARDEN_MUSHROOM, //3
        CLASSIC_KART, //4
        CLASSIC_BOMBER, //5
        BLOCKS_PINK, //6
        FARM_RAIN //7
    }

    public MAP map;

    /// <summary>
    /// Stored as a value that is shown one higher than it is: SetMaxPlayers keeps it in 1..4, and
    /// the label shows 2..5.
    /// </summary>
    public int maxPlayers = 1;

    public TextMeshProUGUI roomNameText;
    public TextMeshProUGUI maxPlayersText;
    public TextMeshProUGUI mapText;
    public TextMeshProUGUI passwordText;

    [SerializeField]
    Button createButton;

    public InputField inputField;

    public NetworkManager networkManager;

    void Start ()
    {
        // Subscribed to a static event so the labels are rebuilt when the language changes;
        // OnDestroy removes the handler.
        GameSettings.ChangeLanguage_Action += GetGameContext;

        networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
        GetGameContext();
    }

    void OnDestroy ()
    {
        GameSettings.ChangeLanguage_Action -= GetGameContext;
    }

    /// <summary>
    /// Rebuilds every label from GameContext and copies its values into the local fields, so it
    /// works both on first load and after a language switch.
    /// </summary>
    void GetGameContext ()
    {
        if (PlayerPrefs.HasKey("LastRoomName"))
            roomNameText.text = Languages.RoomNameCreateText_Return() + GameContext.roomName;
        else roomNameText.text = Languages.RoomNameCreateText_Return() + Languages.TouchHereCreateText_Return();

        roomName = GameContext.roomName;
        password = GameContext.password;
        maxPlayers = GameContext.maxPlayers;
        // The label depends on the stored value: 4 shows 5 (4 + 1), while 5 shows 4 (5 - 1); 1 to
        // 4 show 2 to 5, the same as SetMaxPlayers.
        maxPlayersText.text = (maxPlayers >= 5) ? (Languages.MaxPlayersCreateText_Return() + ((maxPlayers - 1).ToString())) : Languages.MaxPlayersCreateText_Return() + ((maxPlayers + 1).ToString());
        map = (MAP)GameContext.map;
        mapText.text = Languages.MapCreateText_Return() + map.ToString();
        networkMapElement.ShowMap((int)map);

        // The password is never shown. It is masked with one '*' per character, so a 4-digit
        // password shows the label plus "****".
        if (!string.IsNullOrEmpty(GameContext.password))
        {
            passwordText.text = Languages.PasswordCreateText_Return();
            for (int i = 0; i < GameContext.password.Length; i++)
            {
                passwordText.text += "*";
            }
        }
        else passwordText.text = Languages.PasswordCreateText_Return() + Languages.TouchHereCreateText_Return();
    }

    /// <summary>
    /// Room names are limited to 12 alphanumeric characters and update the label on every keystroke
    /// through SetRoomName.
    /// </summary>
    public void EditRoomName ()
    {
        InputFieldCurrentEditType = InputFieldCurrentEditTypes.ROOM_NAME;
        // Removing both listener lists first stops a handler left by the password edit from firing
        // on this field.
        inputField.onValueChanged.RemoveAllListeners();
        inputField.onEndEdit.RemoveAllListeners();

        roomNameText.text = Languages.RoomNameCreateText_Return() + string.Empty;
        inputField.text = string.Empty;
        inputField.characterLimit = 12;
        inputField.contentType = InputField.ContentType.Alphanumeric;
        inputField.ActivateInputField();
        inputField.Select();
        inputField.onValueChanged.AddListener((string a) => { SetRoomName(); });
    }

    /// <summary>
    /// Passwords are limited to 8 digits and are applied once on end of edit, not per keystroke.
    /// </summary>
    public void EditRoomPassword ()
    {
        InputFieldCurrentEditType = InputFieldCurrentEditTypes.PASSWORD;
        inputField.onValueChanged.RemoveAllListeners();
        inputField.onEndEdit.RemoveAllListeners();

        passwordText.text = Languages.PasswordCreateText_Return() + string.Empty;
        inputField.text = string.Empty;
        inputField.characterLimit = 8;
        inputField.contentType = InputField.ContentType.IntegerNumber;
        inputField.ActivateInputField();
        inputField.Select();
        inputField.onEndEdit.AddListener((string a) => { SetRoomPassword(); });
    }

    /// <summary>
    /// Commits or resets the field that is being edited. An empty room name clears roomName and
    /// puts back the "touch here" prompt.
    /// </summary>
    public void OnEditFinish ()
    {
        switch (InputFieldCurrentEditType)
        {
            case InputFieldCurrentEditTypes.ROOM_NAME:
                if (inputField.text.Length > 0)
                {
                    // The room name is read back from the label by removing the language prefix,
                    // so it holds the upper-cased text that SetRoomName wrote.
                    roomName = roomNameText.text.Replace(Languages.RoomNameCreateText_Return(), string.Empty);
                }
                else
                {
                    roomName = string.Empty;
                    roomNameText.text = Languages.RoomNameCreateText_Return() + Languages.TouchHereCreateText_Return();
                }
                break;
            case InputFieldCurrentEditTypes.PASSWORD:
                if (inputField.text.Length > 0)
                {
                    password = string.Empty;
                }
                else
                {
                    passwordText.text = Languages.PasswordCreateText_Return() + Languages.TouchHereCreateText_Return();
                }
                break;
        }
    }

    void SetRoomPassword ()
    {
        if (inputField.text.Length > 0)
        {
            // EditRoomPassword has already reset passwordText to the bare label, so the loop below
            // appends one '*' per typed digit.
            password = inputField.text.Replace(Languages.PasswordCreateText_Return(), string.Empty);

            for (int i = 0; i < inputField.text.Length; i++)
            {
                passwordText.text += "*";
            }
        }
        else
        {
            password = string.Empty;
        }
    }

    void SetRoomName ()
    {
        roomNameText.text = Languages.RoomNameCreateText_Return() + inputField.text.ToUpper();
        roomName = roomNameText.text;
    }

    /// <summary>
    /// Steps through the MAP values in a circle. A right swipe past FARM_RAIN wraps to BLOCKS_BLUE,
    /// and a left swipe from BLOCKS_BLUE wraps to FARM_RAIN (8 - 1 = 7). Steps inside the range
    /// only move while the map preview object is active.
    /// </summary>
    public void SetMap (bool isSwipeRight)
    {
        if (isSwipeRight)
        {
            if ((int)map < System.Enum.GetValues(typeof(MAP)).Length - 1)
            {
                if (networkMapElement.gameObject.activeSelf) map += 1;
            }
            else
            {
                map = MAP.BLOCKS_BLUE;
            }
        }
        else
        {
            // Length minus Length is 0, so this test is map > 0.
            if ((int)map > System.Enum.GetValues(typeof(MAP)).Length - System.Enum.GetValues(typeof(MAP)).Length)
            {
                if (networkMapElement.gameObject.activeSelf) map -= 1;
            }
            else
            {
                map = (MAP)(System.Enum.GetValues(typeof(MAP)).Length - 1);
            }
        }

        mapText.text = Languages.MapCreateText_Return() + map.ToString();
        networkMapElement.ShowMap((int)map);
    }

    /// <summary>
    /// Cycles 1, 2, 3, 4, then back to 1. For example, 4 becomes 1 and the label reads 2.
    /// </summary>
    public void SetMaxPlayers ()
    {
        if (maxPlayers < 4)
        {
            maxPlayers += 1;
        }
        else
        {
            maxPlayers = 1;
        }

        maxPlayersText.text = Languages.MaxPlayersCreateText_Return() + ((maxPlayers + 1).ToString());
    }

    /// <summary>
    /// Static, so it stays set for every instance until the app restarts. Once it is true, later
    /// CreateGame calls skip the port notice.
    /// </summary>
    public static bool seeUDPPortMSGOneTime;
    /// <summary>
    /// The first call only sets the flag and slides the UDP notice to the center. A call made after
    /// that fades the music, stores the settings, records analytics and starts the server on port
    /// 25000.
    /// </summary>
    void CreateGame ()
    {
        createButton.interactable = false;
        if (seeUDPPortMSGOneTime)
        {
            createButton.interactable = false;
            AudioGameplayManager AudioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
            AudioGameplayManager.FadeOutMusic(AudioGameplayManager.audioSourceMusic);

            if (!string.IsNullOrEmpty(roomName))
            {
                GameContext.roomName = roomName;
            }
            else
            {
                // An empty name is replaced with this fixed label before it is saved and used as
                // the server name.
                GameContext.roomName = "ROOM UNKNOW";
            }

            GameContext.maxPlayers = maxPlayers;
            GameContext.map = (int)map;
            GameContext.password = password;
            GameContext.SaveCreateServerPreferences();

            AnalyticsManager.StartMultiplayerRoom(GameContext.roomName, maxPlayers.ToString(), map.ToString());

            //Launch Server.
            networkManager.ServerType = NetworkManager.ServerTypes.PRIVATE_SERVER;
            networkManager.StartServer(GameContext.maxPlayers, GameContext.roomName, GameContext.map, 25000, GameContext.password);
        }
        else
        {
            seeUDPPortMSGOneTime = true;
            udpPortAlert.gameObject.SetActive(true);
            Tween move = udpPortAlert.DOAnchorPosX(0, 0.5f, false);
            move.OnComplete(OnUDPPortArriveToCenter);
        }
    }

    [SerializeField]
    RectTransform udpPortAlert;
    void OnUDPPortArriveToCenter ()
    {
        udpPortAlert.transform.DOShakePosition(1f, 10f, 10, 0f, false, true);
    }

    /// <summary>
    /// Runs the create step, turns off chat reading, posts a global chat announcement naming the
    /// map, and slides the notice off screen to x = 2000.
    /// </summary>
    public void OnConfirmAfterUDPPortMessage()
    {
        CreateGame();

        NetworkGlobalChatMenu NetworkGlobalChatMenu = FindObjectOfType(typeof(NetworkGlobalChatMenu)) as NetworkGlobalChatMenu;
        NetworkGlobalChatMenu.readMessages = false;
        Database.SendMessageGlobalChatOnDatabase("<#00ff48>GLOBAL: ", "NEW PRIVATE ROOM DISPONIBLE WITH MAP: " + map.ToString() + "</color>");

        Tween move = udpPortAlert.DOAnchorPosX(2000, 0.5f, false);
        move.OnComplete(OnUDPPortArriveToOut);
    }

    /// <summary>
    /// Enables the create button again so the player can try again, and slides the notice out
    /// without creating anything.
    /// </summary>
    public void OnCancelAfterUDPPortMessage()
    {
        createButton.interactable = true;
        Tween move = udpPortAlert.DOAnchorPosX(2000, 0.5f, false);
        move.OnComplete(OnUDPPortArriveToOut);
    }

    /// <summary>
    /// Called when the slide-out tween finishes, so the notice is hidden only after its animation
    /// ends.
    /// </summary>
    void OnUDPPortArriveToOut()
    {
        udpPortAlert.gameObject.SetActive(false);
    }


    public NetworkManagerMapElement networkMapElement;
}
