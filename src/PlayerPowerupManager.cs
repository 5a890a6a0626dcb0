/*
 * Holds a networked player's powerup state (speed, explosion range, bomb limits, pushing,
 * confusion and immunity flags) and changes it when the player touches a powerup pickup or, for a
 * logged-in player, from equipped store items once the match starts. Trigger handling runs on
 * every peer, but only the server finalizes the pickup and only the owning peer applies the
 * effect, awards points and tells the other peers by RPC to play a rim-color pulse. Raising or
 * lowering the bomb limit fires a static event with the gap to the bombs currently held. Clearing
 * the confusing state resets the maximum speed.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class PlayerPowerupManager : MonoBehaviour
{
	/// <summary>
	/// States set by the confusing pickups; any non-NONE value is cleared back to NONE by the next
	/// normal pickup.
	/// </summary>
	public enum ConfunsingPowerupTypes
	{
		NONE,
		INVERTED_CONTROLLER,
		LOWER_BOMB_RANGE,
		ULTRA_MAX_SPEED,
		ULTRA_LOW_SPEED
	}

	public enum IgnoreConfusingPowerupTypes
	{
		NONE,
		IGNORING
	}

	public enum IgnoreFlashBangPowerupTypes
	{
		NONE,
		IGNORING_FLASHBANG
	}

	public enum PushingPowerupTypes
	{
		NORMAL,
		CAN_PUSHING
	}

	public enum BombSelectedPowerupTypes
	{
		BOMB_NORMAL, //can chage between normal bomb and remote controlled bomb
		BOMB_REMOTE_CONTROLLED //can chage between normal bomb and remote controlled bomb
	}

	public enum AdditionalBombSelectedPowerupTypes
	{
		NONE,
		BOMB_MINE,
		BOMB_FLASHBANG
	}

	[SerializeField]
	public NetworkView networkView;

	[SerializeField]
	PlayerMovement playerMovementClass;

	[SerializeField]
	PlayerGamePlayControl playerGamePlayControlClass;

	[Header("Powerups")]

	[Space]
	[Header("Speed")]
	public float maxSpeedPowerup;
	public float adicionalSpeedPowerup;

	[Space]
	[Header ("Explosion Range")]
	public float explosionRangePowerup;
	public float adicionalExplosionRangePowerup;

	[Space]
	[Header("Max Bombs")]
	public static Action<Bomb, int> OnChangeMaxBombs_Action;
	[SerializeField]
	int m_MaxBombsPowerup;
	/// <summary>
	/// Only a real change raises the event, and the int passed is the new limit minus
	/// playerGamePlayControlClass.actualBombs. For example, a limit of 5 with 2 bombs held sends 3.
	/// </summary>
	public int MaxBombsPowerup {
		get {
			return m_MaxBombsPowerup;
		}
		set {
			if (m_MaxBombsPowerup == value)
				return;
			m_MaxBombsPowerup = value;
			if (OnChangeMaxBombs_Action != null)
				OnChangeMaxBombs_Action (null, (value - playerGamePlayControlClass.actualBombs));
		}
	}

	[Space]
	[Header("Max Additional Bombs")]
	public int maxAdditionalBombsPowerup;
	[Space]
	[Header("Time Create Next Bombs")]
	public float timeToCreateNextBombs;

	[Space]
	[Header ("Pushing Bomb Type")]
	public PushingPowerupTypes pushingPowerupType;

	[Space]
	[Header ("Ignore FlashBang")]
	public IgnoreFlashBangPowerupTypes IgnoreFlashBangPowerupType;

	[Space]
	[Header ("Ignore Confuse Powerup Type")]
	public IgnoreConfusingPowerupTypes IgnoreConfusingPowerupType;

	[Space]
	[Header ("Confunsing Powerup Type")]
	[SerializeField]
	ConfunsingPowerupTypes m_ConfunsingPowerup;

	/// <summary>
	/// Setting NONE from any other state puts maxSpeedPowerup back to 2.3, which undoes the speed
	/// forced by the ultra speed states. Setting the same value again does nothing.
	/// </summary>
	public ConfunsingPowerupTypes ConfunsingPowerupType {
		get {
			return m_ConfunsingPowerup;
		}
		set {
			if(m_ConfunsingPowerup == value)
				return;
			m_ConfunsingPowerup = value;

			if(value == ConfunsingPowerupTypes.NONE){
				maxSpeedPowerup = 2.3f;
			}
		}
	}

	[Space]
	[Header("Max Minxes")]
	public AdditionalBombSelectedPowerupTypes AdditionalBombSelectedPowerupType;

	[Space]
	[Header("Max Bombs")]
	[SerializeField]
	public BombSelectedPowerupTypes BombSelectedPowerupType;

	/// <summary>
	/// Indexed by pickup kind in OnTriggerEnter: 0 speed, 1 range, 2 bomb count, 3 kick, 4 push, 5
	/// every confusing kind, 6 remote bomb. The array needs at least seven entries.
	/// </summary>
	[SerializeField]
	Color[] powerupColors;
	[SerializeField]
	Renderer renderer;

	/// <summary>
	/// Each count is 0 or 1 and records whether the matching store item was applied; all seven are
	/// sent to the database together.
	/// </summary>
	[SerializeField]
	public int speedCount;
	[SerializeField]
	public int explosionrangecount;
	[SerializeField]
	public int maxbombscount;
	[SerializeField]
	public int cankickbombcount;
	[SerializeField]
	public int canpushbombcount;
	[SerializeField]
	public int ignoreconfusepowerupcount;
	[SerializeField]
	public int ignoreflashbangcount;

	/// <summary>
	/// Keeps the pulse loop in DoColorEffect running; OnlinePowerupEffect and the white-color check
	/// also write it.
	/// </summary>
	[SerializeField]
	bool doEffectColorPowerup;

	/// <summary>
	/// Runs before Start. Assigning MaxBombsPowerup here goes through the setter, so
	/// playerGamePlayControlClass must already be assigned when the value changes and a listener
	/// exists.
	/// </summary>
	void Awake(){
		speedCount = 0;
		explosionrangecount = 0;
		maxbombscount = 0;
		cankickbombcount = 0;
		canpushbombcount = 0;
		ignoreconfusepowerupcount = 0;
		ignoreflashbangcount = 0;
		MaxBombsPowerup = 1;
		maxAdditionalBombsPowerup = 3;
	}
    void Start()
    {
        networkView = GetComponent<NetworkView>();

        maxAdditionalBombsPowerup = 3;

        // Only the owning peer loads store items or plays the local pulse; the two conditions are
        // exclusive, so exactly one branch can run for the owner.
        if (networkView.isMine && GameContext.isLoggedIn)
        {
            StartCoroutine(GetStorePowerups());
        }

        if (networkView.isMine && !GameContext.isLoggedIn)
        {
            StartCoroutine(DoColorEffect(powerupColors[0], false));
        }
    }
	/// <summary>
	/// Polls once per frame until the match has started, then applies each equipped store powerup
	/// and the bomb kinds chosen in GameContext.
	/// </summary>
	IEnumerator GetStorePowerups(){

		while (playerGamePlayControlClass.GameOnlineManager.GameStatusType != GameOnlineManager.GameStatusTypes.GAME_STARTED) { // waint for the game starting
			yield return null;
		}

		List<UserItensDatabase> powerupList = new List<UserItensDatabase>();

		UserItensDatabase item;
		//GET POWERUP LIST
		powerupList =  GameContext.userItens.Select( (x) => x).Where( x => x.Isequipped == true && x.Itemtype == "POWERUP").ToList() ;
		if(powerupList != null){
			//SPEED

			if(GameContext.userPowerupsDatabase.Speedcount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00123");
				if(item != null){
					if(item.Isequipped){
						maxSpeedPowerup = 4f;
						speedCount = 1;
					}
				}
			}

			//EXPLOSION
			if(GameContext.userPowerupsDatabase.Explosionrangecount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00223");
				if(item != null){
					if(item.Isequipped){
						explosionRangePowerup = 16;
						explosionrangecount = 1;
					}
				}
			}

			//MAX BOMBS COUNT
			if(GameContext.userPowerupsDatabase.Maxbombscount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00323");
				if(item != null){
					if(item.Isequipped){
						MaxBombsPowerup = 5;
						maxbombscount = 1;
					}
				}
			}

			//CAN KICK BOMBS
			if(GameContext.userPowerupsDatabase.Cankickbombcount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00423");
				if(item != null){
					if(item.Isequipped){
						playerGamePlayControlClass.button3.gameObject.SetActive(true);
						cankickbombcount = 1;
					}
				}
			}

			//CAN PUSHING BOMBS
			if(GameContext.userPowerupsDatabase.Canpushbombcount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00523");
				if(item != null){
					if(item.Isequipped){
						pushingPowerupType = PushingPowerupTypes.CAN_PUSHING;
						canpushbombcount = 1;
					}
				}
			}

			//IGNORECONFUSEPOWERUP
			if(GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00623");
				if(item != null){
					if(item.Isequipped){
						IgnoreConfusingPowerupType = IgnoreConfusingPowerupTypes.IGNORING;
						ignoreconfusepowerupcount = 1;
					}
				}
			}

			//IGNOREFLASHBANGPOWERUP
			if(GameContext.userPowerupsDatabase.Ignoreflashbangcount > 0){
				item =  GameContext.userItens.FirstOrDefault( (x) => x.Itemtype == "POWERUP" && x.Itemid == "00723");
				if(item != null){
					if(item.Isequipped){
						IgnoreFlashBangPowerupType = IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG;
						// Uses the first FlashBangEffect in the scene; the confusing pickups later
						// turn this flag off again.
						FlashBangEffect _FlashBangEffect = FindObjectOfType (typeof(FlashBangEffect)) as FlashBangEffect;
						_FlashBangEffect.ignoreFlashBang = true;

						ignoreflashbangcount = 1;
					}
				}
			}

			// Sends the 0/1 counts gathered above as one write.
			StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(speedCount, explosionrangecount, cankickbombcount, canpushbombcount, maxbombscount, ignoreconfusepowerupcount, ignoreflashbangcount, false));
		}

		// Only the remote-controlled choice turns on button1; the normal choice just records the
		// type.
		switch(GameContext.BombSelectedType){

		case GameContext.BombSelectedTypes.BOMB_NORMAL:
			BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_NORMAL;
			break;

		case GameContext.BombSelectedTypes.BOMB_REMOTE_CONTROLLED:
			BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
			playerGamePlayControlClass.button1.gameObject.SetActive(true);
			break;
		}


		switch(GameContext.MineSelectedType){
		case GameContext.BombAdditionalSelectedTypes.NONE:
			break;

		case GameContext.BombAdditionalSelectedTypes.BOMB_MINE:
			AdditionalBombSelectedPowerupType = AdditionalBombSelectedPowerupTypes.BOMB_MINE;
			playerGamePlayControlClass.button5.gameObject.SetActive(true);
			// The enum value selects the sprite, so BOMB_MINE uses button5Sprites[1] and
			// BOMB_FLASHBANG uses button5Sprites[2].
			playerGamePlayControlClass.button5.image.sprite = playerGamePlayControlClass.button5Sprites[(int)AdditionalBombSelectedPowerupType];
			break;

		case GameContext.BombAdditionalSelectedTypes.BOMB_FLASHBANG:
			AdditionalBombSelectedPowerupType = AdditionalBombSelectedPowerupTypes.BOMB_FLASHBANG;
			playerGamePlayControlClass.button5.gameObject.SetActive(true);
			playerGamePlayControlClass.button5.image.sprite = playerGamePlayControlClass.button5Sprites[(int)AdditionalBombSelectedPowerupType];
			break;
		}
	}


	/// <summary>
	/// Pulses the rim power of the first two materials in the given color. A finite pulse ends
	/// after a time budget and then restores white rim color and power 4; an infinite one stops
	/// only when the rim color is white or the flag is cleared.
	/// </summary>
	IEnumerator DoColorEffect(Color colorToGo, bool infinite){
		float loopTimes = 0;
		float rimPower;
		bool reduceRimPower;

		rimPower = 1;
		reduceRimPower = false;

		renderer.materials[0].SetColor("_RimColor", colorToGo);
		renderer.materials[1].SetColor("_RimColor", colorToGo);

		// The flag is cleared and then set again 0.2 seconds after the start, so the loop below
		// still runs after the setting from OnlinePowerupEffect.
		yield return new WaitForSeconds(0.1f);
		doEffectColorPowerup = false;
		yield return new WaitForSeconds(0.1f);
		if(!doEffectColorPowerup){
			doEffectColorPowerup = true;
		}

		while(doEffectColorPowerup){

			// A white rim on the second material ends the loop after this frame's step.
			if(renderer.materials[1].GetColor("_RimColor") == new Color(1,1,1,1)){
				doEffectColorPowerup = false;
			}

			if(!infinite){
				// The budget grows by 0.8 times the fixed timestep each frame, whatever the frame
				// rate. With a 0.02 step that is 0.016 per frame, so it passes 4 after about 251
				// frames.
				loopTimes = loopTimes + 0.8f * Time.fixedDeltaTime;
				if(loopTimes > 4){
					doEffectColorPowerup = false;
					loopTimes = 0;
				}
			}

			// Rim power moves by 0.1 per frame. From 1 it climbs to 4, falls until it drops below
			// 0, and then climbs again.
			if(rimPower >= 4){
				reduceRimPower = true;
			}
			if(rimPower < 0){
				reduceRimPower = false;
			}
			if(reduceRimPower == false){
				rimPower = rimPower + 0.1f;
			}else{
				rimPower = rimPower - 0.1f;
			}
			renderer.materials[0].SetFloat("_RimPower", rimPower);
			renderer.materials[1].SetFloat("_RimPower", rimPower);

			yield return null;
		}
		// An infinite pulse leaves its last color and power in place.
		if(!infinite){
			renderer.materials[0].SetFloat("_RimPower", 4);
			renderer.materials[0].SetColor("_RimColor", new Color(1,1,1,1));
			renderer.materials[1].SetFloat("_RimPower", 4);
			renderer.materials[1].SetColor("_RimColor", new Color(1,1,1,1));
		}
	}

	/// <summary>
	/// Runs on every peer that sees the contact. Only an unused pickup that has started counts.
	/// </summary>
	void OnTriggerEnter(Collider other){
		if(other.gameObject.GetComponent<Powerups>()){

			if(!other.GetComponent<Powerups>().powerupUsed && other.GetComponent<Powerups>().isStarted){

				// The server finalizes the pickup; the owner marks it used locally as well.
				if(Network.isServer){
					other.GetComponent<Powerups>().FinalizePowerup();
					other.GetComponent<Powerups>().powerupUsed = true;
				}

				// Effects apply only on the owner's instance; the RPC to Others plays the pulse on
				// remote copies.
				if(networkView.isMine){
					other.GetComponent<Powerups>().powerupUsed = true;


					playerGamePlayControlClass.GameOnlineManager.ScoreManager.OnSetPointsTakePowerup();
					switch (other.GetComponent<Powerups>().PowerupType)
					{
					case Powerups.PowerupTypes.SPEED_UP:

						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[0].ToHex(), 0); //infinity 0 = no

						// Clearing the confusion first matters. After ULTRA_MAX_SPEED (speed 8),
						// the setter resets speed to 2.3 and this pickup then makes it 2.5.
						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;

						// Inside the 2.3 to 6 range each pickup adds 0.2, for example 2.3 to 2.5.
						// Any value outside the range is reset to 2.3.
						if(maxSpeedPowerup >= 2.3f && maxSpeedPowerup <= 6){
							maxSpeedPowerup = maxSpeedPowerup + 0.2f;
						}else{
							maxSpeedPowerup = 2.3f;
						}
						break;

					case Powerups.PowerupTypes.KICK_BOMB:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[3].ToHex(), 0); //infinity 0 = no
						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
						playerGamePlayControlClass.button3.gameObject.SetActive(true);
						break;

					case Powerups.PowerupTypes.PUSING_BOMB:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[4].ToHex(), 0); //infinity 0 = no
						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
						pushingPowerupType = PushingPowerupTypes.CAN_PUSHING;
						break;

					case Powerups.PowerupTypes.REMOTE_CONTROLLED_BOMB:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[6].ToHex(), 0); //infinity 0 = no
						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
						BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
						playerGamePlayControlClass.button1.gameObject.SetActive(true);
						break;

					case Powerups.PowerupTypes.BOMB_COUNT:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[2].ToHex(), 0); //infinity 0 = no
						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;

						// Goes through the setter, so the bomb-limit event fires with the new gap.
						MaxBombsPowerup += 1;
						break;

					case Powerups.PowerupTypes.BOMB_EXPLOSION_RANGE:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[1].ToHex(), 0); //infinity 0 = no

						ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;

						explosionRangePowerup = explosionRangePowerup + 2;
						break;

					case Powerups.PowerupTypes.CONFUSING_INVERTED_CONTROLLER:
						// The RPC with 1 starts an endless pulse on other peers even when this
						// player ignores the confusion.
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[5].ToHex(), 1); //infinity 0 = no

						// Unless ignored, each confusing kind drops range to 2 and the bomb limit
						// to 1, and removes the flashbang immunity that a store item may have
						// granted.
						if(IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING){
							ConfunsingPowerupType = ConfunsingPowerupTypes.INVERTED_CONTROLLER;

							FlashBangEffect _FlashBangEffect = FindObjectOfType (typeof(FlashBangEffect)) as FlashBangEffect;
							_FlashBangEffect.ignoreFlashBang = false;

							explosionRangePowerup = 2;
							MaxBombsPowerup = 1;
						}
						break;

					case Powerups.PowerupTypes.CONFUSING_LOWER_BOMB_RANGE:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[5].ToHex(), 1); //infinity 0 = no

						if(IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING){
							ConfunsingPowerupType = ConfunsingPowerupTypes.LOWER_BOMB_RANGE;

							FlashBangEffect _FlashBangEffect = FindObjectOfType (typeof(FlashBangEffect)) as FlashBangEffect;
							_FlashBangEffect.ignoreFlashBang = false;

							explosionRangePowerup = 2;
							MaxBombsPowerup = 1;
						}
						break;

					case Powerups.PowerupTypes.CONFUSING_ULTRA_MAX_SPEED:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[5].ToHex(), 1); //infinity 0 = no

						if(IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING){
							ConfunsingPowerupType = ConfunsingPowerupTypes.ULTRA_MAX_SPEED;

							FlashBangEffect _FlashBangEffect = FindObjectOfType (typeof(FlashBangEffect)) as FlashBangEffect;
							_FlashBangEffect.ignoreFlashBang = false;

							explosionRangePowerup = 2;
							MaxBombsPowerup = 1;
							// Sets speed directly; it stays at 8 until a normal pickup clears the
							// confusion.
							maxSpeedPowerup = 8;
						}
						break;

					case Powerups.PowerupTypes.CONFUSING_ULTRA_LOW_SPEED:
						networkView.RPC("OnlinePowerupEffect", RPCMode.Others, powerupColors[5].ToHex(), 1); //infinity 0 = no

						if(IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING){
							ConfunsingPowerupType = ConfunsingPowerupTypes.ULTRA_LOW_SPEED;

							FlashBangEffect _FlashBangEffect = FindObjectOfType (typeof(FlashBangEffect)) as FlashBangEffect;
							_FlashBangEffect.ignoreFlashBang = false;

							explosionRangePowerup = 2;
							MaxBombsPowerup = 1;
							// Sets speed directly; it stays at 0.5 until a normal pickup clears
							// the confusion.
							maxSpeedPowerup = 0.5f;
						}
						break;
					}
				}
			}
		}
	}

	/// <summary>
	/// Called on other peers. The int is 0 for a finite pulse and any other value for an infinite
	/// one.
	/// </summary>
	[RPC]
	void OnlinePowerupEffect(string colorHex, int infininte){

		Color colorInOrigem = colorHex.ToColor();
		int infinityBool;
		if(infininte == 0){
			infinityBool = 0;
		}else{
			infinityBool = 1;
		}
		StartCoroutine(DoColorEffect(colorInOrigem, infinityBool != 0));
		// StartCoroutine has already run the coroutine up to its first wait, so the flag is set
		// after the color was applied.
		doEffectColorPowerup = true;
	}
}
