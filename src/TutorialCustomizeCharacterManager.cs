/*
 * Runs a tap-driven walkthrough of the character customization screen by animating a message text,
 * a spotlight mask and a pointing hand with DOTween. Init plays an entry animation, and when it
 * ends one long coroutine starts. The coroutine moves forward only by polling flags that tween
 * callbacks and taps set. CanContinue is raised when an animation settles and is mirrored on the
 * touch prompt's button; touchToContinue is raised by a tap while CanContinue holds. Each text
 * swap waits on stepsSettingsFinished[i], which the text-shrink callback marks in order through
 * atualStep, and ExitTutorial ends the same way the final step does.
 */
using DG.Tweening;
using System.Collections;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Every serialized reference must be assigned, and each array must be long enough for the fixed
/// indices the coroutine uses.
/// </summary>
public class TutorialCustomizeCharacterManager : MonoBehaviour
{

    /// <summary>
    /// Plays maskInAudioClip once each time FocusOnObject opens the spotlight.
    /// </summary>
    [SerializeField]
    private AudioSource audioSource;
    [SerializeField]
    private AudioClip maskInAudioClip;
    /// <summary>
    /// Spotlight image that FocusOnObject grows over a target and ReduceMaskToNextStep shrinks and
    /// hides; its sprite is switched between maskSprites[0] and maskSprites[1], so that array needs
    /// at least two entries.
    /// </summary>
    [SerializeField]
    private Image mask;
    [SerializeField]
    private Sprite[] maskSprites;
    /// <summary>
    /// Dimming layer whose material color alpha is set to 165 at start, faded to 0 at the end, then
    /// set back to 165.
    /// </summary>
    [SerializeField]
    private Image background;
    /// <summary>
    /// Pointer image; between uses it rests at anchored (1000, 0) with full alpha and no rotation,
    /// and the hand callback chain moves, wobbles and fades it.
    /// </summary>
    [SerializeField]
    private Image hand;
    [SerializeField]
    private TextMeshProUGUI principalText;
    /// <summary>
    /// Touch prompt; the CanContinue setter reads a Button component from this same object, so one
    /// must be attached.
    /// </summary>
    [SerializeField]
    private TextMeshProUGUI touchToContinueText;
    /// <summary>
    /// Raised by TouchToContinue and polled by the coroutine's wait loops; each loop clears it
    /// after it fires, so the next wait needs a fresh tap.
    /// </summary>
    [SerializeField]
    private bool touchToContinue;
    /// <summary>
    /// Backing field for CanContinue, serialized for the Inspector; writing it directly skips the
    /// prompt button update done in the setter.
    /// </summary>
    [SerializeField]
    private bool m_CanContinue;
    /// <summary>
    /// One flag per text change; the coroutine reads indices 0 to 23, so the array needs at least
    /// 24 entries, and DoTutorialSettings clears all of them.
    /// </summary>
    [SerializeField]
    private bool[] stepsSettingsFinished;
    [SerializeField]
    private CustomizeCharacterManager customizeCharacterManager;
    [SerializeField]
    private Button buttonManageItem;
    /// <summary>
    /// Sprites shown on buttonManageItem during the button steps; indices 0 to 3 are used, and
    /// index 0 is restored at the end of those steps and on exit.
    /// </summary>
    [SerializeField]
    private Sprite[] buttonSprites;
    [SerializeField]
    private CameraCustomizeCharacter cameraCustomizeCharacter;
    /// <summary>
    /// Index of the next flag OnPrincipalTextCompleteReduceScale marks; it starts at 0 and grows by
    /// one per text shrink, matching the order in which the coroutine waits.
    /// </summary>
    [SerializeField]
    private int atualStep;

    /// <summary>
    /// Size the spotlight settles to after its overshoot; FocusOnObject stores it and
    /// OnCompleteMaskSizeDelta reads it later.
    /// </summary>
    private Vector2 finalSizeDeltaMask;

    [SerializeField]
    private Button exitTutorialButton;

    /// <summary>
    /// Gate for taps. The setter does nothing when the value is unchanged; true shows the prompt
    /// and makes its button interactable, while false only makes the button non-interactable and
    /// leaves the prompt visible.
    /// </summary>
    public bool CanContinue
    {
        get
        {
            return m_CanContinue;
        }

        set
        {
            if (m_CanContinue == value)
                return;
            else
            {
                m_CanContinue = value;
                if (value)
                {
                    if (!touchToContinueText.gameObject.activeSelf)
                        touchToContinueText.gameObject.SetActive(true);
                    touchToContinueText.GetComponent<Button>().interactable = true;
                }
                else
                    touchToContinueText.GetComponent<Button>().interactable = false;
            }
        }
    }

