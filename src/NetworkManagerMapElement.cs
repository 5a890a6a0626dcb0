/*
 * Shows the sprite for a map index with a short shake; the index must fall inside maps.
 */
using UnityEngine;
using UnityEngine.UI;

using DG.Tweening;

public class NetworkManagerMapElement : MonoBehaviour
{
    [SerializeField]
    Sprite[] maps;

    public Image image;

    public void ShowMap (int map)
    {
        transform.DOShakePosition(0.5f, 2, 10, 90, false, true);
        image.sprite = maps[map];
    }
}
