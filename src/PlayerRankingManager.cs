/*
 * Fills one ranking row from public fields the caller sets before calling Init: the summary texts,
 * a details panel, a colored online status and an avatar decoded from base64. The show and hide
 * buttons toggle the details panel and report the change through a static action shared by every
 * row.
 */
using System;
using TMPro;
using UnityEngine;
using UnityEngine.UI;

public class PlayerRankingManager : MonoBehaviour
{
    public int pos;
    public string name;
    [HideInInspector]
    public string avatarBase64Texture;
    public Image avatarImage;
    public int rounds;
    public int wins;
    public int level;
    public int points;
    public int powerupsTake;
    public int bombsCreated;
    public int disconnects;
    public string memberSince;
    public bool isOnline;

    [Header("Player Status")]
    [SerializeField]
    private TextMeshProUGUI posText;
    [SerializeField]
    private TextMeshProUGUI nameText;
    [SerializeField]
    private TextMeshProUGUI roundsText;
    [SerializeField]
    private TextMeshProUGUI winsText;
    [SerializeField]
    private TextMeshProUGUI levelText;
    [SerializeField]
    private TextMeshProUGUI pointsText;

    [Header("Player Details")]
    [Space]
    [SerializeField]
    private TextMeshProUGUI textPowerupsTake;
    [SerializeField]
    private TextMeshProUGUI textBombsCreated;
    [SerializeField]
    private TextMeshProUGUI textDisconnects;
    [SerializeField]
    private TextMeshProUGUI textMemberSince;
    [SerializeField]
    private TextMeshProUGUI textStatus;

    [SerializeField]
    private Button buttonShowDetails;
    [SerializeField]
    private Button buttonHideDetails;

    [SerializeField]
    public GameObject playerDetailsGO;

    /// <summary>
    /// Static, so one subscriber hears every row; it receives the row's GameObject and true when
    /// details were shown, false when hidden.
    /// </summary>
    public static Action<GameObject, bool> OnClickShowOrHide_Action;

    public void Init()
    {
        posText.text = pos.ToString();
        nameText.text = name;
        roundsText.text = rounds.ToString();
        winsText.text = wins.ToString(); 
        levelText.text = level.ToString();
        pointsText.text = points.ToString();

        textPowerupsTake.text = powerupsTake.ToString();
        textBombsCreated.text = bombsCreated.ToString();
        textDisconnects.text = disconnects.ToString();
        // memberSince is shown as given, with " GMT" appended; no time conversion happens here.
        textMemberSince.text = memberSince + " GMT";
        textStatus.text = (!isOnline) ? Languages.OfflineRakingText_Return() : Languages.OnlineRakingText_Return();
        // Offline shows red status text, online shows green.
        textStatus.color = (!isOnline) ? new Color(1f, 0f, 0f, 1f) : new Color(0f, 1f, 0f, 1f);

        byte[] bytes = System.Convert.FromBase64String(avatarBase64Texture);
        // The 1x1 size is only a placeholder; LoadImage resizes the texture to the decoded image,
        // and on false the previous sprite stays.
        Texture2D tex = new Texture2D(1, 1);
        if (tex.LoadImage(bytes))
            avatarImage.sprite = tex.ToSprite();
        // Each Init call adds another pair of listeners, so Init should run once per row or each
        // click fires its handler repeatedly.
        buttonShowDetails.onClick.AddListener(() => OnClickButtonShowDetails());
        buttonHideDetails.onClick.AddListener(() => OnClickButtonHideDetails());
    }

    public void OnClickButtonShowDetails()
    {
        playerDetailsGO.SetActive(true);
        OnClickShowOrHide_Action?.Invoke(gameObject, true);
    }

    public void OnClickButtonHideDetails()
    {
        playerDetailsGO.SetActive(false);
        OnClickShowOrHide_Action?.Invoke(gameObject, false);
    }
}
