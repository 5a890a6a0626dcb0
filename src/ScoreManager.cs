/*
 * Holds the score parts of one round and persists past scene loads, so gameplay can fill it in and
 * the score report can read it afterwards. Round points and the two fair-play values are
 * overwritten on each call. Bomb, power-up and opponent-explosion points accumulate. The score
 * report reads the properties one category at a time and destroys this object after its last
 * category.
 */
using UnityEngine;
using UnityEngine.SceneManagement;

//This code call functions about cauculation of score to return on the score report
public class ScoreManager : MonoBehaviour
{
    /// <summary>
    /// The penalty is negative. The report adds it to the fair-play bonus, for example 400 + (-300)
    /// = 100.
    /// </summary>
    private const int pointsNotFairPlay = -300;
    private const int pointsFairPlay = 400;
    private const int pointsTakePowerup = 1;
    private const int pointsCreateBomb = 1;
    private const int pointsFinishRound = 100;
    private const int pointsExplodeOpponent = 100;

    /// <summary>
    /// Read by the report to choose between the "won" title and the "joined" title.
    /// </summary>
    private bool m_WonTheRound;

    /// <summary>
    /// The fields are serialized, so the running values show in the inspector during play.
    /// </summary>
    [SerializeField]
    private int m_StrengthOfField;
    [SerializeField]
    private int m_RoundPoints;
    [SerializeField]
    private int m_CreateBombPoints;
    [SerializeField]
    private int m_TakePowerupPoints;
    [SerializeField]
    private int m_ExplodeOponentPoints;
    [SerializeField]
    private int m_NotFairPlayerPoints;
    [SerializeField]
    private int m_FairPlayerPoints;

    public bool WonTheRound
    {
        set
        {
            this.m_WonTheRound = value;
        }
        get
        {
            return this.m_WonTheRound;
        }
    }

    public int StrengthOfField
    {
        set
        {
            this.m_StrengthOfField = value;
        }
        get
        {
            return this.m_StrengthOfField;
        }
    }

    public int RoundPoints
    {
        set
        {
            this.m_RoundPoints = value;
        }
        get
        {
            return this.m_RoundPoints;
        }
    }

    public int CreateBombPoints
    {
        set
        {
            this.m_CreateBombPoints = value;
        }
        get
        {
            return this.m_CreateBombPoints;
        }
    }

    public int TakePowerupPoints
    {
        set
        {
            this.m_TakePowerupPoints = value;
        }
        get
        {
            return this.m_TakePowerupPoints;
        }
    }

    public int ExplodeOponentPoints
    {
        set
        {
            this.m_ExplodeOponentPoints = value;
        }
        get
        {
            return this.m_ExplodeOponentPoints;
        }
    }

    public int NotFairPlayerPoints
    {
        set
        {
            this.m_NotFairPlayerPoints = value;
        }
        get
        {
            return this.m_NotFairPlayerPoints;
        }
    }

    public int FairPlayerPoints
    {
        set
        {
            this.m_FairPlayerPoints = value;
        }
        get
        {
            return this.m_FairPlayerPoints;
        }
    }

    private void Start()
    {
        // Unity's DontDestroyOnLoad only works on root objects, so the object is detached from its
        // parent first.
        transform.parent = null;
        DontDestroyOnLoad(gameObject);
    }

    public void OnSetPointsStrengthOfField(int StrengthOfField)
    {
        this.StrengthOfField = StrengthOfField;
    }

    /// <summary>
    /// A win gives 100 times the multiplier from GameContext; with a multiplier of 3 that is 300. A
    /// loss gives a flat 50. Each call replaces the previous value instead of adding to it.
    /// </summary>
    public void OnSetPointsRound(bool wonTheRound)
    {
        this.WonTheRound = wonTheRound;

        if (wonTheRound == true)
        {
            RoundPoints = pointsFinishRound * GameContext.gameInitialInformationsDatabase.Roundpointsmultiplayer;
        }

        else
        {
            RoundPoints = 50;

        }
    }

    public void OnSetPointsCreateBomb()
    {
        int points = pointsCreateBomb;
        // Adds 1 per call, so the total equals the number of bombs counted.
        CreateBombPoints = CreateBombPoints + points;
    }
    public void OnSetPointsTakePowerup()
    {
        int points = pointsTakePowerup;
        // Adds 1 per call, so the total equals the number of power-ups counted.
        TakePowerupPoints = TakePowerupPoints + points;
    }

    /// <summary>
    /// Exploding a higher-level opponent adds 100. An equal or lower level adds 50. For example,
    /// level 2 exploding level 4 gives +100, and level 4 exploding level 4 gives +50.
    /// </summary>
    public void OnSetPointsExplodeOponent(int myLevel, int levelFromExplodedPlayer)
    {
        int points = 0;
        if(myLevel < levelFromExplodedPlayer)
        {
            points = pointsExplodeOpponent;
        }
        else
        {
            points = 50;
        }
        ExplodeOponentPoints = ExplodeOponentPoints + points;
    }

    public void SetPointsNotFairPlayer()
    {
        // Assigns rather than adds, so repeated calls still leave -300.
        NotFairPlayerPoints = pointsNotFairPlay;
    }

    public void SetPointsFairPlayer()
    {
        // Assigns 400. If both setters were called, the report shows their sum.
        FairPlayerPoints = pointsFairPlay;
    }
}
