/*
 * Sets up one practice-mode character's look when it starts. A human copies genre, colors, head
 * item, name and level from GameContext, while an IA player gets a random genre, random colors and
 * a random head item. Both paths end in SetParameters, which picks the body mesh and tints the
 * body materials, and in SetItemPlayer, which shows one head item. The human path goes through
 * OnlineParametersPlayer, which takes colors as hex strings, so the GameContext colors are
 * converted to hex and parsed back. Update keeps the name label turned toward the main camera.
 */
using System.Linq;
using UnityEngine;
using TMPro;

public class PlayerParametersPractice : MonoBehaviour
{
    public PlayerTypes PlayerType;
    public enum PlayerTypes { HUMAN, IA };

    #region Player Infos
    //PLAYERS OFFLINE INFOS
    [Header("PlayerInfo")]
    [SerializeField]
    private int m_PlayerID;
    public int PlayerID
    {
        get { return m_PlayerID; }
        set { m_PlayerID = value; }
    }

    private string m_PlayerName;
    public string PlayerName
    {
        get { return m_PlayerName; }
        set { m_PlayerName = value; }
    }

    [SerializeField]
    private SkinnedMeshRenderer playerSkinnedMeshRenderer;
    [SerializeField]
    private MeshRenderer[] itensPaintableMeshRenderer;

    [SerializeField]
    private Mesh maleMesh;
    [SerializeField]
    private Mesh femaleMesh;

    [SerializeField]
    private string genre;

    [SerializeField]
    private TextMeshPro playerNameText;

    private int m_PlayerLevel;

    public int PlayerLevel
    {
        get { return m_PlayerLevel; }
        set { m_PlayerLevel = value; }
    }
    #endregion

    #region Renderer and Colors
    [Space]
    [Header("Renderer and Colors")]
    [SerializeField]
    private SkinnedMeshRenderer skinnedMeshRenderer;

    [SerializeField]
    public Color skinColor;
    [SerializeField]
    public Color playerColor;
    [SerializeField]
    private Color footAndGloveColor;
    [SerializeField]
    private Color logoColor;
    #endregion

    private int playerItem;
    //ALL THE ITENS USED (HATS, HEADPHONES, PLUG ECT...)
    [SerializeField]
    private CharacterItem[] characterItens;

    void Start()
    {
        // Collects the items from all children; the order of this array defines the indexes that
        // SetItemPlayer and playerItem use.
        characterItens = transform.GetComponentsInChildren<CharacterItem>();

        // If the "Parent/BomberNinja" child is missing, Find returns null and this call throws.
        skinnedMeshRenderer = transform.Find("Parent/BomberNinja").GetComponent<SkinnedMeshRenderer>();

        switch (PlayerType)
        {
            case PlayerTypes.HUMAN:
                genre = GameContext.genre;
                skinColor = GameContext.skincolor;
                footAndGloveColor = GameContext.footandglovescolor;
                playerColor = GameContext.clothescolor;
                logoColor = GameContext.logoColor;

                // If no item has the saved ID this is null, so no index matches below and
                // playerItem keeps its earlier value, 0 on a fresh component, which shows item 0.
                var headGameContext = characterItens.ToList().FirstOrDefault(x => x.ItemID == GameContext.lastHeadItemUsedID);

                // Turns the found item into its array index, because SetItemPlayer works with
                // indexes rather than IDs.
                for (var i = 0; i < characterItens.Length; i++)
                {
                    if (characterItens[i] == headGameContext)
                    {
                        playerItem = i;
                    }
                }
                PlayerName = GameContext.name;
                PlayerLevel = GameContext.level;
                OnlineParametersPlayer(skinColor.ToHex(), footAndGloveColor.ToHex(), playerColor.ToHex(), logoColor.ToHex(), playerItem, PlayerName, PlayerID, PlayerLevel, genre);
                break;
            case PlayerTypes.IA:
                // The integer Random.Range excludes its upper bound, so this is 0 or 1: 1 becomes
                // "F" and 0 becomes "M".
                var randomGenre = Random.Range(0, 2);
                genre = randomGenre != 0 ? "F" : "M";
                PlayerID = 10000000;
                skinColor = returnRandomColor32();
                footAndGloveColor = returnRandomColor32();
                playerColor = returnRandomColor32();
                logoColor = returnRandomColor32();
                // Material slot 1 of each of the first three paintable renderers takes the
                // foot-and-glove color, so the array needs at least three entries with two
                // materials each.
                itensPaintableMeshRenderer[0].materials[1].color = footAndGloveColor;
                itensPaintableMeshRenderer[1].materials[1].color = footAndGloveColor;
                itensPaintableMeshRenderer[2].materials[1].color = footAndGloveColor;
                var randomItem = Random.Range(0, characterItens.Length - 1);
                SetParameters();
                SetItemPlayer(randomItem);
                break;
        }
    }

