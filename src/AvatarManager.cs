/*
 * Turns the player's point total into a level, an XP readout and a fill bar. When Database reports
 * that data was found, the first call shows the stored points at once. Later calls animate the
 * shared currentPoints toward GameContext.points one step per frame and recompute the level each
 * frame. GenerateDataForAvatar rebuilds the level thresholds, picks the level, stores it in
 * GameContext.level and hands off to SetAvatarParameters for the text and the bar. After the first
 * load, level changes within 1 to 20 are broadcast through IncreaseLevel_Action.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AvatarManager : MonoBehaviour
{
    [Header("Sliders for Manage Avatar Level")]
    [Range(1, 101)]
    public int maxLevel;

    [Range(0, 100)]
    [SerializeField] private static int m_currentLevel;
    public int CurrentLevel
    {
        get { return m_currentLevel; }
        set
        {
            if (m_currentLevel != value)
            {
                m_currentLevel = value;
                // Fires only on a real change, never during the first load, and only for levels 1
                // through 20.
                if (!firstTimeInGame && value > 0 && value < 21 && IncreaseLevel_Action != null)
                {
                    IncreaseLevel_Action(value);
                }        
            }
        }
    }

    public static Action<int> IncreaseLevel_Action;

    [Range(0, 100)]
    public int nextLevel = 0;

    [Range(0, 1000)]
    public int pointsMultiplier;

    [Range(0, 1000)]
    public int pointsNextLevel;

    [Range(0, 2000000)]
    public int totalPossiblePoints = 0;

    public static int currentPoints;

    [SerializeField] private bool setRealTime = false;

    [Range(0, 4950000)]
    public int totalPoints = 0;
    public int sumOfElementsMaxLevel = 0;
    [SerializeField] XP[] xpArray;
    private List<XP> levelAndPoints;

    public static bool firstTimeInGame = true;

    [Header("UI Settings")]
    [SerializeField] private TextMeshProUGUI avatarNameText;
    [SerializeField] private TextMeshProUGUI playerLevelText;
    [SerializeField] private TextMeshProUGUI currentAndMaxPointsText;
    [SerializeField] private TextMeshProUGUI percentageXPBarText;
    [SerializeField] private Image percentageBar;
    [SerializeField] private GameObject avatarBackground;

    private void Awake()
    {
        if (!GameContext.firstTimeInGameForAvatar)
        {
            GameContext.firstTimeInGameForAvatar = true;           
        }       
    }

    private void Start()
    {
        Database.GetDataFromDatabaseFinished_Action += OnDatabaseFinishedGetData;
    }

    private void OnDestroy()
    {
        Database.GetDataFromDatabaseFinished_Action -= OnDatabaseFinishedGetData;
    }

    private void OnDatabaseFinishedGetData(bool foundData)
    {
        if (foundData)
        {
            avatarBackground.SetActive(true);

            // The first load shows the stored total at once with no animation and no level
            // broadcast, because firstTimeInGame is still true while the level is set.
            if (firstTimeInGame)
            {
                avatarNameText.text = GameContext.name;
                currentPoints = (int)GameContext.points;
                GenerateDataForAvatar();
                firstTimeInGame = false;
            }
            else
            {
                avatarNameText.text = GameContext.name;
                setRealTime = true;
                Init();
            }
        }
    }

    [ContextMenu("Init")]
    public void Init()
    {
        StartCoroutine(SetPoints_Coroutine());
    }

    IEnumerator SetPoints_Coroutine()
    {
        // The step per frame scales with the target total: with 2000 points and a multiplier of
        // 100 it is 100, and any step below 1 becomes 1 so the loop keeps moving.
        float speedOfIncreasePoints = Mathf.Abs(GameContext.points) / pointsMultiplier * 5f;       

        if (currentPoints < GameContext.points)
        {
            //increasePoints
            while (currentPoints < GameContext.points)
            {
                if (setRealTime)
                {
                    GenerateDataForAvatar();
                }

                currentPoints += (int)speedOfIncreasePoints < 1 ? 1 : (int)speedOfIncreasePoints;

                yield return null;
            }
        }
        else
        {
            //decrease points
            while (currentPoints > GameContext.points)
            {
                if (setRealTime)
                {
                    GenerateDataForAvatar();
                }

                currentPoints -= (int)speedOfIncreasePoints < 1 ? 1 : (int)speedOfIncreasePoints;

                yield return null;
            }
        }

        // Steps can overshoot the target, so the value is snapped to the exact total before the
        // last refresh, and setRealTime is cleared so per-frame updates must be turned on again
        // for the next load.
        currentPoints = (int)GameContext.points;
        setRealTime = false;
        GenerateDataForAvatar();
    }

    private void SetAvatarParameters()
    {
        if(CurrentLevel >= 0)
        {
            playerLevelText.text = CurrentLevel + "";
            // The level cap is the level's own threshold plus (level + 1) times the multiplier.
            // With a multiplier of 100 at level 2 that is 300 + 300 = 600, so 350 points fills the
            // bar to 0.583 and reads 58%.
            float levelMaxPoints = xpArray[CurrentLevel].totalPointsToFinishLevel + (CurrentLevel + 1) * pointsMultiplier;
            currentAndMaxPointsText.text = (currentPoints + " / " + ((int)levelMaxPoints) + " XP").ToUpper();

            //percentageXPBar
            percentageBar.fillAmount = (float)currentPoints / levelMaxPoints;
            percentageXPBarText.text = (percentageBar.fillAmount * 100).ToString("n0").ToUpper() + "%"; 
        }
        else
        {
            // Reached when no threshold is met, for example with negative points, which leaves the
            // level at -1.
            playerLevelText.text = "--";
            currentAndMaxPointsText.text = currentPoints + "/ " + "1000";
            percentageBar.fillAmount = 0;
            percentageXPBarText.text = "0%";
        }
    }

    private void GenerateDataForAvatar()
    {
        levelAndPoints = new List<XP>();

        sumOfElementsMaxLevel = 0;
        totalPoints = 0;
        for (int i = 0; i < maxLevel; i++)
        {
            totalPoints += i * pointsMultiplier;

            //add element for total points
            sumOfElementsMaxLevel += i;
            
            //add xp for element
            XP xp = new XP();
            xp.level = i;
            // Level i needs the multiplier times 0 + 1 + … + i points, so with a multiplier of 100
            // the thresholds run 0, 100, 300, 600, 1000.
            xp.totalPointsToFinishLevel = i <= 0 ? 0 : sumOfElementsMaxLevel * pointsMultiplier;
            levelAndPoints.Add(xp);
        }

        // Thresholds rise with the level, so the kept entries are a prefix and the level is their
        // count minus one; 350 points keeps 0, 100 and 300, giving level 2.
        xpArray = levelAndPoints.Select(x => x).Where(x => currentPoints >= x.totalPointsToFinishLevel).ToArray();

        CurrentLevel = xpArray.Length - 1;
        GameContext.level = CurrentLevel;
        pointsNextLevel = (CurrentLevel + 1) * pointsMultiplier + CurrentLevel * pointsMultiplier;
        nextLevel = CurrentLevel + 1;
        SetAvatarParameters();
    }
}
