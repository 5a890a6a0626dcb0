/*
 * Plays an animated splash sequence over the logo images one at a time, then hands control to a
 * scene loader. Each logo runs through a chain of DOTween callbacks: pop in, shake, hold, then
 * shrink out. The shared index imageToEffect picks the logo for every step and only moves forward
 * when a logo's shrink finishes. After the last logo, a SceneLoadingManager is found or created
 * and told which scene to open next, based on the saved language setting.
 */
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using UnityEngine.SceneManagement;
using TMPro;
using UnityEngine.Events;

public class SplashScreenManager : MonoBehaviour
{
    [SerializeField] GameObject sceneManagerPrefab;
    /// <summary>
    /// Logos play in array order; index 0 is read without a check, so at least one entry is needed.
    /// </summary>
    [SerializeField] Image[] logosImages;
    /// <summary>
    /// Index of the logo now animating, shared by the coroutines and tween callbacks that make up
    /// one logo's cycle.
    /// </summary>
    int imageToEffect;
    [SerializeField] AudioSource audioSource;
    [SerializeField] AudioClip menuInClip, menuOutClip;
    private void Start()
    {
        imageToEffect = 0;
        StartCoroutine(DoSplashEffects_Coroutine());
    }

    private void OnClickLanguageEng()
    {
    }

    private void OnClickLanguageBra()
    {
    }

    IEnumerator DoSplashEffects_Coroutine()
    {
        {
            // Starting at zero scale makes the pop grow from nothing after the one-second pause.
            logosImages[imageToEffect].transform.localScale = new Vector3(0.0f, 0.0f, 0.0f);

            yield return new WaitForSeconds(1);

            // Overshoots to 1.2 in 0.3s; OnScaleEffectComplete then settles it back to 1.
            var popInTween = logosImages[imageToEffect].transform.DOScale(1.2f, 0.3f);
            // This one-second fade to opaque white runs alongside the pop and keeps going after it
            // ends.
            logosImages[imageToEffect].DOColor(new Color32(255, 255, 255, 255), 1f);
            popInTween.OnComplete(OnScaleEffectComplete);

            audioSource.PlayOneShot(menuInClip);
        }
    }

    void OnScaleEffectComplete()
    {
        // One-second shake with strength 10, vibrato 10 and randomness 90, running while a
        // parallel 0.5s tween brings the scale from 1.2 to 1.
        var shakeTween = logosImages[imageToEffect].transform.DOShakePosition(1f, 10, 10, 90, false, true);
        logosImages[imageToEffect].transform.DOScale(1, 0.5f);
        shakeTween.OnComplete(OnScaleShakeEffectComplete);
    }

    void OnScaleShakeEffectComplete()
    {
        StartCoroutine(DoSplashEffectsOut_Coroutine());
    }

    IEnumerator DoSplashEffectsOut_Coroutine()
    {
        {
            // Holds the settled logo on screen for 1.5s before it leaves.
            yield return new WaitForSeconds(1.5f);

            logosImages[imageToEffect].DOColor(new Color32(255, 255, 255, 0), .4f);
            var shrinkTween = logosImages[imageToEffect].transform.DOScale(0.0f, 0.3f);
            // The shrink (0.3s) ends before the 0.4s alpha fade, so the next step starts while the
            // fade is still finishing.
            shrinkTween.OnComplete(OnScaleShakeEffectFinishComplete);

            audioSource.PlayOneShot(menuOutClip);
        }
    }

    void OnScaleShakeEffectFinishComplete()
    {
        // Each logo takes about 1 + 0.3 + 1 + 1.5 + 0.3 = 4.1 seconds, so three logos reach the
        // loader after roughly 12.3 seconds.
        if(imageToEffect < logosImages.Length - 1)
        {
            imageToEffect = imageToEffect + 1;
            StartCoroutine(DoSplashEffects_Coroutine());
        }
        else
        {
            SceneLoadingManager sceneLoadingManager;
            // Reuses a loader already in the scene and only instantiates the prefab's component
            // when none exists.
            if(FindObjectOfType(typeof(SceneLoadingManager)))
            {
                sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
            }
            else
            {
                sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
            }
            
            sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
            
            // With no language chosen yet, the loader goes to language selection; any of the four
            // listed languages skips straight to the intro.
            switch (GameSettings.LanguageSettingType)
            {
                case GameSettings.LanguageSettingTypes.NONE:
                    sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.SELECT_LANGUAGE;
                    break;
                case GameSettings.LanguageSettingTypes.ENGLISH:
                case GameSettings.LanguageSettingTypes.PORTUGUESE:
                case GameSettings.LanguageSettingTypes.FRENCH:
                case GameSettings.LanguageSettingTypes.SPAINISH:
                    sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.INTRO;
                    break;
            }            

            sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.NONE);
        }
    }
}
