/*
 * Tracks and changes a practice player's powerup state: speed, explosion range, bomb limits, kick
 * and push abilities, confusion effects, flashbang immunity and the selected bomb types. Awake
 * resets counters, and Start either loads equipped store powerups for a logged-in human or plays
 * an opening rim-color pulse. OnTriggerEnter applies powerups the player walks into. Each pickup
 * starts DoColorEffect, a coroutine that pulses the rim shader on two materials; runs coordinate
 * through the shared doEffectColorPowerup flag and through the rim color, where white ends a
 * pulse. Changing MaxBombsPowerup broadcasts through a static action that all instances share.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using DG.Tweening;
using UnityEngine.UI;
public class PlayerPowerupManagerPractice : MonoBehaviour
{
    [SerializeField]
    private PlayerMovementPractice playerMovementClass;
    [SerializeField]
    private PlayerGamePlayControlPractice playerGamePlayControlClass;
    //OFFLINE - THE AGENT IN GAMES (IA OR HUMAN)
    public PlayerTypes PlayerType;
    public enum PlayerTypes { HUMAN, IA };

    //POWERUPS VARS
    #region Powerups

    #region SpeedUpPowerup
    [Header("Powerups")]
    [Space]
    [Header("Speed")]
    public float maxSpeedPowerup;
    //applyied in the player
    public float adicionalSpeedPowerup;
    #endregion

    #region ExplosionRangePowerup
    [Space]
    [Header("Explosion Range")]
    public float explosionRangePowerup;
    //applyied in the player
    public float adicionalExplosionRangePowerup;
    #endregion

    #region MAX BOMBS
    [Space]
    [Header("Max Bombs")]
    //Max Bombs Actions
    public static System.Action<BombPractice, int> OnChangeMaxBombs_Action;
    [SerializeField]
    private int m_MaxBombsPowerup;
    //Max Bombs Changes
    public int MaxBombsPowerup
    {
        get { return m_MaxBombsPowerup; }
        set
        {
            if (m_MaxBombsPowerup == value)
            {
                return;
            }
            m_MaxBombsPowerup = value;
            // Example: raising the limit from 2 to 3 while actualBombs is 1 sends 2. Assigning the
            // current value returns early above and sends nothing.
            OnChangeMaxBombs_Action?.Invoke(null, value - playerGamePlayControlClass.actualBombs);
        }
    }
    #endregion

    #region MAX ADICIONAL BOMBS
    [Space]
    [Header("Max Additional Bombs")]
    public int maxAdditionalBombsPowerup;
    #endregion

    #region Time to Create Next Bombs
    [Space]
    [Header("Time Create Next Bombs")]
    public float timeToCreateNextBombs;
    #endregion

    #region BombTypePushing
    //PUSHING POWERUP TIPOS
    [Space]
    [Header("Pushing Bomb Type")]
    public PushingPowerupTypes pushingPowerupType;
    public enum PushingPowerupTypes { NORMAL, CAN_PUSHING };
    #endregion

    //Ignore Flash Bang
    [Space]
    [Header("Ignore FlashBang")]
    public IgnoreFlashBangPowerupTypes IgnoreFlashBangPowerupType;
    public enum IgnoreFlashBangPowerupTypes { NONE, IGNORING_FLASHBANG };
    //Ignore Confusing PowerupType
    [Space]
    [Header("Ignore Confuse Powerup Type")]
    public IgnoreConfusingPowerupTypes IgnoreConfusingPowerupType;
    public enum IgnoreConfusingPowerupTypes { NONE, IGNORING };
    //Confusing Powerup Types
    [Space]
    [Header("Confunsing Powerup Type")]
    [SerializeField]
    private ConfunsingPowerupTypes m_ConfunsingPowerup;
    public ConfunsingPowerupTypes ConfunsingPowerupType
    {
        get { return m_ConfunsingPowerup; }
        set
        {
            // Because of this early return, assigning NONE while already NONE leaves
            // maxSpeedPowerup untouched.
            if (m_ConfunsingPowerup == value)
            {
                return;
            }
            m_ConfunsingPowerup = value;
            switch (value)
            {
                #region NORMAL
                // Only NONE has an effect here, resetting speed to 2.3; the other confusion values
                // are only stored, and their stat changes are made by the pickup code.
                case ConfunsingPowerupTypes.NONE:
                    maxSpeedPowerup = 2.3f;
                    break;
                #endregion
            }
        }
    }
    public enum ConfunsingPowerupTypes { NONE, INVERTED_CONTROLLER, LOWER_BOMB_RANGE, ULTRA_MAX_SPEED, ULTRA_LOW_SPEED };

    //MAX ADITIONAL BOMBS POWERUP TIPO
    [Space]
    [Header("Max Minxes")]
    public AdditionalBombSelectedPowerupTypes AdditionalBombSelectedPowerupType;
    public enum AdditionalBombSelectedPowerupTypes { NONE, BOMB_MINE, BOMB_FLASHBANG };

    //BOMB SELECTED TYPE
    [Space]
    [Header("Max Bombs")]
    public BombSelectedPowerupTypes BombSelectedPowerupType;
    public enum BombSelectedPowerupTypes { BOMB_NORMAL, BOMB_REMOTE_CONTROLLED};

    #endregion
    //POWERUPS COLORS
    [SerializeField]
    private Color[] powerupColors;
    //MESHRENDERER TO CHANGE THE COLORS
    [SerializeField]
    private Renderer renderer;

    /// <summary>
    /// Counters set to 0 or 1 by GetStorePowerups and reported to the database there.
    /// </summary>
    [SerializeField]
    public int speedCount, explosionrangecount, maxbombscount,
        cankickbombcount, canpushbombcount, ignoreconfusepowerupcount, ignoreflashbangcount;

    /// <summary>
    /// Shared by every DoColorEffect run and by OnlinePowerupEffect; a pulse loop keeps running
    /// only while this stays true.
    /// </summary>
    [SerializeField]
    private bool doEffectColorPowerup;

    void Awake()
    {
        speedCount = 0;
        explosionrangecount = 0;
        maxbombscount = 0;
        cankickbombcount = 0;
        canpushbombcount = 0;
        ignoreconfusepowerupcount = 0;
        ignoreflashbangcount = 0;
        // Goes through the property, so if the serialized value differs from 1 the static action
        // fires here and reads playerGamePlayControlClass, which must already be assigned.
        MaxBombsPowerup = 1;
        maxAdditionalBombsPowerup = 3;
    }

    void Start()
    {
        maxAdditionalBombsPowerup = 3;
        // When logged in, only a human loads store powerups and no opening pulse plays; offline,
        // both player types play one finite pulse.
        if (GameContext.isLoggedIn)
        {
            switch (PlayerType)
            {
                case PlayerTypes.HUMAN:
                    GetStorePowerups();
                    break;
                case PlayerTypes.IA:
                    break;
            }
        }
        else
        {
            switch (PlayerType)
            {
                case PlayerTypes.HUMAN:
                    StartCoroutine(DoColorEffect(powerupColors[0], false));
                    break;
                case PlayerTypes.IA:
                    // The integer Random.Range(1, Length) picks any color except index 0, which
                    // the human uses.
                    StartCoroutine(DoColorEffect(powerupColors[Random.Range(1, powerupColors.Length)], false)); //SETANDO COR POWERUP PARA O IA
                    break;
            }
        }
    }

    private void GetStorePowerups()
    {
        var temp = new List<UserItensDatabase>();
        temp = GameContext.userItens.Select(x => x).Where(x => x.Isequipped == true && x.Itemtype == "POWERUP").ToList();

        if (temp != null)
        {
            //SPEED POWERUP
            if (GameContext.userPowerupsDatabase.Speedcount > 0)
            {
                // Each block needs a positive stored count and an equipped POWERUP item with the
                // matching item id; it then applies a fixed bonus and sets its counter to 1, not
                // to the stored count.
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00123");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    maxSpeedPowerup = 4f;
                    speedCount = 1;
                }
            }//SPEED POWERUP

            //EXPLOSION RANGE POWERUP
            if (GameContext.userPowerupsDatabase.Explosionrangecount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00223");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    explosionRangePowerup = 16;
                    explosionrangecount = 1;
                }
            }//EXPLOSION RANGE POWERUP

            //MAX BOMBS POWERUP
            if (GameContext.userPowerupsDatabase.Maxbombscount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00323");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    // Goes through the property setter, so OnChangeMaxBombs_Action fires when the
                    // value changes.
                    MaxBombsPowerup = 5;
                    maxbombscount = 1;
                }
            }//MAX BOMBS POWERUP


            //CANKICKBOMB POWERUP
            if (GameContext.userPowerupsDatabase.Cankickbombcount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00423");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    if (isHuman(PlayerType))
                    {
                        // Kick has no stat field in this class; the ability shows only as button3
                        // for humans plus the counter.
                        playerGamePlayControlClass.button3.gameObject.SetActive(true);
                    }
                    cankickbombcount = 1;
                }
            }//CANKICKBOMB POWERUP

            //CANPUSHBOMB POWERUP
            if (GameContext.userPowerupsDatabase.Canpushbombcount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00523");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    pushingPowerupType = PushingPowerupTypes.CAN_PUSHING;
                    canpushbombcount = 1;
                }
            }//CANPUSHBOMB POWERUP

            //IGNORECONFUSEPOWERUP POWERUP
            if (GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00623");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    IgnoreConfusingPowerupType = IgnoreConfusingPowerupTypes.IGNORING;
                    ignoreconfusepowerupcount = 1;
                }
            }//IGNORECONFUSEPOWERUP POWERUP

            //IGNORERFLASHBANG POWERUP
            if (GameContext.userPowerupsDatabase.Ignoreflashbangcount > 0)
            {
                var itemPowerup = GameContext.userItens.FirstOrDefault(x => x.Itemtype == "POWERUP" && x.Itemid == "00723");
                if (itemPowerup != null && itemPowerup.Isequipped)
                {
                    IgnoreFlashBangPowerupType = IgnoreFlashBangPowerupTypes.IGNORING_FLASHBANG;
                    // Needs a FlashBangEffect in the scene: the as-cast gives null otherwise and
                    // the next line throws.
                    FlashBangEffect _flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                    _flashBangEffect.ignoreFlashBang = true;
                    ignoreflashbangcount = 1;
                }
            }//IGNORERFLASHBANG POWERUP

            // Sends the counters in this order; powerups not applied above are reported as 0.
            StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(speedCount, explosionrangecount, cankickbombcount, canpushbombcount, maxbombscount, ignoreconfusepowerupcount, ignoreflashbangcount, false));
        }

        // Maps the menu's bomb choice onto this class's enum with matching member names; remote
        // bombs also reveal button1 for humans.
        switch (GameContext.BombSelectedType)
        {
            case GameContext.BombSelectedTypes.BOMB_NORMAL:
                BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_NORMAL;
                break;
            case GameContext.BombSelectedTypes.BOMB_REMOTE_CONTROLLED:
                BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
                if (isHuman(PlayerType))
                {
                    playerGamePlayControlClass.button1.gameObject.SetActive(true);
                }
                break;
        }

        switch (GameContext.MineSelectedType)
        {
            case GameContext.BombAdditionalSelectedTypes.NONE:
                break;
            case GameContext.BombAdditionalSelectedTypes.BOMB_MINE:
                AdditionalBombSelectedPowerupType = AdditionalBombSelectedPowerupTypes.BOMB_MINE;
                if (isHuman(PlayerType))
                {
                    playerGamePlayControlClass.button5.gameObject.SetActive(true);
                }
                if (isHuman(PlayerType))
                {
                    // The sprite index is the enum value, 1 for BOMB_MINE and 2 for
                    // BOMB_FLASHBANG, so button5Sprites needs at least three entries.
                    playerGamePlayControlClass.button5.image.sprite = playerGamePlayControlClass.button5Sprites[(int)AdditionalBombSelectedPowerupType];
                }
                break;
            case GameContext.BombAdditionalSelectedTypes.BOMB_FLASHBANG:
                AdditionalBombSelectedPowerupType = AdditionalBombSelectedPowerupTypes.BOMB_FLASHBANG;
                if (isHuman(PlayerType))
                {
                    playerGamePlayControlClass.button5.gameObject.SetActive(true);
                }
                if (isHuman(PlayerType))
                {
                    playerGamePlayControlClass.button5.image.sprite = playerGamePlayControlClass.button5Sprites[(int)AdditionalBombSelectedPowerupType];
                }
                break;
        }
    }

    //DO COLOR EFFECT
    IEnumerator DoColorEffect(Color colorToGo, bool infinite)
    {
        //LOOP TO STOP
        float loopTimes = 0;
        //START WITH RIM POWER IN 1
        float rimPower = 1;
        //USE TO REDUCE RIM POWER TILL ZERO
        bool reduceRimPower = false;
        //SET POWERUP COLOR
        renderer.materials[0].SetColor("_RimColor", colorToGo);
        // Both rim colors are set before the first yield, so they are already applied when
        // StartCoroutine returns to the caller.
        renderer.materials[1].SetColor("_RimColor", colorToGo);
        //WAIT A LITLE
        yield return new WaitForSeconds(0.1f);
        // Clearing the shared flag for 0.1 s lets any pulse loop already running see false and
        // leave its while loop; this run then raises the flag and starts its own loop.
        doEffectColorPowerup = false;
        yield return new WaitForSeconds(0.1f);
        if (!doEffectColorPowerup)
        {
            doEffectColorPowerup = true;
        }

        // A white rim color on material 1 ends the loop, which is how a finite effect's final
        // reset, or any other white assignment, stops an infinite pulse.
        while (doEffectColorPowerup)
        {
            //USED TO STOP THIS LOOP ON POWERUP INFINITES
            //AND DO EFFECT WHEN SOMEONE PICKUP A POWERUP INFINITE
            if (renderer.materials[1].GetColor("_RimColor") == new Color(1f, 1f, 1f, 1f))
            {
                doEffectColorPowerup = false;
            }

            //IF IS NOT INFINITE
            if (!infinite)
            {
                // Counts frames scaled by the fixed step, not real time: with a fixedDeltaTime of
                // 0.02 each frame adds 0.016, so the loop ends after about 250 frames, roughly
                // four seconds at 60 fps.
                loopTimes += 0.8f * Time.fixedDeltaTime;

                if (loopTimes > 4)
                {
                    doEffectColorPowerup = false;
                    loopTimes = 0;
                }
            }

            // Rim power climbs by 0.1 per frame until it reaches 4, then falls until it drops
            // below 0, then climbs again; from the start value of 1 the first peak takes about 30
            // frames.
            if (rimPower >= 4)
            {
                reduceRimPower = true;
            }
            if (rimPower < 0)
            {
                reduceRimPower = false;
            }

            if (!reduceRimPower)
            {
                rimPower += 0.1f;
            }
            else
            {
                rimPower -= 0.1f;
            }
            renderer.materials[0].SetFloat("_RimPower", rimPower);
            renderer.materials[1].SetFloat("_RimPower", rimPower);
            yield return null;
        }

        // Only finite effects restore the default look of power 4 and a white rim; an infinite
        // effect that ends keeps its color.
        if (!infinite)
        {
            renderer.materials[0].SetFloat("_RimPower", 4);
            renderer.materials[0].SetColor("_RimColor", new Color(1f, 1f, 1f, 1f));
            renderer.materials[1].SetFloat("_RimPower", 4);
            renderer.materials[1].SetColor("_RimColor", new Color(1f, 1f, 1f, 1f));
        }
    }

    //PICK UPING POWERUPS
    void OnTriggerEnter(Collider other)
    {
        if (other.gameObject.GetComponent<PowerupsPractice>())
        {
            // Only started, unused powerups count, and FinalizePowerup and powerupUsed are applied
            // before any bonus, so touching the same pickup again, or with a second collider, does
            // nothing.
            if (!other.GetComponent<PowerupsPractice>().powerupUsed && other.GetComponent<PowerupsPractice>().isStarted)
            {
                other.GetComponent<PowerupsPractice>().FinalizePowerup();
                other.GetComponent<PowerupsPractice>().powerupUsed = true;

                // powerupColors indexes used here: 0 speed, 1 range, 2 bomb count, 3 kick, 4 push,
                // 5 every confusing type, 6 remote, so the array needs at least seven colors.
                switch (other.GetComponent<PowerupsPractice>().PowerupType)
                {
                    #region SPEED UP POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.SPEED_UP:

                        OnlinePowerupEffect(powerupColors[0].ToHex(), 0);
                        // Beneficial pickups clear confusion first, and leaving a confused state
                        // resets speed to 2.3 through the property setter.
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        // Example: a player at ULTRA_MAX_SPEED with speed 8 is reset to 2.3 above,
                        // which passes this check and ends at 2.5; an unconfused player at 3.0
                        // reaches 3.2, and any speed above 6 drops back to 2.3.
                        if (maxSpeedPowerup < 2.3f || maxSpeedPowerup > 6)
                        {
                            maxSpeedPowerup = 2.3f;
                        }
                        else
                        {
                            maxSpeedPowerup += 0.2f;
                        }
                        break;
                    #endregion

                    #region KICK BOMB POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.KICK_BOMB:
                        OnlinePowerupEffect(powerupColors[3].ToHex(), 0);
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        if (isHuman(PlayerType))
                        {
                            playerGamePlayControlClass.button3.gameObject.SetActive(true);
                        }
                        break;
                    #endregion


                    #region PUSING BOMB POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.PUSING_BOMB:
                        OnlinePowerupEffect(powerupColors[4].ToHex(), 0);
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        pushingPowerupType = PushingPowerupTypes.CAN_PUSHING;
                        break;
                    #endregion

                    #region REMOTE CONTROLLED BOMB POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.REMOTE_CONTROLLED_BOMB:
                        OnlinePowerupEffect(powerupColors[6].ToHex(), 0);
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        BombSelectedPowerupType = BombSelectedPowerupTypes.BOMB_REMOTE_CONTROLLED;
                        if (isHuman(PlayerType))
                        {
                            playerGamePlayControlClass.button1.gameObject.SetActive(true);
                        }
                        break;
                    #endregion

                    #region INCREASE BOMB COUNT POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.BOMB_COUNT:
                        OnlinePowerupEffect(powerupColors[2].ToHex(), 0);
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        // Goes through the property setter, so the static max-bombs action fires
                        // with the new difference.
                        MaxBombsPowerup += 1;
                        break;
                    #endregion

                    #region  INCREASE EXPLOSION RANGE POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.BOMB_EXPLOSION_RANGE:
                        OnlinePowerupEffect(powerupColors[1].ToHex(), 0);
                        ConfunsingPowerupType = ConfunsingPowerupTypes.NONE;
                        explosionRangePowerup += 2;
                        break;
                    #endregion

                    #region CONFUSING INVERTED CONTROLLERS POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.CONFUSING_INVERTED_CONTROLLER:
                        // Confusing pickups play an infinite pulse, even when the player ignores
                        // confusion.
                        OnlinePowerupEffect(powerupColors[5].ToHex(), 1);
                        if (IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING)
                        {
                            // Beyond storing the type, this removes flashbang immunity on the
                            // scene's FlashBangEffect and cuts range to 2 and the bomb limit to 1;
                            // the same scene requirement applies as in GetStorePowerups.
                            ConfunsingPowerupType = ConfunsingPowerupTypes.INVERTED_CONTROLLER;
                            FlashBangEffect _flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                            _flashBangEffect.ignoreFlashBang = false;
                            explosionRangePowerup = 2;
                            MaxBombsPowerup = 1;
                        }
                        break;
                    #endregion

                    #region CONFUSING LOWER BOMB RANGE POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.CONFUSING_LOWER_BOMB_RANGE:
                        OnlinePowerupEffect(powerupColors[5].ToHex(), 1);
                        if (IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING)
                        {
                            ConfunsingPowerupType = ConfunsingPowerupTypes.LOWER_BOMB_RANGE;
                            FlashBangEffect _flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                            _flashBangEffect.ignoreFlashBang = false;
                            explosionRangePowerup = 2;
                            MaxBombsPowerup = 1;
                        }
                        break;
                    #endregion

                    #region CONFUSING ULTRA MAX SPEED POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.CONFUSING_ULTRA_MAX_SPEED:
                        OnlinePowerupEffect(powerupColors[5].ToHex(), 1);
                        if (IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING)
                        {
                            ConfunsingPowerupType = ConfunsingPowerupTypes.ULTRA_MAX_SPEED;
                            FlashBangEffect _flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                            _flashBangEffect.ignoreFlashBang = false;
                            explosionRangePowerup = 2;
                            MaxBombsPowerup = 1;
                            // Sets 8 directly, outside the 2.3 to 6 band that the speed pickup
                            // keeps.
                            maxSpeedPowerup = 8;
                        }
                        break;
                    #endregion

                    #region CONFUSING ULTRA LOW SPEED POWERUP PICKUP
                    case PowerupsPractice.PowerupTypes.CONFUSING_ULTRA_LOW_SPEED:
                        OnlinePowerupEffect(powerupColors[5].ToHex(), 1);
                        if (IgnoreConfusingPowerupType != IgnoreConfusingPowerupTypes.IGNORING)
                        {
                            ConfunsingPowerupType = ConfunsingPowerupTypes.ULTRA_LOW_SPEED;
                            FlashBangEffect _flashBangEffect = FindObjectOfType(typeof(FlashBangEffect)) as FlashBangEffect;
                            _flashBangEffect.ignoreFlashBang = false;
                            explosionRangePowerup = 2;
                            MaxBombsPowerup = 1;
                            // Sets 0.5 directly; the next beneficial pickup that switches the type
                            // back to NONE restores 2.3.
                            maxSpeedPowerup = 0.5f;
                        }
                        break;
                        #endregion
                }
            }
        }
    }

    public bool isHuman(PlayerTypes PlayerType)
    {
        // Compares the argument, which shadows the field of the same name, not the field itself.
        return PlayerType == PlayerTypes.HUMAN;
    }

    void OnlinePowerupEffect(string colorHex, int infininte)
    {
        // The color arrives as hex and is parsed back; 0 means a finite effect and any other value
        // an infinite one.
        Color color = colorHex.ToColor();
        //0 not infinte
        //1 infinite
        StartCoroutine(DoColorEffect(color, infininte == 0 ? false : true));
        // Runs after the coroutine has set its colors and reached its first wait, so a loop still
        // running from an earlier effect keeps going until this coroutine clears the flag 0.1 s
        // later.
        doEffectColorPowerup = true;
    }
}
