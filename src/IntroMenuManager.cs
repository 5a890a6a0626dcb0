/*
 * Title screen that animates the logo and the "touch to continue" text, then activates the event
 * system after two seconds. A tap disables the full-screen button, fades out the music and hands
 * the scene change to a SceneLoadingManager, creating one from the prefab when none exists. That
 * manager is set to load the loading scene first and the principal menu after it, with no
 * tutorial.
 */
using System.Collections;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class IntroMenuManager : MonoBehaviour
{
    [SerializeField] private GameObject sceneManagerPrefab;

    [SerializeField] private Image logoImage;
    [SerializeField] Button touchToContinueButton;
    [SerializeField] TextMeshProUGUI touchToContinueText;
    [SerializeField] private Button touchOnScreenButton;
    [SerializeField] private GameObject eventSystem;

    IEnumerator Start ()
    {
        touchToContinueButton.onClick.AddListener(() => {OnClickTouchToContinueButton();});
        touchOnScreenButton.onClick.AddListener(() => {OnClickTouchToContinueButton();});
        // A loop count of -1 repeats forever, swinging between the two scales.
        touchToContinueText.transform.DOScale(1.03f, 0.3f).SetLoops(-1, LoopType.Yoyo);
        logoImage.transform.DOShakePosition(1, 1, 10, 90, false, false).SetLoops(-1, LoopType.Yoyo).SetSpeedBased();
        yield return new WaitForSeconds(2);
        // Activated only after the two-second wait.
        eventSystem.SetActive(true);
    }

    void OnClickTouchToContinueButton()
    {
        touchOnScreenButton.interactable = false;
        // Requires an AudioGameplayManager in the scene; if none is found, the cast yields null
        // and the next line throws.
        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioGameplayManager.FadeOutMusic(audioGameplayManager.audioSourceMusic);
        SceneLoadingManager sceneLoadingManager;
        // An existing SceneLoadingManager is reused, so only one is instantiated from the prefab.
        if(FindObjectOfType(typeof(SceneLoadingManager)) == null)
        {
            sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
            sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        }
        sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneLoadingManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
        sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.NONE);
    }
}
