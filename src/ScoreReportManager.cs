/*
 * Plays the score report as a chain of DOTween callbacks, where each tween's completion starts the
 * next one. The title, the "your score" label and the score text slide in first. Then each
 * category from the persisted ScoreManager is shown in turn. A count-up coroutine adds that
 * category's points to the displayed total. CurrentScoreType is the cursor of this chain. After
 * the fair-play category, the ScoreManager is destroyed, and the last count waits two seconds
 * before sending the player through the loading scene to the main menu and disconnecting. The
 * player model is dressed from the colors and genre stored in GameContext.
 */
using UnityEngine;
using UnityEngine.SceneManagement;
using TMPro;
using System.Collections;
using DG.Tweening;

//This code control de score report scene
public class ScoreReportManager : MonoBehaviour
{
	private AudioSource audioSource;
	[SerializeField]
	private AudioClip collectSound;

	[Header("Scene Manager")]
	[SerializeField]
	private GameObject sceneManagerPrefab;

	/// <summary>
	/// The chain reads this at each step and advances it in provisionalPointsTextEffectFinish2:
	/// ROUND_POINTS, then CREATE_BOMB_POINTS, TAKE_POWERUP_POINTS, EXPLODE_OPONENT_POINTS,
	/// FAIR_PLAY_POINTS, and finally NONE. Starting at ROUND_POINTS walks all five categories.
	/// </summary>
	public CurrentScoreTypes CurrentScoreType;
	public enum CurrentScoreTypes
	{
		NONE,
		ROUND_POINTS,
		CREATE_BOMB_POINTS,
		TAKE_POWERUP_POINTS,
		EXPLODE_OPONENT_POINTS,
		FAIR_PLAY_POINTS

	}

	
	[SerializeField]
	private TextMeshPro titleText;

	[SerializeField]
	private TextMeshPro yourScoreText;

	[SerializeField]
	private TextMeshPro ScoreText;

	[SerializeField]
    private TextMeshPro temporaryScoreText;

    [SerializeField]
    private TextMeshPro currentScorePointsText;

    /// <summary>
    /// Score is the counter shown on screen. temporaryScore holds the current category's points,
    /// and totalScore is the running sum the counter climbs toward.
    /// </summary>
    [SerializeField]
    private int Score;

	[SerializeField]
	private int temporaryScore;

	private int totalScore;

	

	[Space]
	[Header("Player Renderer and Colors and Animator")]
	[SerializeField]
	private SkinnedMeshRenderer playerSkinnedMeshRenderer;
	[SerializeField]
	private MeshRenderer[] itensPaintableMeshRenderer;

	[SerializeField]
	private Mesh maleMesh;

	[SerializeField]
	private Mesh femaleMesh;

	public Color skinColor;
	[SerializeField]
	public Color playerColor;
	[SerializeField]
	private Color footAndGloveColor;
	[SerializeField]
	private Color logoColor;
	private int playerItem;
	[SerializeField]
	private CharacterItem[] characterItens;

	/// <summary>
	/// Start overwrites this with the ScoreManager found in the scene, which was carried over from
	/// gameplay.
	/// </summary>
	[SerializeField]
	private ScoreManager scoreManager;
	[SerializeField]
	private TextMeshPro provisionalPointsTitleText;
	[SerializeField]
	private TextMeshPro provisionalPointsText;

	[SerializeField]
	private Animator playerAnimator;

	private void Start()
	{
		playerAnimator.SetBool("DoComemorationIdle", true);

		audioSource = GetComponent<AudioSource>();
		
		scoreManager = FindObjectOfType(typeof(ScoreManager)) as ScoreManager;
		yourScoreText.text = Languages.YourScoreScoreReportText_Return();
		titleText.text = Languages.GoodGameScoreReportText_Return();

		// The title starts moving after a one-second delay. Its completion starts the "your score"
		// tween, and so on down the chain.
		Tween goToNumber = titleText.transform
			.DOMove(new Vector3(3.15f, 1.6f, 15.35f), 0.5f).SetDelay(1.0f)
			.OnStart(() => OnTitleEffectStart())
			.OnComplete(() => OnTitleEffectComplete());

		

		GetPlayerParameters();
	}

	private void OnApplicationPause(bool pause)
	{
		if (pause == true)
		{
			Database.SetPlayerOfflineOnDatabase();
		}
	}

	/// <summary>
	/// The first three item renderers each need at least two materials, because slot 1 is tinted
	/// with the foot and glove color. The body is colored before CharacterItemManager.Init runs.
	/// </summary>
	private void GetPlayerParameters()
	{
		skinColor = GameContext.skincolor;
		footAndGloveColor = GameContext.footandglovescolor;
		playerColor = GameContext.clothescolor;
		logoColor = GameContext.logoColor;

		itensPaintableMeshRenderer[0].materials[1].color = GameContext.footandglovescolor;
		itensPaintableMeshRenderer[1].materials[1].color = GameContext.footandglovescolor;
		itensPaintableMeshRenderer[2].materials[1].color = GameContext.footandglovescolor;

		CharacterItemManager characterItemManager = FindObjectOfType(typeof(CharacterItemManager)) as CharacterItemManager;

		SetPlayerParameters();
		characterItemManager.Init();
	}

