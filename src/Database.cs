/*
 * Connects the game to a remote HTTP server. Each method posts a WWWForm to a script under one
 * base address and turns the plain-text or JSON reply into state on GameContext. Most methods are
 * coroutines that a MonoBehaviour must start; they raise a loading flag, yield until the WWW
 * finishes, then write an outcome code into a shared static field that callers poll after the
 * coroutine ends. These flags and result fields are shared by every coroutine, so a second request
 * started before the first finishes resets and then overwrites the first one's outcome. Three
 * plain methods start a request and return at once without reading any reply.
 */
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using System;
using UnityEngine.Networking;

public static class Database
{
    #region Members
    /// <summary>
    /// Base URL prefixed to every endpoint path below. The environment variable wins when it is
    /// set; otherwise the literal fallback is used. It is read once when the class is first
    /// touched, so changing the variable later has no effect.
    /// </summary>
    private static string serverDatabaseAddress = Environment.GetEnvironmentVariable("DATABASE_SERVER_ADDRESS") ?? "http://203.0.113.10:8090";

    /// <summary>
    /// Invoked by GetPlayerInfosOnDatabase_Coroutine with true after a profile is parsed, and with
    /// false on NOT_FOUND or a connection error. GetTopPlayersOnDatabase_Coroutine also invokes it
    /// with false on a connection error, so a listener cannot tell which request failed from the
    /// argument alone.
    /// </summary>
    public static Action<bool> GetDataFromDatabaseFinished_Action;
    /// <summary>
    /// Invoked only after GetPlayerPowerupsOnDatabase_Coroutine has stored parsed powerup counts;
    /// it is not invoked on NOT_FOUND or on a connection error.
    /// </summary>
    public static Action GetPowerupsFromDatabaseFinished_Action;
    /// <summary>
    /// Receives a ready-made ban text from SetPlayerInfosFromDatabaseOnGameContext when the loaded
    /// profile is marked banned.
    /// </summary>
    public static Action<string> PlayerBanned_Action;

    /// <summary>
    /// Outcome of the last general request. Most coroutines reset it to NONE before sending, and
    /// some leave it at NONE on success (colors, statistics, powerup upload with an ordinary
    /// reply), so NONE after isLoading drops can mean success.
    /// </summary>
    public static CallBackDatabaseTypes CallBackDatabaseType = CallBackDatabaseTypes.NONE;
    /// <summary>
    /// True from request start until the reply arrives for most coroutines here. The
    /// initial-information, users-looking, gift-point and chat-reading coroutines never touch it,
    /// and the leaderboard uses its own flag.
    /// </summary>
    public static bool isLoading = false;
    /// <summary>
    /// Separate flag for the leaderboard request, so its progress can be tracked apart from
    /// isLoading.
    /// </summary>
    public static bool isLoadingTopPlayers = false;
    /// <summary>
    /// Raw reply body kept by CheckPlayerOnDatabase_Coroutine when the user exists. Most other
    /// coroutines clear it to null when they start, so read it before launching another request.
    /// </summary>
    public static string returnFromCheckPlayerOnDatabase = null;
    /// <summary>
    /// False while the menu-message request is in flight and true once it completes, whether it
    /// succeeded or failed.
    /// </summary>
    public static bool responseMessagesWeb = false;

    /// <summary>
    /// Status of the initial-information request, kept apart from CallBackDatabaseType so that
    /// request can run alongside others.
    /// </summary>
    public static CallBackDatabaseGetInitialGameInformationsTypes CallBackDatabaseGetInitialGameInformationsType = CallBackDatabaseGetInitialGameInformationsTypes.NONE;
    /// <summary>
    /// Status of the users-looking-for-a-game count request, independent of the general status
    /// field.
    /// </summary>
    public static CallBackDatabaseGetUsersLookingForAGameTypes CallBackDatabaseGetUsersLookingForAGameType = CallBackDatabaseGetUsersLookingForAGameTypes.NONE;

    /// <summary>
    /// Status of the last ManageGiftPointsOnDatabase call.
    /// </summary>
    public static CallBackManageGiftPointsOnDatabaseTypes CallBackManageGiftPointsOnDatabaseType = CallBackManageGiftPointsOnDatabaseTypes.NONE;
    /// <summary>
    /// Status of the last ReadGlobalMessagesOnDatabase call.
    /// </summary>
    public static CallBackReadGlobalMessagesOnDatabaseTypes CallBackReadGlobalMessagesOnDatabaseType = CallBackReadGlobalMessagesOnDatabaseTypes.NONE;
    #endregion