    /// <summary>
    /// Entry point, also runnable from the Inspector context menu: hooks the exit button to
    /// ExitTutorial, then resets state and starts the entry animation.
    /// </summary>
    [ContextMenu("Init")]
    public void Init()
    {
        exitTutorialButton.onClick.AddListener(() => { ExitTutorial(); });
        DoTutorialSettings();
    }

    /// <summary>
    /// Registers a tap only while CanContinue is true and clears it at once, so further taps are
    /// ignored until some callback raises it again.
    /// </summary>
    public void TouchToContinue()
    {
        if(CanContinue)
        {
            CanContinue = false;
            touchToContinue = true;
        }
    }

    /// <summary>
    /// Resets all tutorial state and plays the entry animation. The text starts at x 791 rotated
    /// -90 degrees, turns upright in 0.4s and slides to x 0 in 0.5s, and the slide's completion
    /// starts the coroutine.
    /// </summary>
    private void DoTutorialSettings()
    {
        // Alpha 165 of 255 dims the screen to about 65% opacity; OnTutorialFinished restores the
        // same value after the final fade.
        background.material.color = new Color32(0, 0, 0, 165);
        principalText.rectTransform.anchoredPosition = new Vector3(791, 0, 0);
        principalText.rectTransform.localEulerAngles = new Vector3(0, 0,-90);

        for (int i = 0; i < stepsSettingsFinished.Length; i++)
        {
            stepsSettingsFinished[i] = false;
        }

        // Puts the hand in the same resting state that OnCompleteHandSetAlphaZero restores: full
        // alpha, parked at (1000, 0), hidden.
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1);
        hand.rectTransform.anchoredPosition = new Vector2(1000, 0);
        hand.gameObject.SetActive(false);

        atualStep = 0;

