/*
 * Runs the loading screen between scenes and picks one of three presentations from the static
 * TutorialType. Start tints the background, the player and the bomb models with one random colour,
 * shows one random bomb, and starts the coroutine for the chosen type. Each coroutine plays its
 * animation and then calls NextSceneInit on the scene's SceneLoadingManager. The remote-bomb
 * tutorial waits for the Try button, and NextLevelToLoad moves on by itself if no click comes in
 * time. FixedUpdate moves and rotates the models these coroutines switch on.
 */
using System.Collections;
using UnityEngine;
using UnityEngine.UI;

public class TutorialLoadingManager : MonoBehaviour
{
    public enum TutorialTypes
    {
        NONE,
        EXPLODE_REMOTE_BOMB,
        DEFAULT_THEME,
    }

    [SerializeField]
    public static TutorialTypes TutorialType = TutorialTypes.DEFAULT_THEME;

    [Header("Scene Manager")]
    SceneLoadingManager sceneManager;

    [SerializeField] SpriteRenderer loadingScreenBackground;
    [SerializeField] Color[] loadingScreenBackgroundColors;
    [SerializeField] SkinnedMeshRenderer playerSkinnedMeshRenderer;
    [SerializeField] Texture angryEyesTexture;
    [SerializeField] MeshRenderer[] bombsMeshRenderer;
    [SerializeField] GameObject[] bombsGO;

    [Header("Objects to Active Tutorial Type")]
    [SerializeField] GameObject[] ObjectsNone;
    [SerializeField] GameObject[] ObjectsTutorialRemoteBomb;

    [SerializeField] bool playerDoMovement;
    [SerializeField] float delayToStop;
    [SerializeField] bool buttonTryClicked;
    [SerializeField] bool tutorialFinished;

    [Header("Player config")]
    [SerializeField] Animator playerAnim;
    [SerializeField] float playerSpeed;
    [SerializeField] Transform rotationPlayer;

    [Header("GameObjects")]
    [SerializeField] GameObject handTutorialGO;

    [Header("Explode Remote Bomb Tutorial Objects")]
    [SerializeField] GameObject remoteControlGO;
    [SerializeField] MeshRenderer bombRemoteControl;
    [SerializeField] GameObject radarBomb;
    [SerializeField] GameObject fakeShadowBomb;
    [SerializeField] GameObject ledBomb;
    [SerializeField] ParticleSystem bombExplosionEffect;

    [Header("Canvas")]
    [SerializeField] GameObject buttonTutorial;
    [SerializeField] Text tutorialText;
    [SerializeField] Text tutorialTextTitle;
    [SerializeField] Button buttonTry;

    [SerializeField] Animator player1Anim;
    [SerializeField] Animator player2Anim;
    [SerializeField] float runSpeed;

    [SerializeField] GameObject spritesBackground;
    [SerializeField] AudioClip loadingScreenClip;
    [SerializeField] AudioGameplayManager audioGameplayManager;

    // Start is called before the first frame update
    void Start()
    {
        sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;

        // The integer overload excludes its upper bound, so the index stays inside the colour
        // array. The same index is reused for every tint below.
        int randomColorIndex = Random.RandomRange(0, loadingScreenBackgroundColors.Length);
        loadingScreenBackground.color = loadingScreenBackgroundColors[randomColorIndex];

        // This needs at least five material slots on the player mesh and at least five entries in
        // bombsMeshRenderer.
        playerSkinnedMeshRenderer.materials[1].color = loadingScreenBackgroundColors[randomColorIndex];
        playerSkinnedMeshRenderer.materials[4].mainTexture = angryEyesTexture;

        bombsMeshRenderer[0].materials[0].color = loadingScreenBackgroundColors[randomColorIndex];
        bombsMeshRenderer[1].materials[0].color = loadingScreenBackgroundColors[randomColorIndex];
        bombsMeshRenderer[2].materials[0].color = loadingScreenBackgroundColors[randomColorIndex];
        bombsMeshRenderer[3].materials[0].color = loadingScreenBackgroundColors[randomColorIndex];
        bombsMeshRenderer[4].materials[0].color = loadingScreenBackgroundColors[randomColorIndex];

        int randomBombIndex = Random.Range(0, bombsGO.Length);
        bombsGO[randomBombIndex].SetActive(true);

        switch (TutorialType)
        {
            case TutorialTypes.NONE:
                foreach (GameObject it in ObjectsNone)
                {
                    it.SetActive(true);
                }
                StartCoroutine(DoEffectsNone_Coroutine());
                break;
            case TutorialTypes.EXPLODE_REMOTE_BOMB:
                foreach (GameObject it in ObjectsTutorialRemoteBomb)
                {
                    it.SetActive(true);
                }
                // The button graphic stays hidden until the player has walked into place. A click
                // only sets a flag, which the tutorial coroutine polls.
                buttonTry.targetGraphic.enabled = false;
                buttonTry.onClick.AddListener(() => { DoTryExplodeRemoteBomb(); });
                StartCoroutine(DoTutorialEffectRemoteControleBomb_Coroutine());
                break;
            case TutorialTypes.DEFAULT_THEME:
                // Only this branch starts the looping music, which DoEffectsDefaultTheme_Coroutine
                // later fades out.
                audioGameplayManager.PlayAudioOnMusicSource(loadingScreenClip, true);
                audioGameplayManager.audioSourceMusic.loop = true;
                StartCoroutine(DoEffectsDefaultTheme_Coroutine());
                break;
            default:
                break;
        }
    }