    #region Methods
    /// <summary>
    /// Loads the logged-in player's profile using the identifier and password stored in
    /// PlayerPrefs. On success it fills GameContext and reports through
    /// GetDataFromDatabaseFinished_Action.
    /// </summary>
    public static IEnumerator GetPlayerInfosOnDatabase_Coroutine()
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm GetPlayerInfosOnDatabaseForm = new WWWForm();
        GetPlayerInfosOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        GetPlayerInfosOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));

        WWW GetPlayerInfosOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getuserinfomanager.php", GetPlayerInfosOnDatabaseForm);

        yield return GetPlayerInfosOnDatabaseURL;

        // Cleared before the outcome is written, but the code after the yield runs to the end
        // within the same frame, so a poller checking on a later frame sees the flag and the
        // outcome together.
        isLoading = false;

        if (GetPlayerInfosOnDatabaseURL.error == null)
        {
            // The server signals a missing account with the literal body NOT_FOUND; any other body
            // is treated as UserInfoDatabase JSON.
            if (GetPlayerInfosOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;

                if (GetDataFromDatabaseFinished_Action != null)
                {
                    GetDataFromDatabaseFinished_Action(false);
                }
            }
            else
            {
                UserInfoDatabase jsonDeserialize = new UserInfoDatabase();

                jsonDeserialize = JsonUtility.FromJson<UserInfoDatabase>(GetPlayerInfosOnDatabaseURL.text);

                // The logged-in flag is set before the fields are copied, so a PlayerBanned_Action
                // listener invoked during the copy already sees the player as logged in.
                GameContext.isLoggedIn = true;

                SetPlayerInfosFromDatabaseOnGameContext(jsonDeserialize);

                if (GetDataFromDatabaseFinished_Action != null)
                {
                    GetDataFromDatabaseFinished_Action(true);
                }
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;

            if (GetDataFromDatabaseFinished_Action != null)
            {
                GetDataFromDatabaseFinished_Action(false);
            }
        }
    }

    /// <summary>
    /// Fetches the leaderboard. It sends no form and uses isLoadingTopPlayers instead of isLoading.
    /// </summary>
    public static IEnumerator GetTopPlayersOnDatabase_Coroutine()
    {
        isLoadingTopPlayers = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;

        WWW GetTopPlayersOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/gettopplayersmanager.php");

        yield return GetTopPlayersOnDatabaseURL;

        isLoadingTopPlayers = false;

        if (GetTopPlayersOnDatabaseURL.error == null)
        {
            // A NOT_FOUND reply leaves CallBackDatabaseType at NONE and keeps the previous list
            // untouched.
            if (GetTopPlayersOnDatabaseURL.text == "NOT_FOUND")
            {
            }
            else
            {
                CallBackDatabaseType = CallBackDatabaseTypes.BESTPLAYERS_RETURNED;

                // Clear empties the old list object itself before the field is pointed at the
                // newly parsed list, so any other code still holding the old reference also sees
                // it empty.
                GameContext.topPlayersDatabase.Clear();

                GameContext.topPlayersDatabase = GetTopPlayersOnDatabaseURL.text.TopPlayersDatabaseJSONList();
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;

            // A failed leaderboard request is reported through the same action as a failed profile
            // load, with false.
            if (GetDataFromDatabaseFinished_Action != null)
            {
                GetDataFromDatabaseFinished_Action(false);
            }
        }
    }

    /// <summary>
    /// Loads the player's powerup counts and stores the parsed object directly as
    /// GameContext.userPowerupsDatabase, replacing whatever was there.
    /// </summary>
    public static IEnumerator GetPlayerPowerupsOnDatabase_Coroutine()
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm GetPlayerPowerupsOnDatabaseForm = new WWWForm();
        GetPlayerPowerupsOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        GetPlayerPowerupsOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));

        WWW GetPlayerPowerupsOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getuserpowerupsmanager.php", GetPlayerPowerupsOnDatabaseForm);

        yield return GetPlayerPowerupsOnDatabaseURL;

        isLoading = false;

        if (GetPlayerPowerupsOnDatabaseURL.error == null)
        {
            if (GetPlayerPowerupsOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;
            }
            else
            {
                UserPowerupsDatabase jsonDeserialize = new UserPowerupsDatabase();

                jsonDeserialize = JsonUtility.FromJson<UserPowerupsDatabase>(GetPlayerPowerupsOnDatabaseURL.text);

                GameContext.userPowerupsDatabase = jsonDeserialize;

                if (GetPowerupsFromDatabaseFinished_Action != null)
                {
                    GetPowerupsFromDatabaseFinished_Action();
                }
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Updates the local powerup counts first, then uploads the arguments. When isPurchasing is
    /// false, every local count drops by one whatever the arguments say. When it is true, each
    /// argument is added; for example, a local Speedcount of 2 with speedCount 3 becomes 5, and the
    /// server receives 3. The local change is applied before the request, so it remains even if the
    /// upload fails.
    /// </summary>
    public static IEnumerator SetPlayerPowerupsOnDatabase_Coroutine(int speedCount = 0, int explosionrangecount = 0, int cankickbombcount = 0, int canpushbombcount = 0, int maxbombscount = 0, int ignoreconfusepowerupcount = 0, int ignoreflashbangcount = 0, bool isPurchasing = false)
    {
        if (!isPurchasing)
        {
            // With no counts loaded, the local step is skipped but the request is still sent.
            if (GameContext.userPowerupsDatabase != null)
            {
                GameContext.userPowerupsDatabase.Speedcount--;
                GameContext.userPowerupsDatabase.Explosionrangecount--;
                GameContext.userPowerupsDatabase.Cankickbombcount--;
                GameContext.userPowerupsDatabase.Canpushbombcount--;
                GameContext.userPowerupsDatabase.Maxbombscount--;
                GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount--;
                GameContext.userPowerupsDatabase.Ignoreflashbangcount--;
            }
        }
        else
        {
            if (GameContext.userPowerupsDatabase != null)
            {
                GameContext.userPowerupsDatabase.Speedcount += speedCount;
                GameContext.userPowerupsDatabase.Explosionrangecount += explosionrangecount;
                GameContext.userPowerupsDatabase.Cankickbombcount += cankickbombcount;
                GameContext.userPowerupsDatabase.Canpushbombcount += canpushbombcount;
                GameContext.userPowerupsDatabase.Maxbombscount += maxbombscount;
                GameContext.userPowerupsDatabase.Ignoreconfusepowerupcount += ignoreconfusepowerupcount;
                GameContext.userPowerupsDatabase.Ignoreflashbangcount += ignoreflashbangcount;
            }
        }

        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetPlayerPowerupsOnDatabaseForm = new WWWForm();
        SetPlayerPowerupsOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        SetPlayerPowerupsOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));
        SetPlayerPowerupsOnDatabaseForm.AddField("Speedcount_Unity", speedCount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Explosionrangecount_Unity", explosionrangecount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Maxbombscount_Unity", maxbombscount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Cankickbombcount_Unity", cankickbombcount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Canpushbombcount_Unity", canpushbombcount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Ignoreconfusepowerupcount_Unity", ignoreconfusepowerupcount);
        SetPlayerPowerupsOnDatabaseForm.AddField("Ignoreflashbangcount_Unity", ignoreflashbangcount);
        // bool.ToString produces "True" or "False" with a capital letter, and that text is what
        // the server receives.
        SetPlayerPowerupsOnDatabaseForm.AddField("IsPurchasing_Unity", isPurchasing.ToString());

        WWW SetPlayerPowerupsOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setuserpowerupsmanager.php", SetPlayerPowerupsOnDatabaseForm);

        yield return SetPlayerPowerupsOnDatabaseURL;

        isLoading = false;

        if (SetPlayerPowerupsOnDatabaseURL.error == null)
        {
            if (SetPlayerPowerupsOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Uploads the appearance currently held in GameContext: four colors converted with ToHex, the
    /// genre and the avatar string.
    /// </summary>
    public static IEnumerator SetPlayerColorsOnDatabase_Coroutine()
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetPlayerColorsOnDatabaseForm = new WWWForm();
        SetPlayerColorsOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        SetPlayerColorsOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));
        SetPlayerColorsOnDatabaseForm.AddField("Clothescolor_Unity", GameContext.clothescolor.ToHex());
        SetPlayerColorsOnDatabaseForm.AddField("Skincolor_Unity", GameContext.skincolor.ToHex());
        SetPlayerColorsOnDatabaseForm.AddField("Footandglovescolor_Unity", GameContext.footandglovescolor.ToHex());
        SetPlayerColorsOnDatabaseForm.AddField("LogoColor_Unity", GameContext.logoColor.ToHex());
        SetPlayerColorsOnDatabaseForm.AddField("Genre_Unity", GameContext.genre);
        SetPlayerColorsOnDatabaseForm.AddField("AvatarBase64Code_Unity", GameContext.avatarBase64Code);

        WWW SetPlayerColorsOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setusercolorsmanager.php", SetPlayerColorsOnDatabaseForm);

        yield return SetPlayerColorsOnDatabaseURL;

        isLoading = false;

        // A successful reply is not inspected; CallBackDatabaseType stays NONE.
        if (SetPlayerColorsOnDatabaseURL.error == null)
        {
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Loads the player's items and derives the equipped head item, bomb item and bomb add-on from
    /// them into GameContext.
    /// </summary>
    public static IEnumerator GetPlayerItensOnDatabase_Coroutine()
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm GetPlayerItensOnDatabaseForm = new WWWForm();
        GetPlayerItensOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        GetPlayerItensOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));

        WWW GetPlayerItensOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getuseritensmanager.php", GetPlayerItensOnDatabaseForm);

        yield return GetPlayerItensOnDatabaseURL;

        isLoading = false;

        if (GetPlayerItensOnDatabaseURL.error == null)
        {
            if (GetPlayerItensOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.NOT_FOUND;

                // These default head and bomb IDs are used wherever no equipped item supplies one.
                GameContext.lastHeadItemUsedID = "00014";
                GameContext.lastBombItemUsedID = "00043";

                GameContext.BombSelectedType = GameContext.BombSelectedTypes.BOMB_NORMAL;
            }
            else
            {
                GameContext.userItens = GetPlayerItensOnDatabaseURL.text.ToGetUserListItens();

                // Keeps only the items flagged as equipped; the later lookups search this subset.
                var query = from user in GameContext.userItens select user;
                var query2 = query.Where(user => user.Isequipped == true);
                var currentUserItensEquipped = query2.ToList();

                // This checks the full item list, not the equipped subset. If the player owns
                // items but has none equipped, the else branch runs, every lookup returns null,
                // and the same default IDs are applied there.
                if (GameContext.userItens.Count == 0)
                {
                    GameContext.lastHeadItemUsedID = "00014";
                    GameContext.lastBombItemUsedID = "00043";

                    GameContext.BombSelectedType = GameContext.BombSelectedTypes.BOMB_NORMAL;
                }
                else
                {
                    // FirstOrDefault takes the first match in server order, so if two head items
                    // are flagged as equipped, only the first counts.
                    UserItensDatabase itemHead = currentUserItensEquipped.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == "HEAD");
                    UserItensDatabase itemBomb = currentUserItensEquipped.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == "BOMB" && x.Itemadditionaltype == "NONE");
                    // An add-on bomb is told apart from the main bomb only by Itemadditionaltype
                    // being ADDITIONAL rather than NONE.
                    UserItensDatabase itemBombAdditional = currentUserItensEquipped.FirstOrDefault(x => x.Isequipped == true && x.Itemtype == "BOMB" && x.Itemadditionaltype == "ADDITIONAL");

                    if (itemHead != null)
                    {
                        GameContext.lastHeadItemUsedID = itemHead.Itemid;
                    }
                    else
                    {
                        GameContext.lastHeadItemUsedID = "00014";
                    }

                    // When an equipped bomb exists but its ID is not the one checked below,
                    // BombSelectedType keeps whatever value it already had.
                    if (itemBomb != null)
                    {
                        GameContext.lastBombItemUsedID = itemBomb.Itemid;

                        if (itemBomb.Itemid == "00143")
                        {
                            GameContext.BombSelectedType = GameContext.BombSelectedTypes.BOMB_REMOTE_CONTROLLED;
                        }
                    }
                    else
                    {
                        GameContext.lastBombItemUsedID = "00043";

                        GameContext.BombSelectedType = GameContext.BombSelectedTypes.BOMB_NORMAL;
                    }

                    // MineSelectedType is assigned only for the two IDs checked here; with any
                    // other add-on, or none at all, it keeps its previous value, and the default
                    // branches above never reset it.
                    if (itemBombAdditional != null)
                    {
                        if (itemBombAdditional.Itemid == "00243")
                        {
                            GameContext.MineSelectedType = GameContext.BombAdditionalSelectedTypes.BOMB_MINE;
                        }

                        if (itemBombAdditional.Itemid == "00343")
                        {
                            GameContext.MineSelectedType = GameContext.BombAdditionalSelectedTypes.BOMB_FLASHBANG;
                        }
                    }
                }
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Sends the caller's JSON of selected items unchanged, together with the stored credentials
    /// and GameContext.id as text.
    /// </summary>
    public static IEnumerator SetPlayerCurrentItensOnDatabase_Coroutine(string ItensSelectedJSON)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetPlayerCurrentItemOnDatabaseForm = new WWWForm();
        SetPlayerCurrentItemOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        SetPlayerCurrentItemOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));
        SetPlayerCurrentItemOnDatabaseForm.AddField("ItensSelectedJSON_Unity", ItensSelectedJSON);
        SetPlayerCurrentItemOnDatabaseForm.AddField("UserID_Unity", GameContext.id.ToString());

        WWW SetPlayerCurrentItemOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setcurrentuseritemmanager.php", SetPlayerCurrentItemOnDatabaseForm);

        yield return SetPlayerCurrentItemOnDatabaseURL;

        isLoading = false;

        if (SetPlayerCurrentItemOnDatabaseURL.error == null)
        {
            if (SetPlayerCurrentItemOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Fetches the ranking table without sending a form.
    /// </summary>
    public static IEnumerator GetRankingOnDatabase_Coroutine()
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;

        WWW returnRankingOnDatabaseOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getrankingmanager.php");

        yield return returnRankingOnDatabaseOnDatabaseURL;

        isLoading = false;

        if (returnRankingOnDatabaseOnDatabaseURL.error == null)
        {
            if (returnRankingOnDatabaseOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.NOT_FOUND;
            }
            else
            {
                // Success is reported as USER_FOUND rather than a ranking-specific value, so
                // callers must check for that code.
                CallBackDatabaseType = CallBackDatabaseTypes.USER_FOUND;

                GameContext.rankingListDatabase = returnRankingOnDatabaseOnDatabaseURL.text.ToGetRankingList();
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Registers a newly unlocked item. The user is identified only by GameContext.id, so the
    /// profile must already be loaded. The transaction code and the gift flag are passed through as
    /// given.
    /// </summary>
    public static IEnumerator SetPlayerNewItemOnDatabase_Coroutine(string itemIDToUnlock, string itemAdditionalType, string itemType, string googleTransactionID, bool isGiftItemReceived = false)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetPlayerNewItemOnDatabaseForm = new WWWForm();
        SetPlayerNewItemOnDatabaseForm.AddField("UserID_Unity", GameContext.id);
        SetPlayerNewItemOnDatabaseForm.AddField("ItemToUnlockID_Unity", itemIDToUnlock);
        SetPlayerNewItemOnDatabaseForm.AddField("ItemToUnlockAdditionalType_Unity", itemAdditionalType);
        SetPlayerNewItemOnDatabaseForm.AddField("ItemToUnlockType_Unity", itemType);
        SetPlayerNewItemOnDatabaseForm.AddField("ItemToUnlockRequestCode_Unity", googleTransactionID);
        // The gift flag is sent as "True" or "False".
        SetPlayerNewItemOnDatabaseForm.AddField("IsGift_Unity", isGiftItemReceived.ToString());

        WWW SetPlayerNewItemOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setnewitemusermanager.php", SetPlayerNewItemOnDatabaseForm);

        yield return SetPlayerNewItemOnDatabaseURL;

        isLoading = false;

        if (SetPlayerNewItemOnDatabaseURL.error == null)
        {
            if (SetPlayerNewItemOnDatabaseURL.text == "NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;
            }
            else
            {
                // Any body other than NOT_FOUND counts as a successful registration.
                CallBackDatabaseType = CallBackDatabaseTypes.ITEM_REGISTRED;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Uploads match statistics exactly as given; the server decides how to apply them.
    /// </summary>
    public static IEnumerator SetPlayerStatisticsOnDatabase_Coroutine(int roundsToSend, int winsToSend, int levelToSend, int pointsToSend, int powerupsTakeToSend, int bombsCreatedToSend, int disconnectsToSend)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetPlayerStatisticsOnDatabaseForm = new WWWForm();
        SetPlayerStatisticsOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        SetPlayerStatisticsOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));
        SetPlayerStatisticsOnDatabaseForm.AddField("Rounds_Unity", roundsToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("Wins_Unity", winsToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("Level_Unity", levelToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("Points_Unity", pointsToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("PowerupsTake_Unity", powerupsTakeToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("BombsCreated_Unity", bombsCreatedToSend);
        SetPlayerStatisticsOnDatabaseForm.AddField("Disconnects_Unity", disconnectsToSend);

        WWW SetPlayerStatisticsOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setuserstatistics.php", SetPlayerStatisticsOnDatabaseForm);

        // The analytics report is made as soon as the request starts, before any reply, so it is
        // sent even when the upload later fails.
        AnalyticsManager.SetPlayerStatisticsOnDatabase(roundsToSend, winsToSend, levelToSend, pointsToSend, powerupsTakeToSend, bombsCreatedToSend, disconnectsToSend);

        yield return SetPlayerStatisticsOnDatabaseURL;

        isLoading = false;

        if (SetPlayerStatisticsOnDatabaseURL.error == null)
        {
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Copies a parsed profile field by field into GameContext, reports user parameters to
    /// analytics, and announces a ban if one applies.
    /// </summary>
    private static void SetPlayerInfosFromDatabaseOnGameContext(UserInfoDatabase jsonDeserialize)
    {
        GameContext.id = jsonDeserialize.Id;
        GameContext.name = jsonDeserialize.Name;
        // Only the exact lowercase string "true" marks the player as banned; "True", "1" or null
        // all count as not banned.
        GameContext.isBanned = jsonDeserialize.IsBanned == "true" ? true : false;
        GameContext.banReason = jsonDeserialize.BanReason;
        GameContext.unbanDate = jsonDeserialize.UnbanDate;
        GameContext.accountCreateData = jsonDeserialize.AccountCreateData;
        GameContext.genre = jsonDeserialize.Genre;
        GameContext.avatarBase64Code = jsonDeserialize.Avatar;
        GameContext.rounds = jsonDeserialize.Rounds;
        GameContext.wins = jsonDeserialize.Wins;
        GameContext.level = jsonDeserialize.Level;
        GameContext.points = jsonDeserialize.Points;
        GameContext.powerupsTake = jsonDeserialize.Powerupstake;
        GameContext.bombsCreated = jsonDeserialize.Bombscreated;
        GameContext.disconnects = jsonDeserialize.Disconnects;
        GameContext.giftPoints = jsonDeserialize.Giftpoints;

        // Colors arrive as strings and are converted with ToColor; a null color string from
        // missing JSON would reach ToColor as null.
        GameContext.clothescolor = jsonDeserialize.Clothescolor.ToColor();
        GameContext.skincolor = jsonDeserialize.Skincolor.ToColor();
        GameContext.footandglovescolor = jsonDeserialize.Footandglovescolor.ToColor();
        GameContext.logoColor = jsonDeserialize.Logocolor.ToColor();

        AnalyticsManager.SendUserParameters();

        // The ban message is built only when a listener is attached, so with no listener a banned
        // profile loads silently.
        if (GameContext.isBanned && PlayerBanned_Action != null)
        {
            string messageBan = "You are banned\nReason: " + GameContext.banReason + "\nUnbanDate: " + GameContext.unbanDate + " GMT";

            PlayerBanned_Action(messageBan);
        }
    }

    /// <summary>
    /// Sends registration or login details to the same endpoint that ChangeNameOnDatabase_Coroutine
    /// uses; the updateName flag travels as "True" or "False". Only the literal USER_NOT_FOUND
    /// counts as absent, and any other body is stored raw for the caller to interpret.
    /// </summary>
    public static IEnumerator CheckPlayerOnDatabase_Coroutine(string macAddress, string usernameIDShared, string name, string password, string email, string genre, bool updateName)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm CheckPlayerOnDatabaseForm = new WWWForm();
        CheckPlayerOnDatabaseForm.AddField("MacAddress_Unity", macAddress);
        CheckPlayerOnDatabaseForm.AddField("UsernameIDShared_Unity", usernameIDShared);
        CheckPlayerOnDatabaseForm.AddField("Name_Unity", name);
        CheckPlayerOnDatabaseForm.AddField("Password_Unity", password);
        CheckPlayerOnDatabaseForm.AddField("Email_Unity", email);
        CheckPlayerOnDatabaseForm.AddField("Genre_Unity", genre);
        CheckPlayerOnDatabaseForm.AddField("UpdateName_Unity", updateName.ToString());

        WWW CheckPlayerOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/newusermanager.php", CheckPlayerOnDatabaseForm);

        yield return CheckPlayerOnDatabaseURL;

        isLoading = false;

        if (CheckPlayerOnDatabaseURL.error == null)
        {
            if (CheckPlayerOnDatabaseURL.text == "USER_NOT_FOUND")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_NOT_FOUND;
            }
            else
            {
                CallBackDatabaseType = CallBackDatabaseTypes.USER_FOUND;

                returnFromCheckPlayerOnDatabase = CheckPlayerOnDatabaseURL.text;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Sends the same fields to the same endpoint as CheckPlayerOnDatabase_Coroutine but reads the
    /// reply as a name check. Only the exact body NAME_DISPONIBLE counts as available, so any other
    /// successful reply, including an unexpected one, is reported as NAME_IN_USE.
    /// </summary>
    public static IEnumerator ChangeNameOnDatabase_Coroutine(string macAddress, string usernameIDShared, string name, string password, string email, string genre, bool updateName)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm ChangeNameOnDatabaseForm = new WWWForm();
        ChangeNameOnDatabaseForm.AddField("MacAddress_Unity", macAddress);
        ChangeNameOnDatabaseForm.AddField("UsernameIDShared_Unity", usernameIDShared);
        ChangeNameOnDatabaseForm.AddField("Name_Unity", name);
        ChangeNameOnDatabaseForm.AddField("Password_Unity", password);
        ChangeNameOnDatabaseForm.AddField("Email_Unity", email);
        ChangeNameOnDatabaseForm.AddField("Genre_Unity", genre);
        ChangeNameOnDatabaseForm.AddField("UpdateName_Unity", updateName.ToString());

        WWW ChangeNameOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/newusermanager.php", ChangeNameOnDatabaseForm);

        yield return ChangeNameOnDatabaseURL;

        isLoading = false;

        if (ChangeNameOnDatabaseURL.error == null)
        {
            if (ChangeNameOnDatabaseURL.text == "NAME_DISPONIBLE")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.NAME_DISPONIBLE;
            }
            else
            {
                CallBackDatabaseType = CallBackDatabaseTypes.NAME_IN_USE;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Asks the server to ban the given account for banHours hours with the given reason.
    /// </summary>
    public static IEnumerator SetBanPlayerOnDatabase_Coroutine(string macAddress, string usernameIDShared, string password, string banReason, int banHours)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm SetBanPlayerOnDatabaseForm = new WWWForm();
        SetBanPlayerOnDatabaseForm.AddField("MacAddress_Unity", macAddress);
        SetBanPlayerOnDatabaseForm.AddField("UsernameIDShared_Unity", usernameIDShared);
        SetBanPlayerOnDatabaseForm.AddField("Password_Unity", password);
        SetBanPlayerOnDatabaseForm.AddField("BanReason_Unity", banReason);
        SetBanPlayerOnDatabaseForm.AddField("HoursOfBan_Unity", banHours);

        WWW SetBanPlayerOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setcurrentuserbanned.php", SetBanPlayerOnDatabaseForm);

        yield return SetBanPlayerOnDatabaseURL;

        isLoading = false;

        if (SetBanPlayerOnDatabaseURL.error == null)
        {
            // Any reply without a transport error closes the application; the body is not
            // inspected. In the editor, Application.Quit has no effect.
            Application.Quit();
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }

    }

    /// <summary>
    /// Loads menu messages for the current language setting. It uses responseMessagesWeb rather
    /// than CallBackDatabaseType to signal completion.
    /// </summary>
    public static IEnumerator GetMenuMessagesOnDatabase_Coroutine()
    {
        isLoading = true;
        // Cleared first, so a failed or empty reply leaves menuMessages null rather than stale.
        GameContext.menuMessages = null;
        responseMessagesWeb = false;

        WWWForm GetMenuMessagesOnDatabaseForm = new WWWForm();

        GetMenuMessagesOnDatabaseForm.AddField("Language_Unity", GameSettings.LanguageSettingType.ToString());

        WWW GetMenuMessagesOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getmenumessages.php", GetMenuMessagesOnDatabaseForm);

        yield return GetMenuMessagesOnDatabaseURL;

        isLoading = false;

        responseMessagesWeb = true;

        if (GetMenuMessagesOnDatabaseURL.error == null)
        {
            if (!string.IsNullOrEmpty(GetMenuMessagesOnDatabaseURL.text))
            {
                // The body is split on '@'; for example, "Hello@New map" yields two entries, and a
                // trailing '@' adds an empty last entry.
                GameContext.menuMessages = GetMenuMessagesOnDatabaseURL.text.Split('@');
            }
        }
    }

    /// <summary>
    /// Fetches in-game player information, such as avatars, for the given IDs string, which is sent
    /// exactly as the caller built it.
    /// </summary>
    public static IEnumerator GetPlayersInformationsInGameOnDatabase_Coroutine(string playersID)
    {
        // Cleared before the request, so callers can treat null as "not available" after a
        // NOT_FOUND reply or a failure.
        GameContext.playerInformationsInGameList = null;

        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;
        returnFromCheckPlayerOnDatabase = null;

        WWWForm GetAvatarsInGameOnDatabaseForm = new WWWForm();
        GetAvatarsInGameOnDatabaseForm.AddField("PlayersIDs_Unity", playersID);

        WWW GetAvatarsInGameOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getavatarsingame.php", GetAvatarsInGameOnDatabaseForm);

        yield return GetAvatarsInGameOnDatabaseURL;

        isLoading = false;

        if (GetAvatarsInGameOnDatabaseURL.error == null)
        {
            // AVATARS_RETURNED is set even when the body is NOT_FOUND; in that case the list stays
            // null, so callers must check it for null.
            CallBackDatabaseType = CallBackDatabaseTypes.AVATARS_RETURNED;

            if (GetAvatarsInGameOnDatabaseURL.text != "NOT_FOUND")
            {
                GameContext.playerInformationsInGameList = GetAvatarsInGameOnDatabaseURL.text.ToGetAvatarBase64List();
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Submits a message with a title and sender name. Only the exact reply REGISTRED counts as
    /// sent; any other body is reported as FAILED_TO_CONNECT, just like a transport error.
    /// </summary>
    public static IEnumerator SendMessageToUsOnDatabase_Coroutine(string playerWhoSentName, string titleMessage, string message)
    {
        isLoading = true;
        CallBackDatabaseType = CallBackDatabaseTypes.NONE;

        WWWForm sendMessageToUsOnDatabaseForm = new WWWForm();
        sendMessageToUsOnDatabaseForm.AddField("Name_Unity", playerWhoSentName);
        sendMessageToUsOnDatabaseForm.AddField("MessageTitle_Unity", titleMessage);
        sendMessageToUsOnDatabaseForm.AddField("MessageText_Unity", message);

        WWW sendMessageToUsOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/sendmessagetous.php", sendMessageToUsOnDatabaseForm);

        yield return sendMessageToUsOnDatabaseURL;

        isLoading = false;

        if (sendMessageToUsOnDatabaseURL.error == null)
        {
            if (sendMessageToUsOnDatabaseURL.text == "REGISTRED")
            {
                CallBackDatabaseType = CallBackDatabaseTypes.MESSAGE_SENT;
            }
            else
            {
                CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
            }
        }
        else
        {
            CallBackDatabaseType = CallBackDatabaseTypes.FAILED_TO_CONNECT;
        }
    }


    /// <summary>
    /// Loads game-wide startup information for the current language. It reports only through its
    /// own status field and leaves isLoading alone. ReadGlobalMessagesOnDatabase depends on the
    /// object it stores.
    /// </summary>
    public static IEnumerator GetInitialGameInformationsOnDatabase_Coroutine()
    {
        CallBackDatabaseGetInitialGameInformationsType = CallBackDatabaseGetInitialGameInformationsTypes.NONE;

        WWWForm GetInitialGameInformationsOnDatabaseForm = new WWWForm();
        GetInitialGameInformationsOnDatabaseForm.AddField("Language_Unity", GameSettings.LanguageSettingType.ToString());

        WWW GetInitialGameInformationsOnDatabasURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getinitialgameinformations.php", GetInitialGameInformationsOnDatabaseForm);

        yield return GetInitialGameInformationsOnDatabasURL;

        if (GetInitialGameInformationsOnDatabasURL.error == null)
        {
            // An empty body counts as RESPONSE_DATA_FAILED and leaves any previously stored
            // information in place.
            if (!string.IsNullOrEmpty(GetInitialGameInformationsOnDatabasURL.text))
            {
                GameContext.gameInitialInformationsDatabase = GetInitialGameInformationsOnDatabasURL.text.ToGetGameInitialGameInformations();

                CallBackDatabaseGetInitialGameInformationsType = CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_OK;
            }
            else
            {
                CallBackDatabaseGetInitialGameInformationsType = CallBackDatabaseGetInitialGameInformationsTypes.RESPONSE_DATA_FAILED;
            }
        }
        else
        {
            CallBackDatabaseGetInitialGameInformationsType = CallBackDatabaseGetInitialGameInformationsTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Reads how many players are looking for a game. The reply must be a plain integer body, such
    /// as "4".
    /// </summary>
    public static IEnumerator GetUsersLookingForAGameOnDatabase_Coroutine()
    {
        CallBackDatabaseGetUsersLookingForAGameType = CallBackDatabaseGetUsersLookingForAGameTypes.NONE;

        WWWForm GetUsersLookingForAGameOnDatabaseForm = new WWWForm();
        GetUsersLookingForAGameOnDatabaseForm.AddField("Language_Unity", GameSettings.LanguageSettingType.ToString());

        WWW GetUsersLookingForAGameOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/getuserslookingforagame.php", GetUsersLookingForAGameOnDatabaseForm);

        yield return GetUsersLookingForAGameOnDatabaseURL;

        if (GetUsersLookingForAGameOnDatabaseURL.error == null)
        {
            if (!string.IsNullOrEmpty(GetUsersLookingForAGameOnDatabaseURL.text))
            {
                // int.Parse throws on a non-numeric body; in a Unity coroutine that ends the
                // coroutine, leaving the status at NONE.
                GameContext.playersLookingForAGame = int.Parse(GetUsersLookingForAGameOnDatabaseURL.text);

                CallBackDatabaseGetUsersLookingForAGameType = CallBackDatabaseGetUsersLookingForAGameTypes.RESPONSE_DATA_OK;
            }
            else
            {
                // An empty reply is treated as zero players, but it is still flagged
                // RESPONSE_DATA_FAILED.
                GameContext.playersLookingForAGame = 0;

                CallBackDatabaseGetUsersLookingForAGameType = CallBackDatabaseGetUsersLookingForAGameTypes.RESPONSE_DATA_FAILED;
            }
        }
        else
        {
            CallBackDatabaseGetUsersLookingForAGameType = CallBackDatabaseGetUsersLookingForAGameTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Marks the player offline. The request starts when the WWW is constructed, and the method
    /// returns without waiting, so the outcome is never observed.
    /// </summary>
    public static void SetPlayerOfflineOnDatabase()
    {
        WWWForm SetPlayerOfflineOnDatabaseForm = new WWWForm();
        SetPlayerOfflineOnDatabaseForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        SetPlayerOfflineOnDatabaseForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));

        WWW SetPlayerOfflineOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/setcurrentuseroffline.php", SetPlayerOfflineOnDatabaseForm);
    }

    /// <summary>
    /// Starts the request that records the player's looking-for-a-game value as given, keyed by
    /// GameContext.id; no reply is read.
    /// </summary>
    public static void SetPlayerIsLookingForAGameOnDatabase(int isLookingForAGameValue)
    {
        WWWForm SetPlayerIsLookingForAGameOnDatabaseForm = new WWWForm();
        SetPlayerIsLookingForAGameOnDatabaseForm.AddField("UserID_Unity", GameContext.id);
        SetPlayerIsLookingForAGameOnDatabaseForm.AddField("IsLookingForAGame_Unity", isLookingForAGameValue);

        WWW SetPlayerIsLookingForAGameOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/managelookingforagame.php", SetPlayerIsLookingForAGameOnDatabaseForm);
    }

    /// <summary>
    /// Reports a gift-point event and reads back a total. The enum member name is sent as text,
    /// such as "ADVERTISEMENT", and a non-empty reply is parsed as the player's new gift-point
    /// count.
    /// </summary>
    public static IEnumerator ManageGiftPointsOnDatabase(GiftPointTypes GiftPointType)
    {
        CallBackManageGiftPointsOnDatabaseType = CallBackManageGiftPointsOnDatabaseTypes.NONE;

        WWWForm ManageGiftPointsForm = new WWWForm();
        ManageGiftPointsForm.AddField("UsernameIDShared_Unity", PlayerPrefs.GetString("UsernameIDShared_Unity"));
        ManageGiftPointsForm.AddField("Password_Unity", PlayerPrefs.GetString("Password_Unity"));
        
        ManageGiftPointsForm.AddField("GiftPointsType_Unity", GiftPointType.ToString());

        WWW ManageGiftPointsFormURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/managegiftpoints.php", ManageGiftPointsForm);

        yield return ManageGiftPointsFormURL;

        if (ManageGiftPointsFormURL.error == null)
        {
            if (!string.IsNullOrEmpty(ManageGiftPointsFormURL.text))
            {
                // The status is set to OK before parsing, so if int.Parse throws on a non-numeric
                // body, the status already reads OK while giftPoints keeps its old value.
                CallBackManageGiftPointsOnDatabaseType = CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_OK;
                
                GameContext.giftPoints = int.Parse(ManageGiftPointsFormURL.text);
            }
            else
            {
                CallBackManageGiftPointsOnDatabaseType = CallBackManageGiftPointsOnDatabaseTypes.RESPONSE_DATA_FAILED;
            }
        }
        else
        {
            CallBackManageGiftPointsOnDatabaseType = CallBackManageGiftPointsOnDatabaseTypes.FAILED_TO_CONNECT;
        }
    }

    /// <summary>
    /// Posts a chat line under the given display name without credentials. It starts the request
    /// and returns without waiting for a reply.
    /// </summary>
    public static void SendMessageGlobalChatOnDatabase(string nameToShow, string message)
    {
        WWWForm SendMessageGlobalChatOnDatabaseForm = new WWWForm();
        SendMessageGlobalChatOnDatabaseForm.AddField("Name_Unity", nameToShow);
        SendMessageGlobalChatOnDatabaseForm.AddField("Message_Unity", message);

        WWW MessageGlobalChatOnDatabaseURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/sendmessage.php", SendMessageGlobalChatOnDatabaseForm);
    }

    /// <summary>
    /// Reads global chat from a time base taken from the startup information.
    /// GetInitialGameInformationsOnDatabase_Coroutine must have stored that object first; otherwise
    /// the form line dereferences null before any request is sent.
    /// </summary>
    public static IEnumerator ReadGlobalMessagesOnDatabase()
    {
        CallBackReadGlobalMessagesOnDatabaseType = CallBackReadGlobalMessagesOnDatabaseTypes.NONE;

        WWWForm ReadGlobalMessagesFormForm = new WWWForm();
        ReadGlobalMessagesFormForm.AddField("TimeBaseToReadNextChatMessages_Unity", GameContext.gameInitialInformationsDatabase.Datetimebasetoreadnextchatmessages);

        WWW ReadGlobalMessagesFormURL = new WWW(serverDatabaseAddress + "/norveronewdatabase/readglobalmessages.php", ReadGlobalMessagesFormForm);

        yield return ReadGlobalMessagesFormURL;

        if (ReadGlobalMessagesFormURL.error == null)
        {
            // Any reply without a transport error counts as OK, including an empty body, and the
            // text is stored raw for other code to parse.
            CallBackReadGlobalMessagesOnDatabaseType = CallBackReadGlobalMessagesOnDatabaseTypes.RESPONSE_DATA_OK;

            GameContext.globalChatString = ReadGlobalMessagesFormURL.text;
        }
        else
        {
            CallBackReadGlobalMessagesOnDatabaseType = CallBackReadGlobalMessagesOnDatabaseTypes.FAILED_TO_CONNECT;
        }
    }
    #endregion

    #region Enumeradores
    /// <summary>
    /// Outcome codes for CallBackDatabaseType. NOT_FOUND is used by the item and ranking requests
    /// and USER_NOT_FOUND by the account-based ones, so callers must check the code that matches
    /// the request they started.
    /// </summary>
    public enum CallBackDatabaseTypes
    {
        NONE,
        USER_NOT_FOUND,
        USER_FOUND,
        NAME_DISPONIBLE,
        NAME_IN_USE,
        NOT_FOUND,
        ITEM_REGISTRED,
        FAILED_TO_CONNECT,
        AVATARS_RETURNED,
        MESSAGE_SENT,
        BESTPLAYERS_RETURNED
    };

    /// <summary>
    /// Status values for the initial-information request, with NONE meaning the request is in
    /// flight or has not been made.
    /// </summary>
    public enum CallBackDatabaseGetInitialGameInformationsTypes
    {
        NONE,
        RESPONSE_DATA_OK,
        RESPONSE_DATA_FAILED,
        FAILED_TO_CONNECT
    };

    /// <summary>
    /// Status values for the users-looking-for-a-game request.
    /// </summary>
    public enum CallBackDatabaseGetUsersLookingForAGameTypes
    {
        NONE,
        RESPONSE_DATA_OK,
        RESPONSE_DATA_FAILED,
        FAILED_TO_CONNECT
    };

    /// <summary>
    /// Gift-point events, sent to the server by member name, so renaming a member changes the text
    /// the server receives.
    /// </summary>
    public enum GiftPointTypes
    {
        SINGLEPLAYER_GAME,
        MULTIPLAYER_GAME,
        ADVERTISEMENT,
        PURCHASED_GIFT,
        GET_GIFT,
        CHECK_GIFT_POINTS
    };

    /// <summary>
    /// Status values for ManageGiftPointsOnDatabase.
    /// </summary>
    public enum CallBackManageGiftPointsOnDatabaseTypes
    {
        NONE,
        RESPONSE_DATA_OK,
        RESPONSE_DATA_FAILED,
        FAILED_TO_CONNECT
    };

    /// <summary>
    /// Status values for ReadGlobalMessagesOnDatabase.
    /// </summary>
    public enum CallBackReadGlobalMessagesOnDatabaseTypes
    {
        NONE,
        RESPONSE_DATA_OK,
        RESPONSE_DATA_FAILED,
        FAILED_TO_CONNECT
    };
    #endregion
}
