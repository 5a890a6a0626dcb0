/*
 * Keeps one TextMesh Pro label in step with the game's current language. Awake finds the label's
 * text component on the same GameObject, preferring the UI variant over the 3D one. Start
 * subscribes to the language-change event on GameSettings and fills the label once right away.
 * OnDestroy unsubscribes again. On each refresh, SetTextLanguage uses the LanguageTextType chosen
 * in the inspector to pick one Languages getter and writes its result into the label.
 */
using UnityEngine;
using UnityEngine.UI;
using TMPro;

/// <summary>
/// Attach one instance per localized label. The component has no public methods, so the only way to
/// change its text is through the GameSettings language-change event or its own Start call.
/// </summary>
public class LanguageItem : MonoBehaviour
{
    /// <summary>
    /// Target for every case except LOADING_TOP_PLAYERS. Awake overwrites it when a TextMeshProUGUI
    /// sits on the same GameObject; otherwise it keeps whatever was assigned in the inspector.
    /// </summary>
    [SerializeField]TextMeshProUGUI text;
    /// <summary>
    /// Written only by the LOADING_TOP_PLAYERS case. Awake assigns it only when no TextMeshProUGUI
    /// was found, and then it may become null if no TextMeshPro is present either.
    /// </summary>
    [SerializeField]TextMeshPro text2;

    /// <summary>
    /// Picks which Languages getter SetTextLanguage uses. Unity stores this enum field by its
    /// underlying integer, so the member order of LanguageTextTypes decides what a saved scene or
    /// prefab value means.
    /// </summary>
    public LanguageTextTypes LanguageTextType;

    /// <summary>
    /// Runs before Start, so the text references are settled before the first SetTextLanguage call
    /// reads them.
    /// </summary>
    private void Awake()
    {
        // The Unity object converts to false when the component is missing, so this tests whether
        // a UI label exists. The lookup is repeated on the next line rather than cached.
        if (GetComponent<TextMeshProUGUI>())
        {
            // Only text is replaced on this branch, so any inspector value in text2 is left as it
            // was.
            text = GetComponent<TextMeshProUGUI>();
        }

        else
        {
            // Only text2 is replaced here, so text keeps its inspector value, which is what the
            // non-LOADING_TOP_PLAYERS cases will write to on a 3D-only label.
            text2 = GetComponent<TextMeshPro>();
        }
    }
    
    /// <summary>
    /// Subscribes here rather than in Awake so that the references resolved in Awake exist before
    /// any language change can call SetTextLanguage.
    /// </summary>
    private void Start()
    {
        // GameSettings.ChangeLanguage_Action is reached through the type, not an instance, so it
        // outlives this component. The delegate it accepts must take no arguments, because
        // SetTextLanguage has none. Start runs once per component, so exactly one subscription is
        // added.
        GameSettings.ChangeLanguage_Action += SetTextLanguage;
        // The event fires only on later changes. This direct call sets the label for the language
        // already active when the object starts, including any change made before this Start ran.
        SetTextLanguage();
    }

    /// <summary>
    /// Pairs with the subscription in Start. Without it, the type-level event would keep a delegate
    /// that points at a destroyed component and would still call SetTextLanguage on it.
    /// </summary>
    private void OnDestroy()
    {
        // Removal with the same method group matches the delegate added in Start, because both
        // have the same target and method, so this instance's single handler is removed.
        GameSettings.ChangeLanguage_Action -= SetTextLanguage;
    }