    #region Default Theme
    IEnumerator DoEffectsDefaultTheme_Coroutine()
    {
        spritesBackground.SetActive(true);
        loadingScreenBackground.gameObject.SetActive(false);

        playerAnim.gameObject.SetActive(false);
        player1Anim.gameObject.SetActive(true);
        player2Anim.gameObject.SetActive(true);
        player1Anim.SetBool("DoRunWithBomb2", true);
        player2Anim.SetBool("DoRunScared", true);

        yield return new WaitForSeconds(4f);

        // Started on sceneManager, so this timer runs on that object rather than on this
        // component.
        sceneManager.StartCoroutine(NextLevelToLoad());

        yield return new WaitForSeconds(0.3f);

        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioGameplayManager.FadeOutMusic(audioGameplayManager.audioSourceMusic);
        sceneManager.NextSceneInit();
    }
    #endregion

    #region None
    IEnumerator DoEffectsNone_Coroutine()
    {
        // Fixed pose for the first NONE object, which must carry an Animator.
        ObjectsNone[0].transform.position = new Vector3(3f, -2.8f, 18.5f);
        ObjectsNone[0].transform.eulerAngles = new Vector3(0f, 130f, 0f);
        ObjectsNone[0].GetComponent<Animator>().SetBool("DoRunWithBomb", true);

        yield return new WaitForSeconds(2f);

        sceneManager.StartCoroutine(NextLevelToLoad());

        yield return new WaitForSeconds(0.3f);

        sceneManager.NextSceneInit();
    }
    #endregion

    /// <summary>
    /// Fallback timer. Three seconds after it starts, if the Try button has not been clicked, it
    /// hides the hand hint and loads the next scene after three more 0.3 s waits, 3.9 s in all.
    /// Nothing sets buttonTryClicked in the NONE and default flows, so the fallback runs there too.
    /// </summary>
    IEnumerator NextLevelToLoad()
    {
        yield return new WaitForSeconds(3f);
        if (buttonTryClicked == false)
        {
            handTutorialGO.SetActive(false);

            yield return new WaitForSeconds(0.3f);

            yield return new WaitForSeconds(0.3f);

            yield return new WaitForSeconds(0.3f);

            sceneManager.NextSceneInit();            
        }
    }

    void FixedUpdate()
    {
        // Time.deltaTime inside FixedUpdate returns the fixed step, so the radar turns 500 degrees
        // per second, about 10 degrees per step at 0.02 s. This runs in every tutorial type.
        radarBomb.transform.localEulerAngles = new Vector3(radarBomb.transform.localEulerAngles.x, radarBomb.transform.localEulerAngles.y + 500f * Time.deltaTime, radarBomb.transform.localEulerAngles.z);

        if (playerDoMovement == true)
        {
            // Moves the player along its own forward axis at playerSpeed units per second while
            // the walk phase is on.
            playerAnim.gameObject.transform.Translate(0f, 0f, Time.fixedDeltaTime * playerSpeed);
            playerAnim.SetBool("DoWalk", true);
        }

        if (tutorialFinished == true)
            playerAnim.gameObject.transform.rotation = Quaternion.Lerp(playerAnim.gameObject.transform.rotation, rotationPlayer.transform.rotation, 0.1f);

        if (TutorialType == TutorialTypes.DEFAULT_THEME)
        {
            // The offset is not scaled by time, so runSpeed is a distance per physics step.
            // Translate treats the manager's forward vector as a direction in each runner's local
            // space.
            player1Anim.gameObject.transform.Translate(transform.forward * runSpeed);
            player2Anim.gameObject.transform.Translate(transform.forward * runSpeed);
        }

    }

    #region Player EXPLODE REMOTE BOMB
    private void DoTryExplodeRemoteBomb()
    {
        buttonTryClicked = true;
    }
    IEnumerator DoTutorialEffectRemoteControleBomb_Coroutine()
    {
        yield return new WaitForSeconds(0.3f);

        // Reveals the first three remote-bomb objects 0.3 s apart, so the array needs at least
        // three entries.
        ObjectsTutorialRemoteBomb[0].gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        ObjectsTutorialRemoteBomb[1].gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        ObjectsTutorialRemoteBomb[2].gameObject.SetActive(true);

        yield return new WaitForSeconds(0.4f);

        playerDoMovement = true;

        // delayToStop sets how long the walk lasts, and so how far the player travels.
        yield return new WaitForSeconds(delayToStop);

        playerDoMovement = false;

        handTutorialGO.SetActive(true);

        playerAnim.SetBool("DoWalk", false);
        buttonTry.targetGraphic.enabled = true;

        // The fallback timer starts as the button appears, so the player has three seconds to
        // click before the fallback commits to loading the next scene.
        sceneManager.StartCoroutine(NextLevelToLoad());

        // Polls once per frame until DoTryExplodeRemoteBomb sets the flag.
        while (buttonTryClicked == false)
        {

            yield return null;
        }

        handTutorialGO.SetActive(false);

        playerAnim.SetTrigger("DoExplodBomb");

        remoteControlGO.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        fakeShadowBomb.SetActive(false);

        bombRemoteControl.enabled = false;
        radarBomb.SetActive(false);
        ledBomb.SetActive(false);

        bombExplosionEffect.gameObject.SetActive(true);

        yield return new WaitForSeconds(0.3f);

        remoteControlGO.SetActive(false);

        yield return new WaitForSeconds(0.3f);


        // Turns on the rotation easing in FixedUpdate while the finish animation plays.
        tutorialFinished = true;
        playerAnim.SetTrigger("TutorialFinished");

        yield return new WaitForSeconds(0.3f);

        yield return new WaitForSeconds(0.3f);

        yield return new WaitForSeconds(0.3f);

        sceneManager.NextSceneInit();
        
    }
    #endregion


}
