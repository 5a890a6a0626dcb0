using UnityEngine;
using UnityEngine.SceneManagement;

public class FakeShadowColor : MonoBehaviour
{
    public enum MAP
    {
        BLOCKS_BLUE = 0,
        FARM_TOON = 1,
        POLAR_TREES = 2,
        GARDEN_MUSHROOM = 3,
        CLASSIC_KART = 4,
        CLASSIC_BOMBER = 5,
        BLOCKS_PINK = 6,
        FARM_RAIN = 7
    }

    [SerializeField] public MAP map = 0;
    [SerializeField] private Color[] ShadowsColor=null;
    [SerializeField] private SpriteRenderer spriteRenderer=null;


    /// <summary>
    /// A scene ending in "7" gives FARM_RAIN and ShadowsColor[7]. int.Parse throws if the last
    /// character is not a digit, so ShadowsColor needs an entry for every map index used.
    /// </summary>
    private void Start() {
        // The map id is the last character of the scene name.
        map = (MAP)((int.Parse((SceneManager.GetActiveScene().name.Substring(SceneManager.GetActiveScene().name.Length-1)))));


        // I need to change the color of the fake shadow linked to the map.
        string mapSelected = SceneManager.GetActiveScene().name.Substring(SceneManager.GetActiveScene().name.Length-1);
        spriteRenderer = GetComponent<SpriteRenderer>();
        spriteRenderer.color = ShadowsColor[(int)map];
    }
}
