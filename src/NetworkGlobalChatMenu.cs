/*
 * Shows a global chat that is kept in a database and read by polling. ManageReadMessages(true)
 * posts a status line and starts MessagesManage. Each pass of that loop starts
 * Database.ReadGlobalMessagesOnDatabase, waits until its callback type leaves NONE and compares
 * GameContext.globalChatString with the last text shown. On a change it notifies the user while
 * the panel is hidden, or clears the badge while it is shown. It then writes the text with fixed
 * English phrases replaced by localized ones. Polling stops when readMessages turns false, the
 * database timestamp is empty, or a read does not return RESPONSE_DATA_OK.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Text.RegularExpressions;
using System.Collections;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;

public class NetworkGlobalChatMenu : MonoBehaviour
{
    #region VARIABLES

    [SerializeField]
    private string chat;

    [SerializeField]
    private TextMeshProUGUI chatText;
    [SerializeField]
    private TMP_InputField inputMessageField;
    [SerializeField]
    private Button sendMessageButton;
    [SerializeField]
    private Button chatButton;

    TMP_InputValidator inputValidator;

    [SerializeField]
    private bool isShowing = false;

    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip newMessageClip;

    // NOTIFICATIONS
    [SerializeField]
    private int m_NotificationsCount = 0;
    [SerializeField]
    private Image backgroundNotificationsChat;
    [SerializeField]
    private TextMeshProUGUI backgroundNotificationsChatText;

    /// <summary>
    /// This flag controls the polling loop in MessagesManage.
    /// </summary>
    [SerializeField]
    public bool readMessages;

    #endregion

    #region METHODS

    /// <summary>
    /// Opening hides the badge but leaves the count unchanged. ResetNotifications clears it.
    /// </summary>
    public void SetIsShowing()
    {
        if (!isShowing)
        {
            isShowing = true;
            backgroundNotificationsChat.gameObject.SetActive(false);
        }
        else
        {
            isShowing = false;
        }
    }

    public int NotificationsCount
    {
        get
        {
            return m_NotificationsCount;
        }

        set
        {
            // The badge text is rewritten only when the count actually changes.
            if (m_NotificationsCount == value)
            {
                return;
            }

            m_NotificationsCount = value;
            backgroundNotificationsChatText.text = value.ToString();

        }
    }

    void Start()
    {
        // Every typed character passes through ExtensionMethods.ValidateInput before it is
        // accepted.
        inputMessageField.onValidateInput = (ExtensionMethods.ValidateInput);
        // This replaces any serialized AudioSource with the main camera's, so a main camera must
        // exist when Start runs.
        audioSource = Camera.main.GetComponent<AudioSource>();

        DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
    }

    public void ManageReadMessages(bool read)
    {
        // Setting this false also stops a running MessagesManage at its next loop check.
        readMessages = read;

        if (read)
        {
            chatButton.interactable = true;

            if (GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages != null ||
                string.IsNullOrEmpty(GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages))
            {
                // The status line is posted through the same call as player messages.
                // MessagesManage later replaces its English phrase with localized text.
                Database.SendMessageGlobalChatOnDatabase("<#00ff48>GLOBAL: ", GameContext.name + " IS LOOKING FOR A MULTIPLAYER GAME</color>");
            }

            StartCoroutine(MessagesManage());
        }
        else
        {
            if (GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages != null ||
                string.IsNullOrEmpty(GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages))
            {
                Database.SendMessageGlobalChatOnDatabase("<#00ff48>GLOBAL: ", GameContext.name + " GET OUT OF SEARCH MULTIPLAYER GAME</color>");
            }
        }
    }

    private IEnumerator MessagesManage()
    {
        GameContext.globalChatString = string.Empty;

        while (readMessages)
        {
            // An empty read timestamp disables the chat button and ends polling.
            if (GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages == null ||
                string.IsNullOrEmpty(GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages))
            {
                chatButton.interactable = false;
                yield break;
            }

            StartCoroutine(Database.ReadGlobalMessagesOnDatabase());

            // This waits one frame at a time for the read coroutine to report a result.
            while (Database.CallBackReadGlobalMessagesOnDatabaseType == Database.CallBackReadGlobalMessagesOnDatabaseTypes.NONE)
            {
                yield return null;
            }

            if (Database.CallBackReadGlobalMessagesOnDatabaseType == Database.CallBackReadGlobalMessagesOnDatabaseTypes.RESPONSE_DATA_OK)
            {
                if (chat != GameContext.globalChatString)
                {
                    if (!isShowing && readMessages)
                    {
                        // On the first load chatText is still empty, so existing history does not
                        // trigger a sound or the badge.
                        if (!string.IsNullOrEmpty(chatText.text))
                        {
                            audioSource.PlayOneShot(newMessageClip);

                            chatButton.transform.DOShakePosition(2F, 5F, 20, 0F);

                            NotificationsCount = NotificationsCount + 1;
                            backgroundNotificationsChat.gameObject.SetActive(true);
                        }
                    }
                    else if (isShowing)
                    {
                        NotificationsCount = 0;
                        backgroundNotificationsChat.gameObject.SetActive(false);

                        StartCoroutine(UpdateText_Coroutine());
                    }

                    chatText.text = GameContext.globalChatString;

                    // This turns escaped "\n" sequences from the stored text into real line
                    // breaks.
                    chatText.text = chatText.text.Replace("\\n", "\n");

                    // These patterns have no special regex characters, so each acts as a plain
                    // text substitution.
                    chatText.text = Regex.Replace(chatText.text, "IS LOOKING FOR A MULTIPLAYER GAME</color>", Languages.GlobalChatMessagesIsLookingForAGameText_Return());

                    //NEW PRIVATE ROOM DISPONIBLE WITH
                    chatText.text = Regex.Replace(chatText.text, "NEW PRIVATE ROOM DISPONIBLE WITH", Languages.GlobalChatMessagesNewPrivateRoomAddedText_Return());


                    chatText.text = Regex.Replace(chatText.text, "GET OUT OF SEARCH MULTIPLAYER GAME", Languages.GlobalChatMessagesGetOutLookForAGameText_Return());
                    
                    //JOINED IN THE ROOM

                    chatText.text = Regex.Replace(chatText.text, "JOINED IN THE ROOM", Languages.GlobalChatMessagesJoinedInTheRoomText_Return());


                    chatText.text = Regex.Replace(chatText.text, "MAP:", Languages.GlobalChatMessagesMapText_Return());


                    yield return new WaitForSeconds(0.01f);

                    // UpdateText_Coroutine turns the text object off and back on after short
                    // delays.
                    StartCoroutine(UpdateText_Coroutine());

                    chat = GameContext.globalChatString;
                }
            }
            else
            {
                // A failed read ends polling, and only another ManageReadMessages(true) starts it
                // again.
                yield break;
            }

            // The interval between reads comes from the database-provided settings.
            yield return new WaitForSeconds(GameContext.gameInitialInformationsDatabase.Delayupdateglobalmessages);
        }

    }

    public void OnFinishWriteMessage()
    {
        // Whitespace-only input keeps the send button disabled. Valid input is stored trimmed.
        if (string.IsNullOrEmpty(inputMessageField.text.Trim()))
        {
            sendMessageButton.interactable = false;
        }
        else
        {
            sendMessageButton.interactable = true;
            inputMessageField.text = inputMessageField.text.Trim();
        }
    }

    public void ClearChatHistoricOnAllPlayersDisconnect()
    {
        chat = string.Empty;
    }

    public void SendMessage()
    {
        // The message is sent as typed, under the player's name.
        Database.SendMessageGlobalChatOnDatabase(GameContext.name, inputMessageField.text);

        inputMessageField.text = string.Empty;
        sendMessageButton.interactable = false;
    }

    public void ResetNotifications()
    {
        NotificationsCount = 0;
        backgroundNotificationsChat.gameObject.SetActive(false);
    }

    IEnumerator UpdateText_Coroutine()
    {
        
        yield return new WaitForSeconds(0.01f);
        chatText.gameObject.SetActive(false);

        yield return new WaitForSeconds(0.01f);
        chatText.gameObject.SetActive(true);

    }


    #endregion
}
