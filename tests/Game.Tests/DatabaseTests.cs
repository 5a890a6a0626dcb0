using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Host;
using UnityEngine;
using Xunit;

/// <summary>
/// Database.cs's coroutines, run on a script of the scene as the game runs them, against the backend stand-in:
/// what the server holds reaches GameContext and Database's callback fields.
/// </summary>
public class DatabaseTests : GameTest
{
    /// <summary>Signs up as FacebookManager does (its shared id is also its first name) and keeps the credentials.</summary>
    void Register(string usernameIDShared)
    {
        RunToEnd(Database.CheckPlayerOnDatabase_Coroutine("00AA11BB22CC", usernameIDShared, usernameIDShared, usernameIDShared + "PWD", "noshared", "M", false));
        // Later coroutines take their credentials from these two PlayerPrefs keys, so a second
        // Register switches the signed-in user to the newer id.
        PlayerPrefs.SetString("UsernameIDShared_Unity", usernameIDShared);
        PlayerPrefs.SetString("Password_Unity", usernameIDShared + "PWD");
    }

    /// <summary>
    /// Reads the profile for whichever user the PlayerPrefs credentials name.
    /// </summary>
    void LoadProfile()
    {
        RunToEnd(Database.GetPlayerInfosOnDatabase_Coroutine());
    }

    [Fact]
    public void Login_ANewUser_IsRegisteredThenTheProfileLoadsIntoGameContext()
    {
        StartBackend();
        List<bool> finished = new List<bool>();
        // The action gets false for a load that found no user and true for one that filled
        // GameContext.
        Database.GetDataFromDatabaseFinished_Action += finished.Add;
        PlayerPrefs.SetString("UsernameIDShared_Unity", "FB1001");
        PlayerPrefs.SetString("Password_Unity", "FB1001PWD");

        // Loading before any sign-up finds no user and leaves GameContext logged out.
        LoadProfile();
        Assert.Equal(Database.CallBackDatabaseTypes.USER_NOT_FOUND, Database.CallBackDatabaseType);
        Assert.False(GameContext.isLoggedIn);

        Register("FB1001");
        // Registering a new id reports USER_NOT_FOUND and finishes with isLoading cleared.
        Assert.Equal(Database.CallBackDatabaseTypes.USER_NOT_FOUND, Database.CallBackDatabaseType);
        Assert.False(Database.isLoading);
        Register("FB1001");
        Assert.Equal(Database.CallBackDatabaseTypes.USER_FOUND, Database.CallBackDatabaseType);
        Assert.Equal("USER_FOUND", Database.returnFromCheckPlayerOnDatabase);

        LoadProfile();
        Assert.Equal(new[] { false, true }, finished);
        Assert.True(GameContext.isLoggedIn);
        // The first user registered on a fresh backend gets id 1.
        Assert.Equal(1, GameContext.id);
        Assert.Equal("FB1001", GameContext.name);
        Assert.Equal("M", GameContext.genre);
        Assert.False(GameContext.isBanned);
        Assert.Equal(0, GameContext.rounds);
        Assert.False(string.IsNullOrEmpty(GameContext.accountCreateData));
        // A new account starts with these clothes and skin colours.
        Assert.Equal("1E64C8FF", GameContext.clothescolor.ToHex());
        Assert.Equal("F0C8A0FF", GameContext.skincolor.ToHex());
    }

    [Fact]
    public void ChangeName_AFreeNameIsKept_AndANameTakenByAnotherUserIsRefused()
    {
        StartBackend();
        Register("FB1001");
        // The genre passed along with the new name is stored too, so the profile reads F
        // afterwards.
        RunToEnd(Database.ChangeNameOnDatabase_Coroutine("00AA11BB22CC", "FB1001", "BOMBER", "FB1001PWD", "noshared", "F", true));
        Assert.Equal(Database.CallBackDatabaseTypes.NAME_DISPONIBLE, Database.CallBackDatabaseType);
        LoadProfile();
        Assert.Equal("BOMBER", GameContext.name);
        Assert.Equal("F", GameContext.genre);

        Register("FB2002");
        // BOMBER already belongs to FB1001, so the change is refused and FB2002 keeps its own
        // name.
        RunToEnd(Database.ChangeNameOnDatabase_Coroutine("00AA11BB22CC", "FB2002", "BOMBER", "FB2002PWD", "noshared", "M", true));
        Assert.Equal(Database.CallBackDatabaseTypes.NAME_IN_USE, Database.CallBackDatabaseType);
        LoadProfile();
        Assert.Equal("FB2002", GameContext.name);
    }

