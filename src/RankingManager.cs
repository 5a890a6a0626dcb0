/*
 * Fills the ranking popup with one row per player entry fetched from the database. Init starts the
 * database request alongside WaitReturnRankingOnDatabase. That coroutine removes old rows, waits
 * for the database callback, then clones the template row for each entry in
 * GameContext.rankingListDatabase; with no entries it shows a no-players message and may close the
 * popup through PopupManager.Cancel. Row clicks arrive on the static
 * PlayerRankingManager.OnClickShowOrHide_Action, which hides or shows the other rows.
 * OnClickReturnPopupRanking stops the fill and destroys the rows once the popup panel is inactive.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;
using TMPro;

public class RankingManager : MonoBehaviour
{

    
    /// <summary>
    /// Rows currently built. It is replaced by a new list in WaitReturnRankingOnDatabase and
    /// emptied on return.
    /// </summary>
    [SerializeField]
    private List<PlayerRankingManager> playerRankingManagerList;
    /// <summary>
    /// Template row cloned once per entry. It is skipped whenever rows are destroyed, and hidden
    /// after a fill.
    /// </summary>
    [SerializeField]
    private PlayerRankingManager playerRankingManagerLocalPrefab;
    [SerializeField]
    private PopupManager          popupManager;
    [SerializeField]
    private GameObject            popupRanking;
    [SerializeField]
    private Animator              textUpdateListAnimator;
    [SerializeField]
    private TextMeshProUGUI textUpdate;
    [SerializeField]
    private TutorialRankingManager tutorialRankingManager;

    /// <summary>
    /// Handle for the fill coroutine, kept so that it can be stopped when leaving the popup.
    /// </summary>
    private Coroutine waitReturnRankingCoroutine;


    private void Start()
    {
        // Subscribes in Start and unsubscribes in OnDestroy, so the static event does not keep
        // calling a destroyed manager.
        PlayerRankingManager.OnClickShowOrHide_Action += OnClickOtherShowOrHide;
    }

    private void OnDestroy()
    {
        PlayerRankingManager.OnClickShowOrHide_Action -= OnClickOtherShowOrHide;
    }

    /// <summary>
    /// Acts on every row except the clicked one, matched by the PlayerRankingManager component on
    /// the clicked object. needToHide deactivates those rows; otherwise they are reactivated. The
    /// clicked row is left as it is.
    /// </summary>
    private void OnClickOtherShowOrHide(GameObject objectClicked, bool needToHide)
    {
        for (int i = 0; i < playerRankingManagerList.ToArray().Length; i++)
        {
            if (objectClicked.GetComponent<PlayerRankingManager>() != playerRankingManagerList.ToArray()[i])
            {
                if (needToHide)
                {
                    playerRankingManagerList[i].gameObject.SetActive(false);
                }
                else
                {
                    playerRankingManagerList[i].gameObject.SetActive(true);
                }
            }
        }
    }
    public void Init()
    {
        textUpdate.text = Languages.UpdatePlayersRankingListText_Return();
        StartCoroutine(Database.GetRankingOnDatabase_Coroutine());
        // Only the waiting coroutine's handle is stored; the database coroutine is not stopped on
        // return.
        waitReturnRankingCoroutine = StartCoroutine(WaitReturnRankingOnDatabase());
    }

    /// <summary>
    /// Shows the ranking tutorial on first use. Rows are built only after the database reports
    /// back.
    /// </summary>
    private IEnumerator WaitReturnRankingOnDatabase()
    {
        if (!GameSettings.UserSawTutorialRanking)
        {
            GameSettings.UserSawTutorialRanking = true;
            tutorialRankingManager.gameObject.SetActive(true);
            tutorialRankingManager.Init();
        }
        // Removes rows left from an earlier fill while skipping the template. Destroy takes effect
        // at the end of the frame.
        playerRankingManagerList = (FindObjectsOfType(typeof(PlayerRankingManager)) as PlayerRankingManager[]).ToList();
        if (playerRankingManagerList != null)
        {
            foreach (PlayerRankingManager t in playerRankingManagerList)
            {
                if (t != playerRankingManagerLocalPrefab)
                {
                    Object.Destroy(t.gameObject);
                }
            }
        }
        
        textUpdateListAnimator.gameObject.SetActive(true);
        yield return new WaitForSeconds(1f);
        // Waits until the database callback type is anything other than NONE. The value is not
        // checked further, so any callback continues to the list below.
        while(Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE)
        {
            yield return null;
        }
        
        playerRankingManagerList = new List<PlayerRankingManager>();
        if (GameContext.rankingListDatabase != null)
        {
            if (GameContext.rankingListDatabase.Count > 0)
            {
                textUpdateListAnimator.SetTrigger("TextOut");
                yield return new WaitForSeconds(1f);
                textUpdateListAnimator.gameObject.SetActive(false);
                for (int i = 0; i < GameContext.rankingListDatabase.Count; i++)
                {
                    // Each clone is placed under the template's parent with its local rotation and
                    // scale reset. A 0.1 second pause between rows means 30 entries take about 3
                    // seconds after the 1 second wait for the TextOut trigger.
                    PlayerRankingManager rankingRowCopy = Instantiate(playerRankingManagerLocalPrefab);
                    rankingRowCopy.gameObject.SetActive(true);
                    rankingRowCopy.gameObject.transform.parent = playerRankingManagerLocalPrefab.transform.parent.transform;
                    rankingRowCopy.gameObject.transform.localEulerAngles = new Vector3(0, 0, 0);
                    rankingRowCopy.gameObject.transform.localScale = new Vector3(1,1, 1);

                    rankingRowCopy.pos = GameContext.rankingListDatabase[i].Pos;
                    rankingRowCopy.name = GameContext.rankingListDatabase[i].Name;
                    rankingRowCopy.memberSince = GameContext.rankingListDatabase[i].AccountCreateData;
                    rankingRowCopy.isOnline = GameContext.rankingListDatabase[i].Isonline;
                    rankingRowCopy.avatarBase64Texture = GameContext.rankingListDatabase[i].Avatar;
                    rankingRowCopy.rounds = GameContext.rankingListDatabase[i].Rounds;
                    rankingRowCopy.wins = GameContext.rankingListDatabase[i].Wins;
                    rankingRowCopy.level = GameContext.rankingListDatabase[i].Level;
                    rankingRowCopy.points = GameContext.rankingListDatabase[i].Points;
                    rankingRowCopy.powerupsTake = GameContext.rankingListDatabase[i].Powerupstake;
                    rankingRowCopy.bombsCreated = GameContext.rankingListDatabase[i].Bombscreated;
                    rankingRowCopy.disconnects = GameContext.rankingListDatabase[i].Disconnects;
                    rankingRowCopy.Init();
                    playerRankingManagerList.Add(rankingRowCopy);
                    yield return new WaitForSeconds(0.1f);
                }
            }
            else
            {
                textUpdate.text = Languages.NoPlayersFoundRankingListText_Return();
                textUpdateListAnimator.SetTrigger("NoGamesFound");
                
                yield return new WaitForSeconds(1f);
        
                //if tutorial is called dont close it
                if (!tutorialRankingManager.gameObject.activeSelf)
                {
                    // A shown popup settles at local x 15, so x below 16 means it is on screen
                    // rather than parked at 1000. The popup is not cancelled while the tutorial is
                    // open.
                    if (popupManager.popupGO.transform.localPosition.x < 16f)
                    {
                        popupManager.Cancel();
                    }
                }
                else
                {
                    textUpdateListAnimator.gameObject.SetActive(false);
                }
            }

            // Hides the template so that only the clones stay visible.
            playerRankingManagerLocalPrefab.gameObject.SetActive(false);
        }
        else
        {
            textUpdate.text = Languages.NoPlayersFoundRankingListText_Return();
            textUpdateListAnimator.SetTrigger("NoGamesFound");

            yield return new WaitForSeconds(1f);

            //if tutorial is called dont close it

            if (!tutorialRankingManager.gameObject.activeSelf)
            {
                if (popupManager.popupGO.transform.localPosition.x < 16f)
                    popupManager.Cancel();

            }
            else
            {
                textUpdateListAnimator.gameObject.SetActive(false);
            }

        }

    }


    /// <summary>
    /// Handler for leaving the ranking popup.
    /// </summary>
    public void OnClickReturnPopupRanking()
    {
        // Stops the running fill so that it adds no more rows.
        if (waitReturnRankingCoroutine != null)
        {
            StopCoroutine(waitReturnRankingCoroutine);
            waitReturnRankingCoroutine = null;
        }
        StartCoroutine(OnReturnPopupRanking_Coroutine());
    }

    /// <summary>
    /// Waits until popupRanking is inactive, then destroys the built rows except the template and
    /// empties the row list and GameContext.rankingListDatabase.
    /// </summary>
    private IEnumerator OnReturnPopupRanking_Coroutine()
    {
        while (popupRanking.activeSelf)
        {
            yield return null;
        }

        foreach (PlayerRankingManager t in playerRankingManagerList.ToArray())
        {
            if (t != null)
            {
                if (t != playerRankingManagerLocalPrefab)
                {
                    Object.Destroy(t.gameObject);
                }
            }
            playerRankingManagerList.Clear();
            GameContext.rankingListDatabase.Clear();
        }
    }
}
