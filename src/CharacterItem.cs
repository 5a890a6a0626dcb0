/*
 * Holds one customizable character item: its ID, type, unlock and equip state, and the scale and
 * position it takes for the male or female mesh. On Awake it picks a localized description from
 * its display name. On Start it unlocks level-gated items, subscribes to the customization
 * manager's genre event, and also to the item-choice event when it is a head or bomb item. When
 * another item of its own slot is chosen, it clears its own equipped flag. CharacterItemManager
 * reads these flags and calls Init to size each item before showing it.
 */
using System;
using DG.Tweening;
using UnityEngine;

public class CharacterItem : MonoBehaviour
{
    public string ItemID
    {
        get { return m_ItemID; }
        set { m_ItemID = value; }
    }

    public float UnlockTypeValue
    {
        get { return m_UnlockTypeValue; }
        set { m_UnlockTypeValue = value; }
    }

    public bool IsUnlocked
    {
        get { return m_IsUnlocked; }
        set { m_IsUnlocked = value; }
    }

    public bool IsEquipped
    {
        get { return m_IsEquipped; }
        set { m_IsEquipped = value; }
    }

    public bool IsRestored
    {
        get { return m_IsRestored; }
        set { m_IsRestored = value; }
    }

    /// <summary>
    /// Backing field for ItemID, which the manager compares with the saved last-used head and bomb
    /// IDs and with the IDs in the user's item list.
    /// </summary>
    [SerializeField]
    private string m_ItemID;

    [SerializeField]
    public string itemName;

    /// <summary>
    /// For bomb items, NONE and ADDITIONAL form two separate slots, so choosing a bomb only
    /// unequips other bombs with the same value.
    /// </summary>
    public ItemAdditionalTypes ItemAdditionalType;
    public ItemTypes ItemType;
    public UnlockTypes UnlockType;
    public ProbabilityGiftTypes ProbabilityGiftType;

    [SerializeField]
    private float m_UnlockTypeValue;

    [SerializeField]
    private bool m_IsUnlocked, 
                 m_IsEquipped, 
                 m_IsRestored;

    /// <summary>
    /// Stays as set in the Inspector unless itemName matches one of the names in
    /// GetItemDescription.
    /// </summary>
    [SerializeField]
    private string m_ItemDescription;

    public string ItemDescription
    {
        get { return m_ItemDescription; }
        set
        {
            if (m_ItemDescription == value)
            {
                return;
            }
            m_ItemDescription = value;
        }
    }

    /// <summary>
    /// The male and female scale and position are applied to the local transform, so they are
    /// relative to the item's parent.
    /// </summary>
    [Header("Size for Male Mesh")]
    [SerializeField]
    private Vector3 sizeMaleMesh;

    [SerializeField]
    private Vector3 posMaleMesh;

    [Space]
    [Header("Size for Female Mesh")]
    [SerializeField]
    private Vector3 sizeFemaleMesh;

    [SerializeField]
    private Vector3 posFemaleMesh;

    #region Enum type
    public enum ItemAdditionalTypes
    {
        NONE,
        ADDITIONAL
    }

    public enum ItemTypes
    {
        NONE,
        HEAD,
        POWERUP,
        PAINT,
        BOMB,
        GIFT
    }

    public enum UnlockTypes
    {
        NONE,
        SPECIAL_BY_ID,
        PURCHASABLE,
        UNLOCKED_BY_LEVEL
    }

    public enum ProbabilityGiftTypes
    {
        NONE,
        VERY_EASY,
        EASY,
        MEDIUM,
        DIFFICULT,
        VERY_DIFFICULT
    }
    #endregion

    /// <summary>
    /// The description is resolved here, before Start, so it is already set when the manager shows
    /// or reads the item.
    /// </summary>
    private void Awake()
    {
        GetItemDescription();
    }

    void Start()
    {
        // The check uses >=, so an item with UnlockTypeValue 5 unlocks at level 5 and above. It
        // runs only once, in Start, and never locks an item again.
        if (UnlockType == UnlockTypes.UNLOCKED_BY_LEVEL && GameContext.level >= UnlockTypeValue)
        {
            IsUnlocked = true;
        }

        // Only head and bomb items listen for choices, because only those slots keep a single
        // equipped item. OnDestroy repeats the same test, so ItemType must stay the same between
        // Start and OnDestroy for the handler to be removed.
        if(ItemType == ItemTypes.HEAD || ItemType == ItemTypes.BOMB)
        {
            CustomizeCharacterManager.SetItem_Action += OnSetHeadOrBombItem;
        }        

        CustomizeCharacterManager.SetGenre_Action += OnChangeGenre;
    }

