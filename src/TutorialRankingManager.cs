/*
 * Runs a step-by-step overlay tutorial over the ranking popup, using a tinted background, a
 * caption, a spotlight mask and an animated hand. Init wires the exit button and calls
 * DoTutorialSettings, which slides the caption in and then starts a coroutine that waits on flags
 * between steps. DOTween completion callbacks and player taps advance that coroutine through
 * shared state: touchToContinue, CanContinue, and stepsSettingsFinished indexed by atualStep. Each
 * caption shrink marks the next step index, so the shrinks must happen in the same order as the
 * coroutine's waits on indexes 0 to 4. Both the normal end and ExitTutorial fade the background
 * and then deactivate the object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using DG.Tweening.Core;
using TMPro;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class TutorialRankingManager : MonoBehaviour
{
	[SerializeField] private AudioSource audioSource;
	[SerializeField] private AudioClip maskInAudioClip;
	
	[SerializeField] private Image mask;
	[SerializeField] private Sprite[] maskSprites;

	[SerializeField] private Image background;
	[SerializeField] private Image hand;

	[SerializeField] private TextMeshProUGUI principalText;
	[SerializeField] private TextMeshProUGUI touchToContinueText;
	
	/// <summary>
	/// Set by TouchToContinue when the player taps, and cleared by the coroutine after each wait so
	/// one tap advances only one step.
	/// </summary>
	[SerializeField] private bool touchToContinue = false;
	[SerializeField] private bool m_CanContinue;
	/// <summary>
	/// Acts only when the value changes. Enabling shows the prompt and makes its Button
	/// interactable. Disabling only blocks the Button and leaves the prompt visible.
	/// </summary>
	public bool CanContinue
	{
		get { return m_CanContinue;}
		set
		{
			if (m_CanContinue != value)
			{
				m_CanContinue = value;
				if (value)
				{
					if (!touchToContinueText.gameObject.activeSelf)
					{
						touchToContinueText.gameObject.SetActive(true);
					}
					touchToContinueText.GetComponent<Button>().interactable = true;
				}
				else
				{
					touchToContinueText.GetComponent<Button>().interactable = false;
				}
			}
		}
	}
	
	/// <summary>
	/// Needs at least five entries, because the coroutine waits on indexes 0 to 4.
	/// </summary>
	[SerializeField] private bool[] stepsSettingsFinished;

	[SerializeField] private bool noPlayersOnRanking;
	
	[SerializeField] private GameObject playerRankingPrefab;
	[SerializeField] private GameObject playerRankingDetailsPrefab;
	
	/// <summary>
	/// Only OnPrincipalTextCompleteReduceScale advances this, so each caption shrink completes
	/// exactly one step.
	/// </summary>
	[SerializeField] private int atualStep;
	
	/// <summary>
	/// Passes the settle size from FocusOnObject to OnCompleteMaskSizeDelta.
	/// </summary>
	private Vector2 finalSizeDeltaMask;
	
	[SerializeField] private Button exitTutorialButton;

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
		// A tap is ignored unless an animation has re-enabled continuing. Clearing CanContinue
		// here also drops extra taps until the next enable.
		if (CanContinue)
		{
			CanContinue = false;
			touchToContinue = true;
		}
	}

	/// <summary>
	/// Resets all step state so the tutorial can run again after OnTutorialFinished has deactivated
	/// the object.
	/// </summary>
	private void DoTutorialSettings()
	{
		background.material.color = new Color32(0, 0, 0, 165);
		for (int i = 0; i < stepsSettingsFinished.Length; i++)
		{
			stepsSettingsFinished[i] = false;
		}
		
		mask.sprite = maskSprites[0];
		hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1);
		// Parks the hand off-screen at x=1000 with full alpha, the same start pose that
		// OnCompleteHandSetAlphaZero restores.
		hand.rectTransform.anchoredPosition = new Vector2(1000, 0);
		hand.gameObject.SetActive(false);
		
		atualStep = 0;
		
		touchToContinueText.gameObject.SetActive(true);
		principalText.gameObject.SetActive(true);
		principalText.text = Languages.TutorialRankingThisIsYourPopupRankingText_Return();
		principalText.transform.DORotate(new Vector3(0, 0, 0), 0.4f);
		// The caption starts rotated and off to the side (see the reset near the end of the
		// coroutine). The coroutine starts only once the caption reaches the centre.
		principalText.transform.DOLocalMoveX(0, 0.5f).OnComplete(OnPrincipalTextGoToCenterFinished);
	}

	private void OnPrincipalTextGoToCenterFinished()
	{
		principalText.transform.DOShakePosition(0.5f, 10, 10, 0);
		StartCoroutine(DoTutorialSettings_Coroutine());
	}

	private IEnumerator DoTutorialSettings_Coroutine()
	{
		CanContinue = true;
		while (!touchToContinue)
		{
			yield return null;
		}

		touchToContinue = false;

		// When the shrink completes, the callback marks stepsSettingsFinished[0] while the caption
		// is at scale 0, so the text below is swapped while it is invisible.
		Tween tweenReduceScale =  principalText.transform.DOScale(0, 0.3f).OnComplete(OnPrincipalTextCompleteReduceScale);
		while (!stepsSettingsFinished[0])
		{
			yield return null;
		}
		
		principalText.text = Languages.TutorialRankingYouCanSeeTheBestPlayersText_Return();
		
		while (!touchToContinue)
		{ 
			yield return null;
		}
		touchToContinue = false;
		CanContinue = false;

		tweenReduceScale =  principalText.transform.DOScale(0, 0.3f).OnComplete(OnPrincipalTextCompleteReduceScale);
		while (!stepsSettingsFinished[1])
		{
			yield return null;
		}
		
		Tween tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);
		principalText.text = Languages.TutorialRankingThisIsThePlayerInformationsText_Return();

		// CanTouchAgain sets this once the caption has grown back. FocusOnObject then clears it,
		// and it is set again only after the spotlight has opened.
		while (!CanContinue)
		{
			yield return null;
		}
		FocusOnObject(new Vector3(15, 50, 0), new Vector2(665, 100), new Vector2(565, 50));

		while (!touchToContinue)
		{
			yield return null;
		}

		// Without a real ranking row in the scene, a placeholder row is shown so the spotlight has
		// something to frame.
		PlayerRankingManager playerRankingManager = FindObjectOfType(typeof(PlayerRankingManager)) as PlayerRankingManager;
		if (playerRankingManager == null)
		{
			playerRankingPrefab.gameObject.SetActive(true);
		}
		touchToContinue = false;
		CanContinue = false;
		ReduceMaskToNextStep();
		
		tweenReduceScale =  principalText.transform.DOScale(0, 0.3f).OnComplete(OnPrincipalTextCompleteReduceScale);
		while (!stepsSettingsFinished[2])
		{
			yield return null;
		}
		
		tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);
		principalText.text = Languages.TutorialRankingSeeDetailsOfPlayerText_Return();
		
		while (!CanContinue)
		{
			yield return null;
		}
		CanContinue = false;
		
		
		hand.gameObject.SetActive(true);
		// The hand callbacks clear CanContinue while the hand moves and taps. They set it again
		// only after the hand has faded and been parked, which is what the later tap wait depends
		// on.
		Tween handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(15, 30, 0), 0.4f).OnComplete(
			OnCompleteHandGoToPosition);

		FocusOnObject(new Vector3(15, 50, 0), new Vector2(665, 100), new Vector2(565, 50));
		
		while (!touchToContinue)
		{
			yield return null;
		}
		
		touchToContinue = false;
		CanContinue = false;
		ReduceMaskToNextStep();
		
		
		tweenReduceScale =  principalText.transform.DOScale(0, 0.3f).OnComplete(OnPrincipalTextCompleteReduceScale);
		while (!stepsSettingsFinished[3])
		{
			yield return null;
		}
		
		tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);
		principalText.text = Languages.TutorialRankingThisIsThePlayerDetailsText_Return();

		while (!CanContinue)
		{
			yield return null;
		}

		// Opens real details when a ranking row exists. Otherwise it shows a details placeholder
		// and records this so the final step can remove the placeholders.
		if (playerRankingManager != null)
		{
			playerRankingManager.OnClickButtonShowDetails();
		}
		else
		{
			noPlayersOnRanking = true;
			playerRankingDetailsPrefab.SetActive(true);
		}
		
		FocusOnObject(new Vector3(15, -30, 0), new Vector2(665, 370), new Vector2(565, 270));
		
		while (!touchToContinue)
		{
			yield return null;
		}
		
		touchToContinue = false;
		CanContinue = false;
		ReduceMaskToNextStep();
		
		tweenReduceScale =  principalText.transform.DOScale(0, 0.3f).OnComplete(OnPrincipalTextCompleteReduceScale);
		// The exit button is hidden for the last step, so only the close-details flow can end the
		// tutorial from here.
		exitTutorialButton.gameObject.SetActive(false);
		
		while (!stepsSettingsFinished[4])
		{
			yield return null;
		}
		
		tweenGoToCenter = principalText.transform.DOLocalMoveY(130, 0.3f);
		principalText.text = Languages.TutorialRankingClosePlayerDetailsText_Return();
		
		while (!CanContinue)
		{
			yield return null;
		}
		CanContinue = false;
		
		// The final focus uses the second mask sprite. The sizes are 220x220 at first, then
		// 120x120.
		mask.sprite = maskSprites[1];
		hand.gameObject.SetActive(true);
		handGoToPosition = hand.rectTransform.DOAnchorPos(new Vector3(300, -15, 0), 0.4f).OnComplete(
			OnCompleteHandGoToPosition);
		FocusOnObject(new Vector3(244, 15, 0), new Vector2(236 - 16, 236 - 16), new Vector2(136 - 16, 136 - 16));
		while (!touchToContinue)
		{
			yield return null;
		}
		
		if (noPlayersOnRanking)
		{
			playerRankingPrefab.SetActive(false);
			playerRankingDetailsPrefab.SetActive(false);
			
			// Only popups of type RANKING are kept. The first one is cancelled if its popup object
			// sits left of x=16.
			PopupManager[] activePopups = FindObjectsOfType(typeof(PopupManager)) as PopupManager[];
			List<PopupManager> popupRankingManagers = new List<PopupManager>(activePopups);
			activePopups =  popupRankingManagers
				.Select(x => x) // selecting all
				.Where(x => x.popupType == PopupManager.POPUPTYPE.RANKING) // Setting where condition
				.ToArray();
			
			if (activePopups[0].popupGO.transform.localPosition.x < 16)
			{
				activePopups[0].Cancel();
			}
		}

		touchToContinue = false;
		CanContinue = false;
		touchToContinueText.gameObject.SetActive(false);
		// Restores the caption's off-screen, -90 degree start pose, which DoTutorialSettings
		// animates from on the next run.
		principalText.rectTransform.anchoredPosition = new Vector3(791, 0, 0);
		principalText.rectTransform.localEulerAngles = new Vector3(0, 0, -90);
		principalText.gameObject.SetActive(false);

		mask.gameObject.SetActive(false);
		
		
		
		
		Tween finishTutorial = background.material
			.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0),
				0.5f).OnComplete(OnTutorialFinished);
	}

	private void OnHandCompleteSetAlphaOne()
	{
		// Moves the hand to x=-100 over 0.8s and restarts the move three times, then fades it out
		// through OnCompleteHandSwipe.
		Tween handSwipe = hand.rectTransform.DOAnchorPosX(-100, 0.8f).SetLoops(3).SetEase(Ease.Linear)
			.OnComplete(OnCompleteHandSwipe);
	}

	private void OnCompleteHandSwipe()
	{
		Tween handZeroAlpha =
			hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f);
	}

	private void OnTutorialFinished()
	{
		// The fade tweened the material's alpha to 0. This restores 165 so the next run starts
		// with the same tint.
		background.material.color = new Color32(0, 0, 0, 165);
		gameObject.SetActive(false);
	}

	private void ReduceMaskToNextStep()
	{
		// Collapses the spotlight to zero size in 0.2s, then hides it and recentres it for the
		// next focus.
		Tween reduceMaskSize = mask.rectTransform.DOSizeDelta(new Vector2(0, 0), 0.2f).OnComplete(OnCompleteReduceMask);
	}

	private void OnCompleteReduceMask()
	{
		mask.gameObject.SetActive(false);
		mask.rectTransform.anchoredPosition = new Vector2(0, 0);
	}

	private void OnPrincipalTextCompleteReduceScale()
	{
		// Re-enlarges the caption and marks the current step as done in one callback. For example,
		// the third shrink sets stepsSettingsFinished[2] and moves atualStep to 3.
		Tween enlargePrincipal =  principalText.transform.DOScale(1, 0.3f).OnComplete(CanTouchAgain);
		stepsSettingsFinished[atualStep] = true;
		atualStep++;
	}

	private void CanTouchAgain()
	{
		CanContinue = true;
		touchToContinueText.gameObject.SetActive(true);
	}

	/// <summary>
	/// Gives an overshoot effect. The mask grows from 0 to the initial size in 0.3s, then settles
	/// to the final size, for example 665x100 and then 565x50. Taps are blocked until the first
	/// growth has finished.
	/// </summary>
	private void FocusOnObject(Vector2 anchoredPosition, Vector2 sizeDeltaMaskInitial, Vector2 sizeDeltaMaskFinal,
		float offSetHandX = 0, float offSetHandY = 0)
	{
		CanContinue = false;
		audioSource.PlayOneShot(maskInAudioClip);
		mask.gameObject.SetActive(true);
		mask.rectTransform.sizeDelta = new Vector2(0, 0);
		mask.rectTransform.anchoredPosition = anchoredPosition;
		finalSizeDeltaMask = sizeDeltaMaskFinal;
		Tween enlargeMaskSize = mask.rectTransform
			.DOSizeDelta(sizeDeltaMaskInitial, 0.3f).OnComplete(OnCompleteMaskSizeDelta);
	}
	
	private void OnCompleteHandGoToPosition()
	{
		// Taps the hand with a 20 degree rotation that plays five yoyo loops of 0.4s each, about
		// 2s in total, before the fade.
		Tween rotateHand = hand.transform.DORotate(new Vector3(0, 0, 20), 0.4f).SetLoops(5, LoopType.Yoyo)
			.SetEase(Ease.Linear).OnComplete(OnCompleteHandClickEffect);
		CanContinue = false;
	}

	private void OnCompleteHandClickEffect()
	{
		Tween handSetZeroAlpha =
			hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f)
				.OnComplete(OnCompleteHandSetAlphaZero);
		CanContinue = false;
	}

	private void OnCompleteHandSetAlphaZero()
	{
		// Restores full alpha, the x=1000 parking spot and zero rotation, so the next DOAnchorPos
		// starts from the same pose.
		hand.color = new Color(hand.color.r, hand.color.g, hand.color.b, 1);
		hand.rectTransform.anchoredPosition = new Vector2(1000, 0);
		hand.transform.localEulerAngles = new Vector3(0, 0, 0);
		CanContinue = true;
	}

	private void OnCompleteMaskSizeDelta()
	{
		// CanContinue is set as the settle begins, not when it ends.
		mask.rectTransform.DOSizeDelta(finalSizeDeltaMask, 0.2f);
		CanContinue = true;
	}

	public void ExitTutorial()
	{
		// Clears both flags, so any pending wait in the coroutine can no longer be satisfied by a
		// tap. It hides every overlay part, including both placeholders, before the shared
		// fade-out.
		touchToContinue = false;
		CanContinue = false;
		 hand.DOColor(new Color(hand.color.r, hand.color.g, hand.color.b, 0), 0.5f);
		playerRankingPrefab.SetActive(false);
		playerRankingDetailsPrefab.SetActive(false);
		exitTutorialButton.gameObject.SetActive(false);
		touchToContinueText.gameObject.SetActive(false);
		principalText.gameObject.SetActive(false);
		mask.gameObject.SetActive(false);
		
		Tween finishTutorial = background.material
			.DOColor(new Color(background.material.color.r, background.material.color.g, background.material.color.b, 0),
				0.5f).OnComplete(OnTutorialFinished);
	}
}
