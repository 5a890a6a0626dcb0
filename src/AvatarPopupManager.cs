/*
 * Fills the player status popup with localized labels followed by values from GameContext, and
 * closes it through PopupManager. Init fills the labels and also loads the avatar picture.
 * UpdateTexts repeats only the label part whenever the language changes, for as long as the object
 * exists.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class AvatarPopupManager : MonoBehaviour
{
    [SerializeField] private PopupManager popupManager;

    [SerializeField] TextMeshProUGUI nameText;
    [SerializeField] TextMeshProUGUI levelText;
    [SerializeField] TextMeshProUGUI roundsText;
    [SerializeField] TextMeshProUGUI winsText;
    [SerializeField] TextMeshProUGUI pointsText;
    [SerializeField] TextMeshProUGUI powerupsTakeText;
    [SerializeField] TextMeshProUGUI selectedBombText;

    [SerializeField] private Image avatarImage;

    private void Start()
    {
        GameSettings.ChangeLanguage_Action += UpdateTexts;
    }

    private void OnDestroy()
    {
        GameSettings.ChangeLanguage_Action -= UpdateTexts;
    }

    void UpdateTexts()
    {
        nameText.text = Languages.NamePlayerStatusText_Return() + GameContext.name;
        levelText.text = Languages.LevelPlayerStatusText_Return() + "" + GameContext.level;
        roundsText.text = Languages.RoundsPlayerStatusText_Return() + "" + GameContext.rounds;
        winsText.text = Languages.WinsPlayerStatusText_Return() + "" + GameContext.wins;
        // A negative total is shown with the localized too-many-disconnections note instead of the
        // pts suffix.
        pointsText.text = Languages.PointsPlayerStatusText_Return() + (GameContext.points >= 0 ? GameContext.points + "pts" : GameContext.points + " " + Languages.TooManyDisconnections());
        powerupsTakeText.text = Languages.PowerupsTakePlayerStatusText_Return() + "" + GameContext.powerupsTake;
        selectedBombText.text = Languages.BombPlayerStatusText_Return() + GameContext.BombSelectedType;
    }

    public void Init()
    {
        nameText.text = Languages.NamePlayerStatusText_Return() + GameContext.name;
        levelText.text = Languages.LevelPlayerStatusText_Return() + "" + GameContext.level;
        roundsText.text = Languages.RoundsPlayerStatusText_Return() + "" + GameContext.rounds;
        winsText.text = Languages.WinsPlayerStatusText_Return() + "" + GameContext.wins;
        pointsText.text = Languages.PointsPlayerStatusText_Return() + (GameContext.points >= 0 ? GameContext.points + "pts" : GameContext.points + " " + Languages.TooManyDisconnections());
        powerupsTakeText.text = Languages.PowerupsTakePlayerStatusText_Return() + "" + GameContext.powerupsTake;
        selectedBombText.text = Languages.BombPlayerStatusText_Return() + GameContext.BombSelectedType;

        // The avatar arrives as Base64 text, and text that isn't valid Base64 throws here. The
        // decoded bytes go into a 1×1 texture that LoadImage resizes to the image's real size.
        var avatarBytes = Convert.FromBase64String(GameContext.avatarBase64Code);
        Texture2D tx = new Texture2D(1, 1);

        // The sprite is replaced only when decoding succeeds, so an unreadable image leaves the
        // previous avatar in place.
        if (tx.LoadImage(avatarBytes))
        {
            avatarImage.sprite = tx.ToSprite();
        }
    }

    public void OnClickReturnButton()
    {
        popupManager.Cancel();
    }
}
