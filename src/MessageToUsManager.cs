/*
 * Drives a "message to us" form: the send button appears only while both input fields are long
 * enough, and clicking it shrinks the form, shows a sending animation and starts a database send.
 * A second coroutine waits on the static Database.CallBackDatabaseType until the send reports a
 * result, shows a success or failure text, then plays the text-out trigger and restores the form.
 * Only a successful send closes the popup.
 */
using System.Collections;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class MessageToUsManager : MonoBehaviour
{
    [SerializeField]
    private Button sendMessageButton;

    [SerializeField]
    private GameObject messageContent;

    [SerializeField]
    private TMP_InputField titleMessageInputField;
    [SerializeField]
    private TMP_InputField messageInputField;

    [SerializeField]
    private Animator sedingMessageToUSAnim;
    [SerializeField]
    private TextMeshProUGUI sedingMessageToUSText;

    [SerializeField]
    private PopupManager popupManager;

    void Start()
    {
        sendMessageButton.gameObject.SetActive(false);
        sendMessageButton.onClick.AddListener(() => OnClickSendMessageButton());
    }

    public void OnEndEditTitleOrMessageText()
    {
        // The comparisons are strict: a 4-character title with a 21-character message enables the
        // button, while 3 and 20 keep it hidden.
        if (titleMessageInputField.text.Length > 3 && messageInputField.text.Length > 20)
        {
            sendMessageButton.gameObject.SetActive(true);
        }
        else
        {
            sendMessageButton.gameObject.SetActive(false);
        }
    }

    /// <summary>
    /// The player click to send a message to developers
    /// </summary>
    private void OnClickSendMessageButton()
    {
        var scaleTween = messageContent.transform.DOScale(0f, 0.3f);
        // The send starts only after the 0.3-second shrink finishes, through OnComplete.
        scaleTween.OnComplete(OnMessageContentSetScale0);
    }
    private void OnMessageContentSetScale0()
    {
        sedingMessageToUSAnim.gameObject.SetActive(true);
        messageContent.gameObject.SetActive(false);
        StartCoroutine(Database.SendMessageToUsOnDatabase_Coroutine(GameContext.name, titleMessageInputField.text, messageInputField.text));
        StartCoroutine(WaitForDatabaseResponse());
    }
    private IEnumerator WaitForDatabaseResponse()
    {
        // Polls once per frame on shared static state until the send coroutine sets a result other
        // than NONE.
        while (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE)
        {
            yield return null;
        }
        yield return new WaitForSeconds(2f);
        if (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.MESSAGE_SENT)
        {
            sedingMessageToUSText.text = Languages.MessageSentSucefullyText_Return();
            yield return new WaitForSeconds(2f);
            sedingMessageToUSAnim.SetTrigger("TextOut");
            yield return new WaitForSeconds(1f);
            sedingMessageToUSAnim.gameObject.SetActive(false);
            yield return new WaitForSeconds(1f);
            messageContent.gameObject.SetActive(true);
            messageContent.transform.DOScale(1f, 0.3f);
            // Only this success branch closes the popup; the failure branch below restores the
            // form with its text intact for another attempt.
            popupManager.Cancel();

        }
        else
        {
            sedingMessageToUSText.text = Languages.FailedToSentMessageText_Return();
            yield return new WaitForSeconds(2f);
            sedingMessageToUSAnim.SetTrigger("TextOut");
            yield return new WaitForSeconds(1f);
            sedingMessageToUSAnim.gameObject.SetActive(false);
            yield return new WaitForSeconds(1f);
            messageContent.gameObject.SetActive(true);
            messageContent.transform.DOScale(1f, 0.3f);
        }
    }
}