    /// <summary>
    /// Called once from Start and again on every language change. Each call queries Languages
    /// afresh, so the label always shows what the getter returns at that moment. Nothing is cached
    /// here.
    /// </summary>
    void SetTextLanguage()
    {
        // Exactly one case runs per call, and each case is one assignment. There is no default
        // branch, so a LanguageTextTypes value without a case leaves the label's current text
        // untouched. A new enum member therefore needs a matching case here and a getter on
        // Languages.
        switch (LanguageTextType)
        {
            // Worked example: with LanguageTextType set to SETTINGS in the inspector, the switch
            // skips this case and takes the next one, assigning Languages.SettingsText_Return() to
            // text.text. A label set to LOADING_TEXT, the first enum member, takes this line
            // instead.
            case LanguageTextTypes.LOADING_TEXT: text.text = Languages.LoadingText_Return(); break;
            case LanguageTextTypes.SETTINGS: text.text = Languages.SettingsText_Return(); break;
            case LanguageTextTypes.RANKING: text.text = Languages.RankingText_Return(); break;
            case LanguageTextTypes.AVATAR: text.text = Languages.AvatarText_Return(); break;
            // The two cases here differ only in the getter they call. Which one a label uses is
            // decided entirely by the inspector value, and this component does not switch between
            // them at runtime.
            case LanguageTextTypes.LOGIN_WITH_FACEBOOK: text.text = Languages.LoginWithFacebookText_Return(); break;
            case LanguageTextTypes.LOGGED_WITH_FACEBOOK: text.text = Languages.LoggedWithFacebookText_Return(); break;
            case LanguageTextTypes.EXIT: text.text = Languages.ExitText_Return(); break;
            case LanguageTextTypes.PLAY_GAME: text.text = Languages.PlayGameText_Return(); break;
            case LanguageTextTypes.POS: text.text = Languages.PosText_Return(); break;
            case LanguageTextTypes.NAME: text.text = Languages.NameText_Return(); break;
            case LanguageTextTypes.ROUNDS: text.text = Languages.RoundsText_Return(); break;
            case LanguageTextTypes.WINS: text.text = Languages.WinsText_Return(); break;
            case LanguageTextTypes.LEVEL: text.text = Languages.LevelText_Return(); break;
            case LanguageTextTypes.POINTS: text.text = Languages.PointsText_Return(); break;
            case LanguageTextTypes.ARE_YOU_SURE: text.text = Languages.AreYouSureText_Return(); break;
            case LanguageTextTypes.CONFIRM: text.text = Languages.ConfirmText_Return(); break;
            case LanguageTextTypes.CANCEL: text.text = Languages.CancelText_Return(); break;
            case LanguageTextTypes.LOCAL: text.text = Languages.LocalText_Return(); break;
            case LanguageTextTypes.MULTIPLAYER: text.text = Languages.MultiplayerText_Return(); break;
            case LanguageTextTypes.SELECT_MODE: text.text = Languages.SelectModeText_Return(); break;
            case LanguageTextTypes.SELECT_GAME: text.text = Languages.SelectGameText_Return(); break;
            case LanguageTextTypes.ADD_ROOM: text.text = Languages.AddRoomText_Return(); break;
            case LanguageTextTypes.FIND_ROOM: text.text = Languages.FindRoomText_Return(); break;
            case LanguageTextTypes.CREATE_ROOM: text.text = Languages.CreateRoomText_Return(); break;
            case LanguageTextTypes.ROOM_NAME_CREATE: text.text = Languages.RoomNameCreateText_Return(); break;
            case LanguageTextTypes.MAX_PLAYERS_CREATE: text.text = Languages.MaxPlayersCreateText_Return(); break;
            case LanguageTextTypes.MAP_CREATE: text.text = Languages.MapCreateText_Return(); break;
            case LanguageTextTypes.PASSWORD_CREATE: text.text = Languages.PasswordCreateText_Return(); break;
            case LanguageTextTypes.SWIPE_TO_CHANGE_CREATE: text.text = Languages.SwipeToChangeCreateText_Return(); break;
            case LanguageTextTypes.CREATE_ROOM_CREATE: text.text = Languages.CreateRoomCreateText_Return(); break;
            case LanguageTextTypes.ROOM_NAME_FIND: text.text = Languages.RoomNameFindText_Return(); break;
            case LanguageTextTypes.PLAYERS_FIND: text.text = Languages.PlayersFindText_Return(); break;
            case LanguageTextTypes.MAP_FIND: text.text = Languages.MapFindText_Return(); break;
            case LanguageTextTypes.PING_FIND: text.text = Languages.PingFindText_Return(); break;
            case LanguageTextTypes.JOIN_FIND: text.text = Languages.JoinFindText_Return(); break;
            case LanguageTextTypes.SELECT_ROOM: text.text = Languages.SelectRoomText_Return(); break;
            case LanguageTextTypes.PLAYER_STATUS: text.text = Languages.PlayerStatusText_Return(); break;
            case LanguageTextTypes.LEVEL_PLAYER_STATUS: text.text = Languages.LevelPlayerStatusText_Return(); break;
            case LanguageTextTypes.HEAD_ITEM: text.text = Languages.HeadItemText_Return(); break;
            case LanguageTextTypes.AVATAR_COLOR: text.text = Languages.AvatarColorText_Return(); break;
            case LanguageTextTypes.BOMB_ITEM: text.text = Languages.BombItemText_Return(); break;
            case LanguageTextTypes.GENRE: text.text = Languages.GenreText_Return(); break;
            // Case labels and getter names are not always the same words. ROOM_SETTINGS uses
            // RoomSettingsCreateText_Return, so when adding or renaming text, match by the getter
            // actually called here rather than by the enum spelling.
            case LanguageTextTypes.ROOM_SETTINGS: text.text = Languages.RoomSettingsCreateText_Return(); break;
            case LanguageTextTypes.UPDATING_SERVERS_LIST_FIND: text.text = Languages.UpdateServersListFindText_Return(); break;
            case LanguageTextTypes.UPDATING_PLAYERS_LIST: text.text = Languages.UpdatePlayersRankingListText_Return(); break;
            case LanguageTextTypes.FACEBOOK_PROFILE: text.text = Languages.FacebookProfileText_Return(); break;
            case LanguageTextTypes.POWERUPSTAKE_RANKING: text.text = Languages.PowerupsTakeRankingText_Return(); break;
            case LanguageTextTypes.BOMBSCREATED_RANKING: text.text = Languages.BombsCreatedRankingText_Return(); break;
            case LanguageTextTypes.DISCONNECTS_RANKING: text.text = Languages.DisconnectsRankingText_Return(); break;
            case LanguageTextTypes.MEMBER_SINCE_RANKING: text.text = Languages.MemberSinceRankingText_Return(); break;
            case LanguageTextTypes.STATUS_RANKING: text.text = Languages.StatusRankingText_Return(); break;
            // Like every case except LOADING_TOP_PLAYERS, this writes to text. The label needs a
            // TextMeshProUGUI on its GameObject or a text reference set in the inspector.
            case LanguageTextTypes.CHAT_PLACE_HOLDER: text.text = Languages.ChatInputFieldPlaceHolderText_Return(); break;
            case LanguageTextTypes.CONNECTION_PROBLEM_GAMEPLAY: text.text = Languages.ConnectionProblemGameplayText_Return(); break;
            case LanguageTextTypes.VALIDATING_YOUR_CONNECTION_GAMEPLAY: text.text = Languages.ValidatingYourConnectionGameplayText_Return(); break;
            case LanguageTextTypes.BLOOM_EFFECT: text.text = Languages.BloomEffectText_Return(); break;
            case LanguageTextTypes.ENABLE_SOUND: text.text = Languages.EnableSoundText_Return(); break;
            case LanguageTextTypes.ULTRA_SHADERS: text.text = Languages.UltraShadersText_Return(); break;
            case LanguageTextTypes.SHADOWS: text.text = Languages.DinamicShadowsText_Return(); break;
            case LanguageTextTypes.SHOW_FPS: text.text = Languages.ShowFPSText_Return(); break;
            case LanguageTextTypes.TUTORIAL_TOUCH_HERE_TO_CONTINUE: text.text = Languages.TutorialTouchHereToContinueText_Return(); break;
            case LanguageTextTypes.CUSTOMIZE_YOUR_COLOR: text.text = Languages.TutorialTouchHereToCustomizeYourColorText_Return(); break;
            case LanguageTextTypes.SHOCKWAVE_EFFECT: text.text = Languages.ShockWaveEffectText_Return(); break;
            // From here down most entries come in pairs: a _TITLE value followed by its
            // _DESCRIPTION value, each calling its own getter. A title label and its description
            // label are separate components with separate LanguageTextType values.
            case LanguageTextTypes.TIPS_PLAYER_TIPS_TITLE: text.text = Languages.TipsPlayerTipsTitleText_Return(); break;
            case LanguageTextTypes.TIPS_PLAYER_TIPS_DESCRIPTION: text.text = Languages.TipsPlayerTipsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_ANALOG_CONTROL_TITLE: text.text = Languages.TipsAnalogJoystickTitleText_Return(); break;
            case LanguageTextTypes.TIPS_ANALOG_CONTROL_DESCRIPTION: text.text = Languages.TipsAnalogJoystickDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_ARROWS_CONTROL_TITLE: text.text = Languages.TipsArrowsJoystickTitleText_Return(); break;
            case LanguageTextTypes.TIPS_ARROWS_CONTROL_DESCRIPTION: text.text = Languages.TipsArrowsJoystickDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_BOMBS_TITLE: text.text = Languages.TipsButtonCreateBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_BOMBS_DESCRIPTION: text.text = Languages.TipsButtonCreateBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_KICK_BOMBS_TITLE: text.text = Languages.TipsButtonKickBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_KICK_BOMBS_DESCRIPTION: text.text = Languages.TipsButtonKickBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_EXPLODE_BOMBS_TITLE: text.text = Languages.TipsButtonExplodeRemoteControlledBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_EXPLODE_BOMBS_DESCRIPTION: text.text = Languages.TipsButtonExplodeRemoteControlledDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_MINES_TITLE: text.text = Languages.TipsButtonCreateMinesTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_MINES_DESCRIPTION: text.text = Languages.TipsButtonCreateMinesDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_FLASHBANGS_TITLE: text.text = Languages.TipsButtonCreateFlashBangsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CREATE_FLASHBANGS_DESCRIPTION: text.text = Languages.TipsButtonCreateFlashBangsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_TITLE: text.text = Languages.TipsMultiplayerTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_DESCRIPTION: text.text = Languages.TipsMultiplayerDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_START_ROUND_TITLE: text.text = Languages.TipsButtonStartRoundTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_START_ROUND_DESCRIPTION: text.text = Languages.TipsButtonStartRoundDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_TOGGLE_READY_TITLE: text.text = Languages.TipsToggleReadyTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_TOGGLE_READY_DESCRIPTION: text.text = Languages.TipsToggleReadyDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_CHAT_TITLE: text.text = Languages.TipsButtonChatTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_CHAT_DESCRIPTION: text.text = Languages.TipsButtonChatDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_LOST_CONNECTION_TITLE: text.text = Languages.TipsLostConnectionTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_LOST_CONNECTION_DESCRIPTION: text.text = Languages.TipsLostConnectiontDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUPS_TITLE: text.text = Languages.TipsPowerupsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUPS_DESCRIPTION: text.text = Languages.TipsPowerupsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_SPEED_TITLE: text.text = Languages.TipsPowerupSpeedTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_SPEED_DESCRIPTION: text.text = Languages.TipsPowerupSpeedDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_KICK_BOMB_TITLE: text.text = Languages.TipsPowerupKickBombsTitlteText_Return(); break;
            // The getter called for this description has a different name pattern from its _TITLE
            // neighbour on the line above. Each case keeps its own explicit mapping, so editing
            // one does not affect the other.
            case LanguageTextTypes.TIPS_POWERUP_KICK_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupSpeedKickBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_PUSH_BOMB_TITLE: text.text = Languages.TipsPowerupPushBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_PUSH_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupSpeedPushBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_MAX_BOMB_TITLE: text.text = Languages.TipsPowerupMaxBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_MAX_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupMaxBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_EXPLOSION_RANGE_TITLE: text.text = Languages.TipsPowerupExplosionRangeTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_EXPLOSION_RANGE_DESCRIPTION: text.text = Languages.TipsPowerupExplosionRangeDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_REMOTE_CONTROLLED_BOMB_TITLE: text.text = Languages.TipsPowerupBombRemoteControlledTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_REMOTE_CONTROLLED_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupBombRemoteControlledDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_CONFUSE_TITLE: text.text = Languages.TipsPowerupConfuseTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_CONFUSE_DESCRIPTION: text.text = Languages.TipsPowerupConfuseDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUPS_GOLD_TITLE: text.text = Languages.TipsPowerupGoldTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUPS_GOLD_DESCRIPTION: text.text = Languages.TipsPowerupGoldDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_SPEED_TITLE: text.text = Languages.TipsPowerupGoldSpeedTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_SPEED_DESCRIPTION: text.text = Languages.TipsPowerupGoldSpeedDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_KICK_BOMB_TITLE: text.text = Languages.TipsPowerupGoldKickTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_KICK_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupGoldKickDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_PUSH_BOMB_TITLE: text.text = Languages.TipsPowerupGoldPushBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_PUSH_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupGoldPushBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_MAX_BOMB_TITLE: text.text = Languages.TipsPowerupGoldMaxBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_MAX_BOMB_DESCRIPTION: text.text = Languages.TipsPowerupGoldMaxBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_EXPLOSION_RANGE_TITLE: text.text = Languages.TipsPowerupGoldExplosionRangeTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_EXPLOSION_RANGE_DESCRIPTION: text.text = Languages.TipsPowerupGoldExplosionRangeDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERU_GOLD_PREVENT_FLASHBANG_TITLE: text.text = Languages.TipsPowerupGoldPreventFlashBangTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERU_GOLD_PREVENT_FLASHBANG_DESCRIPTION: text.text = Languages.TipsPowerupGoldPreventFlashBangDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_PREVENT_CONFUSE_TITLE: text.text = Languages.TipsPowerupGoldPreventConfuseTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_POWERUP_GOLD_PREVENT_CONFUSE_DESCRIPTION: text.text = Languages.TipsPowerupGoldPreventConfuseDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BOMBS_TITLE: text.text = Languages.TipsBombsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BOMBS_DESCRIPTION: text.text = Languages.TipsBombsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_NORMAL_TITLE: text.text = Languages.TipsBombNormalTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_NORMAL_DESCRIPTION: text.text = Languages.TipsBombNormalDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_REMOTED_CONTROLLED_TITLE: text.text = Languages.TipsBombRemoteControlledTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_REMOTED_CONTROLLED_DESCRIPTION: text.text = Languages.TipsBombRemoteControlledDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_MINE_TITLE: text.text = Languages.TipsBombMineTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BOMB_MINE_DESCRIPTION: text.text = Languages.TipsBombMineDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_FLASHBANG_TITLE: text.text = Languages.TipsFlashBangTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_FLASHBANG_DESCRIPTION: text.text = Languages.TipsFlashBangDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_CUSTOMIZE_CHARACTER_TITLE: text.text = Languages.TipsCustomizeCharacterTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_CUSTOMIZE_CHARACTER_DESCRIPTION: text.text = Languages.TipsCustomizeCharacterDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_HEAD_ITEM_TITLE: text.text = Languages.TipsButtonHeadItemTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_HEAD_ITEM_DESCRIPTION: text.text = Languages.TipsButtonHeadItemDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CHARACTER_COLOR_ITEM_TITLE: text.text = Languages.TipsButtonPaintCharacterTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_CHARACTER_COLOR_ITEM_DESCRIPTION: text.text = Languages.TipsButtonPaintCharacterDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_CHARACTER_COLORPICKER_ITEM_TITLE: text.text = Languages.TipsColorPickerPaintCharacterTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_CHARACTER_COLORPICKER_ITEM_DESCRIPTION: text.text = Languages.TipsColorPickerPaintCharacterDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_GENRE_ITEM_TITLE: text.text = Languages.TipsButtonChangeGenreTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_GENRE_ITEM_DESCRIPTION: text.text = Languages.TipsButtonChangeGenreDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_BOMBS_ITEM_TITLE: text.text = Languages.TipsButtonChangeBombTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_BOMBS_ITEM_DESCRIPTION: text.text = Languages.TipsButtonChangeBombDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_POWERUPS_ITEM_TITLE: text.text = Languages.TipsButtonChangePowerupsTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_POWERUPS_ITEM_DESCRIPTION: text.text = Languages.TipsButtonChangePowerupsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_USING_ITEM_TITLE: text.text = Languages.TipsButtonManageItemUsingTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_USING_ITEM_DESCRIPTION: text.text = Languages.TipsBButtonManageItemUsingDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_AVALIABLE_ITEM_TITLE: text.text = Languages.TipsButtonManageItemAvaliableTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_AVALIABLE_ITEM_DESCRIPTION: text.text = Languages.TipsButtonManageItemAvaliableDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_NEED_TO_BUY_ITEM_TITLE: text.text = Languages.TipsButtonManageItemNeedToPurchaseTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_NEED_TO_BUY_ITEM_DESCRIPTION: text.text = Languages.TipsButtonManageItemNeedToPurchaseDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_SPECIAL_ITEM_TITLE: text.text = Languages.TipsButtonManageItemSpecialTitlteText_Return(); break;
            case LanguageTextTypes.TIPS_BUTTON_MANAGE_CURRENT_ITEM_SPECIAL_ITEM_DESCRIPTION: text.text = Languages.TipsButtonManageItemSpecialDescriptionText_Return(); break;
            // TIPS stands alone rather than in a title and description pair, and maps to
            // TipsText_Return.
            case LanguageTextTypes.TIPS: text.text = Languages.TipsText_Return(); break;
            case LanguageTextTypes.MASTER_SERVER_REGION: text.text = Languages.MasterServerRegionText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_AVATARS_DETAILS_TITLE: text.text = Languages.TipsMultiplayerAvatarDetailsTitleText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_AVATARS_DETAILS_DESCRIPTION: text.text = Languages.TipsMultiplayerAvatarDetailsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_UDP_PORTS_TITLE: text.text = Languages.TipsMultiplayerUDPPortsTitleText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_UDP_PORTS_DESCRIPTION: text.text = Languages.TipsMultiplayerUDPPortsDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_PRIORITIZE_WIFI_TITLE: text.text = Languages.TipsMultiplayerPrioritizeWiFiTitleText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_PRIORITIZE_WIFI_DESCRIPTION: text.text = Languages.TipsMultiplayerPrioritizeWiFiDescriptionText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_LOST_FOCUS_TITLE: text.text = Languages.TipsMultiplayerButtonsLostFocusTitleText_Return(); break;
            case LanguageTextTypes.TIPS_MULTIPLAYER_LOST_FOCUS_DESCRIPTION: text.text = Languages.TipsMultiplayerButtonsLostFocusDescriptionText_Return(); break;
            case LanguageTextTypes.SINGLE_PLAYER_RESTART: text.text = Languages.SinglePlayerRestartTheGameText_Return(); break;
            case LanguageTextTypes.TALK_WITH_US: text.text = Languages.TalkWithUsText_Return(); break;
            case LanguageTextTypes.TYPE_TITLE_OF_MESSAGE_HERE: text.text = Languages.TypeTitleOfMessageHereText_Return(); break;
            case LanguageTextTypes.TYPE_MESSAGE_TO_US_HERE: text.text = Languages.TypeYourMessageToUsHereText_Return(); break;
            case LanguageTextTypes.GAME_SETTINGS: text.text = Languages.SettingsGameSettinsText_Return(); break;
            // The only case that writes to text2. This label must be a 3D TextMeshPro, so it works
            // on a GameObject without a TextMeshProUGUI, where Awake assigned text2. On a UI
            // label, text2 holds only its inspector value.
            case LanguageTextTypes.LOADING_TOP_PLAYERS: text2.text = Languages.LoadingTopPlayersText_Return(); break;
            // From this case on, writing returns to text, the UI reference.
            case LanguageTextTypes.CONGRATULATIONS: text.text = Languages.CongratulationsText_Return(); break;
            case LanguageTextTypes.YOU_UNLOCK_THE_ITEM: text.text = Languages.UnlockedItemText_Return(); break;
            case LanguageTextTypes.UPDATE_THE_GAME: text.text = Languages.UpdateTheGameText_Return(); break;
            case LanguageTextTypes.SKIP_TUTORIAL: text.text = Languages.SkipTutorialText_Return(); break;
            case LanguageTextTypes.SHARE_WITH_FRIENDS: text.text = Languages.ShareWithFriendsText_Return(); break;
            case LanguageTextTypes.OUR_GAMES: text.text = Languages.OurGamesText_Return(); break;
            case LanguageTextTypes.USER_GIFTS: text.text = Languages.UserGiftsText_Return(); break;
            // The case label and the getter name are spelled differently. The getter shown is the
            // one the switch actually calls.
            case LanguageTextTypes.MSG_UDP_PORT_CREATE_GAME_ALERT: text.text = Languages.UPDPortAlertMSGText_Return(); break;
            case LanguageTextTypes.NO_DEDICADTED_SERVERS_FOUND: text.text = Languages.NoDedicatedServersFoundText_Return(); break;
            case LanguageTextTypes.NO_PRIVATE_SERVERS_FOUND: text.text = Languages.NoPrivateServersFoundText_Return(); break;
            case LanguageTextTypes.WATCH_MULTIPLAYER_GAME_AFTER_DEAD: text.text = Languages.WatchRoundAfterDeadText_Return(); break;
            case LanguageTextTypes.MULTIPLAYER_DEAD_PLAYER_TEXT: text.text = Languages.MultiplayerPlayerDeadText_Return(); break;
            case LanguageTextTypes.JOYSTICK_SETTINGS: text.text = Languages.SettingsJoystickSettinsText_Return(); break;
            case LanguageTextTypes.DEDICATED_SERVERS: text.text = Languages.DedicatedServersText_Return(); break;
            case LanguageTextTypes.PRIVATED_SERVERS: text.text = Languages.PrivatedServersText_Return(); break;
            case LanguageTextTypes.CHAT_GLOBAL: text.text = Languages.GlobalChatText_Return(); break;
            case LanguageTextTypes.DEFAULT_BATTLE: text.text = Languages.DefaultBattleText_Return(); break;
            // Last case. Its enum member is also the last one declared, so a new value appended to
            // LanguageTextTypes would sit after it and would need its case added here.
            case LanguageTextTypes.SINGLE_PLAYER_TITLE: text.text = Languages.SinglePlayerTitleText_Return(); break;   
        }
    }