	private void OnTitleEffectStart()
	{
	}

	private void OnTitleEffectComplete()
	{
		Tween yourScoreEffect = yourScoreText.transform
			.DOMove(new Vector3(3.15f, 0.4f, 15.35f), 0.5f)
			.OnStart(() => OnYourScoreEffectStart())
			.OnComplete(() => OnYourScoreEffectComplete());
	}

	private void OnYourScoreEffectStart()
	{
	}

	private void OnYourScoreEffectComplete()
	{
		Tween scoreEffect = ScoreText.transform
			.DOMove(new Vector3(3.15f, -0.2f, 15.35f), 0.5f)
			.OnStart(() => OnScoreEffectStart())
			.OnComplete(() => OnScoreEffectComplete());
	}

	private void OnScoreEffectStart()
	{
	}

	private void OnScoreEffectComplete()
	{
		// Starts the first category once the score text is in place.
		StartProvisionalPointsEffect();
	}

	[ContextMenu("Test")]
	private void StartProvisionalPointsEffect()
	{
		provisionalPointsTitleText.transform.position = new Vector3(3.17f, -8, 15.36f);
		provisionalPointsText.transform.localPosition = new Vector3(0.02f, -0.64f, -0.49f);
		provisionalPointsText.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		provisionalPointsText.transform.localScale = new Vector3(1.0f, 1.0f, 1.0f);
		provisionalPointsTitleText.DOComplete();
		provisionalPointsText.DOComplete();

		// Restores full alpha after the fade to zero in provisionalPointsTextEffectFinish2.
		provisionalPointsText.color = new Color(provisionalPointsText.color.r, provisionalPointsText.color.g, provisionalPointsText.color.b, 1);
		provisionalPointsTitleText.color = new Color(provisionalPointsTitleText.color.r, provisionalPointsTitleText.color.g, provisionalPointsTitleText.color.b, 1);

		Tween provisionalPointEffect = provisionalPointsTitleText.gameObject.transform
			.DOMoveY(-1.5f, 1)
			.OnStart(() => provisionalPointsTitleTextEffectStart())
			.OnComplete(() => provisionalPointsTitleTextEffectFinish());
	}

	private void provisionalPointsTitleTextEffectStart()
	{
		// The text and temporaryScore are chosen when the rise starts, from the category
		// CurrentScoreType holds at that moment.
		switch (CurrentScoreType)
		{
			case CurrentScoreTypes.ROUND_POINTS:
				if(scoreManager.WonTheRound == true)
				{
					provisionalPointsTitleText.text = Languages.WonTheRoundScoreReportText_Return();
				}
				else
				{
					provisionalPointsTitleText.text = Languages.JoinInTheRoundScoreReportText_Return();
				}

				provisionalPointsText.text = "+" + scoreManager.RoundPoints.ToString() + "pts";
				temporaryScore = scoreManager.RoundPoints;
				
				break;

			case CurrentScoreTypes.CREATE_BOMB_POINTS:
				provisionalPointsTitleText.text = Languages.BombsCreatedScoreReportText_Return();
				provisionalPointsText.text = "+" + scoreManager.CreateBombPoints.ToString() + "pts";
				temporaryScore = scoreManager.CreateBombPoints;

				break;
			case CurrentScoreTypes.TAKE_POWERUP_POINTS:
				provisionalPointsTitleText.text = Languages.PoweupsTakeScoreReportText_Return();
				provisionalPointsText.text = "+" + scoreManager.TakePowerupPoints.ToString() + "pts";
				temporaryScore = scoreManager.TakePowerupPoints;
				break;

			case CurrentScoreTypes.EXPLODE_OPONENT_POINTS:
				provisionalPointsTitleText.text = Languages.ExplodedOpponentsScoreReportText_Return();
				provisionalPointsText.text = "+" + scoreManager.ExplodeOponentPoints.ToString() + "pts";
				temporaryScore = scoreManager.ExplodeOponentPoints;
				break;

			case CurrentScoreTypes.FAIR_PLAY_POINTS:
				provisionalPointsTitleText.text = Languages.FairPlayNotDisconnectedScoreReportText_Return();
				// Sums the bonus and the penalty, so only the bonus gives 400 and both give 100.
				int totalFairPoints = scoreManager.FairPlayerPoints + scoreManager.NotFairPlayerPoints;
				provisionalPointsText.text = "+" + totalFairPoints.ToString() + "pts";
				temporaryScore = totalFairPoints;
				break;
		}
	}
	private void provisionalPointsTitleTextEffectFinish()
	{
		// After the title arrives, the points text waits 0.5 s and then rises to local y 1.4.
		Tween provisionalPointEffect = provisionalPointsText.transform
			.DOLocalMoveY(1.4f, 0.5f).SetDelay(0.5f)
			.OnComplete(() => provisionalPointsTextEffectFinish());
	}

