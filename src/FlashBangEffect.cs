using UnityEngine;
using System.Collections;
using System.Linq;
using DG.Tweening;
using System.Collections.Generic;
using UnityEngine.UI;

/// <summary>
/// Full-screen white flash plus a music mute, shown to the local player when an opponent's flash
/// bomb explodes and no ignore pickup is active.
/// </summary>
public class FlashBangEffect : MonoBehaviour 
{
	public bool isPlayingEffect=false;
	public bool ignoreFlashBang=false;
	[SerializeField] Image flashBangImage;
	
	[SerializeField] AudioGameplayManager audioGameplayManager;
	[SerializeField] public AudioClip flashBangClip;
	
	void Start()
	{
		//Get the audioGameplayManager
		audioGameplayManager=(FindObjectOfType(typeof(AudioGameplayManager))) as AudioGameplayManager;
		// The mode is chosen once, at Start. If networking starts or stops later, this stays on
		// the event it picked.
		if(Network.isServer || Network.isClient)
		{
			//Subscribe to OnBombExploded Action
			Bomb.OnBombExploded += new System.Action<Bomb> (OnBombExplodMultiPlayer);
		}
		else
		{
			//Subscribe to OnBombExploded Action
			BombPractice.OnBombExploded += new System.Action<BombPractice> (OnBombExplodSinglePlayer);
		}
		
	}
	
	void OnDestroy()
	{
		//Dessubscribe to OnBombExploded Action
		Bomb.OnBombExploded -= new System.Action<Bomb> (OnBombExplodMultiPlayer);
		
		//Dessubscribe to OnBombExploded Action
		BombPractice.OnBombExploded -= new System.Action<BombPractice> (OnBombExplodSinglePlayer);
	}
	
	void OnBombExplodSinglePlayer(BombPractice bombPractice)
	{
		//If the exploded bomb is a FlashBang
		if(bombPractice.BombType==BombPractice.BombTypes.BOMB_FLASHBANG)
		{
			//Check if this client has a FlashBang ignorer powerups
			List<PlayerPowerupManagerPractice> playersControlsPowerupManagers=((FindObjectsOfType(typeof(PlayerPowerupManagerPractice))) as PlayerPowerupManagerPractice[]).ToList();
			PlayerPowerupManagerPractice humanPlayerPowerupManager=playersControlsPowerupManagers.ToList().FirstOrDefault(x => x.PlayerType == PlayerPowerupManagerPractice.PlayerTypes.HUMAN);
			
			if(humanPlayerPowerupManager!=null)
			{
				switch(humanPlayerPowerupManager.IgnoreFlashBangPowerupType)
				{
				case(PlayerPowerupManagerPractice.IgnoreFlashBangPowerupTypes.NONE):
					// In practice mode the human is not blinded by their own flash bomb. Only the
					// HUMAN manager is checked, so a bot's flash bomb flashes the human's screen.
					if(bombPractice.playerGameplayControl!=humanPlayerPowerupManager.gameObject.GetComponent<PlayerGamePlayControlPractice>())
					{
						StartEffect();
					}
					break;
				case(PlayerPowerupManagerPractice.IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG):
					// An active ignore pickup means the flash is skipped.
					break;
				}
			}
		}
	}
	
	void OnBombExplodMultiPlayer(Bomb bomb)
	{
		//If the exploded bomb is a FlashBang
		if(bomb.BombType==Bomb.BombTypes.BOMB_FLASHBANG && !bomb.networkView.isMine)
		{
			//Check if this client has a FlashBang ignorer powerups
			List<PlayerPowerupManager> playersControlsPowerupManagers=((FindObjectsOfType(typeof(PlayerPowerupManager))) as PlayerPowerupManager[]).ToList();
			// The local player is the powerup manager whose networkView is ours. The caller has
			// already excluded bombs we own, so our own flash never blinds us.
			PlayerPowerupManager humanPlayerPowerupManager=playersControlsPowerupManagers.ToList().FirstOrDefault(x => x.networkView.isMine);
			
			if(humanPlayerPowerupManager!=null)
			{
				switch(humanPlayerPowerupManager.IgnoreFlashBangPowerupType)
				{
					case(PlayerPowerupManager.IgnoreFlashBangPowerupTypes.NONE):
						StartEffect();
					break;
					case(PlayerPowerupManager.IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG):
					break;
				}
			}
		}
	}
	
	[ ContextMenu("Start Effect") ]
	public void StartEffect()
	{
		// A dedicated server has no screen, so nothing is shown there. isPlayingEffect stops
		// overlapping flashes from restarting the fade mid-way.
		if(GameSettings.ServerType!=GameSettings.ServerTypes.DEDICATED_SERVER && !ignoreFlashBang && !isPlayingEffect)
		{
			isPlayingEffect=true;
			flashBangImage.gameObject.SetActive(true);
			audioGameplayManager.PlayAudioOnGeneralSource(flashBangClip);
			
			//Mute music for a while
			audioGameplayManager.audioSourceMusic.volume=0.0f;
			
			// The image stays fully white while the clip plays, then fades to transparent over 2
			// seconds. For example, a 1.5 s clip gives full white until 1.5 s and clear by 3.5 s.
			Tween t=flashBangImage.DOColor(new Color(1,1,1,0),2)
				.SetDelay(flashBangClip.length);

			// Music comes back when the clip ends, the same moment the fade begins.
			StartCoroutine(RestoreMusicSound());
			
			t.OnComplete(OnCompleteFlashBangEffect);
		}
	}
	
	IEnumerator RestoreMusicSound()
	{
		//Wait before restore music volume
		yield return new WaitForSeconds(flashBangClip.length);
		audioGameplayManager.audioSourceMusic.volume=1.0f;
	}
	
	void OnCompleteFlashBangEffect()
	{
		flashBangImage.gameObject.SetActive(false);
		// Alpha is reset to opaque so the next flash starts fully white. The image is hidden, so
		// the reset is not seen.
		flashBangImage.color=new Color(1,1,1,1);
		// The effect can start again 0.2 s after the fade ends. In the 1.5 s example that is 3.7 s
		// after the start.
		StartCoroutine(AllowPlayEffectAgain_Coroutine());
	}

	IEnumerator AllowPlayEffectAgain_Coroutine()
	{
		yield return new WaitForSeconds(0.2f);
		isPlayingEffect=false;
	}
}
