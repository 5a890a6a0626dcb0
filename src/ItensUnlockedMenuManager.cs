/*
 * Shows a reward panel when the avatar levels up or a gift is granted. It scales in a background,
 * spins a camera rig and switches on matching CharacterItem models under the character's head. A
 * level-up shows every item unlocked at that level, cycling them every three seconds when there
 * are several; a gift shows the first non-level item with the given ID. Tapping the close text
 * stops the coroutines, sets the shared isClosing flag, shrinks the panel and hides everything.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using DG.Tweening;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class ItensUnlockedMenuManager : MonoBehaviour
{
    [SerializeField] GameObject background;
    [SerializeField] RawImage rawImage;

    [SerializeField] TextMeshProUGUI congratulationsText;
    [SerializeField] TextMeshProUGUI unlockItemText;
    [SerializeField] private TextMeshProUGUI itemNameText;
    [SerializeField] TextMeshProUGUI touchToCloseText;

    [Header("World Objects")]
    [SerializeField] GameObject offSetCameraUnlocked;
    [SerializeField] Transform HeadItensPlayer;
    [SerializeField] public CharacterItem [] characterItens;
    [SerializeField] GameObject itensPlayerGO;

    Tween tweenCameraOffSet;
    [SerializeField] bool isClosing;

    void Awake()
    {
        AvatarManager.IncreaseLevel_Action += OnIncreaseLevel;

        // Includes inactive children, then hides them all, so only items picked later become
        // visible.
        characterItens = HeadItensPlayer.GetComponentsInChildren<CharacterItem>(true);
        foreach(CharacterItem characterItemChild in characterItens)
        {
            characterItemChild.gameObject.SetActive(false);
        }

        touchToCloseText.GetComponent<Button>().onClick.AddListener(() => {OnClickTouchToClose();});
    }

    void OnClickTouchToClose()
    {
        isClosing = true;
        // Stops the cycling coroutine at once; isClosing is also the cycle's own exit condition.
        StopAllCoroutines();
        Tween tween = background.transform.DOScale(0, 0.3f);
        tween.OnComplete(OnHideBackgroundNewItem);
    }

    void OnHideBackgroundNewItem()
    {
        background.gameObject.SetActive(false);
        // Hides every item under itensPlayerGO, and this local array shadows the field gathered
        // from HeadItensPlayer.
        CharacterItem [] characterItens = itensPlayerGO.transform.GetComponentsInChildren<CharacterItem>(true);
        foreach(CharacterItem characterItemChild in characterItens)
        {
            characterItemChild.gameObject.SetActive(false);
        }

        // Kill(false) ends the endless rotation without snapping it to its end value.
        tweenCameraOffSet.Kill(false);
        offSetCameraUnlocked.SetActive(false);
        itensPlayerGO.SetActive(false);
    }

    void OnDestroy()
    {
        AvatarManager.IncreaseLevel_Action -= OnIncreaseLevel;
    }

    [ContextMenu("Test")]
    void test()
    {
        // Editor context-menu entry that simulates reaching level 2.
        OnIncreaseLevel(2);
    }

    void OnIncreaseLevel(int level)
    {
        DOShowUnlockedItem();
        StartCoroutine(DoUlockItemEffects_Coroutine(level, false, null));
    }

    void DOShowUnlockedItem()
    {
        isClosing = false;
        background.gameObject.SetActive(true);
        background.transform.DOScale(1, 0.5f);

        congratulationsText.transform.DOScale(1.1f, 0.2f).SetLoops(-1, LoopType.Yoyo).SetEase(Ease.InFlash);
        touchToCloseText.DOColor(new Color(1, 1, 1, 1), 0.8f).SetLoops(-1, LoopType.Yoyo);;

        itensPlayerGO.SetActive(true);
        offSetCameraUnlocked.gameObject.SetActive(true);
        // One full turn every two seconds, with Incremental loops adding 360 degrees on each
        // repeat.
        tweenCameraOffSet = offSetCameraUnlocked.transform.DORotate(new Vector3(0, 360, 0), 2, RotateMode.FastBeyond360).SetLoops(-1, LoopType.Incremental).SetEase(Ease.InFlash);
    }

    public void ShowGiftItem(string itemIDGiftToShow)
    {
        DOShowUnlockedItem();
        StartCoroutine(DoUlockItemEffects_Coroutine(0, true, itemIDGiftToShow));
    }

    IEnumerator DoUlockItemEffects_Coroutine(int level, bool isGift, string itemIDGiftToShow)
    {
        //Aqui dependendo do level atingido eu verifico se há um novo item para ser exibido no personagem

        List<CharacterItem> characterItemToShowList = new List<CharacterItem>();
        
        if(isGift == false)
        {
            // Selects level-unlocked items whose UnlockTypeValue, cast to int, equals the level;
            // level 5 matches items with value 5.
            characterItemToShowList = characterItens.ToList().Select(x => x).Where(x => x.UnlockType == CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL &&
                                                                             (int)x.UnlockTypeValue == level).ToList();

            if(characterItemToShowList != null && characterItemToShowList.Count > 0)
            {
                if(characterItemToShowList.Count == 1)
                {
                    characterItemToShowList[0].gameObject.SetActive(true);
                    itemNameText.text = characterItemToShowList[0].itemName;
                }
                else
                {
                    int currentItem = 0;
                    // With items A, B and C it shows A, B, C, A, and so on, three seconds each,
                    // until isClosing is set.
                    while (!isClosing)
                    {
                        characterItemToShowList[currentItem].gameObject.SetActive(true);
                        itemNameText.text = characterItemToShowList[currentItem].itemName;
                        yield return new WaitForSeconds(3);
                        characterItemToShowList[currentItem].gameObject.SetActive(false);
                        itemNameText.text = characterItemToShowList[currentItem].itemName;
                        if (currentItem < characterItemToShowList.Count - 1)
                        {
                            currentItem += 1;
                        }
                        else
                        {
                            currentItem = 0;
                        }
                    }
                }
            }
        }
        else
        {
            // Only non-level items with an exactly matching ItemID qualify, and just the first
            // match is shown.
            characterItemToShowList = characterItens.ToList().Select(x => x).Where(x => x.UnlockType != CharacterItem.UnlockTypes.UNLOCKED_BY_LEVEL &&
                                                                             x.ItemID == itemIDGiftToShow).ToList();
            if(characterItemToShowList != null && characterItemToShowList.Count > 0)
            {
                characterItemToShowList[0].gameObject.SetActive(true);
                itemNameText.text = characterItemToShowList[0].itemName;
            }
        }
    }
}