        touchToContinueText.gameObject.SetActive(true);
        principalText.gameObject.SetActive(true);
        principalText.text = Languages.TutorialCustomizeAvatarThisIsYourAvatarPlaceText_Return();
        principalText.transform.DORotate(new Vector3(0, 0, 0), 0.4f);
        principalText.transform.DOLocalMoveX(0, 0.5f).OnComplete(OnPrincipalTextGoToCenterFinished);
    }

    /// <summary>
    /// Shakes the centered text for 0.5s and starts the step coroutine in the same frame, so the
    /// first tap is already allowed while the shake runs.
    /// </summary>
    private void OnPrincipalTextGoToCenterFinished()
    {
        principalText.transform.DOShakePosition(0.5f, 10f, 10, 0f);
        StartCoroutine(DoTutorialSettings_Coroutine());
    }

    /// <summary>
    /// Linear script of 24 text steps. Each step shrinks the text to scale 0, waits for its
    /// stepsSettingsFinished flag, then swaps the text and its Y position while it regrows. Most
    /// steps then wait for CanContinue, point at a target with FocusOnObject and the hand, and wait
    /// for a tap. Waits poll once per frame, and Unity stops the coroutine when this object is
    /// deactivated.
    /// </summary>
    private IEnumerator DoTutorialSettings_Coroutine()
    {
        // The first tap is allowed immediately, since DoTutorialSettings already showed the
        // prompt.
        CanContinue = true;
        while (!touchToContinue)
        {
            yield return null;
        }
        // Camera control stays off from here until the item-details tap turns it on. It goes off
        // again at the manage-item step and comes back on for the swipe-camera text.
        cameraCustomizeCharacter.enabled = false;
        touchToContinue = false;
        // Shrinking to scale 0 over 0.3s fires OnPrincipalTextCompleteReduceScale, which regrows
        // the text and marks stepsSettingsFinished[0]. The next message is set once that flag is
        // seen, while the text is still near scale 0.
        Tween tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[0])
        {
            yield return null;
        }

        principalText.text = Languages.TutorialCustomizeAvatarYouCanCustomizeALotText_Return();

        // No spotlight on this step: CanTouchAgain re-enables touch when the text has regrown, so
        // the step only waits for a tap.
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[1])
        {
            yield return null;
        }

        // Each step places the text on its own Y: 0 for centered messages, otherwise 130, 40 or
        // 20.
        Tween tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarChangeHeadItemText_Return();

        // CanTouchAgain ends this wait when the regrow completes; clearing CanContinue right after
        // it means that window goes to the focus animation, not to the user.
        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        // Hand and spotlight animate in parallel. The mask grows to 400x400 in 0.3s, then shrinks
        // toward 300x300 and raises CanContinue. The hand arrives at 0.4s and clears it, wobbles 5
        // x 0.4s, fades for 0.5s, and raises it again about 2.9s after the start.
        hand.gameObject.SetActive(true);

        Tween handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-252, 90), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(-320, 110), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[2])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarChangeColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-252, -40), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(-320, -5), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();



        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[3])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarThisIsTheTableColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        // For the color steps the picker is shown, slid to x 230 and its CUIColorPicker component
        // disabled; the tap at the end of the skin color step slides it back to 800 and re-enables
        // it.
        customizeCharacterManager.colorPickerClass.SetActive(true);
        customizeCharacterManager.colorPickerClass.transform.DOLocalMoveX(230, 0.5f);
        customizeCharacterManager.colorPickerClass.GetComponentInChildren<CUIColorPicker>().enabled = false;

        // Sprite index 1 is used for this spotlight and the next one, index 0 for the later color
        // spots.
        mask.sprite = maskSprites[1];

        // The hand is shown but not moved here, so no hand callback runs and only
        // OnCompleteMaskSizeDelta re-enables touch, with the mask going from 400x492 to 300x392.
        hand.gameObject.SetActive(true);

        FocusOnObject(new Vector2(230, -50), new Vector2(400, 492), new Vector2(300, 392));
        

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[4])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarYouCanSelectColorHereText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[1];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(370, -218), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        // A narrow spotlight, 180x122 settling to 80x22, so the overshoot is 100 wider and taller
        // than the final hole.
        FocusOnObject(new Vector2(325, -190), new Vector2(180, 122), new Vector2(80, 22));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[5])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarYouCanSelectSaturationHereText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[0];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(345, -50), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(291, -17), new Vector2(200, 200), new Vector2(100, 100));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[6])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarFourOptionsToChangeColorText_Return();

        // Message-only step: the tap after the regrow moves on, and ReduceMaskToNextStep runs
        // again on an already-hidden mask, tweening it to zero and hiding it once more.
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[7])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarTheClothsColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[0];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(196, -10), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(135, 25), new Vector2(250, 250), new Vector2(150, 150));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[8])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarTheGlovesAndShoesColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[0];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(259, -10), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(198, 25), new Vector2(250, 250), new Vector2(150, 150));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();



        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[9])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarTheBackandFrontLogosColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[0];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(325, -10), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(264, 25), new Vector2(250, 250), new Vector2(150, 150));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[10])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarTheSkinColorText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        mask.sprite = maskSprites[0];

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(388, -10), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(325, 25), new Vector2(250, 250), new Vector2(150, 150));

        while (!touchToContinue)
        {
            yield return null;
        }

        // The picker returns to x 800 and its component is re-enabled as soon as the last color
        // step is tapped, before the mask closes.
        customizeCharacterManager.colorPickerClass.transform.DOLocalMoveX(800, 0.5f);
        customizeCharacterManager.colorPickerClass.GetComponentInChildren<CUIColorPicker>().enabled = true;

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[11])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarChangeGenreText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-252, -156), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(-320, -127), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[12])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(40, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarWantDifferentBombsText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-122, -48), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(-194, -38), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[13])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarBoostAvatarWithPowerupsText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-153, -181), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(-213, -160), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[14])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarDetailsOfItemText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        // Reuses the previous spotlight with no hand, so touch comes back once the mask settles,
        // 0.3s after it starts.
        FocusOnObject(new Vector2(-213, -160), new Vector2(400, 400), new Vector2(300, 300));

        while (!touchToContinue)
        {
            yield return null;
        }

        // Camera control comes back on for this step and stays on until the manage-item text has
        // regrown.
        cameraCustomizeCharacter.enabled = true;

        customizeCharacterManager.OnClickPowerupButton(0, false, "null");

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[15])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarThisIsYourButtonToManageTheCurrentItemText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        cameraCustomizeCharacter.enabled = false;

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(323, -130), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();



        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[16])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarThereIsFourStatusOfThisButtonText_Return();

        // No ReduceMaskToNextStep here, because the spotlight was already closed at the end of the
        // previous step.
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;


        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[17])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarButtonIfNeedToBuyText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[18])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(40, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarButtonWhenYouGetTheItemText_Return();

        // Across the next steps the manage-item button shows sprites 1, 2, 1 and 3 in turn with
        // the matching texts; sprite 0 returns on the last of these taps.
        buttonManageItem.image.sprite = buttonSprites[1];

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[19])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarButtonWhenYouSetTheItemText_Return();

        buttonManageItem.image.sprite = buttonSprites[2];

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[20])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(20, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarButtonForThePowerupsText_Return();

        buttonManageItem.image.sprite = buttonSprites[1];

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        // No ReduceMaskToNextStep here, so the spotlight stays open until the next FocusOnObject
        // restarts it from size zero at the same position.
        CanContinue = false;

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[21])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarButtonTheLastTypeText_Return();

        buttonManageItem.image.sprite = buttonSprites[3];

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        FocusOnObject(new Vector2(275, -110), new Vector2(500, 500), new Vector2(400, 400));

        while (!touchToContinue)
        {
            yield return null;
        }

        buttonManageItem.image.sprite = buttonSprites[0];
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[22])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarSwipeCameraText_Return();

        // Camera control is enabled for the swipe step; there is no spotlight, so the tap after
        // the regrow continues.
        cameraCustomizeCharacter.enabled = true;

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);
        // The exit button is hidden once the last message is reached, so ExitTutorial can no
        // longer be triggered from it during the ending.
        exitTutorialButton.gameObject.SetActive(false);

        while (!stepsSettingsFinished[23])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(0, 0.3f);

        principalText.text = Languages.TutorialCustomizeAvatarReturnText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        CanContinue = false;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(403, 159), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector2(355, 180), new Vector2(300, 300), new Vector2(200, 200));

        while (!touchToContinue)
        {
            yield return null;
        }

        // The final tap shows the item description background, hides the prompt, text and mask,
        // and puts the text back in its start pose so a later Init replays the same entry
        // animation.
        touchToContinue = false;
        CanContinue = false;
        customizeCharacterManager.ItemDescriptionBackground.gameObject.SetActive(true);
        touchToContinueText.gameObject.SetActive(false);
        principalText.rectTransform.anchoredPosition = new Vector3(791, 0, 0);
        principalText.rectTransform.localEulerAngles = new Vector3(0, 0, -90);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);

        // Fades only the background alpha to 0 over 0.5s, keeping its RGB; OnTutorialFinished then
        // restores the dim alpha and deactivates this object.
        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r,
            background.material.color.g, background.material.color.b, 0), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }

    /// <summary>
    /// Swipe variant of the hand animation: slides to x -100 three times, 0.8s each with linear
    /// easing, then OnCompleteHandSwipe fades the hand and enables taps.
    /// </summary>
    private void OnHandCompleteSetAlphaOne()
    {
        Tween tweenSwipe = hand.rectTransform.DOAnchorPosX(-100, 0.8f).SetLoops(3).SetEase(Ease.Linear);
        tweenSwipe.OnComplete(OnCompleteHandSwipe);
    }

    /// <summary>
    /// Taps are enabled as soon as the fade starts, without waiting for it and without parking the
    /// hand again.
    /// </summary>
    private void OnCompleteHandSwipe()
    {
        Tween tweenFadeOut = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f);
        CanContinue = true;
    }

    /// <summary>
    /// Restores the 165 alpha that the fade removed before deactivating, which also stops this
    /// behaviour's running coroutine.
    /// </summary>
    private void OnTutorialFinished()
    {
        background.material.color = new Color32(0, 0, 0, 165);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Closes the spotlight to zero size over 0.2s; its callback hides it and recenters it at (0,
    /// 0).
    /// </summary>
    private void ReduceMaskToNextStep()
    {
        Tween tweenReduceMask = mask.rectTransform.DOSizeDelta(new Vector2(0, 0), 0.2f);
        tweenReduceMask.OnComplete(OnCompleteReduceMask);
    }

    private void OnCompleteReduceMask()
    {
        mask.gameObject.SetActive(false);
        mask.rectTransform.anchoredPosition = new Vector2(0, 0);
    }

    /// <summary>
    /// Runs when the text reaches scale 0: starts the 0.3s regrow, whose completion re-enables
    /// taps, and marks the current step so the coroutine can swap the text while it is still tiny.
    /// Every shrink marks exactly one flag, so an extra shrink marks a later step early, and going
    /// past the array's length throws.
    /// </summary>
    private void OnPrincipalTextCompleteReduceScale()
    {
        Tween tweenPrincipalTextScaleUp = principalText.transform.DOScale(1, 0.3f);
        tweenPrincipalTextScaleUp.OnComplete(CanTouchAgain);
        stepsSettingsFinished[atualStep] = true;
        atualStep += 1;
    }

    /// <summary>
    /// Regrow completion: re-enables taps and shows the prompt again, which the message-only steps
    /// depend on to continue.
    /// </summary>
    private void CanTouchAgain()
    {
        CanContinue = true;
        touchToContinueText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the spotlight at anchoredPosition with an overshoot: from size 0 it grows to
    /// sizeDeltaMaskInitial in 0.3s, then OnCompleteMaskSizeDelta shrinks it to sizeDeltaMaskFinal
    /// in 0.2s. For 400x400 and 300x300, the hole widens to 400 and settles at 300 after 0.5s in
    /// total.
    /// </summary>
    private void FocusOnObject(Vector2 anchoredPosition, Vector2 sizeDeltaMaskInitial, Vector2 sizeDeltaMaskFinal, float offSetHandX = 0, float offSetHandY = 0)
    {
        // Blocks taps until the mask callback fires, then plays the mask sound once for this
        // focus.
        CanContinue = false;
        audioSource.PlayOneShot(maskInAudioClip);
        mask.gameObject.SetActive(true);
        mask.rectTransform.sizeDelta = new Vector2(0, 0);
        mask.rectTransform.anchoredPosition = anchoredPosition;
        finalSizeDeltaMask = sizeDeltaMaskFinal;
        Tween tweenScaleUpMask = mask.rectTransform.DOSizeDelta(sizeDeltaMaskInitial, 0.3f);
        tweenScaleUpMask.OnComplete(OnCompleteMaskSizeDelta);
    }

    /// <summary>
    /// Hand arrival: rocks between its current angle and 20 degrees in 5 yoyo loops of 0.4s with
    /// linear easing, then fades out.
    /// </summary>
    private void OnCompleteHandGoToPosition()
    {
        Tween tweenRotate = hand.transform.DORotate(new Vector3(0, 0, 20), 0.4f).SetLoops(5, LoopType.Yoyo).SetEase(Ease.Linear);
        tweenRotate.OnComplete(OnCompleteHandClickEffect);
        CanContinue = false;
    }

    private void OnCompleteHandClickEffect()
    {
        Tween tweenFadeOut = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f);
        tweenFadeOut.OnComplete(OnCompleteHandSetAlphaZero);
        CanContinue = false;
    }

    /// <summary>
    /// Resets the hand to full alpha, the park position and zero rotation, ready for the next
    /// step's move, and allows taps.
    /// </summary>
    private void OnCompleteHandSetAlphaZero()
    {
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1);
        hand.rectTransform.anchoredPosition = new Vector2(1000, 0);
        hand.transform.localEulerAngles = new Vector3(0,0,0);
        CanContinue = true;
    }

    /// <summary>
    /// Second half of the overshoot, using the size FocusOnObject stored; taps are enabled as this
    /// shrink starts, not when it ends.
    /// </summary>
    private void OnCompleteMaskSizeDelta()
    {
        mask.rectTransform.DOSizeDelta(finalSizeDeltaMask, 0.2f);
        CanContinue = true;
    }

    /// <summary>
    /// Ends the tutorial from any step. It restores what the steps may have changed (button sprite,
    /// camera, picker position and component) and fades out like the final step. Clearing both
    /// flags drops any pending tap, and deactivation in OnTutorialFinished then ends the coroutine.
    /// </summary>
    public void ExitTutorial()
    {
        touchToContinue = false;
        CanContinue = false;
        buttonManageItem.image.sprite = buttonSprites[0];
        cameraCustomizeCharacter.enabled = true;
        customizeCharacterManager.colorPickerClass.transform.DOLocalMoveX(800, 0.5f);
        customizeCharacterManager.colorPickerClass.GetComponentInChildren<CUIColorPicker>().enabled = true;
        // The hand is only faded; its position and rotation are left as they are.
        hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f);
        exitTutorialButton.gameObject.SetActive(false);
        touchToContinueText.gameObject.SetActive(false);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);

        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r,
            background.material.color.g, background.material.color.b, 0), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }
}
