/*
 * Keeps a networked player's look and identity in sync between peers through NetworkView RPCs.
 * Awake collects the child head items and the body renderer. In Start, the owning instance reads
 * id, gender, colours, name, level and head item from GameContext and broadcasts them buffered.
 * Other instances apply their current field values locally. OnlineParametersPlayer stores the
 * received values, recolours meshes through SetParameters, then shows one head item. Each frame,
 * Update turns the name label's parent toward the main camera.
 */
using System.Linq;
using UnityEngine;

public class PlayerParameters : MonoBehaviour
{
    [Header("PlayerInfo")]

    [SerializeField]
    private int m_PlayerID;
    private string m_PlayerName;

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
    private TMPro.TextMeshPro playerNameText;

    private int m_PlayerLevel;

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

    private int playerItem;

    [SerializeField]
    private NetworkView networkView;

    public bool isLocalPlayer;

    [SerializeField]
    private CharacterItem[] characterItens;

    public int PlayerID
    {
        get { return m_PlayerID; }
        set { m_PlayerID = value; }
    }

    public string PlayerName
    {
        get { return m_PlayerName; }
        set { m_PlayerName = value; }
    }

    public int PlayerLevel
    {
        get { return m_PlayerLevel; }
        set { m_PlayerLevel = value; }
    }

    private void Awake()
    {
        // Indices into this array are what playerItem and SetItemPlayer exchange, so every peer
        // must find the items in the same hierarchy order; children inactive at Awake are not
        // collected.
        characterItens = transform.GetComponentsInChildren<CharacterItem>();

        skinnedMeshRenderer = transform.Find("Parent/BomberNinja").GetComponent<SkinnedMeshRenderer>();
    }

    // Use this for initialization
    void Start()
    {
        // Runs before the broadcast so the PlayerID sent below already holds GameContext.id on the
        // owner.
        ReferencePlayerID();

        if (networkView.isMine)
        {
            isLocalPlayer = true;
            genre = GameContext.genre;
            skinColor = GameContext.skincolor;
            footAndGloveColor = GameContext.footandglovescolor;
            playerColor = GameContext.clothescolor;
            logoColor = GameContext.logoColor;

            // FirstOrDefault yields null when no item has that ID; the loop then finds no match
            // and playerItem keeps its prior value. A match at index 2 gives playerItem 2.
            CharacterItem characterItem = characterItens.ToList().FirstOrDefault(x => x.ItemID == GameContext.lastHeadItemUsedID);
            for (int i = 0; i < characterItens.Length; i++)
            {
                if (characterItens[i] == characterItem)
                {
                    playerItem = (i);
                }
            }

            PlayerName = GameContext.name;
            PlayerLevel = GameContext.level;
            
            // AllBuffered also runs the method on the sender and stores the call for peers that
            // connect later. Colours travel as hex strings and are turned back with ToColor on
            // receipt.
            networkView.RPC("OnlineParametersPlayer", RPCMode.AllBuffered, skinColor.ToHex(), footAndGloveColor.ToHex(), playerColor.ToHex(), logoColor.ToHex(), playerItem, PlayerName, PlayerID, PlayerLevel, genre);
        }
        else
        {
            // A remote copy shows its serialized field values until the owner's RPC sets the same
            // fields.
            OnlineParametersPlayer(skinColor.ToHex(), footAndGloveColor.ToHex(), playerColor.ToHex(), logoColor.ToHex(), playerItem, PlayerName, PlayerID, PlayerLevel, genre);
        }
    }

    void Update()
    {
        playerNameText.gameObject.transform.parent.LookAt(Camera.main.transform);
    }

    private void ReferencePlayerID()
    {
        // Both branches act alike: the owner takes its id from GameContext and sends it to the
        // others, while a remote copy reapplies the PlayerID it already holds.
        if (Network.isServer)
        {
            if (networkView.isMine)
            {
                PlayerID = GameContext.id;
                networkView.RPC("OnlinePlayerID", RPCMode.Others, PlayerID);
            }
            else
            {
                OnlinePlayerID(PlayerID);
            }
        }
        else
        {
            if (networkView.isMine)
            {
                PlayerID = GameContext.id;
                networkView.RPC("OnlinePlayerID", RPCMode.Others, PlayerID);
            }
            else
            {
                OnlinePlayerID(PlayerID);
            }
        }
    }

    [RPC]
    void OnlineParametersPlayer(string newSkinColor, string newFootAndGloveColor, string newPlayerColor, string newLogoColor, int newPlayerItem, string newPlayerName, int newPlayerID, int newPlayerLevel, string newGenre)
    {
        genre = newGenre;
        PlayerName = newPlayerName;
        PlayerID = newPlayerID;
        PlayerLevel = newPlayerLevel;
        skinColor = newSkinColor.ToColor();
        footAndGloveColor = newFootAndGloveColor.ToColor();
        playerColor = newPlayerColor.ToColor();
        logoColor = newLogoColor.ToColor();
        // Slot 1 of the first three paintable renderers takes the foot and glove colour, so the
        // array needs at least three entries with two materials each.
        itensPaintableMeshRenderer[0].materials[1].color = newFootAndGloveColor.ToColor();
        itensPaintableMeshRenderer[1].materials[1].color = newFootAndGloveColor.ToColor();
        itensPaintableMeshRenderer[2].materials[1].color = newFootAndGloveColor.ToColor();
        SetParameters();
        // The item is set after SetParameters so that genre is already stored when OnChangeGenre
        // reads it.
        playerItem = newPlayerItem;
        SetItemPlayer(playerItem);
    }


    [RPC]
    void OnlinePlayerID(int newPlayerID)
    {
        PlayerID = newPlayerID;
    }

    private void SetParameters()
    {

        // Any other value, including null, selects the male mesh.
        if (genre == "F")
        {
            playerSkinnedMeshRenderer.sharedMesh = femaleMesh;
        }
        else
        {
            playerSkinnedMeshRenderer.sharedMesh = maleMesh;
        }

        // The two conditions are exclusive and cover every case. The owner's label is blank while
        // logged out, and every other label shows PlayerName.
        if (networkView.isMine && !GameContext.isLoggedIn)
        {
            playerNameText.text = System.String.Empty;
        }

        if ((networkView.isMine && GameContext.isLoggedIn) || !networkView.isMine)
        {
            playerNameText.text = PlayerName;
        }

        // Slot 2 is left unchanged, and slot 3 needs at least four materials. Reading materials
        // gives this renderer its own material instances.
        skinnedMeshRenderer.materials[0].color = footAndGloveColor;
        skinnedMeshRenderer.materials[1].color = playerColor;
        skinnedMeshRenderer.materials[3].color = logoColor;
    }

    public void SetItemPlayer(int itemToEnable)
    {
        // Everything is hidden first, so at most one item is active afterwards.
        foreach (CharacterItem item in characterItens)
        {
            if (item.gameObject.activeSelf)
            {
                item.gameObject.SetActive(false);
            }
        }

        // An out-of-range index, such as -1, leaves all items hidden.
        if (itemToEnable < 0 || itemToEnable >= characterItens.Length)
        {
            return;
        }

        characterItens[itemToEnable].gameObject.SetActive(true);
        characterItens[itemToEnable].OnChangeGenre(genre);
        Debug.Log(genre);
    }
}
