/*
 * Runs a guided tour of a settings panel, using DOTween animations and one coroutine. Init wires
 * the exit button and slides principalText into place; when that slide ends, the coroutine starts
 * and walks through thirteen steps. Each step waits for a tap, shrinks the text, waits for the
 * shrink callback to mark the step in stepsSettingsFinished, swaps in new localized text and
 * usually spotlights a region with the mask. The coroutine and the tween callbacks share
 * CanContinue, touchToContinue and atualStep, so the order of callbacks decides when a tap is
 * accepted. Reaching the last step or calling ExitTutorial fades the background material and
 * deactivates the object.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;
using UnityEngine.Events;

public class TutorialSettingsManager : MonoBehaviour
{
    [SerializeField] private AudioSource audioSource;
    /// <summary>
    /// Played once each time FocusOnObject opens the mask.
    /// </summary>
    [SerializeField] private AudioClip maskInAudioClip;
    [SerializeField] private Image mask;
    [SerializeField] private Image background;
    [SerializeField] private Image hand;
    [SerializeField] private TextMeshProUGUI principalText;
    [SerializeField] private TextMeshProUGUI touchToContinueText;
    /// <summary>
    /// Set by TouchToContinue and read by the coroutine's waits; the coroutine resets it to false
    /// after each wait, so one tap releases only one wait.
    /// </summary>
    [SerializeField] private bool touchToContinue;
    [SerializeField] private bool m_CanContinue;
    /// <summary>
    /// The setter returns early when the value is unchanged, so button state only changes on real
    /// transitions. Setting true also reactivates touchToContinueText and makes its Button
    /// interactable; setting false only disables the Button and leaves the text visible.
    /// touchToContinueText must carry a Button component or GetComponent returns null here.
    /// </summary>
    public bool CanContinue
    {
        set
        {
            if(m_CanContinue == value) return;

            m_CanContinue = value;

            if (value)
            {
                if(!touchToContinueText.gameObject.activeSelf) touchToContinueText.gameObject.SetActive(true);

                touchToContinueText.GetComponent<Button>().interactable = true;
            }
            else touchToContinueText.GetComponent<Button>().interactable = false;
        }
        get { return m_CanContinue; }
    }

    /// <summary>
    /// One flag per step, set only by OnPrincipalTextCompleteReduceScale. The coroutine shrinks the
    /// text thirteen times and reads indices 0 to 12, so the array needs at least 13 elements.
    /// </summary>
    [SerializeField] private bool[] stepsSettingsFinished;
    [SerializeField] private RectTransform ContentSettings;
    /// <summary>
    /// Index of the next flag to set. It is reset to 0 at the start and incremented once per shrink
    /// callback.
    /// </summary>
    [SerializeField] private int atualStep;
    /// <summary>
    /// Kept so that OnCompleteMaskSizeDelta, a callback with no parameters, knows the second size
    /// FocusOnObject asked for.
    /// </summary>
    private Vector2 finalSizeDeltaMask;
    [SerializeField] private Button exitTutorialButton;
    /// <summary>
    /// Entry point; it can also be run from the component's context menu in the editor.
    /// </summary>
    [ContextMenu("Init")]
    public void Init()
    {
        exitTutorialButton.onClick.AddListener(()=>
        {
            ExitTutorial();
        });
        DoTutorialSettings();
    }

    public void TouchToContinue()
    {
        // Taps are ignored while the gate is closed. An accepted tap closes the gate before
        // raising the flag, so a second tap in the same window is not counted.
        if (CanContinue)
        {
            CanContinue = false;
            touchToContinue = true;
        }
    }

    private void DoTutorialSettings()
    {
        // Dark overlay with alpha 165. OnTutorialFinished writes the same value back after the
        // fade-out to alpha 0.
        background.material.color = new Color32(0, 0, 0, 165);

        // Clears flags left over from an earlier run so that every wait blocks again.
        for (int i = 0; i < stepsSettingsFinished.Length; i++)
        {
            stepsSettingsFinished[i] = false;
        }

        // The hand starts invisible at (180, -130); the joystick step fades it in and swipes it
        // from there.
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 0f);
        hand.rectTransform.anchoredPosition = new Vector3(180f, -130f, 0f);

        atualStep = 0;

        touchToContinueText.gameObject.SetActive(true);
        principalText.gameObject.SetActive(true);

        principalText.text = Languages.TutorialSettingsThisIsPopupSettingsText_Return();

        principalText.transform.DORotate(new Vector3(0f, 0f, 0f), 0.4f, RotateMode.Fast);

        // Completion of this slide is what starts the coroutine, through
        // OnPrincipalTextGoToCenterFinished.
        principalText.transform.DOLocalMoveX(0, 0.5f, false).OnComplete(OnPrincipalTextGoToCenterFinished);
    }

    private void OnPrincipalTextGoToCenterFinished()
    {
        // The shake is not awaited; the coroutine starts at once, alongside it.
        principalText.transform.DOShakePosition(0.5f, 10f, 10, 0, false, true);

        StartCoroutine(DoTutorialSettings_Coroutine());
    }
    private IEnumerator DoTutorialSettings_Coroutine()
    {
        // The first step needs no spotlight, so tapping is enabled immediately.
        CanContinue = true;

        while (!touchToContinue)
        {
            yield return null;
        }

        // Consumes the tap; without this reset, the next touch wait would pass at once.
        touchToContinue = false;

        Tween tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        // Blocks until the shrink tween's callback sets flag 0.
        while (!stepsSettingsFinished[0])
        {
            yield return null;
        }

        // The flag is set in the same callback that starts the regrow, so the text is swapped
        // while it is still at scale 0.
        principalText.text = Languages.TutorialSettingsWeWillShowText_Return();

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[1])
        {
            yield return null;
        }

        // From here on, each spotlight step raises the text to local y 130 while the mask is
        // shown.
        Tween tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsAdjustGraphicsText_Return();

        // Waits for CanTouchAgain, which runs when the regrow finishes, so the spotlight does not
        // open in the middle of the text animation.
        while (!CanContinue)
        {
            yield return null;
        }

        // The mask opens at (-85, 40) to 380×140 in 0.3 s, then tightens to 280×40 in 0.2 s. The
        // next rows use y 10, -20, -50, -80 and -110, each 30 units lower.
        FocusOnObject(new Vector3(-85f, 40f, 0f),new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        // Collapses the spotlight in parallel with the text shrink that follows.
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[2])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsAdjustGamePerformanceText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-85f, 10f, 0f), new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[3])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsBloomEffectText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-85f, -20f, 0f), new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[4])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsFPSText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-85f, -50f, 0f), new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[5])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsChangeLanguageText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-85f, -80f, 0f), new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[6])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsSoundOnOffText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-85f, -110f, 0f), new Vector2(380f, 140f), new Vector2(280f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();


        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[7])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsShadersText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        // Second column: x 140 at y -42, -73 and -102, with a 360×140 mask tightening to 260×40.
        FocusOnObject(new Vector3(140f, -42f, 0f), new Vector2(360f, 140f), new Vector2(260f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();


        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[8])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsShadowsText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(140f, -73f, 0f), new Vector2(360f, 140f), new Vector2(260f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();


        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[9])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsShockWaveEffectText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(140f, -102f, 0f), new Vector2(360f, 140f), new Vector2(260f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();


        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        // The exit button is hidden from here on, so ExitTutorial can no longer be triggered
        // through it.
        exitTutorialButton.gameObject.SetActive(false);

        while (!stepsSettingsFinished[10])
        {
            yield return null;
        }

        // Joystick step: the text returns to y 0, the settings content slides to x -240 and the
        // hand fades in, then swipes.
        tweenGoToCenter = principalText.transform.DOLocalMoveY(0f, 0.3f, false);
        ContentSettings.DOAnchorPosX(-240f, 0.3f);
        principalText.text = Languages.TutorialSettingsJoystickText_Return();

        hand.gameObject.SetActive(true);

        var handSetAlphaOne = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 1f), 0.5f);

        handSetAlphaOne.OnComplete(OnHandCompleteSetAlphaOne);

        // No spotlight in this step, so the gate is opened directly.
        CanContinue = true;

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[11])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsYouCanSetYourJoystickText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        // Wider spotlight for the joystick rows: 480×140 tightening to 580×40.
        FocusOnObject(new Vector3(-5f, 45f, 0f), new Vector2(480f, 140f), new Vector2(580f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        ReduceMaskToNextStep();


        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);

        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        exitTutorialButton.gameObject.SetActive(false);

        while (!stepsSettingsFinished[12])
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f, false);

        principalText.text = Languages.TutorialSettingsHandedText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        FocusOnObject(new Vector3(-5f, 15f, 0f), new Vector2(480f, 140f), new Vector2(580f, 40f));

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        CanContinue = false;

        // Teardown: the content slides back to x 240, and the text is reset to x 791 with a -90°
        // rotation. DoTutorialSettings animates both back to zero, so a rerun plays the same
        // entrance.
        ContentSettings.DOAnchorPosX(240f, 0.3f);

        touchToContinueText.gameObject.SetActive(false);

        principalText.rectTransform.anchoredPosition = new Vector3(791f, 0f, 0f);
        principalText.transform.localEulerAngles = new Vector3(0f, 0f, -90f);
        principalText.gameObject.SetActive(false);

        mask.gameObject.SetActive(false);


        // Fades the material alpha to 0 over 0.5 s, then restores it in OnTutorialFinished.
        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b,0), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }

    private void OnHandCompleteSetAlphaOne()
    {
        // Slides to x -100 in 0.8 s, three times. DOTween's default Restart loop type jumps the
        // hand back to 180 before each pass, so the swipe takes 2.4 s before the fade-out.
        hand.rectTransform.DOAnchorPosX(-100f, 0.8f).SetLoops(3).SetEase(Ease.Linear).OnComplete(OnCompleteHandSwipe);

    }

    private void OnCompleteHandSwipe()
    {
        hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);
    }

    /// <summary>
    /// Restores alpha 165 so the material is not left transparent for the next run. Deactivating
    /// the GameObject also stops its running coroutines.
    /// </summary>
    private void OnTutorialFinished()
    {
        background.material.color = new Color32(0, 0, 0, 165);
        gameObject.SetActive(false);
    }

    private void ReduceMaskToNextStep()
    {
        // Shrinks the mask to zero over 0.2 s, then hides it.
        var reduceMask = mask.rectTransform.DOSizeDelta(new Vector2(0, 0), 0.2f);
        reduceMask.OnComplete(OnCompleteReduceMask);
    }

    private void OnCompleteReduceMask()
    {
        mask.gameObject.SetActive(false);
        // FocusOnObject sets the position again before the mask is next shown.
        mask.rectTransform.anchoredPosition = new Vector2(0f, 0f);
    }

    /// <summary>
    /// The only place steps advance. Example: the first tap shrinks the text; this callback sets
    /// flag 0, moves atualStep from 0 to 1 and starts the regrow, which releases the coroutine's
    /// wait on flag 0.
    /// </summary>
    private void OnPrincipalTextCompleteReduceScale()
    {
        Tween tweenUp = principalText.transform.DOScale(1f, 0.3f);

        tweenUp.OnComplete(CanTouchAgain);

        stepsSettingsFinished[atualStep] = true;

        atualStep++;
    }

    private void CanTouchAgain()
    {
        // Opens the gate once the text is back at full size.
        CanContinue = true;

        // Needed because the setter only reactivates the text on a false-to-true transition.
        touchToContinueText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Closes the gate, resets the mask to zero size at the given position and grows it to the
    /// initial size over 0.3 s. The callback then tightens it to the final size and reopens the
    /// gate. Callers pass Vector3 values, which convert implicitly to Vector2 and drop z.
    /// </summary>
    private void FocusOnObject(Vector2 anchoredPosition, Vector2 sizeDeltaMaskInitial, Vector2 sizeDeltaMaskFinal, float offSetHandX = 0f, float offSetHandY = 0f)
    {
        CanContinue = false;
        audioSource.PlayOneShot(maskInAudioClip);
        mask.gameObject.SetActive(true);
        mask.rectTransform.sizeDelta = new Vector2(0, 0);
        mask.rectTransform.anchoredPosition = anchoredPosition;

        finalSizeDeltaMask = sizeDeltaMaskFinal;


        var enlargeMaskSize = mask.rectTransform.DOSizeDelta(sizeDeltaMaskInitial, 0.3f);
        enlargeMaskSize.OnComplete(OnCompleteMaskSizeDelta);
 
    }

    private void OnCompleteMaskSizeDelta()
    {
        mask.rectTransform.DOSizeDelta(finalSizeDeltaMask, 0.2f);
        // The gate opens as soon as the tightening tween starts, not when it ends.
        CanContinue = true;
    }

    /// <summary>
    /// Can run at any step. It clears both tap flags, fades the hand, hides every tutorial element
    /// and fades the background. The coroutine stays suspended in its current wait until
    /// OnTutorialFinished deactivates the object.
    /// </summary>
    public void ExitTutorial()
    {
        touchToContinue = false;
        CanContinue = false;

        hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);

        exitTutorialButton.gameObject.SetActive(false);
        touchToContinueText.gameObject.SetActive(false);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);

        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }
}