    /// <summary>
    /// Nested in LanguageItem, so code elsewhere refers to it as LanguageItem.LanguageTextTypes. No
    /// values are given explicitly, so members are numbered from 0 in declaration order. Append new
    /// members at the end: inserting or removing one in the middle shifts the numbers, and saved
    /// inspector values then point to different texts.
    /// </summary>
    public enum LanguageTextTypes
    {
        /// <summary>
        /// Value 0, which is also the default for LanguageTextType on a newly added component until
        /// the inspector changes it.
        /// </summary>
        LOADING_TEXT,
        /// <summary>
        /// Value 1. If a member were inserted between LOADING_TEXT and this one, a label saved with
        /// 1 would load as the inserted member and show a different string.
        /// </summary>
        SETTINGS,
        RANKING,
        AVATAR,
        LOGIN_WITH_FACEBOOK,
        LOGGED_WITH_FACEBOOK,
        EXIT,
        PLAY_GAME,
        POS,
        NAME,
        ROUNDS,
        WINS,
        LEVEL,
        POINTS,
        ARE_YOU_SURE,
        CONFIRM,
        CANCEL,
        LOCAL,
        MULTIPLAYER,
        SELECT_MODE,
        SELECT_GAME,
        ADD_ROOM,
        FIND_ROOM,
        CREATE_ROOM,
        ROOM_NAME_CREATE,
        MAX_PLAYERS_CREATE,
        MAP_CREATE,
        PASSWORD_CREATE,
        SWIPE_TO_CHANGE_CREATE,
        CREATE_ROOM_CREATE,
        ROOM_NAME_FIND,
        PLAYERS_FIND,
        MAP_FIND,
        PING_FIND,
        JOIN_FIND,
        SELECT_ROOM,
        PLAYER_STATUS,
        LEVEL_PLAYER_STATUS,
        HEAD_ITEM,
        AVATAR_COLOR,
        BOMB_ITEM,
        GENRE,
        ROOM_SETTINGS,
        UPDATING_SERVERS_LIST_FIND,
        UPDATING_PLAYERS_LIST,
        FACEBOOK_PROFILE,
        POWERUPSTAKE_RANKING,
        BOMBSCREATED_RANKING,
        DISCONNECTS_RANKING,
        MEMBER_SINCE_RANKING,
        STATUS_RANKING,
        CHAT_PLACE_HOLDER,
        CONNECTION_PROBLEM_GAMEPLAY,
        VALIDATING_YOUR_CONNECTION_GAMEPLAY,
        BLOOM_EFFECT,
        ENABLE_SOUND,
        ULTRA_SHADERS,
        SHADOWS,
        SHOW_FPS,
        TUTORIAL_TOUCH_HERE_TO_CONTINUE,
        CUSTOMIZE_YOUR_COLOR,
        SHOCKWAVE_EFFECT,
        /// <summary>
        /// Start of the paired tips entries. Each _TITLE member is immediately followed by its
        /// _DESCRIPTION member, matching the order of the cases in SetTextLanguage.
        /// </summary>
        TIPS_PLAYER_TIPS_TITLE,
        TIPS_PLAYER_TIPS_DESCRIPTION,
        TIPS_ANALOG_CONTROL_TITLE,
        TIPS_ANALOG_CONTROL_DESCRIPTION,
        TIPS_ARROWS_CONTROL_TITLE,
        TIPS_ARROWS_CONTROL_DESCRIPTION,
        TIPS_BUTTON_CREATE_BOMBS_TITLE,
        TIPS_BUTTON_CREATE_BOMBS_DESCRIPTION,
        TIPS_BUTTON_KICK_BOMBS_TITLE,
        TIPS_BUTTON_KICK_BOMBS_DESCRIPTION,
        TIPS_BUTTON_EXPLODE_BOMBS_TITLE,
        TIPS_BUTTON_EXPLODE_BOMBS_DESCRIPTION,
        TIPS_BUTTON_CREATE_MINES_TITLE,
        TIPS_BUTTON_CREATE_MINES_DESCRIPTION,
        TIPS_BUTTON_CREATE_FLASHBANGS_TITLE,
        TIPS_BUTTON_CREATE_FLASHBANGS_DESCRIPTION,
        TIPS_MULTIPLAYER_TITLE,
        TIPS_MULTIPLAYER_DESCRIPTION,
        TIPS_BUTTON_START_ROUND_TITLE,
        TIPS_BUTTON_START_ROUND_DESCRIPTION,
        TIPS_TOGGLE_READY_TITLE,
        TIPS_TOGGLE_READY_DESCRIPTION,
        TIPS_CHAT_TITLE,
        TIPS_CHAT_DESCRIPTION,
        TIPS_LOST_CONNECTION_TITLE,
        TIPS_LOST_CONNECTION_DESCRIPTION,
        TIPS_POWERUPS_TITLE,
        TIPS_POWERUPS_DESCRIPTION,
        TIPS_POWERUP_SPEED_TITLE,
        TIPS_POWERUP_SPEED_DESCRIPTION,
        TIPS_POWERUP_KICK_BOMB_TITLE,
        TIPS_POWERUP_KICK_BOMB_DESCRIPTION,
        TIPS_POWERUP_PUSH_BOMB_TITLE,
        TIPS_POWERUP_PUSH_BOMB_DESCRIPTION,
        TIPS_POWERUP_MAX_BOMB_TITLE,
        TIPS_POWERUP_MAX_BOMB_DESCRIPTION,
        TIPS_POWERUP_EXPLOSION_RANGE_TITLE,
        TIPS_POWERUP_EXPLOSION_RANGE_DESCRIPTION,
        TIPS_POWERUP_REMOTE_CONTROLLED_BOMB_TITLE,
        TIPS_POWERUP_REMOTE_CONTROLLED_BOMB_DESCRIPTION,
        TIPS_POWERUP_CONFUSE_TITLE,
        TIPS_POWERUP_CONFUSE_DESCRIPTION,
        TIPS_POWERUPS_GOLD_TITLE,
        TIPS_POWERUPS_GOLD_DESCRIPTION,
        TIPS_POWERUP_GOLD_SPEED_TITLE,
        TIPS_POWERUP_GOLD_SPEED_DESCRIPTION,
        TIPS_POWERUP_GOLD_KICK_BOMB_TITLE,
        TIPS_POWERUP_GOLD_KICK_BOMB_DESCRIPTION,
        TIPS_POWERUP_GOLD_PUSH_BOMB_TITLE,
        TIPS_POWERUP_GOLD_PUSH_BOMB_DESCRIPTION,
        TIPS_POWERUP_GOLD_MAX_BOMB_TITLE,
        TIPS_POWERUP_GOLD_MAX_BOMB_DESCRIPTION,
        TIPS_POWERUP_GOLD_EXPLOSION_RANGE_TITLE,
        TIPS_POWERUP_GOLD_EXPLOSION_RANGE_DESCRIPTION,
        /// <summary>
        /// These two members are spelled POWERU, not POWERUP. The switch refers to them by this
        /// exact spelling, so a rename must change both places.
        /// </summary>
        TIPS_POWERU_GOLD_PREVENT_FLASHBANG_TITLE,
        TIPS_POWERU_GOLD_PREVENT_FLASHBANG_DESCRIPTION,
        TIPS_POWERUP_GOLD_PREVENT_CONFUSE_TITLE,
        TIPS_POWERUP_GOLD_PREVENT_CONFUSE_DESCRIPTION,
        TIPS_BOMBS_TITLE,
        TIPS_BOMBS_DESCRIPTION,
        TIPS_BOMB_NORMAL_TITLE,
        TIPS_BOMB_NORMAL_DESCRIPTION,
        TIPS_BOMB_REMOTED_CONTROLLED_TITLE,
        TIPS_BOMB_REMOTED_CONTROLLED_DESCRIPTION,
        TIPS_BOMB_MINE_TITLE,
        TIPS_BOMB_MINE_DESCRIPTION,
        TIPS_FLASHBANG_TITLE,
        TIPS_FLASHBANG_DESCRIPTION,
        TIPS_CUSTOMIZE_CHARACTER_TITLE,
        TIPS_CUSTOMIZE_CHARACTER_DESCRIPTION,
        TIPS_BUTTON_HEAD_ITEM_TITLE,
        TIPS_BUTTON_HEAD_ITEM_DESCRIPTION,
        TIPS_BUTTON_CHARACTER_COLOR_ITEM_TITLE,
        TIPS_BUTTON_CHARACTER_COLOR_ITEM_DESCRIPTION,
        TIPS_CHARACTER_COLORPICKER_ITEM_TITLE,
        TIPS_CHARACTER_COLORPICKER_ITEM_DESCRIPTION,
        TIPS_BUTTON_GENRE_ITEM_TITLE,
        TIPS_BUTTON_GENRE_ITEM_DESCRIPTION,
        TIPS_BUTTON_BOMBS_ITEM_TITLE,
        TIPS_BUTTON_BOMBS_ITEM_DESCRIPTION,
        TIPS_BUTTON_POWERUPS_ITEM_TITLE,
        TIPS_BUTTON_POWERUPS_ITEM_DESCRIPTION,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_USING_ITEM_TITLE,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_USING_ITEM_DESCRIPTION,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_AVALIABLE_ITEM_TITLE,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_AVALIABLE_ITEM_DESCRIPTION,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_NEED_TO_BUY_ITEM_TITLE,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_NEED_TO_BUY_ITEM_DESCRIPTION,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_SPECIAL_ITEM_TITLE,
        TIPS_BUTTON_MANAGE_CURRENT_ITEM_SPECIAL_ITEM_DESCRIPTION,
        /// <summary>
        /// Single tips entry with no title and description pair, placed between the paired tips
        /// groups.
        /// </summary>
        TIPS,
        MASTER_SERVER_REGION,
        TIPS_MULTIPLAYER_AVATARS_DETAILS_TITLE,
        TIPS_MULTIPLAYER_AVATARS_DETAILS_DESCRIPTION,
        TIPS_MULTIPLAYER_UDP_PORTS_TITLE,
        TIPS_MULTIPLAYER_UDP_PORTS_DESCRIPTION,
        TIPS_MULTIPLAYER_PRIORITIZE_WIFI_TITLE,
        TIPS_MULTIPLAYER_PRIORITIZE_WIFI_DESCRIPTION,
        TIPS_MULTIPLAYER_LOST_FOCUS_TITLE,
        TIPS_MULTIPLAYER_LOST_FOCUS_DESCRIPTION,
        SINGLE_PLAYER_RESTART,
        TALK_WITH_US,
        TYPE_TITLE_OF_MESSAGE_HERE,
        TYPE_MESSAGE_TO_US_HERE,
        GAME_SETTINGS,
        /// <summary>
        /// The one member whose case writes to text2, the 3D TextMeshPro reference. Labels of this
        /// type need that component rather than a UI label.
        /// </summary>
        LOADING_TOP_PLAYERS,
        CONGRATULATIONS,
        YOU_UNLOCK_THE_ITEM,
        UPDATE_THE_GAME,
        SKIP_TUTORIAL,
        SHARE_WITH_FRIENDS,
        OUR_GAMES,
        USER_GIFTS,
        MSG_UDP_PORT_CREATE_GAME_ALERT,
        NO_DEDICADTED_SERVERS_FOUND,
        NO_PRIVATE_SERVERS_FOUND,
        WATCH_MULTIPLAYER_GAME_AFTER_DEAD,
        MULTIPLAYER_DEAD_PLAYER_TEXT,
        JOYSTICK_SETTINGS,
        DEDICATED_SERVERS,
        PRIVATED_SERVERS,
        CHAT_GLOBAL,
        DEFAULT_BATTLE,
        /// <summary>
        /// Last member, and so the highest implicit value. New members should go after it so that
        /// values already saved in scenes and prefabs keep their meaning.
        /// </summary>
        SINGLE_PLAYER_TITLE
    }
}