    /// <summary>
    /// Compares the exact uppercase display name against fixed strings. A name that matches none of
    /// them leaves the serialized description unchanged.
    /// </summary>
    private void GetItemDescription()
    {
        if (itemName == "SPEED")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupSpeedkText_Return();
        }

        if (itemName == "EXPLOSION RANGE")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupExplosionRangeText_Return();
        }

        if (itemName == "MAX BOMBS")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupExplosionMaxBombsText_Return();
        }

        if (itemName == "KICK BOMB")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupExplosionKickBombText_Return();
        }

        if (itemName == "PUSH BOMB")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupPushBombText_Return();
        }

        if (itemName == "IGNORE CONFUSE")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupIgnoreConfuseText_Return();
        }

        if (itemName == "IGNORE FLASHBANG")
        {
            ItemDescription = Languages.CharacterItemDescriptionPowerupIgnoreFlashbangText_Return();
        }

        if(itemName == "DEFAULT BOMB")
        {
            ItemDescription = Languages.CharacterItemDescriptionBombsBombNormalText_Return();
        }

        if (itemName == "REMOTE CONTROLLED")
        {
            ItemDescription = Languages.CharacterItemDescriptionBombsRemoteControledText_Return();
        }

        if (itemName == "MINE")
        {
            ItemDescription = Languages.CharacterItemDescriptionBombsMineText_Return();
        }

        if (itemName == "FLASHBANG")
        {
            ItemDescription = Languages.CharacterItemDescriptionBombsFlashBangText_Return();
        }

        if (itemName == "PAINT AVATAR")
        {
            ItemDescription = Languages.CharacterItemDescriptionPaintAvatarText_Return();
        }

        if (itemName == "GAS MASK CYAN")
        {
            ItemDescription = Languages.CharacterItemDescriptionGasMaskCyanText_Return();
        }

        if (itemName == "GAS MASK PINK")
        {
            ItemDescription = Languages.CharacterItemDescriptionGasMaskPinkText_Return();
        }
    }

    /// <summary>
    /// Scale and position come from the given genre. Any value other than "M" gets the female
    /// size and position.
    /// </summary>
    public void Init(string genre)
    {
        if (genre == "M")
        {
            transform.localScale = sizeMaleMesh;
            transform.localPosition = posMaleMesh;
        }
        else
        {
            transform.localScale = sizeFemaleMesh;
            transform.localPosition = posFemaleMesh;
        }
    }

    /// <summary>
    /// Handler for the manager's genre event. It applies the same rule as Init, so only "M" selects
    /// the male values.
    /// </summary>
    public void OnChangeGenre(string genre)
    {
        if (genre == "M")
        {
            transform.localScale = sizeMaleMesh;
            transform.localPosition = posMaleMesh;
        }
        else
        {
            transform.localScale = sizeFemaleMesh;
            transform.localPosition = posFemaleMesh;
        }
    }

    /// <summary>
    /// Removes the handlers added in Start, so the static events no longer reference this destroyed
    /// object.
    /// </summary>
    private void OnDestroy()
    {
        if (ItemType == ItemTypes.HEAD || ItemType == ItemTypes.BOMB)
        {
            CustomizeCharacterManager.SetItem_Action -= OnSetHeadOrBombItem;
        }

        CustomizeCharacterManager.SetGenre_Action -= OnChangeGenre;
    }

    /// <summary>
    /// Runs on every subscribed item for each choice, including the chosen item itself. The chosen
    /// item never clears its own flag. It only clears the flag on the other items.
    /// </summary>
    private void OnSetHeadOrBombItem(CharacterItem characterItem)
    {
        // A choice only unequips items of its own type.
        if (characterItem.ItemType != ItemType)
        {
            return;
        }

        switch (ItemType)
        {
            // Head items form one slot, so every other head item is unequipped.
            case ItemTypes.HEAD:

                if (characterItem != this)
                {
                    IsEquipped = false;
                }
                break;

            case ItemTypes.POWERUP:
                break;

            case ItemTypes.BOMB:

                // Example: choosing a main bomb (NONE) unequips other main bombs but leaves an
                // equipped ADDITIONAL bomb as it is, and the reverse.
                switch (characterItem.ItemAdditionalType)
                {
                    case ItemAdditionalTypes.NONE:

                        if (characterItem != this && ItemAdditionalType == ItemAdditionalTypes.NONE)
                        {
                            IsEquipped = false;
                        }

                        break;

                    case ItemAdditionalTypes.ADDITIONAL:

                        if (characterItem != this && ItemAdditionalType == ItemAdditionalTypes.ADDITIONAL)
                        {
                            IsEquipped = false;
                        }

                        break;
                }
                break;
        }
    }
}
