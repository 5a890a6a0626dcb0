/*
 * Drives one category of the character customization preview and shows one of its child items at a
 * time. Awake gathers the child CharacterItem components, and Init restores the saved selection or
 * equipped flags from GameContext, then shows the starting item. Each ChangeItem event from
 * CustomizeCharacterManager can step atualItemSelected with wraparound and then redraws.
 * DisableUnsedItems is the single redraw path. It resizes every item for the current genre, hides
 * them all, then shows the selected item and the shadow object depending on the category and the
 * powerup and bomb flags.
 */
using DG.Tweening;
using System.Collections.Generic;
using System.Linq;

using UnityEngine;

public class CharacterItemManager : MonoBehaviour
{
    public ItemTypes ItemType;

    /// <summary>
    /// The int values (HEAD = 1 to BOMB = 4) are compared with the itemType int carried by the
    /// change event, and they match the first five values of CharacterItem.ItemTypes.
    /// </summary>
    public enum ItemTypes
    {
        NONE,
        HEAD,
        POWERUP,
        PAINT,
        BOMB
    }

    [SerializeField]
    public CharacterItem[] characterItens;

    /// <summary>
    /// Index into characterItens of the item currently shown. Init and OnChageItem both move it.
    /// </summary>
    [SerializeField]
    private int atualItemSelected;

    private int lastItemSelected;

    [SerializeField]
    private GameObject powerupShadowGO;

    [SerializeField]
    private Texture[] powerupsSprite;

    /// <summary>
    /// True until the first change event for this manager's category arrives. That event shows the
    /// current item without stepping, and later events of the same category step the index.
    /// </summary>
    private bool firstInit = true;

    void Awake()
    {
        // Only children whose GameObjects are active at this point are found. Array order sets the
        // index used for navigation and for powerupsSprite.
        characterItens = gameObject.transform.GetComponentsInChildren<CharacterItem>();
    }

    void Start()
    {
        CustomizeCharacterManager.ChangeItem_Action += OnChageItem;
    }

    /// <summary>
    /// Must run after Awake has filled characterItens. Head and bomb restore a single index from
    /// GameContext's last-used ID, while powerup and paint only set equipped flags for the user's
    /// equipped items, so several of those can be equipped at once.
    /// </summary>
    public void Init()
    {
        switch (ItemType)
        {
            case ItemTypes.HEAD:
                // If the saved ID matches no child, lastItemSelected ends at 0 and
                // atualItemSelected keeps its serialized value.
                var lastHeadItemUsed = characterItens.Select(x => x).ToList().FirstOrDefault(x => x.ItemID == GameContext.lastHeadItemUsedID);

                for (var i = 0; i < characterItens.Length; i++)
                {
                    if (lastHeadItemUsed != null)
                    {

                        if (characterItens[i].ItemID == lastHeadItemUsed.ItemID)
                        {
                            lastItemSelected = i;
                            atualItemSelected = i;
                            lastHeadItemUsed.IsUnlocked = true;
                            lastHeadItemUsed.IsEquipped = true;
                        }
                    }
                    else
                    {
                        lastItemSelected = 0;
                    }
                }
                break;

            case ItemTypes.POWERUP:

                if (GameContext.userItens != null)
                {
                    // Item types are stored as strings, so the filter compares them with the enum
                    // name, for example "POWERUP".
                    var powerUpItemList = GameContext.userItens.Select(x => x).Where(x => x.Isequipped && x.Itemtype == CharacterItem.ItemTypes.POWERUP.ToString()).ToList();

                    if (powerUpItemList != null)
                    {
                        for (var i = 0; i < characterItens.Length; i++)
                        {
                            for (var y = 0; y < powerUpItemList.Count; y++)
                            {
                                if (characterItens[i].ItemID == powerUpItemList[y].Itemid && powerUpItemList[y].Isequipped)
                                {
                                    characterItens[i].IsEquipped = true;
                                }
                            }
                        }
                    }
                }
                break;

            case ItemTypes.PAINT:
                if (GameContext.userItens != null)
                {
                    var paintItemList = GameContext.userItens.Select(x => x).Where(x => x.Isequipped && x.Itemtype == CharacterItem.ItemTypes.PAINT.ToString()).ToList();

                    if (paintItemList != null)
                    {
                        for (var i = 0; i < characterItens.Length; i++)
                        {
                            for (var y = 0; y < paintItemList.Count; y++)
                            {
                                if (characterItens[i].ItemID == paintItemList[y].Itemid && paintItemList[y].Isequipped)
                                {
                                    characterItens[i].IsEquipped = true;
                                }
                            }
                        }
                    }
                }
                break;

            case ItemTypes.BOMB:

                var lastBombItemUsed = characterItens.Select(x => x).ToList().FirstOrDefault(x => x.ItemID == GameContext.lastBombItemUsedID);

                for (var i = 0; i < characterItens.Length; i++)
                {
                    if (lastBombItemUsed != null)
                    {                        
                        if(characterItens[i].ItemID == lastBombItemUsed.ItemID)
                        {
                            lastItemSelected = i;
                            atualItemSelected = i;
                            lastBombItemUsed.IsUnlocked = true;
                            lastBombItemUsed.IsEquipped = true;
                        }
                    }
                    else
                    {
                        lastItemSelected = 0;
                    }

                }
                break;
        }

        // With both flags false, head and paint show the restored index, while powerup and bomb
        // hide the shadow and show no item.
        DisableUnsedItems(lastItemSelected, false, false);
    }

