/*
 * Drives a character customization screen. It loads the player's saved items onto the item
 * managers and reacts to the head, gender, color, powerup and bomb buttons by moving the camera
 * and UI and broadcasting the choice. One shared action button becomes an equip, buy or locked
 * indicator for whichever item is shown. Start wires the buttons and collects every
 * CharacterItemManager and its items into one flat list, then runs GetPlayerItens, which applies
 * saved state before the managers are initialised. Purchases go through StoreManager and return
 * through a static success event that acts on actualItemSelected, so the selection must still be
 * the bought item. Leaving takes an avatar snapshot first, then saves equipped items and colors
 * and closes through the popup.
 */
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Linq;
using System.Text.RegularExpressions;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class CustomizeCharacterManager : MonoBehaviour
{
    #region Serializable Fields

    [SerializeField] PopupManager popupReturnToMenu;
    [SerializeField] CameraCustomizeCharacter cameraCustomnizeCharacter;
    /// <summary>
    /// Kept inactive except while TakeScreenShot renders the avatar image.
    /// </summary>
    [SerializeField] Camera cameraAvatarTakePhoto;
    /// <summary>
    /// Set by TakeScreenShot once the avatar image is stored; the save coroutine polls it so items
    /// are sent only after the snapshot exists.
    /// </summary>
    bool screenshotFinished = false;

    /// <summary>
    /// Overwritten in Start with every CharacterItemManager found in the scene, so inspector values
    /// are discarded; lookups by ItemType take the first match.
    /// </summary>
    [SerializeField] CharacterItemManager[] characterItemManagers;
    /// <summary>
    /// Flat list of all items across managers, rebuilt in Start; used to match saved item IDs and
    /// to build the save list on exit.
    /// </summary>
    [SerializeField] List<CharacterItem> characterItemClassList;
    /// <summary>
    /// Item last evaluated by CheckCurrentItemStatus; BuyItem and the purchase callback both read
    /// it, so it must not change between the buy request and its result.
    /// </summary>
    CharacterItem actualItemSelected;
    /// <summary>
    /// Current category; CheckCurrentItemStatus, SetCurrentItemOnPlayer and the purchase callback
    /// all branch on it, so each click handler sets it before calling them.
    /// </summary>
    public ItemToChangeTypes itemToChangeType = ItemToChangeTypes.NONE;
    /// <summary>
    /// The numeric values are what the click handlers pass as the first argument of
    /// ChangeItem_Action, e.g. HEAD_ITEM is sent as 1.
    /// </summary>
    public enum ItemToChangeTypes
    {
        NONE = 0,
        HEAD_ITEM = 1,
        POWERUPS_ITEM = 2,
        PAINT_ITEM = 3,
        BOMB_ITEM = 4
    }

    /// <summary>
    /// Its sharedMesh is swapped between maleMesh and femaleMesh, and comparing it with maleMesh is
    /// how the current gender is read.
    /// </summary>
    [SerializeField] SkinnedMeshRenderer playerSkinnedMeshRenderer;

    [SerializeField] Mesh maleMesh;
    [SerializeField] Mesh femaleMesh;

    [SerializeField] Button headButton;
    [SerializeField] Button genreButton;
    [SerializeField] Button colorButton;
    [SerializeField] Button powerupButton;
    [SerializeField] Button bombButton;
   
    [SerializeField] public GameObject colorPickerClass;

    [SerializeField] Button buttonItemAction;
    /// <summary>
    /// Indexed by button state: 0 for equipped, 1 for unlocked but not equipped, 2 for purchasable,
    /// 3 for special or level-locked items.
    /// </summary>
    [SerializeField] Sprite[] buttonSprite;
    [SerializeField] TextMeshProUGUI buttonItemActionText;

    public TextMeshProUGUI logText;

    [SerializeField] public RectTransform ItemDescriptionBackground;
    [SerializeField] TextMeshProUGUI ItemDescriptionText;
    #endregion

    #region Non-Serialized Fields

    /// <summary>
    /// Static, so subscribers receive it from any instance; the arguments are the category as int,
    /// the flag list from ReturnListBool_ChangeItem_Action and a swipe direction or null.
    /// </summary>
    public static Action<int, List<bool>, string> ChangeItem_Action;
    /// <summary>
    /// Raised with the item when it becomes equipped through SetCurrentItemOnPlayer or the
    /// additional bomb toggle.
    /// </summary>
    public static Action<CharacterItem> SetItem_Action;
    /// <summary>
    /// Raised with GameContext.genre, "F" or "M", after a gender toggle.
    /// </summary>
    public static Action<string> SetGenre_Action;

    [SerializeField] StoreManager storeManager;
    [SerializeField] TutorialCustomizeCharacterManager tutorialCustomizeCharacterManager;
    /// <summary>
    /// Cleared and refilled on each save, so repeated saves do not accumulate entries.
    /// </summary>
    List<UserItensSelected> UserItensSelectedToSendToDatabaseOnExit = new List<UserItensSelected>();
    bool isDragOnButton;

    #endregion

    void Start()
    {
        // Each button passes its enum value as int; clicks pass isSwipe false and a null
        // direction.
        headButton.onClick.AddListener(() => {
            OnClickHeadItem((int)ItemToChangeTypes.HEAD_ITEM, false, null);
        });
        genreButton.onClick.AddListener(() =>
        {       
           OnClickGenreButton();
        });

        colorButton.onClick.AddListener(() => {
            OnClickColorButton((int)ItemToChangeTypes.PAINT_ITEM);
        });

        powerupButton.onClick.AddListener(() => {
            OnClickPowerupButton((int)ItemToChangeTypes.POWERUPS_ITEM, false, null);
        });
        bombButton.onClick.AddListener(() => {
            OnClickBombButton((int)ItemToChangeTypes.BOMB_ITEM, false, null);
        });
 
        // FindObjectsOfType returns only active objects, so a manager on an inactive GameObject is
        // left out of the array.
        characterItemManagers = FindObjectsOfType(typeof(CharacterItemManager)) as CharacterItemManager[];
        // Flattens each manager's characterItens into one list in manager order, e.g. managers
        // with 3 and 5 items give 8 entries.
        characterItemClassList = characterItemManagers.ToList().SelectMany(x => x.characterItens).ToList();


        // Runs as a coroutine because it must wait for the managers to have items before applying
        // saved state.
        StartCoroutine(GetPlayerItens());

        // Subscribing to the static event here pairs with the removal in OnDestroy.
        StoreManager.OnItemPurchaseSuccessfull_Action += OnItemPurchasedSucefull;

        // InitializePurchasing is called only when the field was not set in the inspector and the
        // store had to be found at runtime.
        if (storeManager == null)
        {
            storeManager = FindObjectOfType(typeof(StoreManager)) as StoreManager;
            storeManager.InitializePurchasing(characterItemClassList);
        }

        if(!GameSettings.UserSawTutorialCustomizeCharacter) //se nunca viu o tutorial, realiza agora
        {
            // The flag is set before the tutorial starts, so the tutorial shows at most once even
            // if the screen is left early.
            GameSettings.UserSawTutorialCustomizeCharacter = true;
            tutorialCustomizeCharacterManager.gameObject.SetActive(true);
            tutorialCustomizeCharacterManager.Init();
        }
    }


    /// <summary>
    /// The event is static and holds a reference to this handler, so without this removal it would
    /// keep calling into the destroyed component.
    /// </summary>
    void OnDestroy()
    {
        StoreManager.OnItemPurchaseSuccessfull_Action -= OnItemPurchasedSucefull;
    }

    void OnApplicationPause(bool pause)
    {
        // Only marks the player offline on pause; resuming does nothing here.
        if (pause)
        {
            Database.SetPlayerOfflineOnDatabase();
        }
    }


	/// <summary>
	/// Toggles the model between the two meshes; any mesh other than maleMesh is replaced by
	/// maleMesh, so femaleMesh becomes maleMesh and maleMesh becomes femaleMesh. It resets the
	/// camera, moves the action button and color picker to local x 800, and broadcasts NONE with
	/// every flag false. itemToChangeType is left unchanged.
	/// </summary>
	public void OnClickGenreButton()
	{
        cameraCustomnizeCharacter.cameraPositionType = CameraCustomizeCharacter.CameraPostionType.DEFAULT;

  
        if (playerSkinnedMeshRenderer.sharedMesh == maleMesh)
        {

            playerSkinnedMeshRenderer.sharedMesh = femaleMesh;
            GameContext.genre = "F";
        }
        else
        {
            playerSkinnedMeshRenderer.sharedMesh = maleMesh;
            GameContext.genre = "M";
        }

        SetGenre_Action?.Invoke(GameContext.genre);


        buttonItemAction.transform.DOLocalMoveX(800f, .5f);
        colorPickerClass.transform.DOLocalMoveX(800f, .5f);

        // All three flags are false: not a powerup, not a bomb, not a swipe.
        var allBoolForAction = ReturnListBool_ChangeItem_Action(false, false, false);

        ChangeItem_Action?.Invoke((int)ItemToChangeTypes.NONE, allBoolForAction, null);
	}

    /// <summary>
    /// Uses the first PAINT item in the flat list. When it is unlocked, the color picker appears at
    /// x 230 and the action button moves to 800; otherwise the action button comes to 266 so
    /// CheckCurrentItemStatus can show the paint item's locked state on it.
    /// </summary>
    public void OnClickColorButton(int itemToChange)
    {
        itemToChangeType = ItemToChangeTypes.PAINT_ITEM;

        cameraCustomnizeCharacter.cameraPositionType = CameraCustomizeCharacter.CameraPostionType.DEFAULT;

        var paintItem = characterItemClassList.FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.PAINT);

        if (paintItem.IsUnlocked)
        {
            colorPickerClass.SetActive(true);
            paintItem.gameObject.SetActive(true);
            colorPickerClass.transform.DOLocalMoveX(230f, .5f);
            buttonItemAction.transform.DOLocalMoveX(800f, .5f);
        }
        else
        {
            buttonItemAction.transform.DOLocalMoveX(266f, .5f);
        }

        var allBoolForAction = ReturnListBool_ChangeItem_Action(false, false, false);

        ChangeItem_Action?.Invoke(itemToChange, allBoolForAction, null);

        CheckCurrentItemStatus();
    }

    /// <summary>
    /// Same flow as the head handler, with the powerup zoom and the first flag true; isSwipe and
    /// direction are forwarded unchanged.
    /// </summary>
    public void OnClickPowerupButton(int itemToChange, bool isSwipe, string direction)
    {
        itemToChangeType = ItemToChangeTypes.POWERUPS_ITEM;
        buttonItemAction.transform.DOLocalMoveX(266f, .5f);
        colorPickerClass.transform.DOLocalMoveX(800f, .5f);

        cameraCustomnizeCharacter.cameraPositionType = CameraCustomizeCharacter.CameraPostionType.ZOOM_POWERUP;

        var allBoolForAction = ReturnListBool_ChangeItem_Action(true, false, isSwipe);

        ChangeItem_Action?.Invoke(itemToChange, allBoolForAction, direction);

        // Called after the broadcast, because the status check picks the item whose GameObject is
        // active at that moment.
        CheckCurrentItemStatus();
    }

    /// <summary>
    /// Bomb variant: the second flag is true and the camera uses the same zoom as powerups.
    /// </summary>
    public void OnClickBombButton(int itemToChange, bool isSwipe, string direction)
    {
        itemToChangeType = ItemToChangeTypes.BOMB_ITEM;
        buttonItemAction.transform.DOLocalMoveX(266f, .5f);
        colorPickerClass.transform.DOLocalMoveX(800f, .5f);

        cameraCustomnizeCharacter.cameraPositionType = CameraCustomizeCharacter.CameraPostionType.ZOOM_POWERUP;
        var allBoolForAction = ReturnListBool_ChangeItem_Action(false,true, isSwipe);

        ChangeItem_Action?.Invoke(itemToChange, allBoolForAction, direction);

        CheckCurrentItemStatus();
    }

    [ContextMenu("Get Player Itens")]
    IEnumerator GetPlayerItens()
    {
        // The four managers are looked up by ItemType before the wait, so these references stay
        // fixed for the whole run.
        CharacterItemManager CharacterItemManagerHead = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.HEAD);
        CharacterItemManager CharacterItemManagerPowerup = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.POWERUP);
        CharacterItemManager CharacterItemManagerPaint = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.PAINT);
        CharacterItemManager CharacterItemManagerBomb = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.BOMB);

        // Only the first manager in the array is polled; once it has items, loading continues for
        // all four.
        while (characterItemManagers[0].characterItens.Length == 0)
        {
            yield return null;
        }

        //Caso nao exista, cria...
        if (GameContext.genre == "F")
        {
            // "F" selects the female mesh; any other value, including empty or null, falls through
            // to the male mesh.
            playerSkinnedMeshRenderer.sharedMesh = femaleMesh;
        }
        else
        {
            playerSkinnedMeshRenderer.sharedMesh = maleMesh;
        }

        // With no saved items, the first head and the first bomb of their managers become unlocked
        // and equipped as defaults.
        if (GameContext.userItens.Count == 0)
        {
            //ENQUANTO O NOVO ITEM TYPE NAO RETORNA DO BD, FAZ ISSO...
            CharacterItemManagerHead.characterItens[0].IsUnlocked = true;
            CharacterItemManagerHead.characterItens[0].IsEquipped = true;

            //ENQUANTO O NOVO ITEM TYPE NAO RETORNA DO BD, FAZ ISSO...
            CharacterItemManagerBomb.characterItens[0].IsUnlocked = true;
            CharacterItemManagerBomb.characterItens[0].IsEquipped = true;
        }
        else
        {
            //HEAD...
            var headItemClothEquipped = GameContext.userItens.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == CharacterItemManagerHead.ItemType.ToString());
            // Only the ID is recorded here; the item's own flags are set by the matching loop
            // further down.
            if (headItemClothEquipped != null)
            {
                GameContext.lastHeadItemUsedID = headItemClothEquipped.Itemid;
            }
            else //CASO O USUARIO NAO TENHA ITEM EQUIPADO, EQUIPA O PADRAO.
            {
                CharacterItemManagerHead.characterItens[0].IsUnlocked = true;
                CharacterItemManagerHead.characterItens[0].IsEquipped = true;
            }

            //BOMB...
            var allEquippedBombs = GameContext.userItens.Select(x => x).Where(x => x.Isequipped == true && x.Itemtype == CharacterItemManagerBomb.ItemType.ToString()).ToList();

            // A player may have one normal and one ADDITIONAL bomb equipped, and each one found
            // sets its own last-used ID.
            if (allEquippedBombs != null && allEquippedBombs.Count > 0)
            {
                var normalBomb = allEquippedBombs.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == CharacterItemManagerBomb.ItemType.ToString() && x.Itemadditionaltype != "ADDITIONAL");
                var additionalBomb = allEquippedBombs.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == CharacterItemManagerBomb.ItemType.ToString() && x.Itemadditionaltype == "ADDITIONAL");

                if (normalBomb != null)
                {
                    GameContext.lastBombItemUsedID = normalBomb.Itemid;
                }
                if (additionalBomb != null)
                {
                    GameContext.lastAdicionalBombItemUsedID = additionalBomb.Itemid;
                }
            }
            else
            {
                //ENQUANTO O NOVO ITEM TYPE NAO RETORNA DO BD, FAZ ISSO...
                CharacterItemManagerBomb.characterItens[0].IsUnlocked = true;
                CharacterItemManagerBomb.characterItens[0].IsEquipped = true;
            }

            // Matches every saved record against every item by ID and only ever sets flags to
            // true, never clears them. For example, a record with Isunlocked true and Isequipped
            // false unlocks the item and leaves IsEquipped as it was.
            for (int i = 0; i < GameContext.userItens.Count; i++)
            {
                for (int a = 0; a < characterItemClassList.Count; a++)
                {
                    if (GameContext.userItens[i].Itemid == characterItemClassList[a].ItemID && GameContext.userItens[i].Isunlocked == true)
                    {
                        characterItemClassList[a].IsUnlocked = true;
                    }
                    if (GameContext.userItens[i].Itemid == characterItemClassList[a].ItemID && GameContext.userItens[i].Isrestored == true)
                    {
                        characterItemClassList[a].IsRestored = true;
                    }
                    if (GameContext.userItens[i].Itemid == characterItemClassList[a].ItemID && GameContext.userItens[i].Isequipped == true)
                    {
                        characterItemClassList[a].IsEquipped = true;
                    }
                }
            }
        }

        // The managers are initialised only after all flags are applied, so Init sees the loaded
        // state.
        CharacterItemManagerHead.Init();
        CharacterItemManagerPowerup.Init();
        CharacterItemManagerPaint.Init();
        CharacterItemManagerBomb.Init();
    }

    /// <summary>
    /// Head category: zooms on the head, moves the color picker to 800, brings the action button to
    /// 266 and broadcasts with both type flags false.
    /// </summary>
    public void OnClickHeadItem(int itemToChange, bool isSwipe,string direction)
	{
        itemToChangeType = ItemToChangeTypes.HEAD_ITEM;
        buttonItemAction.transform.DOLocalMoveX(266f, .5f);
        colorPickerClass.transform.DOLocalMoveX(800f, .5f);

        cameraCustomnizeCharacter.cameraPositionType = CameraCustomizeCharacter.CameraPostionType.ZOOM_HEAD;

		var allBoolForAction = ReturnListBool_ChangeItem_Action(false, false,isSwipe);

		ChangeItem_Action?.Invoke(itemToChange, allBoolForAction, direction);

        CheckCurrentItemStatus();
	}

    /// <summary>
    /// Works out which item is on display and sets the description and the single action button
    /// from its state. Head, powerup and bomb take the first item of their category whose
    /// GameObject is active, and paint takes the first paint item regardless. The button then falls
    /// into an equipped, available, special or locked state. Every listener added here captures
    /// currentCharacterItem, so a later click acts on that item even after the selection has moved.
    /// </summary>
    void CheckCurrentItemStatus()
    {
        CharacterItemManager headManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.HEAD);
        CharacterItemManager powerupManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.POWERUP);
        CharacterItemManager paintManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.PAINT);
        CharacterItemManager bombManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.BOMB);

        CharacterItem currentCharacterItem = null;

        switch (itemToChangeType)
        {
            case ItemToChangeTypes.HEAD_ITEM:
                currentCharacterItem = headManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.HEAD && x.gameObject.activeSelf == true);
                break;
            case ItemToChangeTypes.POWERUPS_ITEM:
                currentCharacterItem = powerupManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.POWERUP && x.gameObject.activeSelf == true);
                break;
            case ItemToChangeTypes.PAINT_ITEM:
                currentCharacterItem = paintManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.PAINT);
                break;
            case ItemToChangeTypes.BOMB_ITEM:
                currentCharacterItem = bombManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.BOMB && x.gameObject.activeSelf == true);
                break;
        }

        // Stored so BuyItem and the purchase callback use the same item the button was set up for.
        actualItemSelected = currentCharacterItem;

        //if item has description, show it...
        if (!string.IsNullOrEmpty(actualItemSelected.ItemDescription))
        {
            // The background is shown only while the tutorial is inactive, but the text is updated
            // either way; with no description, the background is left as it was.
            if (!tutorialCustomizeCharacterManager.gameObject.activeSelf)
            {
                ItemDescriptionBackground.gameObject.SetActive(true);
            }
            ItemDescriptionText.text = actualItemSelected.ItemDescription;
        }  
        else
        {
            ItemDescriptionText.text = Languages.CharacterItemDescriptionNoDescriptionText_Return();
        }
           

        // Unlocked items branch on their restored and equipped flags; locked ones branch on
        // UnlockType.
        if (currentCharacterItem.IsUnlocked == true)
        {
            if (currentCharacterItem.IsRestored == false)
            {
                if (currentCharacterItem.IsEquipped == true)
                {
                    // Sprite 0 marks the item as in use.
                    buttonItemAction.image.sprite = buttonSprite[0];

                    switch (itemToChangeType)
                    {
                        case ItemToChangeTypes.HEAD_ITEM:
                            // An equipped head or normal bomb gets no click action, so pressing
                            // the button does nothing.
                            buttonItemAction.onClick.RemoveAllListeners();
                            buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.UsingCustomizeCharacterText_Return();
                            break;
                        case ItemToChangeTypes.POWERUPS_ITEM:
                            if (GameContext.userPowerupsDatabase != null)
                            {
                                // Turns the display name into an enum member name: each run of
                                // spaces becomes one underscore and letters go upper case, e.g.
                                // "Max Bombs" becomes "MAX_BOMBS". Enum.Parse throws if the result
                                // names no member.
                                string powerUpName = Regex.Replace(currentCharacterItem.itemName, "( )+", "_").ToUpper();
                                var powerupRemainingType = (UserPowerupsDatabase.GetPowerupRemainingTypes)Enum.Parse(typeof(UserPowerupsDatabase.GetPowerupRemainingTypes), powerUpName);
                                int remainingRounds = GameContext.userPowerupsDatabase.GetPowerupRoundsRemaining(powerupRemainingType);

                                // With a count of 7, the text reads the name, ": 7 ", the
                                // localized remaining label, a line break and the localized using
                                // label.
                                buttonItemActionText.text = currentCharacterItem.itemName + ": " + remainingRounds.ToString() + " " + Languages.RemainingCustomizeCharacterText_Return() + "\n" + Languages.UsingCustomizeCharacterText_Return();
                                buttonItemAction.onClick.RemoveAllListeners();
                                buttonItemAction.onClick.AddListener(() =>
                                {
                                    // For powerups the button toggles IsEquipped instead of
                                    // equipping through SetCurrentItemOnPlayer.
                                    ManageCurrentPowerUpOnPlayer(currentCharacterItem);
                                });
                            }
                            break;
                        // Paint has no click action once equipped; colors are changed through the
                        // picker.
                        case ItemToChangeTypes.PAINT_ITEM:
                            buttonItemAction.onClick.RemoveAllListeners();
                            break;
                        case ItemToChangeTypes.BOMB_ITEM:
                            switch (currentCharacterItem.ItemAdditionalType)
                            {
                                case CharacterItem.ItemAdditionalTypes.NONE:
                                    buttonItemAction.onClick.RemoveAllListeners();
                                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.UsingCustomizeCharacterText_Return();
                                    break;
                                case CharacterItem.ItemAdditionalTypes.ADDITIONAL:
                                    buttonItemAction.onClick.RemoveAllListeners();
                                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.UsingCustomizeCharacterText_Return();
                                    // An additional bomb can be switched off again, so its button
                                    // toggles rather than only equipping.
                                    buttonItemAction.onClick.AddListener(() =>
                                    {
                                        ManageCurrentAdditionalBombOnPlayer(currentCharacterItem);
                                    });
                                    break;
                            }
                            break;
                    }
                }
                else
                {
                    // This is the default action for an unlocked, unequipped item; the powerup and
                    // additional bomb cases below replace it with their toggles.
                    buttonItemAction.onClick.RemoveAllListeners();
                    buttonItemAction.onClick.AddListener(() =>
                    {
                        SetCurrentItemOnPlayer();
                    });
                    // Sprite 1 offers to equip.
                    buttonItemAction.image.sprite = buttonSprite[1];

                    switch (itemToChangeType)
                    {
                        case ItemToChangeTypes.HEAD_ITEM:
                            buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.AvaliableCustomizeCharacterText_Return();
                            break;
                        case ItemToChangeTypes.POWERUPS_ITEM:
                            if (GameContext.userPowerupsDatabase != null)
                            {
                                string powerUpName = Regex.Replace(currentCharacterItem.itemName, "( )+", "_").ToUpper();
                                var powerupRemainingType = (UserPowerupsDatabase.GetPowerupRemainingTypes)Enum.Parse(typeof(UserPowerupsDatabase.GetPowerupRemainingTypes), powerUpName);
                                int remainingRounds = GameContext.userPowerupsDatabase.GetPowerupRoundsRemaining(powerupRemainingType);

                                buttonItemActionText.text = currentCharacterItem.itemName + ": " + remainingRounds.ToString() + "\n" + Languages.AvaliableCustomizeCharacterText_Return();
                                buttonItemAction.onClick.RemoveAllListeners();
                                buttonItemAction.onClick.AddListener(() =>
                                {
                                    ManageCurrentPowerUpOnPlayer(currentCharacterItem);
                                });
                            }
                            break;
                        case ItemToChangeTypes.BOMB_ITEM:
                            switch (currentCharacterItem.ItemAdditionalType)
                            {
                                case CharacterItem.ItemAdditionalTypes.NONE:
                                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.AvaliableCustomizeCharacterText_Return();
                                    break;
                                case CharacterItem.ItemAdditionalTypes.ADDITIONAL:
                                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.AvaliableCustomizeCharacterText_Return();
                                    buttonItemAction.onClick.RemoveAllListeners();
                                    buttonItemAction.onClick.AddListener(() =>
                                    {
                                        ManageCurrentAdditionalBombOnPlayer(currentCharacterItem);
                                    });
                                    break;
                            }
                            break;
                    }
                }
            }
            else if (currentCharacterItem.IsRestored == true)
            {
                // Restored items are handled by unlock type here; only purchasable and
                // special-by-ID types change the button.
                switch (currentCharacterItem.UnlockType)
                {
                    case CharacterItem.UnlockTypes.PURCHASABLE:
                        if (currentCharacterItem.IsRestored == false)
                        {
                            buttonItemActionText.text = currentCharacterItem.itemName + "\n" + currentCharacterItem.UnlockTypeValue + "U$D";
                            buttonItemAction.image.sprite = buttonSprite[2];
                            buttonItemAction.onClick.RemoveAllListeners();
                            buttonItemAction.onClick.AddListener(() =>
                            {
                                BuyItem();
                            });
                        }
                        break;
                    case CharacterItem.UnlockTypes.SPECIAL_BY_ID:

                        // Special items unlock only for the player whose id equals
                        // UnlockTypeValue; the unlock is set in memory only.
                        if (GameContext.id == currentCharacterItem.UnlockTypeValue)
                        {
                            currentCharacterItem.IsUnlocked = true;
                            buttonItemAction.image.sprite = buttonSprite[1];
                            buttonItemAction.onClick.RemoveAllListeners();
                            buttonItemAction.onClick.AddListener(() =>
                            {
                                SetCurrentItemOnPlayer();
                            });
                            buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.AvaliableCustomizeCharacterText_Return();
                        }
                        else
                        {
                            // Any other player gets the item forced locked and unequipped, and the
                            // button shows sprite 3 with no click action.
                            currentCharacterItem.IsUnlocked = false;
                            currentCharacterItem.IsEquipped = false;
                            buttonItemAction.image.sprite = buttonSprite[3];
                            buttonItemAction.onClick.RemoveAllListeners();
                            buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.SpecialCustomizeCharacterText_Return();
                        }
                        break;
                }    
            }       
        }
        else
        {
            switch (currentCharacterItem.UnlockType)
            {
                // NONE leaves the button text, sprite and listeners as they were set for the
                // previous item.
                case CharacterItem.UnlockTypes.NONE:
                    break;
                case CharacterItem.UnlockTypes.PURCHASABLE:
                    if (currentCharacterItem.IsRestored == false)
                    {
                        // The price text appends UnlockTypeValue and "U$D" directly, so a value of
                        // 1.99 shows as the name, a line break and "1.99U$D".
                        buttonItemActionText.text = currentCharacterItem.itemName + "\n" + currentCharacterItem.UnlockTypeValue + "U$D";
                        buttonItemAction.image.sprite = buttonSprite[2];
                        buttonItemAction.onClick.RemoveAllListeners();
                        buttonItemAction.onClick.AddListener(() => {
                            BuyItem();
                        });
                    }
                    break;
                case CharacterItem.UnlockTypes.SPECIAL_BY_ID:
                    // Locked special items are forced to not unlocked and not equipped, whatever
                    // the saved data said.
                    currentCharacterItem.IsUnlocked = false;
                    currentCharacterItem.IsEquipped = false;
                    buttonItemAction.image.sprite = buttonSprite[3];
                    buttonItemAction.onClick.RemoveAllListeners();
                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.SpecialCustomizeCharacterText_Return();
                    break;
                case CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL:
                    buttonItemAction.onClick.RemoveAllListeners();
                    // The level number comes from UnlockTypeValue and is appended after the
                    // localized text.
                    buttonItemActionText.text = currentCharacterItem.itemName + "\n" + Languages.AvaliableOnLevelCustomizeCharacterText_Return() + currentCharacterItem.UnlockTypeValue;
                    buttonItemAction.image.sprite = buttonSprite[3];
                    break;
            }
        }
    }

    /// <summary>
    /// Toggles the additional bomb: unequipping only flips the flag and sprite, while equipping
    /// also raises SetItem_Action with the item.
    /// </summary>
    void ManageCurrentAdditionalBombOnPlayer(CharacterItem currentCharacterAdditionalBombItem)
    {
        if (currentCharacterAdditionalBombItem.IsEquipped)
        {
            currentCharacterAdditionalBombItem.IsEquipped = false;
            buttonItemAction.image.sprite = buttonSprite[1];
        }
        else
        {
            currentCharacterAdditionalBombItem.IsEquipped = true;
            buttonItemAction.image.sprite = buttonSprite[0];

            SetItem_Action?.Invoke(currentCharacterAdditionalBombItem);
        }
    }

    /// <summary>
    /// Toggles a powerup's IsEquipped and the sprite without raising any event; the new state is
    /// picked up when the item list is built on exit.
    /// </summary>
    void ManageCurrentPowerUpOnPlayer(CharacterItem currentCharacterPowerupItem)
    {
        if (currentCharacterPowerupItem.IsEquipped)
        {
            currentCharacterPowerupItem.IsEquipped = false;
            buttonItemAction.image.sprite = buttonSprite[1];
        }
        else
        {
            currentCharacterPowerupItem.IsEquipped = true;
            buttonItemAction.image.sprite = buttonSprite[0];
        }
    }


    /// <summary>
    /// Starts a store purchase for actualItemSelected after logging the attempt; the result arrives
    /// later through StoreManager.OnItemPurchaseSuccessfull_Action.
    /// </summary>
    void BuyItem()
    {
        CharacterItem currentSelectedItem = actualItemSelected;

        AnalyticsManager.OnTryBuySomeItem(currentSelectedItem.ItemID, currentSelectedItem.itemName, currentSelectedItem.ItemType.ToString(), currentSelectedItem.UnlockType.ToString());

        // The store product ID is built from the item name and ID by the ToStoreID extension.
        string storeID = currentSelectedItem.itemName.ToStoreID(currentSelectedItem.ItemID);
  
        switch (currentSelectedItem.ItemType)
        {
            case CharacterItem.ItemTypes.HEAD:
                storeManager.BuyNonConsumable(storeID);
                break;
            case CharacterItem.ItemTypes.PAINT:
                storeManager.BuyNonConsumable(storeID);
                break;
            // Powerups are the only consumable purchase; heads, paint and bombs are bought once.
            case CharacterItem.ItemTypes.POWERUP:
                storeManager.BuyConsumable(storeID);
                break;
            case CharacterItem.ItemTypes.BOMB:
                storeManager.BuyNonConsumable(storeID);
                break;
        }
    }

    /// <summary>
    /// Handles a successful purchase for the item still held in actualItemSelected. It logs the
    /// purchase, registers the item in the database, starts a watcher that updates the button when
    /// the database answers, and applies extras for the current category.
    /// </summary>
    void OnItemPurchasedSucefull(string googleTransactionID)
    {
        CharacterItem currentSelectedItem = actualItemSelected;

        AnalyticsManager.OnItemPurchasedSucefull(googleTransactionID, currentSelectedItem.ItemID, currentSelectedItem.itemName, currentSelectedItem.ItemType.ToString(), currentSelectedItem.UnlockType.ToString());

        // The write and the watcher run side by side; the watcher learns the outcome by polling
        // Database.CallBackDatabaseType.
        StartCoroutine(Database.SetPlayerNewItemOnDatabase_Coroutine(currentSelectedItem.ItemID, currentSelectedItem.ItemAdditionalType.ToString(), currentSelectedItem.ItemType.ToString(), googleTransactionID, false));

        StartCoroutine(SetPlayerNewItemOnDatabaseOnReturned_Coroutine(currentSelectedItem));

        switch (itemToChangeType)
        {
            case ItemToChangeTypes.POWERUPS_ITEM:
                // Each powerup purchase adds 10 rounds in the argument slot for that powerup:
                // SPEED first, EXPLOSION RANGE second, KICK BOMB third, PUSH BOMB fourth, MAX
                // BOMBS fifth, IGNORE CONFUSE sixth, IGNORE FLASHBANG seventh. Names must match
                // exactly, including case and spaces.
                int rounds = 10;
                if (currentSelectedItem.itemName == "SPEED")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(rounds, 0, 0, 0, 0, 0, 0, true));
                }
                if (currentSelectedItem.itemName == "EXPLOSION RANGE")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, rounds, 0, 0, 0, 0, 0, true));
                }
                if (currentSelectedItem.itemName == "MAX BOMBS")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, rounds, 0, 0, true));
                }
                if (currentSelectedItem.itemName == "KICK BOMB")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, rounds, 0, 0, 0, 0, true));
                }
                if (currentSelectedItem.itemName == "PUSH BOMB")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, rounds, 0, 0, 0, true));
                }
                if (currentSelectedItem.itemName == "IGNORE CONFUSE")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, 0, rounds, 0, true));
                }
                if (currentSelectedItem.itemName == "IGNORE FLASHBANG")
                {
                    StartCoroutine(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, 0, 0, rounds, true));
                }
                break;

            case ItemToChangeTypes.PAINT_ITEM:
                //Caixa de cor apenas...
                CharacterItem paintItem = characterItemClassList.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.PAINT);
                // Buying paint unlocks and equips the first paint item and opens the color picker
                // at once, with the same layout as clicking an unlocked paint item.
                paintItem.IsUnlocked = true;
                paintItem.IsEquipped = true;
                paintItem.gameObject.SetActive(true);
                colorPickerClass.SetActive(true);
                colorPickerClass.transform.DOLocalMoveX(230f, .5f);
                buttonItemAction.transform.DOLocalMoveX(800f, .5f);
                break;
            // Head and bomb purchases need nothing beyond the database watcher.
            case ItemToChangeTypes.HEAD_ITEM:
                break;
            case ItemToChangeTypes.BOMB_ITEM:
                break;
        }
    }

    /// <summary>
    /// Waits while Database.CallBackDatabaseType is NONE, then acts only on ITEM_REGISTRED; the
    /// shared value is read here but not reset.
    /// </summary>
    IEnumerator SetPlayerNewItemOnDatabaseOnReturned_Coroutine(CharacterItem characterItem)
    {
        while (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.NONE)
        {
            yield return null;
        }

        if (Database.CallBackDatabaseType == Database.CallBackDatabaseTypes.ITEM_REGISTRED)
        {
            switch (characterItem.UnlockType)
            {
                case CharacterItem.UnlockTypes.PURCHASABLE:
                    // A registered purchase unlocks the item and turns the button into an equip
                    // button with sprite 1.
                    characterItem.IsUnlocked = true;
                    buttonItemAction.onClick.RemoveAllListeners();
                    buttonItemAction.onClick.AddListener(() =>
                    {
                        SetCurrentItemOnPlayer();
                    });
                    buttonItemAction.image.sprite = buttonSprite[1];
                    break;
                case CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL:
                    // Level-unlocked items are marked equipped here only when they are heads, with
                    // the button showing sprite 0 and no action.
                    if (characterItem.ItemType == CharacterItem.ItemTypes.HEAD)
                    {
                        characterItem.IsEquipped = true; //ONLY SET OFTYPE WILL WORK...
                        buttonItemAction.onClick.RemoveAllListeners();
                        buttonItemAction.image.sprite = buttonSprite[0];
                    }
                    break;
            }
        }
    }

    /// <summary>
    /// Entry point for leaving the screen; the actual return happens at the end of the save
    /// coroutine.
    /// </summary>
    public void ConfirmReturnToMenuCustomizeCharacter()
    {
        StartCoroutine(SavePlayerItemInformationsOnDatabase_Coroutine());
    }

    /// <summary>
    /// Saves in a fixed order: reinitialise the head manager, take the avatar snapshot and wait for
    /// it, collect equipped items, send items and colors, then hand over to the popup.
    /// </summary>
    IEnumerator SavePlayerItemInformationsOnDatabase_Coroutine()
    {
        //TO SET HEAD AS EQUIPED ALWAYS...(SPECIAL CASE, CUZ HIS WITHOUT HEAD)
        var characterItemManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.HEAD);
        // Init runs before the list is built, so the head's equipped flags are current when they
        // are collected.
        characterItemManager.Init(); //drunker heads will have equiped as true, by default...

        // The loop waits one frame at a time, so the popup is not reached until the snapshot is
        // stored in GameContext.
        StartCoroutine(TakeScreenShot());
        while (screenshotFinished == false)
        {
            yield return null;
        }

        //CLEAR PLAYER ITEMS LIST AND ADD EQUIPPED ONES...
        if (characterItemClassList != null)
        {
            UserItensSelectedToSendToDatabaseOnExit.Clear();
            for (int i = 0; i < characterItemClassList.Count; i++)
            {
                // Paint is left out of the item list because colors go through their own database
                // call below. For example, an equipped head and an equipped powerup give two
                // entries, each holding the ItemID and the ItemType name.
                if (characterItemClassList[i].IsEquipped && characterItemClassList[i].ItemType != CharacterItem.ItemTypes.PAINT)
                {
                    UserItensSelected itenSelectd = new UserItensSelected();
                    itenSelectd.itemid = characterItemClassList[i].ItemID;
                    itenSelectd.itemtype = characterItemClassList[i].ItemType.ToString();
                    UserItensSelectedToSendToDatabaseOnExit.Add(itenSelectd);
                }
            }
        }

        if (UserItensSelectedToSendToDatabaseOnExit != null)
        {
            // The list is serialized to JSON by the UserItensSelectedToJSON extension before
            // sending.
            StartCoroutine(Database.SetPlayerCurrentItensOnDatabase_Coroutine(UserItensSelectedToSendToDatabaseOnExit.UserItensSelectedToJSON()));
        }

        StartCoroutine(Database.SetPlayerColorsOnDatabase_Coroutine());

        // Called right after the uploads start, without waiting for them to finish.
        popupReturnToMenu.ConfirmReturnToMenuCustomizeCharacter();
    }

    /// <summary>
    /// Equips the item currently shown in the active category and records its ID as last used in
    /// GameContext. SetItem_Action is raised only when the item was not equipped already.
    /// </summary>
    void SetCurrentItemOnPlayer()
    {
        CharacterItemManager headManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.HEAD);
        CharacterItemManager powerupManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.POWERUP);
        CharacterItemManager bombManager = characterItemManagers.ToList().FirstOrDefault(x => x.ItemType == CharacterItemManager.ItemTypes.BOMB);

        CharacterItem characterItem = null;
        buttonItemAction.image.sprite = buttonSprite[0];

        switch (itemToChangeType)
        {
            case ItemToChangeTypes.HEAD_ITEM:
                characterItem = headManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.HEAD && x.gameObject.activeSelf == true);

                GameContext.lastHeadItemUsedID = characterItem.ItemID;
                switch (characterItem.UnlockType)
                {
                    case CharacterItem.UnlockTypes.NONE:
                        break;
                    // The first time a level item is equipped, a local record is added to
                    // GameContext.userItens and a database write starts with "unlock_by_level" in
                    // place of a transaction ID; later equips find the record and skip both steps.
                    case CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL:
                        var characterItemForSearch = GameContext.userItens.FirstOrDefault(x => x.Itemid == characterItem.ItemID);
                        if (characterItemForSearch == null)
                        {
                            characterItemForSearch = new UserItensDatabase();
                            characterItemForSearch.Itemid = characterItem.ItemID;
                            characterItemForSearch.Itemtype = characterItem.ItemType.ToString();
                            characterItemForSearch.Isunlocked = characterItem.IsUnlocked;
                            characterItemForSearch.Isequipped = true;
                            characterItemForSearch.Isrestored = characterItem.IsRestored;
                            characterItemForSearch.Requeststorecode = "unlock_by_level";
                            GameContext.userItens.Add(characterItemForSearch);
                            StartCoroutine(Database.SetPlayerNewItemOnDatabase_Coroutine(characterItem.ItemID, characterItem.ItemAdditionalType.ToString(), characterItem.ItemType.ToString(), "unlock_by_level", false));
                            StartCoroutine(SetPlayerNewItemOnDatabaseOnReturned_Coroutine(characterItem));
                        }
                        break;
                    case CharacterItem.UnlockTypes.PURCHASABLE:
                        break;
                    case CharacterItem.UnlockTypes.SPECIAL_BY_ID:
                        break;
                }
                break;
            case ItemToChangeTypes.POWERUPS_ITEM:
                buttonItemAction.image.sprite = buttonSprite[0];
                characterItem = powerupManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.POWERUP && x.gameObject.activeSelf == true);
                break;
            case ItemToChangeTypes.BOMB_ITEM:
                characterItem = bombManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.BOMB && x.gameObject.activeSelf == true);
                // The bomb is queried again by its additional type so the normal and additional
                // last-used IDs are stored separately.
                switch (characterItem.ItemAdditionalType)
                {
                    case CharacterItem.ItemAdditionalTypes.NONE:
                        characterItem = bombManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.BOMB && x.gameObject.activeSelf == true && x.ItemAdditionalType == CharacterItem.ItemAdditionalTypes.NONE);
                        if (characterItem != null)
                        {
                            GameContext.lastBombItemUsedID = characterItem.ItemID;
                        }
                        break;
                    case CharacterItem.ItemAdditionalTypes.ADDITIONAL:
                        characterItem = bombManager.characterItens.ToList().FirstOrDefault(x => x.ItemType == CharacterItem.ItemTypes.BOMB && x.gameObject.activeSelf == true && x.ItemAdditionalType == CharacterItem.ItemAdditionalTypes.ADDITIONAL);
                        if (characterItem != null)
                        {
                            GameContext.lastAdicionalBombItemUsedID = characterItem.ItemID;
                        }
                        break;
                }
                break;
        }

        // Raising SetItem_Action only on the change from false to true keeps repeated clicks from
        // sending the same item again.
        if (characterItem.IsEquipped == false)
        {
            characterItem.IsEquipped = true;
            SetItem_Action?.Invoke(characterItem);
        }
    }

    /// <summary>
    /// Renders the avatar camera once into its target texture and stores the image as base64 PNG in
    /// GameContext.avatarBase64Code; the camera must have a targetTexture.
    /// </summary>
    public IEnumerator TakeScreenShot()
    {
        screenshotFinished = false;

        cameraAvatarTakePhoto.gameObject.SetActive(true);
        // Waits for the end of the current frame before rendering and reading.
        yield return new WaitForEndOfFrame();

        RenderTexture currentRT = RenderTexture.active;
        // ReadPixels reads from the active render texture, so the camera's target is made active
        // here and the previous one is restored afterwards.
        RenderTexture.active = cameraAvatarTakePhoto.targetTexture;
        cameraAvatarTakePhoto.Render();
        // RGB24 without mipmaps stores three bytes per pixel, so a 256 by 256 target holds 196,608
        // bytes before PNG compression.
        var imageOverview = new Texture2D(cameraAvatarTakePhoto.targetTexture.width, cameraAvatarTakePhoto.targetTexture.height, TextureFormat.RGB24, false);
        imageOverview.ReadPixels(new Rect(0, 0, cameraAvatarTakePhoto.targetTexture.width, cameraAvatarTakePhoto.targetTexture.height), 0, 0);
        imageOverview.Apply();

        RenderTexture.active = currentRT;
        byte[] textureBytes = imageOverview.EncodeToPNG();

        string TextureConverted = Convert.ToBase64String(textureBytes);

        GameContext.avatarBase64Code = TextureConverted;

        cameraAvatarTakePhoto.gameObject.SetActive(false);
        // Setting the flag last is what releases the waiting save coroutine.
        screenshotFinished = true;
    }



    /// <summary>
    /// Packs the flags in a fixed order that listeners read by index: 0 powerup, 1 bomb, 2 swipe.
    /// For example, a bomb swipe gives [false, true, true].
    /// </summary>
    List<bool> ReturnListBool_ChangeItem_Action(bool isPowerupItem,bool isBombItem,bool isSwipe)
    {
        List<bool> listBool = new List<bool>();
        listBool.Add(isPowerupItem);
        listBool.Add(isBombItem);
        listBool.Add(isSwipe);

        return listBool;
    }
}