    [Fact]
    public void Powerups_BoughtThenUsedInARound_AreReadBackFromTheServer()
    {
        StartBackend();
        int loaded = 0;
        Database.GetPowerupsFromDatabaseFinished_Action += () => loaded++;
        Register("FB1001");

        // True adds the counts and false takes them away, so speed ends at 3 - 1 = 2 and explosion
        // range stays at 2.
        RunToEnd(Database.SetPlayerPowerupsOnDatabase_Coroutine(3, 2, 0, 0, 0, 0, 0, true));
        RunToEnd(Database.SetPlayerPowerupsOnDatabase_Coroutine(1, 0, 0, 0, 0, 0, 0, false));
        // Setting powerups leaves CallBackDatabaseType at NONE.
        Assert.Equal(Database.CallBackDatabaseTypes.NONE, Database.CallBackDatabaseType);
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());

        // Only the read raises the loaded action, never the two sets.
        Assert.Equal(1, loaded);
        UserPowerupsDatabase powerups = GameContext.userPowerupsDatabase;
        Assert.Equal(2, powerups.Speedcount);
        Assert.Equal(2, powerups.Explosionrangecount);
        Assert.Equal(0, powerups.Maxbombscount);

        // With a wrong password the read reports USER_NOT_FOUND and keeps the same GameContext
        // object rather than replacing it.
        PlayerPrefs.SetString("Password_Unity", "WRONG");
        RunToEnd(Database.GetPlayerPowerupsOnDatabase_Coroutine());
        Assert.Equal(Database.CallBackDatabaseTypes.USER_NOT_FOUND, Database.CallBackDatabaseType);
        Assert.Same(powerups, GameContext.userPowerupsDatabase);
    }

    [Fact]
    public void Items_UnlockedAndSelected_AreReadBackAsTheEquippedHeadAndBomb()
    {
        StartBackend();
        Register("FB1001");
        LoadProfile();

        RunToEnd(Database.GetPlayerItensOnDatabase_Coroutine());
        // Before anything is unlocked the list is empty and the head defaults to 00014.
        Assert.Empty(GameContext.userItens);
        Assert.Equal("00014", GameContext.lastHeadItemUsedID);

        RunToEnd(Database.SetPlayerNewItemOnDatabase_Coroutine("00015", "NONE", "HEAD", "GPA.0001"));
        Assert.Equal(Database.CallBackDatabaseTypes.ITEM_REGISTRED, Database.CallBackDatabaseType);
        RunToEnd(Database.SetPlayerNewItemOnDatabase_Coroutine("00143", "NONE", "BOMB", "GPA.0002"));
        // An ADDITIONAL bomb is equipped alongside the plain one rather than replacing it.
        RunToEnd(Database.SetPlayerNewItemOnDatabase_Coroutine("00243", "ADDITIONAL", "BOMB", "GPA.0003"));
        string selected = new List<UserItensSelected>
        {
            new UserItensSelected { itemid = "00015", itemtype = "HEAD" },
            new UserItensSelected { itemid = "00143", itemtype = "BOMB" },
            new UserItensSelected { itemid = "00243", itemtype = "BOMB" }
        }.UserItensSelectedToJSON();
        RunToEnd(Database.SetPlayerCurrentItensOnDatabase_Coroutine(selected));
        RunToEnd(Database.GetPlayerItensOnDatabase_Coroutine());

        // Items come back in the order they were registered, each with the store code it was
        // bought under.
        Assert.Equal(new[] { "00015", "00143", "00243" }, GameContext.userItens.Select(i => i.Itemid));
        Assert.All(GameContext.userItens, item => Assert.True(item.Isequipped && item.Isunlocked));
        Assert.Equal("GPA.0002", GameContext.userItens[1].Requeststorecode);
        Assert.Equal("00015", GameContext.lastHeadItemUsedID);
        Assert.Equal("00143", GameContext.lastBombItemUsedID);
        // 00143 reads as the remote-controlled bomb and the ADDITIONAL 00243 as the mine.
        Assert.Equal(GameContext.BombSelectedTypes.BOMB_REMOTE_CONTROLLED, GameContext.BombSelectedType);
        Assert.Equal(GameContext.BombAdditionalSelectedTypes.BOMB_MINE, GameContext.MineSelectedType);
    }

    [Fact]
    public void Statistics_PostedByTwoPlayers_AddUpAndOrderTheRankingAndTheTopPlayers()
    {
        StartBackend();
        Register("FB1001");
        // FB1001 posts twice and the totals add up: points 30 + 20 = 50 and disconnects 1 + (-1) =
        // 0, while level stays 2.
        RunToEnd(Database.SetPlayerStatisticsOnDatabase_Coroutine(1, 0, 2, 30, 4, 10, 1));
        RunToEnd(Database.SetPlayerStatisticsOnDatabase_Coroutine(0, 1, 2, 20, 0, 0, -1));
        Register("FB2002");
        RunToEnd(Database.SetPlayerStatisticsOnDatabase_Coroutine(1, 1, 3, 60, 1, 5, 0));

        // Ranking is ordered by points, so FB2002's 60 comes before FB1001's 50.
        RunToEnd(Database.GetRankingOnDatabase_Coroutine());
        Assert.Equal(Database.CallBackDatabaseTypes.USER_FOUND, Database.CallBackDatabaseType);
        Assert.Equal(new[] { "FB2002", "FB1001" }, GameContext.rankingListDatabase.Select(r => r.Name));
        UserRankingDatabase second = GameContext.rankingListDatabase[1];
        Assert.Equal((2, 1, 1, 2, 50, 4, 10, 0), (second.Pos, second.Rounds, second.Wins, second.Level, second.Points, second.Powerupstake, second.Bombscreated, second.Disconnects));

        RunToEnd(Database.GetTopPlayersOnDatabase_Coroutine());
        Assert.Equal(Database.CallBackDatabaseTypes.BESTPLAYERS_RETURNED, Database.CallBackDatabaseType);
        Assert.False(Database.isLoadingTopPlayers);
        Assert.Equal(new[] { (1, "FB2002", 60), (2, "FB1001", 50) }, GameContext.topPlayersDatabase.Select(t => (t.Pos, t.Name, t.Points)));
        // A player who never equipped a head reports the default 00014.
        Assert.Equal("00014", GameContext.topPlayersDatabase[0].Lastitemheadused);

        // The credentials now belong to FB2002, so the profile shows its 60 points and level 3.
        LoadProfile();
        Assert.Equal(60f, GameContext.points);
        Assert.Equal(3, GameContext.level);
    }

    [Fact]
    public void GiftPoints_EarnedByARoundAndAnAd_AreReadAsTheServersTotal()
    {
        StartBackend();
        Register("FB1001");

        // A single-player game is worth one point.
        RunToEnd(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.SINGLEPLAYER_GAME));
        Assert.Equal(Database.CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_OK, Database.CallBackManageGiftPointsOnDatabaseType);
        Assert.Equal(1f, GameContext.giftPoints);
        RunToEnd(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.ADVERTISEMENT));
        // Zeroing the local value shows that CHECK_GIFT_POINTS reads the server's total, 1 + 5 = 6
        // after the ad, rather than adding locally.
        GameContext.giftPoints = 0;
        RunToEnd(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.CHECK_GIFT_POINTS));
        Assert.Equal(6f, GameContext.giftPoints);
        GameContext.giftPoints = 0;
        LoadProfile();
        Assert.Equal(6f, GameContext.giftPoints);

        // A wrong password fails the gift-point call as RESPONSE_DATA_FAILED, not as
        // USER_NOT_FOUND.
        PlayerPrefs.SetString("Password_Unity", "WRONG");
        RunToEnd(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.CHECK_GIFT_POINTS));
        Assert.Equal(Database.CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_FAILED, Database.CallBackManageGiftPointsOnDatabaseType);
    }

    [Fact]
    public void GlobalChat_AMessageSent_IsReadBackInTheChatText()
    {
        StartBackend();
        // The initial informations, which carry Datetimebasetoreadnextchatmessages, are read
        // before any chat.
        RunToEnd(Database.GetInitialGameInformationsOnDatabase_Coroutine());

        Database.SendMessageGlobalChatOnDatabase("BOMBER", "hello arena");

        // The chat sends without waiting, and the game reads it again and again: so does the test, until it is there.
        for (int i = 0; i < 50 && !GameContext.globalChatString.Contains("hello"); i++)
        {
            RunToEnd(Database.ReadGlobalMessagesOnDatabase());
            Assert.Equal(Database.CallBackReadGlobalMessagesOnDatabaseTypes.RESPONSE_DATA_OK, Database.CallBackReadGlobalMessagesOnDatabaseType);
        }
        // Chat lines read back as "name: message".
        Assert.Equal("BOMBER: hello arena", GameContext.globalChatString);
    }

    [Fact]
    public void MessageToUs_IsAnsweredRegistred_AsMessageSent()
    {
        StartBackend();

        RunToEnd(Database.SendMessageToUsOnDatabase_Coroutine("BOMBER", "Bug", "The bomb did not explode"));

        Assert.Equal(Database.CallBackDatabaseTypes.MESSAGE_SENT, Database.CallBackDatabaseType);
        Assert.False(Database.isLoading);
    }

    [Fact]
    public void InitialGameInformations_AndMenuMessages_AreReadFromTheServer()
    {
        StartBackend();
        Register("FB1001");
        LoadProfile();
        GameSettings.LanguageSettingType = GameSettings.LanguageSettingTypes.PORTUGUESE;

        RunToEnd(Database.GetInitialGameInformationsOnDatabase_Coroutine());
        RunToEnd(Database.GetMenuMessagesOnDatabase_Coroutine());

        Assert.Equal(Database.CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_OK, Database.CallBackDatabaseGetInitialGameInformationsType);
        GameInitialInformationsDatabase informations = GameContext.gameInitialInformationsDatabase;
        Assert.Equal("1.0", informations.Gameversion);
        Assert.Equal(1, informations.Playersonline);
        Assert.Equal(150f, informations.TimeRoundNormalMaps);
        Assert.False(string.IsNullOrEmpty(informations.Datetimebasetoreadnextchatmessages));
        Assert.True(Database.responseMessagesWeb);
        Assert.Equal(3, GameContext.menuMessages.Length);
        // The menu messages follow the language setting, hence Portuguese here.
        Assert.Equal("Bem-vindo à arena!", GameContext.menuMessages[0]);
    }

    [Fact]
    public void PlayersInGame_TheirIds_BringBackTheirAvatarsAndPowerups()
    {
        StartBackend();
        Register("FB1001");
        RunToEnd(Database.SetPlayerPowerupsOnDatabase_Coroutine(0, 0, 0, 0, 4, 0, 0, true));
        Register("FB2002");
        // Results come back in the order the ids were sent, 2 then 1.
        string ids = new List<UserIdInGame> { new UserIdInGame { id = 2 }, new UserIdInGame { id = 1 } }.UsersIdInGameToJSON();

        RunToEnd(Database.GetPlayersInformationsInGameOnDatabase_Coroutine(ids));

        Assert.Equal(Database.CallBackDatabaseTypes.AVATARS_RETURNED, Database.CallBackDatabaseType);
        Assert.Equal(new[] { (2, 0), (1, 4) }, GameContext.playerInformationsInGameList.Select(p => (p.PlayerId, p.Maxbombscount)));
        // A player with no avatar gets an empty string rather than null.
        Assert.Equal("", GameContext.playerInformationsInGameList[0].AvatarBase64);
    }

    [Fact]
    public void Requests_WithNoServerListening_EndFailedToConnect()
    {
        // No backend is started, so nothing listens.
        List<bool> finished = new List<bool>();
        Database.GetDataFromDatabaseFinished_Action += finished.Add;
        PlayerPrefs.SetString("UsernameIDShared_Unity", "FB1001");

        LoadProfile();
        RunToEnd(Database.GetInitialGameInformationsOnDatabase_Coroutine());
        RunToEnd(Database.ManageGiftPointsOnDatabase(Database.GiftPointTypes.CHECK_GIFT_POINTS));

        Assert.Equal(Database.CallBackDatabaseTypes.FAILED_TO_CONNECT, Database.CallBackDatabaseType);
        // The failed load still raises the finished action, once, with false.
        Assert.Equal(new[] { false }, finished);
        Assert.False(GameContext.isLoggedIn);
        Assert.False(Database.isLoading);
        // Each call records its failure in its own callback field.
        Assert.Equal(Database.CallBackDatabaseGetInitialGameInformationsTypes.FAILED_TO_CONNECT, Database.CallBackDatabaseGetInitialGameInformationsType);
        Assert.Equal(Database.CallBackManageGiftPointsOnDatabaseTypes.FAILED_TO_CONNECT, Database.CallBackManageGiftPointsOnDatabaseType);
    }
}