    /// <summary>
    /// Each channel is an int from 0 to 254 because the integer Random.Range excludes its upper
    /// bound, alpha is fully opaque, and the Color32 converts implicitly to the returned Color.
    /// </summary>
    public Color returnRandomColor32()
    {
        var r = Random.Range(0, 255);
        var g = Random.Range(0, 255);
        var b = Random.Range(0, 255);
        return new Color32((byte)r, (byte)g, (byte)b, 255);
    }

    void Update()
    {
        // Turns the label's parent, not the label itself, toward Camera.main every frame, so a
        // camera tagged MainCamera must exist.
        playerNameText.gameObject.transform.parent.LookAt(Camera.main.transform);
    }

    private void OnlineParametersPlayer(string newSkinColor, string newFootAndGloveColor, string newPlayerColor, string newLogoColor, int newPlayerItem, string newPlayerName, 
        int newPlayerID, int newPlayerLevel, string newGenre)
    {        
        genre = newGenre;
        PlayerName = newPlayerName;
        PlayerID = newPlayerID;
        PlayerLevel = newPlayerLevel;

        skinColor = newSkinColor.ToColor();
        footAndGloveColor = newFootAndGloveColor.ToColor();
        playerColor = newPlayerColor.ToColor();
        logoColor = newLogoColor.ToColor();

        itensPaintableMeshRenderer[0].materials[1].color = newFootAndGloveColor.ToColor();
        itensPaintableMeshRenderer[1].materials[1].color = newFootAndGloveColor.ToColor();
        itensPaintableMeshRenderer[2].materials[1].color = newFootAndGloveColor.ToColor();

        // Runs after genre and colors are stored, because SetParameters reads those fields rather
        // than the arguments.
        SetParameters();

        playerItem = newPlayerItem;
        SetItemPlayer(playerItem);
    }

    private void SetParameters()
    {
        // Any genre other than "F", including null, gets the male mesh.
        if(genre == "F")
        {
            playerSkinnedMeshRenderer.sharedMesh = femaleMesh;
        }
        else
        {
            playerSkinnedMeshRenderer.sharedMesh = maleMesh;
        }

        // Tints the renderer found in Start, not playerSkinnedMeshRenderer, whose mesh was swapped
        // above; materials 0, 1 and 3 are set and material 2 is left as it is. Renderer.materials
        // gives this renderer its own material instances, so other characters keep their colors.
        skinnedMeshRenderer.materials[0].color = footAndGloveColor;
        skinnedMeshRenderer.materials[1].color = playerColor;
        skinnedMeshRenderer.materials[3].color = logoColor;
    }

    //TURNING ON AND OFF ALL HEAD ITENS
    public void SetItemPlayer(int itemToEnable)
    {
        //DISABLING ALL ITENS
        foreach (var item in characterItens)
        {
            // Every item is switched off first so only the index passed in stays visible; an index
            // outside characterItens throws after all items are already off.
            if (item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(false);
            }
        }
        //ONLY THE ITEM GIVEN IS TURNED ON
        characterItens[itemToEnable].gameObject.SetActive(true);
        characterItens[itemToEnable].OnChangeGenre(genre);
    }
}