	private void provisionalPointsTextEffectFinish()
	{
		// A short 0.2 s pulse to 1.2 scale, whose completion fades the texts and moves to the next
		// category.
		Tween provisionalPointEffect = provisionalPointsText.transform
			.DOScale(1.2f, 0.2f)
			.OnComplete(() => provisionalPointsTextEffectFinish2());

        // Counting runs alongside the scale and fade tweens, not after them. A category still
        // counting stops here; the new count goes on to the total of both.
        StopAllCoroutines();
        StartCoroutine(SetPointsCoroutine());
    }

	private void provisionalPointsTextEffectFinish2()
	{
		// Fades both texts to transparent over 0.2 s before the next category resets them.
		provisionalPointsText.DOColor(new Color(provisionalPointsText.color.r, provisionalPointsText.color.g, provisionalPointsText.color.b, 0), 0.2f);
		provisionalPointsTitleText.DOColor(new Color(provisionalPointsText.color.r, provisionalPointsText.color.g, provisionalPointsText.color.b, 0), 0.2f);

		switch (CurrentScoreType)
		{
			case CurrentScoreTypes.ROUND_POINTS:
				// The new title tween fires OnStart on a later update, after the assignment below.
				// That is why it reads the advanced category, not the one just shown.
				StartProvisionalPointsEffect();
				CurrentScoreType = CurrentScoreTypes.CREATE_BOMB_POINTS;
				break;

			case CurrentScoreTypes.CREATE_BOMB_POINTS:
				StartProvisionalPointsEffect();
				CurrentScoreType = CurrentScoreTypes.TAKE_POWERUP_POINTS;
				break;

			case CurrentScoreTypes.TAKE_POWERUP_POINTS:
				StartProvisionalPointsEffect();
				CurrentScoreType = CurrentScoreTypes.EXPLODE_OPONENT_POINTS;
				break;

			case CurrentScoreTypes.EXPLODE_OPONENT_POINTS:
				StartProvisionalPointsEffect();
				CurrentScoreType = CurrentScoreTypes.FAIR_PLAY_POINTS;
				break;

			case CurrentScoreTypes.FAIR_PLAY_POINTS:
				// NONE lets the waiting count coroutine go on to the return to the menu.
				Destroy(scoreManager.gameObject);
				CurrentScoreType = CurrentScoreTypes.NONE;
				break;
		}
	}

	private IEnumerator SetPointsCoroutine()
	{
        // Counts up by one per frame to the total of the categories shown so far, so 400 points
        // take 400 frames; a negative temporaryScore skips the loop and lowers Score at once.
        totalScore = totalScore + temporaryScore;

        while (Score <= totalScore)
        {
			yield return null;

			// Shows the value before adding one. The loop ends one past totalScore, so the line
			// after it snaps Score back.
			ScoreText.text = Score.ToString() + "pts";
			// Plays the collect sound only when nothing is already playing, so the sound does not
			// restart every frame.
			if (audioSource.isPlaying == false)
			{
				audioSource.PlayOneShot(collectSound);
			}

			Score = Score + 1;
        }

		Score = totalScore;
		ScoreText.text = Score.ToString() + "pts";
		audioSource.PlayOneShot(collectSound);

		// Only the coroutine started after the last category lives to see NONE and returns to the
		// menu: the next category's count stops the earlier ones.
		while (CurrentScoreType != CurrentScoreTypes.NONE)
        {
			yield return null;
        }
		StartCoroutine(ReturnToMenu_Coroutine());


	}
	/// <summary>
	/// Waits two seconds, then reuses a SceneLoadingManager if one exists; otherwise it
	/// instantiates the prefab. A manager destroys itself after its second hop, so none may be
	/// left. It loads the loading scene, which then moves on to the main menu. The network
	/// disconnect happens right after Init starts the fade-out, not after the load.
	/// </summary>
	private IEnumerator ReturnToMenu_Coroutine()
	{
		yield return new WaitForSeconds(2.0f);

		
		SceneLoadingManager sceneManager;
		//Init the necessity SceneManager on screen
		if (FindObjectOfType(typeof(SceneLoadingManager)))
		{
			sceneManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
		}
		else
		{
			// Instantiating a component clones its whole GameObject and returns the copy's
			// component.
			sceneManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
		}

		sceneManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
		sceneManager.nextSceneToLoad = SceneLoadingManager.NextSceneToLoad.PRINCIPALMENU;
		sceneManager.Init(TutorialLoadingManager.TutorialTypes.NONE);

		NetworkManager networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
		networkManager.Disconnect();
	}

	private void SetPlayerParameters()
	{
		// Only "F" selects the female mesh; any other value uses the male mesh.
		if (GameContext.genre == "F")
		{
			playerSkinnedMeshRenderer.sharedMesh = femaleMesh;
		}
		else
		{
			playerSkinnedMeshRenderer.sharedMesh = maleMesh;
		}

		// The material order is 0 feet and gloves, 1 clothes, 2 skin, 3 logo, so the renderer
		// needs at least four materials.
		playerSkinnedMeshRenderer.materials[0].color = footAndGloveColor;
		playerSkinnedMeshRenderer.materials[1].color = playerColor;
		playerSkinnedMeshRenderer.materials[2].color = skinColor;
		playerSkinnedMeshRenderer.materials[3].color = logoColor;
	}
}