    private void OnDestroy()
    {
        CustomizeCharacterManager.ChangeItem_Action -= OnChageItem;
    }

    [ContextMenu("OnChangeItem")]
    private void OnChageItem(int itemType, List<bool> boolList, string direction)
    {
        // boolList needs at least three entries: [0] powerup, [1] bomb, [2] whether the step comes
        // from a swipe direction rather than a plain next.
        bool isPowerupItem = boolList[0],            
            isBombItem = boolList[1],
            isDirection = boolList[2];

        // Events for other categories never move this manager's index.
        if (!firstInit && (int)ItemType == itemType)
        {
            if (!isDirection)
            {
                if (atualItemSelected < characterItens.Length - 1)
                {
                    atualItemSelected++;
                }
                else
                {
                    atualItemSelected = 0;
                }
            }
            else
            {
                // Example with 3 items: at index 0, SWIPE_LEFT wraps to 2, and at index 2,
                // SWIPE_RIGHT wraps to 0. Any other direction string leaves the index unchanged.
                if (direction == HandlerUI.SwipeDirectionTypes.SWIPE_LEFT.ToString())
                {
                    if (atualItemSelected > 0)
                    {
                        atualItemSelected--;
                    }
                    else
                    {
                        atualItemSelected = characterItens.Length - 1;
                    }
                }

                if (direction == HandlerUI.SwipeDirectionTypes.SWIPE_RIGHT.ToString())
                {
                    if (atualItemSelected < characterItens.Length - 1)
                    {
                        atualItemSelected++;
                    }
                    else
                    {
                        atualItemSelected = 0;
                    }
                }
            }            
        }

        // Every manager redraws on every event, whatever its category, so the items of the other
        // categories stay visible with their own current index.
        DisableUnsedItems(atualItemSelected, isPowerupItem, isBombItem);

        // A different category resets firstInit, so returning to this category first shows the
        // current item again before stepping.
        if(itemType == (int)ItemType)
        {
            if (firstInit)
            {
                firstInit = false;
            }
        }
        else
        {
            firstInit = true;
        }
    }

    /// <summary>
    /// itemToEnable must be a valid index into characterItens, and for powerups also into
    /// powerupsSprite. With an empty array, the index access throws for categories that show an
    /// item.
    /// </summary>
    public void DisableUnsedItems(int itemToEnable, bool isPowerupItem, bool isBombItem)
    {
        foreach (var item in characterItens)
        {
            // Every item is resized for GameContext.genre before being hidden, so the one shown
            // next already has the right scale and position.
            item.Init(GameContext.genre);

            if (item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(false);
            }
        }

        switch (ItemType)
        {
            case ItemTypes.HEAD:
                characterItens[itemToEnable].gameObject.SetActive(true);                  
                break;

            case ItemTypes.POWERUP:

                if (isPowerupItem)
                {
                    powerupShadowGO.SetActive(true);
                    characterItens[itemToEnable].gameObject.SetActive(true);
                    // sharedMaterial is changed, so every renderer using that material shows the
                    // new texture. The texture is picked by the same index as the item.
                    characterItens[itemToEnable].GetComponentInChildren<MeshRenderer>().sharedMaterial.mainTexture = powerupsSprite[itemToEnable];
                }
                else
                {
                    if(powerupShadowGO != null)
                    {
                        powerupShadowGO.SetActive(false);
                    }
                }
                
                break;

            case ItemTypes.PAINT:

                characterItens[itemToEnable].gameObject.SetActive(true);                                
                break;

            case ItemTypes.BOMB:

                // A bomb is shown only when the event is for bombs and not for powerups. A powerup
                // event that has the bomb flag set leaves the bomb and the shadow as they are.
                if (!isPowerupItem)
                {
                    if (isBombItem)
                    {
                        characterItens[itemToEnable].gameObject.SetActive(true);

                        powerupShadowGO.SetActive(true);
                    }
                }

                if (!isBombItem)
                {
                    powerupShadowGO.SetActive(false);
                }

                break;
        }
    }
}
