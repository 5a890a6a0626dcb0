/*
 * Slides a connection-warning panel into view, pulses its logo and reports the result of a
 * connection check with localized text.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;
using TMPro;

public class ConnectionProblemManager : MonoBehaviour
{
    [SerializeField] private Image warningLogo;
    [SerializeField] private TextMeshProUGUI validateText;

    [ContextMenu("Init")]
    public void Init()
    {
        GetComponent<RectTransform>().DOAnchorPosX(0, .8f);
        // Fades the logo's alpha toward 0.2 and back forever; with SetSpeedBased the 1 is a rate
        // per second, not a duration.
        warningLogo.DOColor(new Color(1, 1, 1, .2f), 1).SetLoops(-1, LoopType.Yoyo).SetSpeedBased(true);
    }

    public void ValidateConnection(bool hasConnection)
    {
        if (hasConnection)
        {
            validateText.colorGradient = new VertexGradient(new Color32(0, 141, 30,255), new Color32(19, 255, 0, 255), new Color32(19, 255, 0, 255), new Color32(0, 141, 30, 255));
            validateText.text = Languages.YourConnectionIsOkGameplayText_Return();
        }
        else
        {
            validateText.text = Languages.YourDidNotRespontGameplayText_Return();
        }
    }
}
