/*
 * Runs a language picker scene. Tapping one of four language buttons stores the choice in
 * GameSettings and slides a confirmation panel in with DOTween. The panel's confirm button commits
 * the choice and its cancel button clears it. Only one set of buttons answers at a time: every
 * step first strips all six listeners through RemoveListeners, and a tween completion callback
 * re-adds the next set. Confirming also picks a master server region from the language, plays a
 * player animation and a bomb effect, then hands off to a SceneLoadingManager that loads the
 * loading scene followed by the intro.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using UnityEngine;
using UnityEngine.Events;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public class SelectLanguageManager : MonoBehaviour
{
    [SerializeField]
    private GameObject sceneManagerPrefab;

    [SerializeField]
    private Button buttonLanguageBRA;

    [SerializeField]
    private Button buttonLanguageENG;

    [SerializeField]
    private Button buttonLanguageFRE;

    [SerializeField]
    private Button buttonLanguageSPA;

    [SerializeField]
    private GameObject confirmLanguageBackground;

    [SerializeField]
    private Button buttonConfirmLanguage;

    [SerializeField]
    private Button buttonCancelLanguage;

    [SerializeField]
    private Animator playerAnimator;

    [SerializeField]
    private List<SelectLanguageBomb> selectLanguageBombs;

    [SerializeField]
    private TMPro.TextMeshProUGUI confirmLanguageTitle;

    [SerializeField]
    private GameObject[] objectToDisable;

    private void Start()
    {
        // The screen stays awake while this scene is open.
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        
        // Only the language buttons are wired here; confirm and cancel stay without listeners
        // until the panel has slid in.
        buttonLanguageBRA.onClick.AddListener(() => { OnClickLanguageBra(); });
        buttonLanguageENG.onClick.AddListener(() => { OnClickLanguageEng(); });
        buttonLanguageFRE.onClick.AddListener(() => { OnClickLanguageFre(); });
        buttonLanguageSPA.onClick.AddListener(() => { OnClickLanguageSpa(); });

        // Replaces the serialized list with every SelectLanguageBomb found in the loaded scene, so
        // the lookup in OnClickConfirmLanguage sees the scene's bombs rather than only those set
        // in the inspector.
        selectLanguageBombs = ((SelectLanguageBomb[])FindObjectsOfType(typeof(SelectLanguageBomb))).ToList();
    }

    private void OnClickConfirmLanguage()
    {
        RemoveListeners();

        foreach (var obj in objectToDisable)
        {
            obj.SetActive(false);
        }
        
        // Slides the panel 1000 units right over 0.3 seconds, and OnCompleteConfirmEffect then
        // deactivates it. The coroutine started below runs at once without waiting for the slide.
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(1000f, 0.3f).OnComplete(OnCompleteConfirmEffect);

        SelectLanguageBomb readyBomb = null;

        // Maps the stored language to its bomb and server region, with French and Spanish sharing
        // one region. FirstOrDefault yields null when no bomb in the list carries the matching
        // type, and readyBomb also stays null for a language with no case here.
        switch (GameSettings.LanguageSettingType)
        {
            case GameSettings.LanguageSettingTypes.PORTUGUESE:
                readyBomb = selectLanguageBombs.FirstOrDefault(x => x.LanguageType == SelectLanguageBomb.LanguageTypes.PORTUGUES);
                GameSettings.MasterServerRegionType = GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_BRA;
                break;
            case GameSettings.LanguageSettingTypes.ENGLISH:
                readyBomb = selectLanguageBombs.FirstOrDefault(x => x.LanguageType == SelectLanguageBomb.LanguageTypes.ENGLISH);
                GameSettings.MasterServerRegionType = GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_USA;
                break;
            case GameSettings.LanguageSettingTypes.FRENCH:
                readyBomb = selectLanguageBombs.FirstOrDefault(x => x.LanguageType == SelectLanguageBomb.LanguageTypes.FRENCH);
                GameSettings.MasterServerRegionType = GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_ENG;
                break;
            case GameSettings.LanguageSettingTypes.SPAINISH:
                readyBomb = selectLanguageBombs.FirstOrDefault(x => x.LanguageType == SelectLanguageBomb.LanguageTypes.SPANISH);
                GameSettings.MasterServerRegionType = GameSettings.MasterServerRegionTypes.OFFICIAL_NORVERO_ENG;
                break;
        }

        StartCoroutine(GoToMenu_Coroutine(readyBomb));
    }

    private void OnCompleteConfirmEffect()
    {
        confirmLanguageBackground.gameObject.SetActive(false);
    }

    private IEnumerator GoToMenu_Coroutine(SelectLanguageBomb bombLanguage)
    {
        buttonLanguageBRA.gameObject.SetActive(false);
        buttonLanguageENG.gameObject.SetActive(false);
        
        // The hand-off waits 2 seconds in all: 0.5 between the animator trigger and the bomb
        // effect, then 1.5 more.
        playerAnimator.SetTrigger("DoExplodBomb");
        yield return new WaitForSeconds(0.5f);
        bombLanguage.ExplodBombEffect();
        yield return new WaitForSeconds(1.5f);

        SceneLoadingManager sceneManager;

        // Reuses a SceneLoadingManager already in the scene if there is one, otherwise
        // instantiates one from the prefab's component. Either way, the targets below are set on
        // the single instance in use.
        if (!FindObjectOfType(typeof(SceneLoadingManager)))
        {
            sceneManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
            sceneManager = (SceneLoadingManager)FindObjectOfType(typeof(SceneLoadingManager));
        }

        // Both scene targets are assigned before Init, which receives TutorialTypes.NONE.
        sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.INTRO;
        sceneManager.Init(TutorialLoadingManager.TutorialTypes.NONE);
    }

    private void OnClickCancelLanguage()
    {
        // A tap on confirm during the slide-out would confirm the cancelled choice.
        RemoveListeners();

        // Clearing the setting means a later confirm can only follow a fresh language tap, which
        // stores a language again.
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.NONE;
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(1000f, 0.3f).OnComplete(OnCancelEffectFinish);
    }

    private void OnCancelEffectFinish()
    {
        confirmLanguageBackground.gameObject.SetActive(false);
        // Language buttons come back only after the panel is off screen and hidden, so a new
        // choice cannot start mid-animation.
        buttonLanguageBRA.onClick.AddListener(() => { OnClickLanguageBra(); });
        buttonLanguageENG.onClick.AddListener(() => { OnClickLanguageEng(); });
        buttonLanguageFRE.onClick.AddListener(() => { OnClickLanguageFre(); });
        buttonLanguageSPA.onClick.AddListener(() => { OnClickLanguageSpa(); });
    }

    private void OnClickLanguageEng()
    {
        // Each language handler sets the panel title in its own language, stores the choice and
        // slides the panel to x = 0. Confirm and cancel get their listeners in ShakeAfterComplete
        // once that slide ends.
        confirmLanguageTitle.text = "CONFIRM THIS LANGUAGE?";
        RemoveListeners();
        confirmLanguageBackground.gameObject.SetActive(true);
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.ENGLISH;
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(0f, 0.3f).OnComplete(ShakeAfterComplete);
    }

    private void OnClickLanguageBra()
    {
        confirmLanguageTitle.text = "CONFIRMA ESTE IDIOMA?";
        RemoveListeners();
        confirmLanguageBackground.gameObject.SetActive(true);
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(0f, 0.3f).OnComplete(ShakeAfterComplete);
    }

    private void OnClickLanguageFre()
    {
        confirmLanguageTitle.text = "CONFIRMER CETTE LANGUE?";
        RemoveListeners();
        confirmLanguageBackground.gameObject.SetActive(true);
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.FRENCH;
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(0f, 0.3f).OnComplete(ShakeAfterComplete);
    }

    private void OnClickLanguageSpa()
    {
        confirmLanguageTitle.text = "CONFIRME ESTE IDIOMA?";
        RemoveListeners();
        confirmLanguageBackground.gameObject.SetActive(true);
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.SPAINISH;
        confirmLanguageBackground.GetComponent<RectTransform>().DOAnchorPosX(0f, 0.3f).OnComplete(ShakeAfterComplete);
    }

    private void RemoveListeners()
    {
        // Clears both panel buttons and all four language buttons, which leaves the screen
        // unresponsive until a tween callback re-adds some of them.
        buttonConfirmLanguage.onClick.RemoveAllListeners();
        buttonCancelLanguage.onClick.RemoveAllListeners();
        buttonLanguageBRA.onClick.RemoveAllListeners();
        buttonLanguageENG.onClick.RemoveAllListeners();
        buttonLanguageFRE.onClick.RemoveAllListeners();
        buttonLanguageSPA.onClick.RemoveAllListeners();
    }
    
    private void ShakeAfterComplete()
    {
        // Shakes for 1 second with strength 10 and 10 vibrations, and a randomness of 0.
        confirmLanguageBackground.transform.DOShakePosition(1f, 10, 10, 0f);
        
        // Confirm and cancel are wired right away, during the shake, not after it ends.
        buttonConfirmLanguage.onClick.AddListener(() => { OnClickConfirmLanguage(); });
        buttonCancelLanguage.onClick.AddListener(() => { OnClickCancelLanguage(); });
    }
}
