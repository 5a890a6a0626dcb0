/*
 * Decodes the base64 avatar held in GameContext into a texture and shows it, leaving the sprite
 * unchanged if the bytes aren't a loadable image.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlayerAvatar : MonoBehaviour
{
    [Header("Renderer and Colors")]
    [SerializeField]
    private Image avatarImage;

    void Start()
    {
        byte[] bytes = System.Convert.FromBase64String(GameContext.avatarBase64Code);
        Texture2D tex = new Texture2D(1,1);
        if(tex.LoadImage(bytes))
            avatarImage.sprite = tex.ToSprite();
    }
}
