/*
 * Runs the gift progress meter: it keeps a gift percentage, animates it on a popup bar and a
 * button background, and adds to it from rewarded ads or gift purchases. When the value reaches
 * 100 the ad and buy buttons are disabled and the get-gift button is enabled. Claiming a gift
 * first checks the local percentage against the server. It then draws a probability tier, picks a
 * random item from that tier that the user has not unlocked, and registers it. Database results
 * arrive by polling static callback fields on `Database` each frame, and several coroutines share
 * the `tween` field.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using TMPro;
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.UI;
using DG.Tweening;
using System;

/// <summary>
/// Handles the gift popup and the gift button. Most flows end by animating `nextGiftImage` towards
/// `FillAmout()` and mirroring the tween's progress into `percentageText`.
/// </summary>
public class GiftManager : MonoBehaviour
{
    [SerializeField] public Image nextGiftImage;
    [SerializeField] float maxPercentage = 100f;

    /// <summary>
    /// Backing value in percent. Thresholds in this class use the literal 100, while the bar fill
    /// divides by `maxPercentage`.
    /// </summary>
    [SerializeField] float m_Percentage;
    float Percentage
    {
        get { return m_Percentage; }
        set
        {
            if (m_Percentage == value) return;
            m_Percentage = value;
            // Any change that lands at or above 100 starts an immediate fill pass unless one is
            // already animating. That pass ends in `CheckPercentage`, so crossing 100 from an ad,
            // a purchase or a load is what enables the get-gift button.
            if (value >= 100f && !isPlayingPercentageEffect) StartCoroutine(WaitPopupArrive(0f));
        }
    }


    [SerializeField] private TextMeshProUGUI percentageText;

    [SerializeField] private Button giftButton;
    [SerializeField] private Image giftButtonBackground;
    [SerializeField] private TextMeshProUGUI giftButtonText;

    [SerializeField] private Button showUnityADSButton;
    [SerializeField] private TextMeshProUGUI showUnityADSButtonText;

    [SerializeField] private Button buyGiftButton;
    [SerializeField] private TextMeshProUGUI buyGiftButtonText;

    [SerializeField] private Button getGiftButton;
    [SerializeField] private TextMeshProUGUI getGiftButtonText;

    [SerializeField] private Button closeItensUnlockedMenuManagerButton;
    
    [SerializeField] private ItensUnlockedMenuManager itensUnlockedMenuManager;
    
    /// <summary>
    /// Set while `WaitPopupArrive` drives the bar, so the setter does not start a second pass on
    /// top of it.
    /// </summary>
    [SerializeField] private bool isPlayingPercentageEffect;

    /// <summary>
    /// Compared by integer value with `CharacterItem.ProbabilityGiftType`, so both enums must keep
    /// the same member order, with NONE at 0.
    /// </summary>
    private enum ProbabilitySelectedTypes { NONE, VERY_EASY, EASY, MEDIUM, DIFFICULT, VERY_DIFFICULT }

    [SerializeField] private ProbabilitySelectedTypes ProbabilitySelectedType;

    /// <summary>
    /// Raised with 0 each time a gift item has been registered and added to the user's list.
    /// </summary>
    public static Action<int> NewItemGiftArrived_Action;

    /// <summary>
    /// Indexed 0 to 6 by the power-up branches in `UpdateItemForUser`, paired with
    /// `powerupSprites`; both need at least seven entries.
    /// </summary>
    [SerializeField] private MeshRenderer[] powerupMeshes;
    [SerializeField] private Texture[] powerupSprites;
    /// <summary>
    /// Counts tier draws during one claim. It is reset to 0 when an item is granted or when the
    /// draws give up.
    /// </summary>
    [SerializeField] private int tryingUpdateItemTimes;
    Tween tween;

    private void Awake()
    {
        // Gathers every `CharacterItem` in the scene and keeps only GIFT items. The first
        // remaining entry is the product that `OnClickPurchaseGift` buys and
        // `OnItemPurchaseSuccessfull` records.
        characterItemClassList = (UnityEngine.Object.FindObjectsOfType(typeof(CharacterItem)) as CharacterItem[]).ToList();
        characterItemClassList.RemoveAll(x => x.ItemType != CharacterItem.ItemTypes.GIFT);
        var storeManager = FindObjectOfType(typeof(StoreManager)) as StoreManager;
        // Purchasing is set up from this GIFT-only list, so store setup depends on this object's
        // `Awake`.
        storeManager.InitializePurchasing(characterItemClassList);
    }

    private void Start()
    {
        giftButtonText.text = Languages.GiftText_Return();
        showUnityADSButtonText.text = Languages.SeeOneAdvertisementText_Return();
        buyGiftButtonText.text = Languages.BuyAGiftText_Return();

        showUnityADSButton.onClick.AddListener(() => OnClickAdvertisementsButton());
        buyGiftButton.onClick.AddListener(() => OnClickPurchaseGift());
        getGiftButton.onClick.AddListener(() => OnClickGetGift());

        // Static events outlive this object, so `OnDestroy` removes the same three handlers.
        StoreManager.OnItemPurchaseSuccessfull_Action += OnItemPurchaseSuccessfull;
        Database.GetDataFromDatabaseFinished_Action += OnDatabaseFinishedGetData;
        GameSettings.ChangeLanguage_Action += OnChangeLanguage;
    }

    private void OnDestroy()
    {
        StoreManager.OnItemPurchaseSuccessfull_Action -= OnItemPurchaseSuccessfull;
        Database.GetDataFromDatabaseFinished_Action -= OnDatabaseFinishedGetData;
        GameSettings.ChangeLanguage_Action -= OnChangeLanguage;
    }

    void OnChangeLanguage()
    {
        giftButtonText.text = Languages.GiftText_Return();
        showUnityADSButtonText.text = Languages.SeeOneAdvertisementText_Return();
        buyGiftButtonText.text = Languages.BuyAGiftText_Return();
    }

    /// <summary>
    /// Filled in `Awake`; it holds only the scene's GIFT items.
    /// </summary>
    List<CharacterItem> characterItemClassList = new List<CharacterItem>();
    /// <summary>
    /// Runs when the database load completes. Assigning `giftPoints` may trigger the setter's fill
    /// pass, and the background fill is animated separately.
    /// </summary>
    private void OnDatabaseFinishedGetData(bool foundData)
    {
        if (foundData) 
        {
            Percentage = GameContext.giftPoints;
            giftButton.interactable = true;
            // A full meter makes the gift button shake to draw attention; below 100 it is only
            // enabled.
            if (Percentage >= 100)
            {
                giftButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
                giftButton.GetComponent<ButtonsEffects>().DoShake();
            }
            ReceiveGiftParameters(Percentage);
        }        
    }

    private void ReceiveGiftParameters(float percentage)
    {
        float progress = (percentage / maxPercentage);
        // Tweens the gift button background over 2 seconds to `FillAmout()`, which reads the
        // current `Percentage`.
        giftButtonBackground.DOFillAmount(FillAmout(), 2f);
    }

    /// <summary>
    /// Resets the bar and label to zero on opening, so each opening replays the fill from 0% up to
    /// the stored value.
    /// </summary>
    public void OnOpenPopupGift()
    {
        nextGiftImage.fillAmount = 0f;
        percentageText.text = "0%";
        StartCoroutine(WaitPopupArrive(0.8f));
    }

    IEnumerator WaitPopupArrive(float yiedTime)
    {
        yield return new WaitForSeconds(yiedTime);//aguarda o popup abrir        
        // Keeps the tween in the shared field so `Close` can kill it and the loop can poll
        // `IsPlaying`.
        tween = nextGiftImage.DOFillAmount(FillAmout(), 2f);//percentual da barra superior
        while (tween.IsPlaying())
        {            
            // Label tracks the animated fill rather than `Percentage`; for example fill 0.456 with
            // max 100 shows "46%" under the "n0" format.
            percentageText.text = ((nextGiftImage.fillAmount * maxPercentage).ToString("n0")) + "%";
            isPlayingPercentageEffect = true;
            yield return null;
        }
        // Cleared before `CheckPercentage`, so a clamp there can start one more pass through the
        // setter.
        isPlayingPercentageEffect = false;
        CheckPercentage();
    }

    /// <summary>
    /// Sets the buttons for the current value. At 100 or more, ad and buy are disabled with shakes
    /// stopped and get-gift is enabled and shaking; otherwise the reverse, though get-gift's shake
    /// is not stopped here.
    /// </summary>
    void CheckPercentage()
    {
        if (Percentage >= 100f)
        {
            // Clamps any overshoot. For example, 130 becomes 100, which is a change and restarts
            // the fill once; on that pass 100 equals 100, the setter returns early and nothing
            // repeats.
            Percentage = 100f;

            showUnityADSButton.interactable = false;
            showUnityADSButton.GetComponent<ButtonsEffects>().haveShakeEffect = false;
            showUnityADSButton.GetComponent<ButtonsEffects>().StopShake();

            buyGiftButton.interactable = false;
            buyGiftButton.GetComponent<ButtonsEffects>().haveShakeEffect = false;
            buyGiftButton.GetComponent<ButtonsEffects>().StopShake();

            getGiftButton.interactable = true;
            getGiftButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
            getGiftButton.GetComponent<ButtonsEffects>().DoShake();
        }
        else 
        {
            showUnityADSButton.interactable = true;
            showUnityADSButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
            showUnityADSButton.GetComponent<ButtonsEffects>().DoShake();

            buyGiftButton.interactable = true;
            buyGiftButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
            buyGiftButton.GetComponent<ButtonsEffects>().DoShake();

            // Only interactability is changed for get-gift in this branch.
            getGiftButton.interactable = false;
        }
    }

    /// <summary>
    /// Asks the server to check gift points, then compares the server value stored in
    /// `GameContext.giftPoints` with the local value captured when the player clicked.
    /// </summary>
    IEnumerator CheckVeracityPercentage(float percentage)
    {
        StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.CHECK_GIFT_POINTS));
        // Polls each frame until the database coroutine posts a result other than NONE.
        while (Database.CallBackManageGiftPointsOnDatabaseType == Database.CallBackManageGiftPointsOnDatabaseTypes.NONE)
        {
            yield return null;
        }

        switch (Database.CallBackManageGiftPointsOnDatabaseType)
        {
            case Database.CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_OK:
                // The gift is granted only on an exact match between the local and server values.
                if (percentage == GameContext.giftPoints) GetGift();
                else //Fraudando o banco de dados
                {
                    // On a mismatch, a ban is requested with the device's MAC address, the stored
                    // username and password from PlayerPrefs, a reason text and the value 36.
                    StartCoroutine(Database.SetBanPlayerOnDatabase_Coroutine(ExtensionMethods.GetMacAddress(), PlayerPrefs.GetString("UsernameIDShared_Unity"), PlayerPrefs.GetString("Password_Unity"), "Fraud on Gift system!", 36));
                }
                break;
            // Connection or response failures do nothing here, so get-gift stays disabled after
            // `OnClickGetGift` turned it off.
            case Database.CallBackManageGiftPointsOnDatabaseTypes.FAILED_TO_CONNECT:
                
                break;
            case Database.CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_FAILED:
                
                break;
            default:
                break;
        }
    }

    
    /// <summary>
    /// Kills the running fill tween so a loop polling it ends, empties the bar, and restores the
    /// buttons to the below-100 layout.
    /// </summary>
    public void Close()//fecha o popup
    {
        tween.Kill();
        nextGiftImage.fillAmount = 0;
        showUnityADSButton.interactable = true;
        buyGiftButton.interactable = true;
        getGiftButton.interactable = false;
        getGiftButton.GetComponent<ButtonsEffects>().haveShakeEffect = false;
        getGiftButton.GetComponent<ButtonsEffects>().StopShake();
    }

    /// <summary>
    /// Fraction for fill amounts; for example, `Percentage` 40 with max 100 gives 0.4.
    /// </summary>
    public float FillAmout()
    {
        float progress = Percentage / maxPercentage;
        return progress;
    }

    /// <summary>
    /// Both earning buttons are disabled while an ad runs; `OnAdvertisementFinished` decides
    /// whether they come back.
    /// </summary>
    void OnClickAdvertisementsButton()
    {
        buyGiftButton.interactable = false;
        showUnityADSButton.interactable = false;
        AdvertisementManager advertisementManager = new AdvertisementManager();
        advertisementManager.InitializeAdvertisement();
        // A new manager is created per click, and the handler unsubscribes itself from the manager
        // it is given.
        advertisementManager.ShowResults_Action += OnAdvertisementFinished;
    }
    
    /// <summary>
    /// Nothing happens if the scene holds no GIFT item.
    /// </summary>
    void OnClickPurchaseGift()
    {
        if (characterItemClassList.Count > 0)
        {

            var storeManager = FindObjectOfType(typeof(StoreManager)) as StoreManager;
            // The store id is built from the first GIFT item's name and ID.
            storeManager.BuyConsumable(characterItemClassList[0].itemName.ToStoreID(characterItemClassList[0].ItemID));
        }

    }

    /// <summary>
    /// Called by the store after a successful purchase. It logs analytics, registers the bought
    /// gift with the transaction id, then waits for the result.
    /// </summary>
    void OnItemPurchaseSuccessfull(string googleTransactionID)
    {
        if (characterItemClassList != null && characterItemClassList.Count > 0) 
        {
            AnalyticsManager.OnItemPurchasedSucefull(googleTransactionID, characterItemClassList[0].ItemID, characterItemClassList[0].itemName, characterItemClassList[0].ItemType.ToString(), characterItemClassList[0].UnlockType.ToString());
        }
        // This entry is read whether or not the check above passed.
        var characterItem = characterItemClassList[0];
        StartCoroutine(Database.SetPlayerNewItemOnDatabase_Coroutine(characterItem.ItemID, characterItem.ItemAdditionalType.ToString(), characterItem.ItemType.ToString(), googleTransactionID, false));
        StartCoroutine(SetPlayerNewItemOnDatabaseOnReturned_Coroutine(characterItem));
    }

    /// <summary>
    /// Waits for the item registration result; only ITEM_REGISTRED has an effect.
    /// </summary>
    IEnumerator SetPlayerNewItemOnDatabaseOnReturned_Coroutine(CharacterItem characterItem)
    {
        while (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE) yield return null;
        if (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.ITEM_REGISTRED)//item foi adicionado ao banco
        {
            switch (characterItem.UnlockType)//sempre será PURCHASABLE (gift pagos com gemas é um bug, a opção deve desaparecer sempre que um gift é comprado)
            {
                case CharacterItem.UnlockTypes.PURCHASABLE:                    
                    switch (characterItem.ItemType)
                    {
                        case CharacterItem.ItemTypes.GIFT:
                            // A bought gift fills the meter straight to 100, so the setter starts
                            // the pass that enables get-gift.
                            Percentage = 100f;
                            tween = nextGiftImage.DOFillAmount(FillAmout(), 2f);
                            giftButtonBackground.DOFillAmount(FillAmout(), 2f);
                            StartCoroutine(UpdatePercentageText());
                            break;                        
                        default:
                            break;
                    }
                    break;                
                default:
                    break;
            }            
        }

    }

    /// <summary>
    /// Claim entry point, also reachable from the inspector context menu. The button is disabled so
    /// the claim cannot start twice while the server check runs.
    /// </summary>
    [ContextMenu("Test Get Gift")]
    void OnClickGetGift()//Pega um gift
    {
        getGiftButton.interactable = false;
        StartCoroutine(CheckVeracityPercentage(Percentage));
    }

    /// <summary>
    /// Builds the candidate list, draws a tier, keeps items of that tier and grants one at random.
    /// When the tier is empty it retries through `UpdateItemForUser(null)`.
    /// </summary>
    void GetGift()
    {
        List<CharacterItem> charactersAvaiables = new List<CharacterItem>();
        charactersAvaiables = itensUnlockedMenuManager.characterItens.ToList();
        // Removes items the user already has, except entries of type POWERUP, which stay drawable.
        charactersAvaiables.RemoveAll(a => GameContext.userItens.Exists(w => w.Itemid == a.ItemID && w.Itemtype != "POWERUP"));//Tirar da arena os itens já desbloqueados pelo usuário        
        // The first ten draws of a claim use the weighted tier, and the eleventh is forced to
        // DIFFICULT.
        if (tryingUpdateItemTimes < 10) { tryingUpdateItemTimes++; ProbabilitySelectedType = ProbabilitySelectedTypeReturn(); }// Sorteia o gift de acordo com a probabilidade - englobando levels max de 10    
        else { tryingUpdateItemTimes++; ProbabilitySelectedType = ProbabilitySelectedTypes.DIFFICULT; }
        
        // Keeps only items whose tier matches the draw.
        charactersAvaiables.RemoveAll(x => (int)x.ProbabilityGiftType != (int)ProbabilitySelectedType);
        
        // Trace with every tier empty: draws 1 to 10 raise the counter to 10 and retry, and draw
        // 11 raises it to 11 as DIFFICULT. Then 11 is above 10, so the counter resets and get-gift
        // is re-enabled without a grant.
        if (charactersAvaiables.Count > 0)
        {
            // Integer `Random.Range` excludes the upper bound, so the index stays within the list.
            int id = UnityEngine.Random.Range(0, charactersAvaiables.Count); 
            StartCoroutine(UpdateItemForUser(charactersAvaiables[id]));
        }
        else if (tryingUpdateItemTimes <= 10) StartCoroutine(UpdateItemForUser(null));
        else { tryingUpdateItemTimes = 0; getGiftButton.interactable = true; }
    }

    /// <summary>
    /// A null item means "draw again" and sends control back to `GetGift`. Otherwise it registers
    /// the item, waits for the database result and then applies it locally.
    /// </summary>
    IEnumerator UpdateItemForUser(CharacterItem characterItem)//updata itens para o usuário
    {
        if(characterItem == null) 
        { 
            GetGift(); 
            yield break; 
        }
        
        // A successful pick ends the retry sequence for this claim.
        tryingUpdateItemTimes = 0;        
        
        // The marker string and the true flag set this grant apart from the purchase path, which
        // passes the transaction id and false.
        StartCoroutine(Database.SetPlayerNewItemOnDatabase_Coroutine(characterItem.ItemID, characterItem.ItemAdditionalType.ToString(), characterItem.ItemType.ToString(), "new_gift_system", true));//Adiciona item ao DB

        while (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE)//Aguarda terminar de Comitar os dados
        {
            yield return null;
        }

        // This local record is added to `GameContext.userItens` only after the server confirms
        // registration.
        UserItensDatabase userItensDatabase = new UserItensDatabase();//Popula o item temporário
        userItensDatabase.Isunlocked = true;
        userItensDatabase.Itemid = characterItem.ItemID;
        userItensDatabase.Itemtype = characterItem.ItemType.ToString();
        userItensDatabase.Itemadditionaltype = characterItem.ItemAdditionalType.ToString();
        userItensDatabase.Requeststorecode = "New_System_Gift";

        switch (Database.CallBackDatabaseType)
        {
            // A confirmed item updates gift points on the server when logged in, applies any
            // power-up and shows the unlocked item.
            case Database.CallBackDatabaseTypes.ITEM_REGISTRED:
                //Roda a atualização de gift no database pra setar score a 0 ou reduzir score conforme atualização do banco
                if (GameContext.isLoggedIn) StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.GET_GIFT));
                switch (characterItem.ItemType)
                {
                    case CharacterItem.ItemTypes.POWERUP:
                        // Each power-up name maps to a fixed mesh and sprite index and sets its
                        // count to 10. The save call receives that count in its own slot, in the
                        // order speed, explosion range, kick, push, max bombs, ignore confuse and
                        // ignore flashbang, with zeros elsewhere.
                        switch (characterItem.itemName)
                        {
                            case "SPEED":
                                powerupMeshes[0].material.mainTexture = powerupSprites[0];
                                GameContext.userPowerupsDatabase.Speedcount = 10;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(GameContext.userPowerupsDatabase.Speedcount, 0, 0, 0, 0, 0, 0, true));
                                break;
                            case "EXPLOSION RANGE":
                                powerupMeshes[1].material.mainTexture = powerupSprites[1];
                                GameContext.userPowerupsDatabase.Explosionrangecount = 10;
                                int explosionRangeCount = GameContext.userPowerupsDatabase.Explosionrangecount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, explosionRangeCount, 0, 0, 0, 0, 0, true));
                                break;
                            case "MAX BOMBS":
                                powerupMeshes[2].material.mainTexture = powerupSprites[2];
                                GameContext.userPowerupsDatabase.Maxbombscount = 10;
                                int maxBombsCount = GameContext.userPowerupsDatabase.Maxbombscount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, maxBombsCount, 0, 0, true));
                                break;
                            case "KICK BOMB":
                                powerupMeshes[3].material.mainTexture = powerupSprites[3];
                                GameContext.userPowerupsDatabase.Cankickbombcount = 10;
                                int kickBombCount = GameContext.userPowerupsDatabase.Cankickbombcount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, kickBombCount, 0, 0, 0, 0, true));
                                break;
                            case "PUSH BOMB":
                                powerupMeshes[4].material.mainTexture = powerupSprites[4];
                                GameContext.userPowerupsDatabase.Canpushbombcount = 10;
                                int pushBombCount = GameContext.userPowerupsDatabase.Canpushbombcount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, pushBombCount, 0, 0, 0, true));
                                break;
                            case "IGNORE CONFUSE":
                                powerupMeshes[5].material.mainTexture = powerupSprites[5];
                                GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount = 10;
                                int ignoreConfusePowerupCount = GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, 0, ignoreConfusePowerupCount, 0, true));
                                break;
                            case "IGNORE FLASHBANG":
                                powerupMeshes[6].material.mainTexture = powerupSprites[6];
                                GameContext.userPowerupsDatabase.Ignoreflashbangcount = 10;
                                int ignoreflashbangcount = GameContext.userPowerupsDatabase.Ignoreflashbangcount;
                                StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, 0, 0, ignoreflashbangcount, true));
                                break;
                            default:
                                break;
                        }
                        break;
                    default:
                        break;
                }
                // The meter is reset to 0% only once the player closes the unlocked-items menu.
                closeItensUnlockedMenuManagerButton.onClick.AddListener(() => { StartCoroutine(OnCloseCharacterItensMenuManager()); });
                // Adding the record makes the next `GetGift` filter skip this item, unless it is a
                // power-up.
                GameContext.userItens.Add(userItensDatabase);
                OnNewItemGiftUnlocked(characterItem.ItemID);               
                break;
            case Database.CallBackDatabaseTypes.FAILED_TO_CONNECT:
                
                break;
            default:
                break;
        }
    }

    IEnumerator OnCloseCharacterItensMenuManager()
    {
        showUnityADSButton.interactable = true;
        showUnityADSButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
        showUnityADSButton.GetComponent<ButtonsEffects>().DoShake();

        buyGiftButton.interactable = true;
        buyGiftButton.GetComponent<ButtonsEffects>().haveShakeEffect = true;
        buyGiftButton.GetComponent<ButtonsEffects>().DoShake();

        getGiftButton.interactable = false;
        getGiftButton.GetComponent<ButtonsEffects>().StopShake();

        Percentage = 0;
        tween = nextGiftImage.DOFillAmount(FillAmout(), 2f);
        giftButtonBackground.DOFillAmount(FillAmout(), 2f);

        while (tween.IsPlaying())
        {
            percentageText.text = ((nextGiftImage.fillAmount * maxPercentage).ToString("n0")) + "%";
            yield return null;
        }
    }

    /// <summary>
    /// Handles the ad result and then unsubscribes from the manager that raised it.
    /// </summary>
    void OnAdvertisementFinished(ShowResult result, AdvertisementManager obj)
    {
        switch (result)
        {
            // On failure both buttons stay disabled and the ad button text shows the failure
            // message.
            case ShowResult.Failed:                
                showUnityADSButton.interactable = false;
                showUnityADSButtonText.text = Languages.SeeOneAdvertisementFailedText_Return();
                break;
            // A skipped ad grants nothing and leaves both buttons disabled.
            case ShowResult.Skipped:                
                break;
            case ShowResult.Finished:
                if (GameContext.isLoggedIn)
                {
                    StartCoroutine(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.ADVERTISEMENT));
                }
                // Points per ad come from the server's initial settings; if the sum reaches 100,
                // the setter also starts the fill pass that enables get-gift.
                Percentage += GameContext.gameInitialInformationsDatabase.Giftpointsadvertisement;
                tween = nextGiftImage.DOFillAmount(FillAmout(), 2f);
                giftButtonBackground.DOFillAmount(FillAmout(), 2f);
                StartCoroutine(UpdatePercentageText());
                break;
            default:
                break;
        }
        obj.ShowResults_Action -= OnAdvertisementFinished;
    }

    /// <summary>
    /// Shows the animated percentage and keeps ad and buy disabled until the tween stops.
    /// </summary>
    IEnumerator UpdatePercentageText()
    {
        showUnityADSButton.interactable = false;
        buyGiftButton.interactable = false;
        while (tween.IsPlaying())
        {
            percentageText.text = ((nextGiftImage.fillAmount * maxPercentage).ToString("n0")) + "%";
            yield return null;
        }
        // At 100 both stay off, and the layout is left to `CheckPercentage`.
        if (Percentage < 100f) 
        {
            buyGiftButton.interactable = true;
            showUnityADSButton.interactable = true;
        }
    }

    //Mostrar itens recebidos pelo gift
    void OnNewItemGiftUnlocked(string itemIDUnlocked)
    {
        // Subscribers are notified before the unlocked item is shown.
        if(NewItemGiftArrived_Action != null) NewItemGiftArrived_Action(0);
        itensUnlockedMenuManager.ShowGiftItem(itemIDUnlocked);
    }

    /// <summary>
    /// Weighted draw over 0 to 9999. VERY_EASY covers 0 to 9900 (9901 values), EASY 9901 to 9930
    /// (30), MEDIUM 9931 to 9980 (50), DIFFICULT 9981 to 9997 (17) and VERY_DIFFICULT 9998 to 9999
    /// (2).
    /// </summary>
    ProbabilitySelectedTypes ProbabilitySelectedTypeReturn()
    {
        int randomValue = UnityEngine.Random.Range(0, 10000);
        if(randomValue >= 0 && randomValue <= 9900) ProbabilitySelectedType = ProbabilitySelectedTypes.VERY_EASY;
        if(randomValue > 9900 && randomValue <= 9930) ProbabilitySelectedType = ProbabilitySelectedTypes.EASY;
        if(randomValue > 9930 && randomValue <= 9980) ProbabilitySelectedType = ProbabilitySelectedTypes.MEDIUM;
        if(randomValue > 9980 && randomValue <= 9997) ProbabilitySelectedType = ProbabilitySelectedTypes.DIFFICULT;
        // The range bound excludes 10000, so this branch is reached only by 9998 and 9999.
        if(randomValue > 9997 && randomValue <= 10000) ProbabilitySelectedType = ProbabilitySelectedTypes.VERY_DIFFICULT;

        return ProbabilitySelectedType;
    }
}
