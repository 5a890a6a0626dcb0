/*
 * Drives a full-screen overlay image from the colors PopupManager broadcasts. Each new color
 * cancels the running easing loop and tweens, then eases the overlay toward that color. In the
 * principal menu, pure white hides the blur sprite and shows the menu effects, and any other color
 * does the reverse. Once white is reached, the overlay fades to transparent and switches itself
 * off.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using UnityEngine;
using UnityEngine.UI;

public class BackgroundMenuManager : MonoBehaviour
{
    [SerializeField] Image backgroundBlack;

    public enum SceneTypes
    {
        NONE = 0,
        PRINCIPAL_MENU = 1,
    }
    public SceneTypes SceneType;
    [SerializeField] GameObject ObjectsMenuEffect;
    [SerializeField] SpriteRenderer backgroundBlurMenu;

    private void Start()
    {
        backgroundBlack = GetComponent<Image>();
        // Starts fully transparent so nothing covers the menu until a popup color arrives.
        backgroundBlack.color = new Color(0f, 0f, 0f, 0f);
        PopupManager.popupColor_Action += OnPopupManagerClick;
    }

    private void OnDestroy()
    {
        PopupManager.popupColor_Action -= OnPopupManagerClick;
    }

    private Coroutine setColorRoutine;

    private void OnPopupManagerClick(Color popupColor)
    {
        // Only one easing loop may run at a time, since two would pull the color toward different
        // targets.
        if (setColorRoutine != null)
        {
            StopCoroutine(setColorRoutine);
        }
        backgroundBlack.DOKill();
        backgroundBlack.enabled = true;
        setColorRoutine = StartCoroutine(SetNewColor(popupColor));
    }

    System.Collections.IEnumerator SetNewColor(Color32 popupColor)
    {
        switch (SceneType)
        {
            case SceneTypes.NONE:
                break;
            case SceneTypes.PRINCIPAL_MENU:
                if(popupColor.r == 255 && popupColor.g == 255 && popupColor.b == 255)
                {
                    if(backgroundBlurMenu != null)
                    {
                        backgroundBlurMenu.gameObject.SetActive(false);
                    }

                    if (ObjectsMenuEffect != null)
                    {
                        ObjectsMenuEffect.SetActive(true);
                    }
                }
                else
                {
                    if (backgroundBlurMenu != null)
                    {
                        backgroundBlurMenu.gameObject.SetActive(true);
                    }

                    if (ObjectsMenuEffect != null)
                    {
                        ObjectsMenuEffect.SetActive(false);
                    }
                }
                break;
            default:
                break;
        }

        // Color.Lerp clamps its factor, so at 60 frames per second each frame closes half the gap,
        // and below 30 frames per second it jumps straight to the target. The loop ends once
        // Unity's approximate color equality holds.
        while (backgroundBlack.color != popupColor)
        {
            backgroundBlack.color = Color.Lerp(backgroundBlack.color, popupColor, Time.deltaTime * 30);
            yield return null;
        }

        if (popupColor.r == 255 && popupColor.g == 255 && popupColor.b == 255)
        {
            backgroundBlack.DOColor(new Color32(255, 255, 255, 0), 0.2f).OnComplete(new DG.Tweening.TweenCallback(OnEffectComplete));
        }
    }

    void OnEffectComplete()
    {
        backgroundBlack.enabled = false;
    }
}
