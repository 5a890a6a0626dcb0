/*
 * Runs a step-by-step on-screen tutorial over the play-game popups: a caption shrinks and regrows
 * to swap its localized text, a mask opens over a chosen spot, a hand sprite points or swipes, and
 * the real popups are opened and closed as the steps go. Init hooks the exit button and calls
 * DoTutorialSettings, whose intro tween starts one long coroutine that holds the whole script. The
 * coroutine never waits on time; it polls two flags each frame: CanContinue, set by tween
 * callbacks when an animation settles, and touchToContinue, set by TouchToContinue when the player
 * taps while CanContinue is true. Each caption shrink ends in OnPrincipalTextCompleteReduceScale,
 * which marks stepsSettingsFinished[atualStep] and advances atualStep, so these callbacks and the
 * coroutine's waits on indices 0 to 12 must stay in the same order. The tutorial ends, either at
 * the last step or through ExitTutorial, by fading the background out and deactivating this
 * GameObject.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using TMPro;
using DG.Tweening;
using System.Runtime.CompilerServices;
using UnityEngine.SceneManagement;
using UnityEngine.Events;

public class TutorialPlayGameManager : MonoBehaviour
{
    [SerializeField]
    private AudioSource         audioSource;
    [SerializeField]
    private AudioClip           maskInAudioClip;
    [SerializeField]
    private Image               mask;
    [SerializeField]
    private Sprite[]            maskSprites;
    [SerializeField]
    private Image               background;
    [SerializeField]
    private Image               hand;
    [SerializeField]
    private TextMeshProUGUI     principalText;
    [SerializeField]
    private TextMeshProUGUI     touchToContinueText;
    [SerializeField]
    private bool                touchToContinue = false;
    [SerializeField]
    private bool                m_CanContinue   = false;
    /// <summary>
    /// The setter acts only when the value changes. Setting true reactivates the touch-to-continue
    /// text if it is hidden and makes its Button interactable; setting false only disables the
    /// Button and leaves the text visible. Many tween callbacks and the coroutine write this, so
    /// the last writer wins.
    /// </summary>
    public bool                 CanContinue     { get { return m_CanContinue; } set { if (m_CanContinue != value)
                                                                                      {
                                                                                          m_CanContinue = value;
                                                                                          if (value == true)
                                                                                          {
                                                                                              if (!touchToContinueText.gameObject.activeSelf)
                                                                                                touchToContinueText.gameObject.SetActive(true);
                                                                                              touchToContinueText.GetComponent<Button>().interactable = true;
                                                                                          }
                                                                                          else
                                                                                          {
                                                                                              touchToContinueText.GetComponent<Button>().interactable = false;
                                                                                          }
                                                                                      }
                                                      }}
    /// <summary>
    /// Holds one flag per caption shrink, set by OnPrincipalTextCompleteReduceScale. The coroutine
    /// waits on indices 0 through 12, so the array needs at least 13 entries, or the callback
    /// indexes past its end.
    /// </summary>
    [SerializeField]
    private bool[]              stepsSettingsFinished;
    [SerializeField]
    private RectTransform       ContentSettings;

    [SerializeField]
    private PopupManager popupPlayGame;
    [SerializeField]
    private PopupManager popupSelectGame;
    [SerializeField]
    private PopupManager popupMultiplayerCreate;
    [SerializeField]
    private PopupManager popupMultiplayerJoin;
    [SerializeField]
    private NetworkRoom networkRoomToTutorial;

    /// <summary>
    /// Index of the next shrink to mark finished; reset to 0 in DoTutorialSettings and advanced
    /// once per shrink completion.
    /// </summary>
    [SerializeField]
    private int                 atualStep;
    /// <summary>
    /// Carries the target size from FocusOnObject to OnCompleteMaskSizeDelta, because the tween
    /// callback takes no arguments; a second FocusOnObject before the first grow ends overwrites
    /// it.
    /// </summary>
    private Vector2             finalSizeDeltaMask;
    [SerializeField]
    private Button exitTutorialButton;

    /// <summary>
    /// Also callable from the Inspector context menu. Each call adds another listener to the exit
    /// button, so after two calls one click runs ExitTutorial twice.
    /// </summary>
    [ContextMenu("Init")]
    public void Init()
    {
        exitTutorialButton.onClick.AddListener(() =>
        {
            ExitTutorial();
        });

        DoTutorialSettings();
    }

    /// <summary>
    /// Handler for the player's tap. A tap counts only while CanContinue is true; it then clears
    /// CanContinue, which also disables the prompt Button, so further taps are ignored until some
    /// callback re-enables it.
    /// </summary>
    public void TouchToContinue()
    {
        if(CanContinue)
        {
            CanContinue = false;
            touchToContinue = true;
        }
    }

    private void DoTutorialSettings()
    {
        // Dims the backdrop to black at alpha 165 of 255, about 65 percent; OnTutorialFinished
        // restores this same value after the fade-out has taken alpha to 0.
        background.material.color = new Color32(0, 0, 0, 165);

        // Parks the caption off to the right, turned on its side, so the tweens below can swing it
        // in upright.
        principalText.rectTransform.anchoredPosition = new Vector3(791f, 0f, 0f);
        principalText.rectTransform.localEulerAngles = new Vector3(0f, 0f, -90f);

        // Clearing the flags and atualStep lets the tutorial run again from the start after an
        // earlier run.
        for (int i = 0; i < stepsSettingsFinished.Length; i++)
            stepsSettingsFinished[i] = false;
        mask.sprite = maskSprites[0];

        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1f);
        // The hand waits off-screen at x 1000, fully opaque and hidden; later steps move it in
        // from here.
        hand.rectTransform.anchoredPosition = new Vector2(1000f, 0f);
        hand.gameObject.SetActive(false);

        atualStep = 0;

        touchToContinueText.gameObject.SetActive(true);
        principalText.gameObject.SetActive(true);

        principalText.text = Languages.TutorialPlayGameThisIsYourPopupPlayText_Return();
        // The rotation takes 0.4 s and the slide to the centre 0.5 s; only the slide's completion
        // continues the sequence.
        principalText.transform.DORotate(new Vector3(0f, 0f, 0f), 0.4f);
        Tween tweenGoToCenter = principalText.transform.DOLocalMoveX(0f, 0.5f);
        tweenGoToCenter.OnComplete(OnPrincipalTextGoToCenterFinished);
    }

    /// <summary>
    /// Shakes the caption as it lands and launches the coroutine; the shake runs alongside it and
    /// is not waited on.
    /// </summary>
    void OnPrincipalTextGoToCenterFinished()
    {
        principalText.transform.DOShakePosition(0.5f, 10f, 10);
        StartCoroutine(DoTutorialSettings_Coroutine());
    }

    /// <summary>
    /// Every step follows one pattern: wait for a tap, shrink the caption, wait for its
    /// stepsSettingsFinished flag, swap the text and move it, wait for CanContinue, then spotlight
    /// or animate the hand and wait for the next tap. The text is swapped while the scale is still
    /// 0, so the change is not seen.
    /// </summary>
    private IEnumerator DoTutorialSettings_Coroutine()
    {
        // Lets the first tap through; with touchToContinue still false, the loop below waits until
        // TouchToContinue runs.
        CanContinue = true;

        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;

        // OnPrincipalTextCompleteReduceScale regrows the caption over 0.3 s, marks step 0 and
        // later calls CanTouchAgain, which sets CanContinue true again.
        Tween tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[0]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        principalText.text = Languages.TutorialPlayGameThereisTwoOptionsLocalAndMultiplayerText_Return();


        // There is no CanContinue wait here; the tap is accepted as soon as CanTouchAgain runs
        // after the regrow.
        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[1]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        // Lifts the caption to local y 130 while it regrows.
        Tween tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f);

        principalText.text = Languages.TutorialPlayGameSoNowLetsToTouchOnMultiplayerText_Return();



        // CanContinue turns true from CanTouchAgain when the regrow ends; clearing it here means
        // the next tap waits until the focus and hand animations set it again.
        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;


        mask.sprite = maskSprites[1];
        hand.gameObject.SetActive(true);

        // Timing of the two chains: the mask grows for 0.3 s and sets CanContinue true, the hand
        // arrives at 0.4 s and sets it false, rocks through five 0.4 s yoyo loops to 2.4 s, fades
        // until 2.9 s and then sets it true. A tap is therefore accepted in the 0.3 to 0.4 s gap
        // or after about 2.9 s.
        Tween handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(270f, -60f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(200f, -55f, 0f), new Vector2(450f, 450f), new Vector2(350f, 350f));



        while (!touchToContinue)
        {
            yield return null;
        }

        // After the tap, the coroutine calls the popup methods for the highlighted choice, then
        // initialises the next popup before the mask closes.
        popupPlayGame.PlayMultiplayerGame();


        popupSelectGame.InitPopup();
        touchToContinue = false;
        CanContinue = false;
        // Closes the spotlight over 0.2 s and hides the mask; FocusOnObject reactivates it for the
        // next step.
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[2]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(140f, 0.3f);

        principalText.text = Languages.TutorialPlayGameThisIsMasterServerText_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;


        mask.sprite = maskSprites[0];
        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-12f, -32f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(-96, -15f, 0f), new Vector2(350f, 380f), new Vector2(250f, 280f));



        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[3]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(140f, 0.3f);

        principalText.text = Languages.TutorialPlayGameThisIsMasterServer2Text_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;


        mask.sprite = maskSprites[1];
        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(-12f, -32f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(-90f, -12f, 0f), new Vector2(400f, 400f), new Vector2(300f, 300f));



        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[4]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(140f, 0.3f);

        principalText.text = Languages.TutorialPlayGameThisIsMasterServer3Text_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;

        // No new spotlight is opened here; the mask from the previous focus stays open while the
        // hand is placed at x -12 and swiped.
        hand.gameObject.SetActive(true);
        hand.rectTransform.anchoredPosition = new Vector2(-12f, -32f);

        // Three linear 0.6 s passes to x -104, each restarting from -12, take about 1.8 s;
        // OnCompleteHandSwipe then sets CanContinue true at once, while the hand is still fading.
        Tween handSwipe = hand.rectTransform.DOAnchorPosX(-104f, 0.6f).SetLoops(3).SetEase(Ease.Linear);
        handSwipe.OnComplete(OnCompleteHandSwipe);

        while (!touchToContinue)
        {
            yield return null;
        }

        // The mask is closed only after the tap, so the swipe hint stays spotlit while the player
        // reads it.
        ReduceMaskToNextStep();


        touchToContinue = false;
        CanContinue = false;
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[5]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(80f, 0.3f);

        principalText.text = Languages.TutorialPlayGameHowToCreateAGameText_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;


        mask.sprite = maskSprites[1];
        hand.gameObject.SetActive(true);

        // Kills the hand's running tweens, including the fade started by OnCompleteHandSwipe,
        // before alpha is set back to 1; otherwise that fade would keep lowering it.
        hand.DOKill();
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1f);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(158f, -60f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(90f, -55f, 0f), new Vector2(450f, 450f), new Vector2(350f, 350f));



        while (!touchToContinue)
        {
            yield return null;
        }


        popupSelectGame.AddMultiplayerGame();

        // The create popup is initialised before the mask closes, so it is open by the time the
        // next spotlight appears.
        popupMultiplayerCreate.InitPopup();
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[6]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f);

        principalText.text = Languages.TutorialPlayGameSetRoomNameText_Return();


        // CanContinue is not cleared here because FocusOnObject clears it itself; this step has no
        // hand, so only the mask grow re-enables tapping, after 0.3 s.
        while (!CanContinue)
        {
            yield return null;
        }
        mask.sprite = maskSprites[0];

        FocusOnObject(new Vector3(-85f, 22f, 0f), new Vector2(370f, 130f), new Vector2(270f, 30f));



        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[7]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f);

        principalText.text = Languages.TutorialPlayGameSetRoomPlayersText_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        // Same mask sprite and size as the previous step, moved 35 units lower.
        FocusOnObject(new Vector3(-85f, -13f, 0f), new Vector2(370f, 130f), new Vector2(270f, 30f));

        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[8]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f);

        principalText.text = Languages.TutorialPlayGameSwipeHereToChangeMapText_Return();

        while (!CanContinue)
        {
            yield return null;
        }

        hand.gameObject.SetActive(true);
        // The hand is placed directly and swipes 113 units left, from x 231 to 118, in three
        // passes while the mask opens; OnCompleteHandSwipe and OnCompleteMaskSizeDelta both leave
        // CanContinue true, whichever runs last.
        hand.rectTransform.anchoredPosition = new Vector2(231f, -38f);

        handSwipe = hand.rectTransform.DOAnchorPosX(118f, 0.6f).SetLoops(3).SetEase(Ease.Linear);
        handSwipe.OnComplete(OnCompleteHandSwipe);

        FocusOnObject(new Vector3(150f, 42f, 0f), new Vector2(310f, 222f), new Vector2(210f, 122f));



        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[9]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(130f, 0.3f);

        principalText.text = Languages.TutorialPlayGameSetPasswordText_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        FocusOnObject(new Vector3(-85f, -83f, 0f), new Vector2(370f, 130f), new Vector2(270f, 30f));



        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[10]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(65f, 0.3f);

        principalText.text = Languages.TutorialPlayGameWhenEverythingIsReadyText_Return();


        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;


        mask.sprite = maskSprites[1];
        hand.gameObject.SetActive(true);

        // Resets the hand to off-screen and opaque, because the previous swipe left it faded out
        // at x 118.
        hand.rectTransform.anchoredPosition = new Vector2(1000f, 0f);
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1f);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(268f, -80f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(200f, -65f, 0f), new Vector2(450f, 450f), new Vector2(350f, 350f));



        while (!touchToContinue)
        {
            yield return null;
        }
        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();

        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        while (!stepsSettingsFinished[11]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(65f, 0.3f);

        principalText.text = Languages.TutorialPlayGameLetsSearchForARoomText_Return();


        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;
        // Closes the create popup and waits until its GameObject is inactive before pointing at
        // the next control.
        popupMultiplayerCreate.Cancel();

        while (popupMultiplayerCreate.popupGO.activeSelf)
            yield return null;

        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(270f, -60f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(200f, -65f, 0f), new Vector2(450f, 450f), new Vector2(350f, 350f));





        while (!touchToContinue)
        {
            yield return null;
        }

        // Opens the join popup and shows networkRoomToTutorial, which is hidden again before the
        // tutorial ends.
        popupSelectGame.FindMultiplayerGame();
        popupMultiplayerJoin.InitPopup();
        networkRoomToTutorial.gameObject.SetActive(true);

        touchToContinue = false;
        CanContinue = false;
        ReduceMaskToNextStep();
        tweenReduceScale = principalText.transform.DOScale(0f, 0.3f);
        tweenReduceScale.OnComplete(OnPrincipalTextCompleteReduceScale);

        // From this step the exit button is hidden, so ExitTutorial can no longer be reached
        // through it.
        exitTutorialButton.gameObject.SetActive(false);

        while (!stepsSettingsFinished[12]) //waiting settings of reduce principal text to scale 0
        {
            yield return null;
        }

        tweenGoToCenter = principalText.transform.DOLocalMoveY(105f, 0.3f);

        principalText.text = Languages.TutorialPlayGameToTryConnectToARoomText_Return();

        while (!CanContinue)
        {
            yield return null;
        }
        CanContinue = false;

        mask.sprite = maskSprites[1];
        hand.gameObject.SetActive(true);

        handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(300f, 20f, 0f), 0.4f);
        handGoToPosition.OnComplete(OnCompleteHandGoToPosition);

        FocusOnObject(new Vector3(238f, 50f, 0f), new Vector2(250f, 250f), new Vector2(150f, 150f));



        while (!touchToContinue)
        {
            yield return null;
        }

        touchToContinue = false;
        CanContinue = false;
        // Hides the tutorial overlay before closing the popups beneath it.
        touchToContinueText.gameObject.SetActive(false);
        principalText.rectTransform.anchoredPosition = new Vector3(791f, 0f, 0f);
        principalText.rectTransform.localEulerAngles = new Vector3(0f, 0f, -90f);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);

        popupMultiplayerJoin.Cancel();

        // Each close waits for the popup's popupGO to become inactive, then hides the overlay
        // again before the next close; the join popup closes first, then the select popup.
        while (popupMultiplayerJoin.popupGO.activeSelf)
            yield return null;

        touchToContinueText.gameObject.SetActive(false);
        principalText.rectTransform.anchoredPosition = new Vector3(791f, 0f, 0f);
        principalText.rectTransform.localEulerAngles = new Vector3(0f, 0f, -90f);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);
        networkRoomToTutorial.gameObject.SetActive(false);

        popupSelectGame.Cancel();

        while (popupSelectGame.popupGO.activeSelf)
            yield return null;

        touchToContinueText.gameObject.SetActive(false);
        principalText.rectTransform.anchoredPosition = new Vector3(791f, 0f, 0f);
        principalText.rectTransform.localEulerAngles = new Vector3(0f, 0f, -90f);
        principalText.gameObject.SetActive(false);
        mask.gameObject.SetActive(false);



        // Fades only the backdrop alpha to 0 over 0.5 s, keeping its colour; OnTutorialFinished
        // then disables this object.
        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0f), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }

    /// <summary>
    /// Swipes the hand to x -100 in three 0.8 s linear passes, then hands over to
    /// OnCompleteHandSwipe.
    /// </summary>
    void OnHandCompleteSetAlphaOne()
    {
        Tween swipeTween = hand.rectTransform.DOAnchorPosX(-100f, 0.8f).SetLoops(3).SetEase(Ease.Linear);
        swipeTween.OnComplete(OnCompleteHandSwipe);
    }



    /// <summary>
    /// Fades the hand out over 0.5 s but sets CanContinue true at once, without waiting for the
    /// fade; position and rotation stay where the swipe left them.
    /// </summary>
    void OnCompleteHandSwipe()
    {
        Tween handFade = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);

        CanContinue = true;
    }

    /// <summary>
    /// Restores the dim alpha so the next run starts from the same backdrop, then deactivates this
    /// GameObject, which also stops any coroutine still running on it.
    /// </summary>
    private void OnTutorialFinished()
    {
        background.material.color = new Color32(0, 0, 0, 165);
        gameObject.SetActive(false);
    }

    /// <summary>
    /// Shrinks the spotlight to zero size over 0.2 s; it does not touch CanContinue.
    /// </summary>
    private void ReduceMaskToNextStep()
    {
        Tween maskReduce = mask.rectTransform.DOSizeDelta(new Vector2(0f, 0f), 0.2f);
        maskReduce.OnComplete(OnCompleteReduceMask);


    }

    /// <summary>
    /// Hides the mask and recentres it at the origin; FocusOnObject sets both size and position
    /// again before the next spotlight.
    /// </summary>
    void OnCompleteReduceMask()
    {
        mask.gameObject.SetActive(false);
        mask.rectTransform.anchoredPosition = new Vector2(0f, 0f);
    }

    /// <summary>
    /// Runs at the end of every 0.3 s shrink. The flag is set as the regrow starts, so the
    /// coroutine swaps the text while the caption is still at scale 0, and the regrow's completion
    /// calls CanTouchAgain 0.3 s later. Example: the third shrink finds atualStep 2, marks index 2
    /// and leaves atualStep at 3.
    /// </summary>
    void OnPrincipalTextCompleteReduceScale()
    {
        Tween tweenRegrowScale = principalText.transform.DOScale(1f, 0.3f);
        tweenRegrowScale.OnComplete(CanTouchAgain);

        stepsSettingsFinished[atualStep] = true;
        atualStep++;   
    }

    /// <summary>
    /// Re-enables tapping and shows the touch prompt once the caption has fully regrown.
    /// </summary>
    private void CanTouchAgain()
    {
        CanContinue = true;
        touchToContinueText.gameObject.SetActive(true);
    }

    /// <summary>
    /// Opens the spotlight in two stages: from zero to sizeDeltaMaskInitial over 0.3 s, then
    /// settling to sizeDeltaMaskFinal over 0.2 s, with tapping blocked until the first stage ends.
    /// Example: (450,450) then (350,350) overshoots by 100 on each axis before shrinking in.
    /// Callers pass Vector3 positions, and the conversion to Vector2 drops their z.
    /// </summary>
    void FocusOnObject(Vector2 anchoredPosition, Vector2 sizeDeltaMaskInitial, Vector2 sizeDeltaMaskFinal, float offSetHandX = 0f, float offSetHandY = 0f)
    {
        CanContinue = false;
        audioSource.PlayOneShot(maskInAudioClip);

        mask.gameObject.SetActive(true);
        mask.rectTransform.sizeDelta = new Vector2(0f, 0f);
        mask.rectTransform.anchoredPosition = anchoredPosition;

        finalSizeDeltaMask = sizeDeltaMaskFinal;

        Tween maskSizeInit = mask.rectTransform.DOSizeDelta(sizeDeltaMaskInitial, 0.3f);
        maskSizeInit.OnComplete(OnCompleteMaskSizeDelta);
    }

    /// <summary>
    /// Rocks the hand between 0 and 20 degrees for five 0.4 s yoyo loops, about 2 s, blocking
    /// tapping even if the mask already allowed it. With an odd loop count it ends tilted at 20
    /// degrees, and OnCompleteHandSetAlphaZero resets that.
    /// </summary>
    void OnCompleteHandGoToPosition()
    {
        Tween handRotate = hand.transform.DORotate(new Vector3(0f, 0f, 20f), 0.4f).SetLoops(5, LoopType.Yoyo).SetEase(Ease.Linear);
        handRotate.OnComplete(OnCompleteHandClickEffect);
        CanContinue = false;
    }

    /// <summary>
    /// Fades the hand out over 0.5 s; tapping stays blocked until the fade ends.
    /// </summary>
    void OnCompleteHandClickEffect()
    {
        Tween handFade = hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0f), 0.5f);
        handFade.OnComplete(OnCompleteHandSetAlphaZero);
        CanContinue = false;
    }

    /// <summary>
    /// Returns the hand to its parked state (opaque, off-screen at x 1000 and unrotated), ready for
    /// the next DOAnchorPos move, and only then allows tapping.
    /// </summary>
    void OnCompleteHandSetAlphaZero()
    {
        hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1f);
        hand.rectTransform.anchoredPosition = new Vector2(1000f, 0f);
        hand.transform.localEulerAngles = new Vector3(0f, 0f, 0f);
        CanContinue = true;
    }

    /// <summary>
    /// Starts the 0.2 s settle to the stored final size and allows tapping without waiting for it
    /// to finish.
    /// </summary>
    void OnCompleteMaskSizeDelta()
    {
        Tween finalSize = mask.rectTransform.DOSizeDelta(finalSizeDeltaMask, 0.2f);
        CanContinue = true;
    }

    /// <summary>
    /// Leaves early by hiding the overlay and fading the backdrop the same way the last step does.
    /// The coroutine keeps running until OnTutorialFinished disables the object, and any open
    /// popups are left as they are.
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
        Tween finishTutorial = background.material.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0f), 0.5f);
        finishTutorial.OnComplete(OnTutorialFinished);
    }
}
