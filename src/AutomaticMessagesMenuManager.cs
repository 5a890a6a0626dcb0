/*
 * Cycles a list of menu messages fetched through Database, one at a time, in an endless loop. A
 * fetch starts from OnEnable when no response has arrived yet, or from Start when one has.
 * WaitForReturnOnDatabase polls each frame until the response arrives, then copies
 * GameContext.menuMessages into texts, or hides the object when that list is null. Each message
 * then runs a chain: InitMSGEffect shows it and slides the rect up, the tween callback waits seven
 * seconds, a one-second fade hides it, and the hide callback starts the next message.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using TMPro;
using UnityEngine;

public class AutomaticMessagesMenuManager : MonoBehaviour
{
    [SerializeField] private TextMeshProUGUI textMeshPro;
    [SerializeField] private string[] texts;
    [SerializeField] private RectTransform rectTransform;
    private int currentMessage = 0;

    private void Start()
    {
        // OnEnable has already asked when no response had arrived; asking again would run a second ticker.
        if (Database.responseMessagesWeb)
        {
            StartCoroutine(Database.GetMenuMessagesOnDatabase_Coroutine());
            StartCoroutine(WaitForReturnOnDatabase());
        }
    }

    void OnChangeLanguage()
    {
        // Stops the running cycle and clears the current list and index so messages in the new
        // language start from the first entry.
        StopAllCoroutines();
        // Killing the tweens as well as the coroutines stops a pending OnComplete from restarting
        // the old chain on top of the new one.
        textMeshPro.DOKill();
        rectTransform.DOKill();
        texts = null;
        currentMessage = 0;
        StartCoroutine(Database.GetMenuMessagesOnDatabase_Coroutine());
        StartCoroutine(WaitForReturnOnDatabase());
    }

    private void OnEnable()
    {
        GameSettings.ChangeLanguage_Action += OnChangeLanguage;

        if (!Database.responseMessagesWeb)
        {
            StartCoroutine(Database.GetMenuMessagesOnDatabase_Coroutine());
            StartCoroutine(WaitForReturnOnDatabase());
        }
    }

    private void OnDisable()
    {
        GameSettings.ChangeLanguage_Action -= OnChangeLanguage;
    }

    IEnumerator WaitForReturnOnDatabase()
    {
        while (!Database.responseMessagesWeb)
        {
            yield return null;
        }

        if (GameContext.menuMessages != null)
        {
            texts = GameContext.menuMessages;
            InitMSGEffect();
        }
        else
        {
            gameObject.SetActive(false);
        }
    }

    void InitMSGEffect()
    {
        textMeshPro.text = texts[currentMessage];
        // The index moves on after the text is read and wraps to zero at the end, so with three
        // messages the order is 0, 1, 2, 0 and so on.
        if (currentMessage < texts.Length - 1)
        {
            currentMessage++;
        }
        else
        {
            currentMessage = 0;
        }

        // Alpha is forced to 1 so the text is visible before the slide, whatever the last fade
        // left behind.
        textMeshPro.color = new Color(textMeshPro.color.r, textMeshPro.color.g, textMeshPro.color.b, 1);
        rectTransform.DOAnchorPosY(35, 1).OnComplete(new TweenCallback(OnTweenShowComplete));
    }

    void OnTweenShowComplete()
    {
        StartCoroutine(ShowTextToUser(7));     
    }

    IEnumerator ShowTextToUser(int seconds)
    {
        yield return new WaitForSeconds(seconds);
        Tween tween = textMeshPro.DOColor(new Color(textMeshPro.color.r, textMeshPro.color.g, textMeshPro.color.b, 0), 1);
        tween.OnComplete(new TweenCallback(OnTweenHideComplete));
    }

    void OnTweenHideComplete()
    {
        //hide msg text
        textMeshPro.transform.localPosition = new Vector3(0, -500, 0);
        textMeshPro.color = new Color(textMeshPro.color.r, textMeshPro.color.g, textMeshPro.color.b, 1);

        //init msg effect;
        InitMSGEffect();
    }
}
