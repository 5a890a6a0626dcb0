/*
 * Pops a UI element in and out with DOTween scale tweens and a sound. Enabling it, or a matching
 * show event, runs Init: after delayToStartEffect it grows from zero to 1.2, settles to 1 and, if
 * haveShakeEffect is set, shakes without end. A matching hide event runs InitBack, which grows
 * from 1 to 1.2 and then shrinks to zero. Menu and customize-character buttons follow the menu
 * events, popup buttons follow the popup events, and NONE ignores all four. Each sequence
 * overwrites the single tween field, so StopShake stops only the tween started last.
 */
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class ButtonsEffects : MonoBehaviour {

    AudioSource audioSource;

    [SerializeField]
    AudioClip effectSound;

    [SerializeField]
    Image image;

    public bool needToRestoreInteractableStatus = false;

    Tween tween;

    [SerializeField]
    float delayToStartEffect;

    public enum ButtonTypes
    {
        NONE, BUTTON_PRINCIPAL_MENU, BUTTON_INSIDE_POPUP, BUTTON_CUSTOMIZE_CHARACTER
    }

    public ButtonTypes ButtonType;

    [SerializeField]
    public bool haveShakeEffect = false;
    private void OnEnable()
    {
        Init();
    }

    // Start is called before the first frame update
    void Start()
    {
       
        // A sibling Image replaces the serialized one; without a sibling Image the Inspector value
        // is kept.
        if( GetComponent<Image>()){
            image = GetComponent<Image>();
        }

        // Effect sounds play on the AudioSource of the object tagged MainCamera.
        audioSource = GameObject.FindGameObjectWithTag("MainCamera").GetComponent<AudioSource>();

        // Handlers are added in Start and removed in OnDestroy, so the static events reference
        // this object only while it exists.
        Actions.showButtonMenus_Action += ShowButtonsMenu;
        Actions.hideButtonMenus_Action += HideButtonsMenu;

        Actions.showButtonPopup_Action += ShowButtonsPopup;
        Actions.hideButtonPopup_Action += HideButtonsPopup;
    }

    private void OnDestroy()
    {
        Actions.showButtonMenus_Action -= ShowButtonsMenu;
        Actions.hideButtonMenus_Action -= HideButtonsMenu;

        Actions.showButtonPopup_Action -= ShowButtonsPopup;
        Actions.hideButtonPopup_Action -= HideButtonsPopup;
    }

    void ShowButtonsMenu() {
        switch (ButtonType) {

            case ButtonTypes.BUTTON_CUSTOMIZE_CHARACTER:
            case ButtonTypes.BUTTON_PRINCIPAL_MENU:
                break;
            default:
                return;
        }

        Init();
    }

    void HideButtonsMenu() {

        switch (ButtonType) {

            case ButtonTypes.BUTTON_CUSTOMIZE_CHARACTER:
            case ButtonTypes.BUTTON_PRINCIPAL_MENU:
                break;
            default:
                return;
        }

        // InitBack first forces the scale to 1, so this check keeps an already-shrunk button from
        // popping back to full size before it disappears.
        if (transform.localScale.x > 0) {
            InitBack();
        }
    }

    void ShowButtonsPopup()
    {
        switch (ButtonType)
        {

            case ButtonTypes.BUTTON_INSIDE_POPUP:
                break;
            default:
                return;
        }

        Init();
    }

    void HideButtonsPopup()
    {

        switch (ButtonType)
        {

            case ButtonTypes.BUTTON_INSIDE_POPUP:
                break;
            default:
                return;
        }

        InitBack();
    }

    [ContextMenu("Init")]
    public void Init() {

        transform.DOKill();

        transform.localScale = new Vector3(0, 0, 0);

        // Each call kills the transform's running tweens before replacing the tween reference.
        tween = transform.DOScale(1.2f, 0.1f).SetDelay(delayToStartEffect);

        tween.OnStart(OnStartStartEffect).OnComplete(OnCompleteStartEffect);
    }

    void OnStartStartEffect() {

        if (image != null) {
            image.enabled = true;

            // With restore enabled, the button is made non-interactable as the pop-in starts;
            // OnCompleteScaleEffect turns it back on at the end of a hide.
            if(needToRestoreInteractableStatus)
            if (image.GetComponent<Button>().IsInteractable()) {

                image.GetComponent<Button>().interactable = false;

            }

        }

        audioSource.PlayOneShot(effectSound);
    }


    public void DoShake() {
        if (haveShakeEffect) {
            // The tween is speed-based and loops forever as a yoyo, so the shake runs until
            // StopShake or a DOKill on the transform.
            tween = transform.DOShakePosition(1,1, 10, 90, false, false).SetLoops(-1, LoopType.Yoyo).SetSpeedBased();
        }
    }

    [ContextMenu("Stop")]
    public void StopShake()
    {
            // Kill(true) completes the held tween before killing it, so its end values are
            // applied.
            tween.Kill(true);
    }

    void OnCompleteStartEffect() {
        tween = transform.DOScale(1f, 0.1f);

        if (haveShakeEffect)
        {
            tween = transform.DOShakePosition(1, 1, 10, 90, false, false).SetLoops(-1, LoopType.Yoyo).SetSpeedBased();
        }
    }


    [ContextMenu("Init Back")]
    void InitBack()
    {
        transform.DOKill();

        transform.localScale = new Vector3(1, 1, 1);

        tween = transform.DOScale(1.2f, 0.1f).SetDelay(delayToStartEffect);

        tween.OnStart(OnStartBackEffect).OnComplete(OnCompleteBackEffect);
    }

    void OnStartBackEffect() {
        audioSource.PlayOneShot(effectSound);
    }
    void OnCompleteBackEffect()
    {
        tween = transform.DOScale(0, 0.1f);

        tween.OnComplete(OnCompleteScaleEffect);
    }

    void OnCompleteScaleEffect() {

        // The image is hidden and the button re-enabled only when restore is enabled, at the end
        // of the hide sequence.
        if (needToRestoreInteractableStatus && image != null) {
            image.enabled = false;

            if (!image.GetComponent<Button>().IsInteractable())
                image.GetComponent<Button>().interactable = true;
        }

    }
}
