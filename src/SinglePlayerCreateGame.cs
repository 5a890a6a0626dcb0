/*
 * Sets up and launches a single-player match. The player steps through maps with SetMap and
 * through player counts with SetMaxPlayers. CreateGame saves the count, leaves any hosted network
 * game, fades the music and hands the chosen map's scene to a SceneLoadingManager. The
 * player-count label is refreshed from GameContext at start and whenever the language changes.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class SinglePlayerCreateGame : MonoBehaviour
{
	[HeaderAttribute("Scene Manager")]
	[SerializeField] private GameObject sceneManagerPrefab;

	public MAP map;

	/// <summary>
	/// This order is the map index that SetMap steps through, that ShowMap receives and that
	/// CreateGame puts in the scene name.
	/// </summary>
	public enum MAP
    {
		BLOCKS_BLUE, FARM_TOON, POLAR_TREES, GARDEN_MUSHROOM, CLASSIC_KART, CLASSIC_BOMBER
    }

	public TextMeshProUGUI maxPlayersText;
	
	[SerializeField] private Button createButton;

	/// <summary>
	/// The label shows maxPlayers - 1, e.g. 2 shows 1.
	/// </summary>
	public int maxPlayers = 2;
	 public InputField inputField;

	public NetworkManagerMapElement networkMapElement;

    private void Start()
    {
		// Subscribed here and removed in OnDestroy, so a destroyed menu is not called on a
		// language change.
		GameSettings.ChangeLanguage_Action += GetGameContext;
		
		createButton.onClick.AddListener(() =>
		{
			CreateGame();
		});

        GetGameContext();
    }
    
    private void OnDestroy()
    {
		GameSettings.ChangeLanguage_Action -= GetGameContext;
    }
    
    private void GetGameContext()
    {
		maxPlayers = GameContext.maxPlayersSinglePlayer;
		maxPlayersText.text = Languages.MaxIAsSingleplayerText_Return() + (maxPlayers - 1).ToString();
    }
	
	public void SetMap(bool isSwipeRight)
	{
		if (isSwipeRight)
		{
			// Moves forward only while the map element is active. Past the last map it wraps to
			// BLOCKS_BLUE whether or not the element is active, e.g. CLASSIC_BOMBER (5) goes to 0.
			if ((int)map < Enum.GetValues(typeof(MAP)).Length - 1)
			{
				if (networkMapElement.gameObject.activeSelf)
				{
					map++;
				}
			}
			else
			{
				map = MAP.BLOCKS_BLUE;
			}
		}
		else
		{
			// The bound is Length - Length, which is 0. Stepping back from BLOCKS_BLUE wraps to
			// the last map, CLASSIC_BOMBER.
			if ((int)map > Enum.GetValues(typeof(MAP)).Length - Enum.GetValues(typeof(MAP)).Length)
			{
				if (networkMapElement.gameObject.activeSelf)
				{
					map--;
				}
			}
			else
			{
				map = (MAP)(Enum.GetValues(typeof(MAP)).Length - 1);
			}
		}
		
		networkMapElement.ShowMap((int)map);
	}
	
	public void SetMaxPlayers()
	{
		// Cycles 2, 3, 4, 5, then back to 2.
		if (maxPlayers < 5)
		{
			maxPlayers++;
		}
		else
		{
			maxPlayers = 2;
		}

		maxPlayersText.text = Languages.MaxIAsSingleplayerText_Return() + (maxPlayers - 1).ToString();
    }

    public void CreateGame()
    {
		GameContext.maxPlayersSinglePlayer = maxPlayers;
		// Disabled so further clicks cannot start a second load.
		createButton.interactable = false;
		
		if(Network.isServer)
        {
            NetworkManager networkManager = FindObjectOfType(typeof(NetworkManager)) as NetworkManager;
            networkManager.Disconnect();
        }

        AudioGameplayManager audioGameplayManager = FindObjectOfType(typeof(AudioGameplayManager)) as AudioGameplayManager;
        audioGameplayManager.FadeOutMusic(audioGameplayManager.audioSourceMusic);

        SceneLoadingManager sceneLoadingManager;
        // Reuses a SceneLoadingManager already in the scene and instantiates the prefab's only
        // when none exists.
        if (!FindObjectOfType(typeof(SceneLoadingManager)))
        {
            sceneLoadingManager = Instantiate(sceneManagerPrefab.GetComponent<SceneLoadingManager>());
        }
        else
        {
            sceneLoadingManager = FindObjectOfType(typeof(SceneLoadingManager)) as SceneLoadingManager;
        }

        sceneLoadingManager.sceneToLoad = SceneLoadingManager.SceneToLoad.LOADING;
        // The scene name is built from the map's enum index, e.g. FARM_TOON gives
        // BOMBER_BATTLE_SINGLEPLAYER_ROUND_1. Reordering or renaming MAP, or renaming the
        // NextSceneToLoad members, breaks this mapping, and Enum.Parse throws if no value matches.
        sceneLoadingManager.nextSceneToLoad = (SceneLoadingManager.NextSceneToLoad)Enum.Parse(typeof(SceneLoadingManager.NextSceneToLoad), "BOMBER_BATTLE_SINGLEPLAYER_ROUND_" + ((int)map).ToString());
        sceneLoadingManager.Init(TutorialLoadingManager.TutorialTypes.NONE);

        // Analytics receives the same scene name string and the saved player count.
        AnalyticsManager.StartSinglePlayerGame("BOMBER_BATTLE_SINGLEPLAYER_ROUND_" + ((int)map).ToString(), maxPlayers);
    }
}
