/*
 * Shows a leaderboard of top players as animated 3D characters after fetching them from a
 * database. Init starts the fetch and a coroutine that polls until loading ends, then dresses each
 * character from its record and walks them in one at a time. The coroutine loops and the tween
 * callbacks share the field i, which holds the character index, and waitNextPlayer, which makes
 * each loop wait until a callback clears it. OnClickReturn reverses the sequence, and the last
 * character to leave fades the background out, re-enables the main camera and deactivates this
 * object.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using DG.Tweening;
using TMPro;

public class TopPlayersManager : MonoBehaviour
{
    [SerializeField] SkinnedMeshRenderer[] playersSkinnedMesh;
    List<TopPlayersDatabase> topPlayersDatabase;
    /// <summary>
    /// Per-slot targets, indexed like playersSkinnedMesh: local X and Y rotation on arrival, and
    /// the same pair for leaving.
    /// </summary>
    [SerializeField] float[] positionsXPlayer, rotationsYPlayer, positionsBackOutXPlayer, rotationsBackOutYPlayer;
    [SerializeField] TextMeshPro[] playersName, playersPoints;
    [SerializeField] TextMeshPro loadingPlayersText;
    /// <summary>
    /// Handshake flag: set before a character's tween starts, cleared by its completion callback,
    /// and polled each frame by the running coroutine.
    /// </summary>
    [SerializeField] bool waitNextPlayer;
    [SerializeField] Mesh[] avatarsMesh;
    [SerializeField] Button buttonCancel;
    [SerializeField] Camera principalCamera;
    [SerializeField] SpriteRenderer BlurBackground;
    [SerializeField] ParticleSystem[] particleSystems;
    [SerializeField] GameObject spritesBackground;
    /// <summary>
    /// Index of the character the current tween callback acts on; callbacks take no arguments, so
    /// the loops copy their local index here before waiting.
    /// </summary>
    [SerializeField] int i;

    private void Start()
    {
        buttonCancel.onClick.AddListener(() => { OnClickReturn(); });
    }

    [ContextMenu("Init")]
    public void Init()
    {
        i = 0;
        waitNextPlayer = false;
        BlurBackground.color = new Color(1, 1, 1, 0);
        BlurBackground.DOColor(new Color(1, 1, 1, 1f), 0.5f);
        buttonCancel.interactable = true;
        loadingPlayersText.gameObject.SetActive(true);
        // The main camera stays off while the leaderboard is shown and is turned back on when the
        // background fade-out finishes.
        principalCamera.enabled = false;
        StartCoroutine(Database.GetTopPlayersOnDatabase_Coroutine());
        // Runs alongside the fetch and waits on Database.isLoadingTopPlayers, so the fetch has to
        // set that flag before this coroutine first checks it.
        StartCoroutine(WaitResponseDatabaseGetTopPlayersOnDatabase_Coroutine());
        
        particleSystems[0].transform.parent.gameObject.SetActive(true);
        // Every system gets particle system 0's RGB with full alpha, undoing the fade that
        // Return_Coroutine applies.
        particleSystems[0].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, 1);
        particleSystems[1].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, 1);
        particleSystems[2].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, 1);
        particleSystems[3].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, 1);

        AnalyticsManager.ClickTopPlayersButton();
    }

    IEnumerator WaitResponseDatabaseGetTopPlayersOnDatabase_Coroutine()
    {
        while (Database.isLoadingTopPlayers)
        {
            yield return null;
        }

        topPlayersDatabase = GameContext.topPlayersDatabase;

        if (topPlayersDatabase.Count > 0)
        {
            Actions.hideButtonMenus_Action?.Invoke();

            yield return new WaitForSeconds(2f);

            loadingPlayersText.gameObject.SetActive(false);
            spritesBackground.gameObject.SetActive(false);

            yield return new WaitForSeconds(1f);

            // Walks from the last record to the first, so the top-ranked character (index 0)
            // arrives last; the record count must not exceed any of the per-slot arrays.
            for (int i = topPlayersDatabase.Count - 1; i >= 0; i--)
            {
                playersSkinnedMesh[i].transform.parent.parent.gameObject.SetActive(true);

                // Waits one tenth of a second after activating the character before its items are
                // set up.
                yield return new WaitForSeconds(0.1f);

                var characterItens = playersSkinnedMesh[i].transform.parent.GetComponentsInChildren<CharacterItem>(true);
                foreach (var c in characterItens)
                {
                    c.gameObject.SetActive(false);
                    // Every item is hidden and given the record's Genre; only the item whose
                    // ItemID matches Lastitemheadused is shown again.
                    c.Init(topPlayersDatabase[i].Genre);
                }

                var characterItemToEnable = characterItens.ToList().FirstOrDefault(x => x.ItemID == topPlayersDatabase[i].Lastitemheadused);
                if (characterItemToEnable != null)
                    characterItemToEnable.gameObject.SetActive(true);

                // Material slots are fixed: 0 feet and gloves, 1 clothes, 2 skin, 3 logo.
                playersSkinnedMesh[i].materials[0].color = topPlayersDatabase[i].Footandglovescolor.ToColor();
                playersSkinnedMesh[i].materials[1].color = topPlayersDatabase[i].Clothescolor.ToColor();
                playersSkinnedMesh[i].materials[3].color = topPlayersDatabase[i].Logocolor.ToColor();
                playersSkinnedMesh[i].materials[2].color = topPlayersDatabase[i].Skincolor.ToColor();

                var itensPaintableList = playersSkinnedMesh[i].transform.parent.GetComponentsInChildren<ItensPaintable>(true);
                if (itensPaintableList != null)
                    foreach (var item in itensPaintableList)
                    {
                        item.PaintItem(topPlayersDatabase[i].Footandglovescolor.ToColor());
                    }

                playersName[i].text = topPlayersDatabase[i].Name;
                // Values of zero or below get "pt" and positive values get "pts", so 0 shows "0pt"
                // and 15 shows "15pts".
                playersPoints[i].text = topPlayersDatabase[i].Points <= 0 ? topPlayersDatabase[i].Points + "pt" : topPlayersDatabase[i].Points + "pts";

                // Genre "M" selects avatarsMesh[0]; any other value selects avatarsMesh[1].
                playersSkinnedMesh[i].sharedMesh = topPlayersDatabase[i].Genre == "M" ? avatarsMesh[0] : avatarsMesh[1];

                var tween = playersSkinnedMesh[i].transform.parent.parent.transform.DOLocalMoveX(positionsXPlayer[i], 2f);
                playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoWalk", true);
                var tweenName = playersName[i].gameObject.transform.parent.DOMoveY(-1f, .5f);

                // The loop's local i hides the field, so the field is set explicitly for
                // OnPlayerArriveOnTarget.
                this.i = i;
                tween.OnComplete(OnPlayerArriveOnTarget);
                waitNextPlayer = true;
                // Blocks this loop until the two-second walk ends, so only one character is moving
                // at a time.
                while (waitNextPlayer)
                {
                    yield return null;
                }
            }
        }
        else
        {
            // An empty result, whether from a failed request or an empty board, shows this message
            // for two seconds and then closes.
            loadingPlayersText.text = "Sem resposta do Servidor";
            yield return new WaitForSeconds(2);
            FinalizeWitoutResponse();
        }
    }

    void OnPlayerArriveOnTarget()
    {
        playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoWalk", false);
        // Each of the first three ranks gets its own celebration animation; other indices only
        // stop walking and turn.
        if (i == 0)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoComemoration", true);
        }
        if (i == 1)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoClap", true);
        }
        if (i == 2)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoMoreOrLess", true);
        }
        playersSkinnedMesh[i].transform.parent.parent.DORotate(new Vector3(0 ,rotationsYPlayer[i], 0), .5f);
        waitNextPlayer = false;

        // Index 0 is the last to arrive, so the cancel button appears only once the whole board is
        // in place.
        if(i == 0)
            buttonCancel.gameObject.SetActive(true);
    }

    public void OnClickReturn()
    {
        // Points the shared index at the last character, the first to leave, matching the start of
        // the loop below.
        i = topPlayersDatabase.Count - 1;
        buttonCancel.interactable = false;
        StartCoroutine(Return_Coroutine());
        // Reads the first three name and points labels, so these arrays need at least three
        // entries.
        AnalyticsManager.CancelTopPlayersButton(playersName[0].text + playersPoints[0].text,
                                                playersName[1].text + playersPoints[1].text,
                                                playersName[2].text + playersPoints[2].text);
    }

    IEnumerator Return_Coroutine()
    {
        if (topPlayersDatabase.Count > 0)
        {
            for (int i = topPlayersDatabase.Count - 1; i >= 0; i--)
            {
                var tween = playersSkinnedMesh[i].transform.parent.parent.DORotate(new Vector3(0, rotationsBackOutYPlayer[i], 0), .5f);
                tween.OnComplete(OnPlayerRotateToTargetOut);
                var tweenName = playersName[i].gameObject.transform.parent.DOMoveY(-10f, 2f);
                this.i = i;
                waitNextPlayer = true;
                // Each frame spent waiting lowers the particle alpha by 0.1, based on system 0's
                // current alpha; starting from 1, it reaches 0 after ten frames.
                while (waitNextPlayer)
                {
                    particleSystems[0].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, particleSystems[0].main.startColor.color.a - 0.1f);
                    particleSystems[1].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, particleSystems[0].main.startColor.color.a - 0.1f);
                    particleSystems[2].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, particleSystems[0].main.startColor.color.a - 0.1f);
                    particleSystems[3].startColor = new Color(particleSystems[0].main.startColor.color.r, particleSystems[0].main.startColor.color.g, particleSystems[0].main.startColor.color.b, particleSystems[0].main.startColor.color.a - 0.1f);
                    yield return null;
                }
            }
        }
    }

    void OnPlayerRotateToTargetOut()
    {
        StartCoroutine(GoToTargetBackOut_Coroutine());
    }

    IEnumerator GoToTargetBackOut_Coroutine()
    {
        // Clears the same per-rank animation flag that OnPlayerArriveOnTarget set.
        if (i == 0)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoComemoration", false);
        }
        if (i == 1)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoClap", false);
        }
        if (i == 2)
        {
            playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoMoreOrLess", false);
        }
        yield return new WaitForSeconds(.6f);

        buttonCancel.gameObject.SetActive(false);

        playersSkinnedMesh[i].transform.parent.parent.GetComponent<Animator>().SetBool("DoWalk", true);
        var tween = playersSkinnedMesh[i].transform.parent.parent.transform.DOLocalMoveX(positionsBackOutXPlayer[i], 2f);
        // Completing this walk clears waitNextPlayer, which lets Return_Coroutine move on to the
        // next lower index.
        tween.OnComplete(OnCompletePlayerBackOut);
    }

    void OnCompletePlayerBackOut()
    {
        waitNextPlayer = false;

        // Index 0 leaves last, so the teardown runs once, after every character is gone.
        if (i == 0)
        {
            Actions.showButtonMenus_Action?.Invoke();

            foreach (var player in playersSkinnedMesh)
            {
                player.transform.parent.parent.GetComponent<Animator>().SetBool("DoRun", false);
                player.transform.parent.parent.gameObject.SetActive(false);
                // Adds 180 degrees to each character root's Y rotation before the next showing.
                player.gameObject.transform.parent.parent.localEulerAngles = new Vector3(player.gameObject.transform.parent.parent.localEulerAngles.x, player.gameObject.transform.parent.parent.localEulerAngles.y + 180, player.gameObject.transform.parent.parent.localEulerAngles.z);
            }

            var fadeOutTween = BlurBackground.DOColor(new Color(1, 1, 1, 0), 0.5f);
            // The camera and object deactivation wait for the 0.5s fade to finish.
            fadeOutTween.OnComplete(OnCompleteAlphaBackgroundDesfocado);

            spritesBackground.gameObject.SetActive(true);
        }
    }

    void OnCompleteAlphaBackgroundDesfocado()
    {
        principalCamera.enabled = true;
        this.gameObject.SetActive(false);
    }

    void FinalizeWitoutResponse()
    {
        Actions.showButtonMenus_Action?.Invoke();
        var fadeOutTween = BlurBackground.DOColor(new Color(1, 1, 1, 0), 0.5f);
        fadeOutTween.OnComplete(OnCompleteAlphaBackgroundDesfocado);

        spritesBackground.gameObject.SetActive(true);

        // Unlike the normal exit, the camera is enabled and the object deactivated right away,
        // without waiting for the fade callback.
        principalCamera.enabled = true;
        this.gameObject.SetActive(false);
    }
}
