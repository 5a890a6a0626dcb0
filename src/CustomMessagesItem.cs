/*
 * Shows a text message and later closes it. GO_TO_CENTER slides the panel's anchored X to 0 on
 * show, then to 2000 on close, and deactivates the panel afterwards. SCALE_EFFECT does no
 * animation here.
 */
using DG.Tweening;
using TMPro;
using UnityEngine;

public class CustomMessagesItem : MonoBehaviour {

    [SerializeField]
    TextMeshProUGUI msgText;

    public enum EffectTypes {
        GO_TO_CENTER, SCALE_EFFECT
    }

    public EffectTypes EffectType;

    public void ShowCustomMessage(string msg, EffectTypes EffectType) {

        // The type is stored so that CloseCustomMessage reverses the same effect.
        this.EffectType = EffectType;

        msgText.text = msg;

        switch (EffectType)
        {

            case EffectTypes.GO_TO_CENTER:

                GetComponent<RectTransform>().DOAnchorPosX(0, 0.5f);

                break;

            case EffectTypes.SCALE_EFFECT:
                break;
        }

    }


    public void CloseCustomMessage() {


        switch (EffectType)
        {

            case EffectTypes.GO_TO_CENTER:

                Tween tween = GetComponent<RectTransform>().DOAnchorPosX(2000, 0.5f);


                tween.OnComplete(OnCompleteTweenEffect);

                break;

            case EffectTypes.SCALE_EFFECT:

                break;
        }

        // Closing a BANNED message quits the application; for every message type, the shared
        // message type is then reset to NONE.
        switch (PrincipalMenuManager.CustomMessageType)
        {
            case PrincipalMenuManager.CustomMessageTypes.BANNED:

                Application.Quit();

                break;
        }

        PrincipalMenuManager.CustomMessageType = PrincipalMenuManager.CustomMessageTypes.NONE;
    }


    void OnCompleteTweenEffect() {

        gameObject.SetActive(false);

    }
}
