/*
 * Shows one player's in-game avatar card. Init reads the public fields, so they must be filled in
 * before it runs. It decodes the stored Base64 picture into a sprite, sets the name label and
 * switches on one icon for each power-up whose counter is above zero.
 */
using System;

using UnityEngine;
using UnityEngine.UI;

using TMPro;

public class AvatarInGameManager : MonoBehaviour
{
    public int playerId;
    [HideInInspector] public string avatarBase64;
    public string name;

    public Image avatarImage;
    public TextMeshProUGUI nameText;

    public int speedPowerupCount;
    public int explosionrangecount;
    public int Maxbombscount;

    public int Cankickbombcount;
    public int Canpushbombcount;
    public int IgnoreconfusePowerupcount;

    public int IgnoreFlashBangcount;

    [SerializeField] private Image[] powerupsImages;

    [ContextMenu("Init")]
    public void Init()
    {
        // The literal "default" skips decoding and keeps the image's current sprite. Any other
        // value must be valid Base64, or Convert.FromBase64String throws.
        if (avatarBase64 != "default")
        {
			byte[] imageBytes = Convert.FromBase64String(avatarBase64);
		    Texture2D texture2D = new Texture2D(1, 1);
		    // LoadImage resizes the 1x1 placeholder to the decoded picture; if loading fails, the
		    // sprite is left unchanged.
		    if (texture2D.LoadImage(imageBytes))
		    {
		        avatarImage.sprite = texture2D.ToSprite();
		    }
        }

        nameText.text = name;

        // Icon slots follow the counter order below, slot 0 through 6, so powerupsImages needs
        // seven entries. Icons are only switched on here, never off.
        if (speedPowerupCount > 0)
        {
            powerupsImages[0].gameObject.SetActive(true);
        }

        if (explosionrangecount > 0)
        {
            powerupsImages[1].gameObject.SetActive(true);
        }

        if (Maxbombscount > 0)
        {
            powerupsImages[2].gameObject.SetActive(true);
        }

        if (Cankickbombcount > 0)
        {
            powerupsImages[3].gameObject.SetActive(true);
        }
        
        if (Canpushbombcount > 0)
        {
            powerupsImages[4].gameObject.SetActive(true);
        }

        if (IgnoreconfusePowerupcount > 0)
        {
            powerupsImages[5].gameObject.SetActive(true);
        }

        if (IgnoreFlashBangcount > 0)
        {
            powerupsImages[6].gameObject.SetActive(true);
        }
    }
}
