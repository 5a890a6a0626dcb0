/*
 * Runs the in-game text chat over Unity's legacy networking. A client sends its line to the server
 * by RPC. The server appends the line to the full transcript and broadcasts the whole transcript
 * to every peer, and each peer replaces its copy and shows it. While the chat panel is hidden,
 * each incoming broadcast plays a sound, shakes the chat button and raises the unread badge;
 * SetIsShowing tracks whether the panel is open.
 */
using System.Collections;

using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using TMPro;

public class NetworkChatGameplayManager : MonoBehaviour
{
    [SerializeField] private NetworkView networkView;
	[SerializeField] private string chat;
	[SerializeField] private TextMeshProUGUI chatText;

    [SerializeField] private TMP_InputField inputMessageField;
    [SerializeField] private Button sendMessageButton;

    [SerializeField] private Button chatButton;

    private TMP_InputValidator inputValidator;
	
	[SerializeField] private bool isShowing;
	
    [SerializeField] private AudioSource audioSource;
    [SerializeField] private AudioClip newMessageClip;

    /// <summary>
    /// Backing field for NotificationsCount; change it through the property so the badge label
    /// follows.
    /// </summary>
    [SerializeField] private int m_NotificationsCount;
    
    [SerializeField] private Image backgroundNotificationsChat;
    [SerializeField] private TextMeshProUGUI backgroundNotificationsChatText;

	public void SetIsShowing()
	{
		if (!isShowing)
		{
			isShowing = true;

			// to clean the notification
			backgroundNotificationsChat.gameObject.SetActive(false);
		}
		else
		{
			isShowing = false;
		}
	}

    public int NotificationsCount {
		get { return m_NotificationsCount; }
		set {
            // Equal values return early, so the label is only rewritten when the count changes.
            if (m_NotificationsCount == value)
                return;

			m_NotificationsCount = value;
			backgroundNotificationsChatText.text = value.ToString();
		}
    }
	
	private void Start()
	{
        inputMessageField.onValidateInput = ExtensionMethods.ValidateInput;

        // chat messages are shown as plain text
        chatText.richText = false;

        // play notifications with the main camera's AudioSource
        audioSource = Camera.main.GetComponent<AudioSource>();

		DOTween.Init(false, true, LogBehaviour.ErrorsOnly);
	}

    public void OnFinishWriteMessage()
    {
        // Whitespace-only input disables Send; otherwise the trimmed text replaces the field's
        // text.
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
        if (Network.isClient)
        {
            // Lines are uppercased and trimmed, e.g. name "P1" and text " hi " give "P1: HI".
            networkView.RPC("SendMessageToServer", RPCMode.Server, (GameContext.name + ": " + inputMessageField.text).ToUpper().Trim());
        }

        // The host appends its own line directly, since it has no server to send to.
        if (Network.isServer)
        {
            chat += (GameContext.name + ": " + inputMessageField.text).ToUpper().Trim() + "\n";
            ShareMessage(chat);
        }

        inputMessageField.text = string.Empty;
        sendMessageButton.interactable = false;
    }

	private void ShareMessage(string chat)
	{
		// Only the server that owns this view broadcasts, so the transcript always comes from the
		// server's copy.
		if (networkView.isMine)
	    {
	        if(Network.isServer)
			{
				networkView.RPC("OnlineShareMessage", RPCMode.All, chat);
			}
	    }
    }
    
	[RPC]
	private void SendMessageToServer(string message)
	{
        chat += message + "\n";
        ShareMessage(chat);
	}

	[RPC]
	private void OnlineShareMessage(string newChat)
	{
	    // The transcript is replaced, not appended, so every peer ends with the server's copy;
	    // RPCMode.All reaches the host too.
	    chat = newChat;
		chatText.text = chat;
		
		if(!isShowing)
		{
            audioSource.PlayOneShot(newMessageClip);
            chatButton.transform.DOShakePosition(2, 5, 20, 0, false, true);
			NotificationsCount++;
			backgroundNotificationsChat.gameObject.SetActive(true);
		}
		else
		{
            NotificationsCount = 0;
			backgroundNotificationsChat.gameObject.SetActive(false);
			
            // With the panel open, the badge is cleared and the text object is switched off and on
            // again over two 0.01 second waits.
            StartCoroutine(UpdateText_Coroutine());
        }
    }
    
    public void ResetNotifications()
    {
        NotificationsCount = 0;
        backgroundNotificationsChat.gameObject.SetActive(false);
    }
    
    private IEnumerator UpdateText_Coroutine()
    {
        yield return new WaitForSeconds(.01f);
        chatText.gameObject.SetActive(false);

        yield return new WaitForSeconds(.01f);
        chatText.gameObject.SetActive(true);
    }

}
