/*
 * Moves between scenes behind a fade: it fades out, loads a scene named "EMPTY", forces a garbage
 * collection, waits for unused assets to unload, then loads the target scene by its enum member
 * name and fades back in. The object persists across scene loads, so its coroutines keep running
 * while scenes change. A transition has two hops. Init loads sceneToLoad and keeps the manager
 * alive. The short loading scene's starter then finds it and calls NextSceneInit, which loads
 * nextSceneToLoad and destroys the manager one second after fading in. Both fields must be set
 * before Init is called.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using System.Collections;

//This code control de loading scene, controls the fade effect transitions from scenes
public class SceneLoadingManager : MonoBehaviour
{
    #region To Load Field

    /// <summary>
    /// First hop, loaded by Init. Its member name is passed unchanged to SceneManager.LoadScene, so
    /// each member used must match a scene name exactly.
    /// </summary>
    public SceneToLoad sceneToLoad;
    public enum SceneToLoad
    {
        NONE,
        PRINCIPALMENU,
        LOADING,
        LOADING_SHORT,
        CUSTOMIZE_CHARACTER,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_0,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_1,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_2,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_3,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_4,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_5,
        SCORE_REPORT,
        SELECT_LANGUAGE,
        INTRO,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_0,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_1,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_2,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_3,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_4,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_5,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_6,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_7
    }
    /// <summary>
    /// Second hop, loaded by NextSceneInit. For example, the score report sets LOADING here and
    /// PRINCIPALMENU in sceneToLoad's place.
    /// </summary>
    public NextSceneToLoad nextSceneToLoad;
    /// <summary>
    /// Having a separate enum type lets the two LoadLevel overloads be told apart. The overload
    /// taking this type destroys the manager after the fade-in; the one taking SceneToLoad keeps
    /// it.
    /// </summary>
    public enum NextSceneToLoad
    {
        NONE,
        PRINCIPALMENU,
        LOADING,
        LOADING_SHORT,
        CUSTOMIZE_CHARACTER,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_0,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_1,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_2,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_3,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_4,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_5,
        SCORE_REPORT,
        SELECT_LANGUAGE,
        INTRO,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_0,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_1,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_2,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_3,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_4,
        BOMBER_BATTLE_SINGLEPLAYER_ROUND_5,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_6,
        BOMBER_BATTLE_MULTIPLAYER_ROUND_7
    }
    #endregion

    /// <summary>
    /// The animator must have "FadeIn" and "FadeOut" triggers.
    /// </summary>
    [SerializeField]
    private Animator fadeAnim;

    private void Awake()
    {
        Screen.sleepTimeout = SleepTimeout.NeverSleep;
        // Without this, the scene change in LoadLevel would destroy the object and stop the
        // coroutine before the target scene loads.
        DontDestroyOnLoad(gameObject);
    }

    private void OnApplicationPause(bool pause)
    {
        if (pause == true)
        {
            // Only going into pause is handled; resuming does nothing here.
            Database.SetPlayerOfflineOnDatabase();
        }
    }

    /// <summary>
    /// Passing true also schedules the manager's own destruction; false leaves it in place for a
    /// later NextSceneInit.
    /// </summary>
    public void DoFadeIn(bool IsLoadingScene)
    {
        fadeAnim.SetTrigger("FadeIn");

        if(IsLoadingScene == true)
        {
            StartCoroutine(WaitForFadeIn());
        }
    }

    IEnumerator WaitForFadeIn()
    {
        yield return new WaitForSeconds(1f);
        // Destroys the whole object, so a later transition has to find another manager or
        // instantiate one.
        Destroy(gameObject);
    }

    public void Init(TutorialLoadingManager.TutorialTypes tutorialType)
    {
        // The tutorial type is stored in a static field before loading, so scenes loaded later can
        // read it.
        TutorialLoadingManager.TutorialType = tutorialType;
        StartCoroutine(LoadLevel(sceneToLoad));
    }
    
    public void NextSceneInit()
    {
        StartCoroutine(LoadLevel(nextSceneToLoad));
    }

    /// <summary>
    /// Runs the second hop.
    /// </summary>
    IEnumerator LoadLevel(NextSceneToLoad sceneToLoad)
    {
        fadeAnim.SetTrigger("FadeOut");

        // Gives the FadeOut animation one second to cover the screen before the scene changes.
        yield return new WaitForSeconds(1f);

        // Passing through an empty scene releases the old scene's objects, so the collection and
        // UnloadUnusedAssets below can free their assets before the target scene loads.
        SceneManager.LoadScene("EMPTY");

        System.GC.Collect();
        AsyncOperation unload = Resources.UnloadUnusedAssets();
        // Polls once per frame until the asynchronous unload finishes.
        while (unload.isDone == false)
        {
            yield return null;
        }

        
        SceneManager.LoadScene(sceneToLoad.ToString());
        
        // Waits a short moment so the new scene is in place before the fade-in starts.
        yield return new WaitForSeconds(.1f);

        // True makes DoFadeIn destroy the manager one second later, ending the two-hop transition.
        bool IsLoadingScene = true;

        DoFadeIn(IsLoadingScene);
    }
    
    /// <summary>
    /// Runs the first hop. It follows the same steps as the overload above but keeps the manager
    /// alive afterwards.
    /// </summary>
    IEnumerator LoadLevel(SceneToLoad sceneToLoad)
    {
        fadeAnim.SetTrigger("FadeOut");

        yield return new WaitForSeconds(1f);

        SceneManager.LoadScene("EMPTY");

        System.GC.Collect();
        AsyncOperation unload = Resources.UnloadUnusedAssets();
        while (unload.isDone == false)
        {
            yield return null;
        }

        
        SceneManager.LoadScene(sceneToLoad.ToString());
        
        yield return new WaitForSeconds(.1f);

        // False keeps the manager for the NextSceneInit call made by the loading scene.
        bool IsLoadingScene = false;

        DoFadeIn(IsLoadingScene);
        DoFadeIn(IsLoadingScene);
    }
}
