/*
 * Reports menu, connection, round and purchase events to Unity Analytics as custom events. Every
 * sending method follows one pattern: pick an AppEventsTypes member, use its name as the event
 * name, fill a string-keyed parameter dictionary (in most methods the device MAC address from
 * ExtensionMethods plus player fields read from GameContext), then call Analytics.CustomEvent.
 * Most methods also store the chosen member in the shared static AppEventsType field. Each body
 * sits in a try block with an empty catch, so any exception while gathering values or sending
 * drops that event silently and never reaches the caller.
 */
using UnityEngine;
using UnityEngine.Advertisements;
using UnityEngine.SceneManagement;
using System.Collections.Generic;
using UnityEngine.Analytics;

public static class AnalyticsManager  
{

	/// <summary>
	/// Overwritten just before each send, so afterwards it holds the type of the latest event;
	/// OnClickButtonsMenus is the exception and never writes it.
	/// </summary>
	public static AppEventsTypes AppEventsType;

	/// <summary>
	/// Members carry explicit numbers, but this class only sends their names: ToString() yields the
	/// member name, which becomes the event name, so renaming a member changes what gets recorded.
	/// </summary>
	public enum AppEventsTypes
	{
		APP_STARTED_EVENT                   = 0,	
		APP_SEND_USER_PARAMETERS_EVENT      = 1,
		APP_CLOSED_EVENT                     = 2,
		START_SINGLEPLAYER_ROOM              = 3,
		START_MULTIPLAYER_ROOM               = 4,
		SEARCH_MULTIPLAYER_ROOM              = 5,
		CONNECT_MULTIPLAYER_ROOM             = 6,
		ON_FAILED_TO_CONNECT                 = 7,
		ON_CONNECTED                         = 8,
		ON_CLICK_EXIT                        = 9,
		ON_CLICK_SETTINGS                    = 10,
		ON_CLICK_AVATAR                      = 11,
		ON_CLICK_RANKING                     = 12,
		CLICK_TOP_PLAYERS                    = 13,
		ON_CLICK_TIPS                        = 14,
		ON_CLICK_SEND_MESSAGE_TO_US          = 15,
		ON_CLICK_PLAYGAME                    = 16,
		ON_CLICK_SINGLEPLAYER                = 17,
		ON_CLICK_MULTIPLAYER_CREATE          = 18,
		ON_CLICK_MULTIPLAYER_SEARCH          = 19,
		CANCEL_EXIT                          = 20,
		CANCEL_SETTINGS                      = 21,
		CANCEL_AVATAR                        = 22,
		CANCEL_RANKING                       = 23,
		CANCEL_TOP_PLAYERS                   = 24,
		CANCEL_TIPS                          = 25,
		CANCEL_SEND_MESSAGE_TO_US            = 26,
		CANCEL_PLAYGAME                      = 27,
		CANCEL_RECONNECT                     = 28,
		CANCEL_RETURN_TO_MENU                = 29,
		CONFIRM_EXIT                         = 30,
		CONFIRM_AVATAR                       = 31,
		CONFIRM_PLAYGAME                     = 32,
		CANCEL_SINGLEPLAYER                  = 33,
		CONFIRM_MULTIPLAYER                  = 34,
		CONFIRM_CREATE_ROOM                  = 35,
		CONFIRM_FIND_ROOM                    = 36,
		CONFIRM_RECONNECT                    = 37,
		CONFIRM_RETURN_TO_MENU               = 38,
		TRY_PURCHASE_ITEM                    = 39,
		PURCHASE_ITEM_SUCEFULL               = 40,
		ONLINE_ROUND_STARTED_STATISTICS      = 41,
		ONLINE_DISCONNECT_FROM_ROUND         = 42,
		OPEN_RETURN_TO_MENU_SINGLE_PLAYER    = 43,
		RESTART_SINGLEPLAYER_ROUND           = 44,
		RETURN_TO_MENU_SINGLEPLAYER_ROUND    = 45,
		SEND_PLAYER_STATISTICS_TO_DATABASE   = 46,
		ON_CLICK_SHARE                       = 47,
		ON_CLICK_OUR_GAMES                   = 48,
	}

	public static void SendStartAppData()
	{
		try
		{
			AppEventsType=AppEventsTypes.APP_STARTED_EVENT;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			// GetMacAddress runs inside the try, so if it throws the whole event is skipped rather
			// than sent without the address.
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Sends two CustomEvent calls under the same event name: the first with account and ban
	/// fields, the second with gameplay counters. MAC_ADDRESS, ID and NAME are the fields both
	/// payloads have in common.
	/// </summary>
	public static void SendUserParameters()
	{
		try
		{
			AppEventsType=AppEventsTypes.APP_SEND_USER_PARAMETERS_EVENT;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("ID",GameContext.id);
			parameters.Add("NAME",GameContext.name);
			// Converted with ToString(), so the value is sent as text.
			parameters.Add("ISBANNED",GameContext.isBanned.ToString());
			parameters.Add("BAN_REASON",GameContext.banReason);
			parameters.Add("UNBAN_DATE",GameContext.unbanDate);
			parameters.Add("ACCOUNT_CREATED_DATA",GameContext.accountCreateData);
			parameters.Add("LAST_TIME_PLAYED",GameContext.lastTimePlayedData);
			Analytics.CustomEvent(event_name, parameters);
			// A fresh dictionary is needed here: calling Add again on the first one for
			// MAC_ADDRESS, ID or NAME would throw on the duplicate key, and the catch would drop
			// the second event.
			parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("ID",GameContext.id);
			parameters.Add("NAME",GameContext.name);
			parameters.Add("ROUNDS",GameContext.rounds.ToString());
			parameters.Add("WINS",GameContext.wins.ToString());
			parameters.Add("POINTS",GameContext.points.ToString());
			parameters.Add("LEVEL",GameContext.level.ToString());
			parameters.Add("BOMBS_CREATED",GameContext.bombsCreated.ToString());
			parameters.Add("POWERUPS_TAKE",GameContext.powerupsTake.ToString());
			parameters.Add("DISCONNECTS",GameContext.disconnects.ToString());

			// If this second send throws, the first event has already gone out, so the two halves
			// do not arrive as a pair.
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	public static void SendCloseAppData()
	{
		try
		{
			AppEventsType=AppEventsTypes.APP_CLOSED_EVENT;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// ias is sent as an int while most values in this class are strings; the map comes from the
	/// caller, whereas the single-player round methods below read the active scene name.
	/// </summary>
	public static void StartSinglePlayerGame(string map, int ias)
	{
		try
		{
			AppEventsType=AppEventsTypes.START_SINGLEPLAYER_ROOM;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAP",map);
			parameters.Add("IAS",ias);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	public static void StartMultiplayerRoom(string roomName, string maxPlayers, string map)
	{
		try
		{
			AppEventsType=AppEventsTypes.START_MULTIPLAYER_ROOM;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("ROOM_NAME",roomName);
			parameters.Add("ROOM_MAX_PLAYERS",maxPlayers);
			parameters.Add("MAP",map);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// All room details, ping and the password flag included, are caller-supplied strings passed
	/// through unparsed; the map key here is ROOM_MAP, not MAP as in StartMultiplayerRoom.
	/// </summary>
	public static void ConnectMultiplayerRoom(string roomName, string players, string map, string ping, string passwordProtected)
	{
		try
		{
			AppEventsType=AppEventsTypes.CONNECT_MULTIPLAYER_ROOM;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("ROOM_NAME",roomName);
			parameters.Add("ROOM_PLAYERS",players);
			parameters.Add("ROOM_MAP",map);
			parameters.Add("ROOM_PING",ping);
			parameters.Add("ROOM_PASSWORD",passwordProtected);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	public static void OnFailedToConnect(string connectionError)
	{
		try
		{
			AppEventsType=AppEventsTypes.ON_FAILED_TO_CONNECT;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("CONNECTION_ERROR",connectionError);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	public static void OnConnected()
	{
		try
		{
			AppEventsType=AppEventsTypes.ON_CONNECTED;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			// CONNECTED is always the literal text TRUE.
			parameters.Add("CONNECTED","TRUE");
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// The parameter AppEventsType shadows the static field of the same name, so the field stays
	/// untouched and the caller's member serves as both event name and CLICKED value; passing
	/// CANCEL_TIPS sends event CANCEL_TIPS with CLICKED = CANCEL_TIPS.
	/// </summary>
	public static void OnClickButtonsMenus(AppEventsTypes AppEventsType)
	{
		try
		{
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("CLICKED",AppEventsType.ToString());
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	/// <summary>
	/// The success event below repeats these four item keys and adds PLAYER_ID and
	/// GOOGLE_TRANSACTION_ID, so an attempt and its success share ITEM_ID, ITEM_NAME, ITEM_TYPE and
	/// ITEM_UNLOCK_TYPE.
	/// </summary>
	public static void OnTryBuySomeItem(string itemID, string itemName, string itemType,string UnlockType)
	{
		try
		{
			AppEventsType=AppEventsTypes.TRY_PURCHASE_ITEM;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("ITEM_ID",itemID);
			parameters.Add("ITEM_NAME",itemName);
			parameters.Add("ITEM_TYPE",itemType);
			parameters.Add("ITEM_UNLOCK_TYPE",UnlockType);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	public static void OnItemPurchasedSucefull(string googleTransactionID, string itemID, string itemName, string itemType,string UnlockType)
	{
		try
		{
			AppEventsType=AppEventsTypes.PURCHASE_ITEM_SUCEFULL;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("GOOGLE_TRANSACTION_ID",googleTransactionID);
			parameters.Add("ITEM_ID",itemID);
			parameters.Add("ITEM_NAME",itemName);
			parameters.Add("ITEM_TYPE",itemType);
			parameters.Add("ITEM_UNLOCK_TYPE",UnlockType);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Builds one text block listing each player, then sends it with the host name and player
	/// count; unlike the other methods, no MAC address or GameContext field is included.
	/// </summary>
	public static void OnlineRoundStartedStatistics(string hostPlayerName, string totaPlayers, List<PlayerParameters> playersParameters)
	{
		try
		{
			// Starts as null; in C# concatenating null with a string treats it as empty, so the
			// first iteration works.
			string playersConnectedParameters=null;
			for(int i=0; i<playersParameters.Count; i++)
			{
				// Each entry is wrapped in newlines, so players (1, A, 3) and (2, B, 5) give
				// "\nID: 1 NAME: A LEVEL: 3\n\nID: 2 NAME: B LEVEL: 5\n".
				playersConnectedParameters=playersConnectedParameters+"\nID: "+playersParameters[i].PlayerID+" NAME: "+playersParameters[i].PlayerName+" LEVEL: "+playersParameters[i].PlayerLevel+"\n";
			}
			// Removes only the final newline, keeping the leading one and the blank line between
			// entries. With an empty list the string is still null, so Length throws and the catch
			// drops the event; a null list fails the same way at Count.
			playersConnectedParameters=playersConnectedParameters.Remove(playersConnectedParameters.Length-1);
			
			AppEventsType=AppEventsTypes.ONLINE_ROUND_STARTED_STATISTICS;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("HOST_PLAYER_NAME",hostPlayerName);
			parameters.Add("TOTAL_PLAYERS",totaPlayers);
			parameters.Add("PLAYERS_CONNECTED_PARAMETERS",playersConnectedParameters);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	public static void OnlineDisconnectFromTheRound()
	{
		try
		{
			AppEventsType=AppEventsTypes.ONLINE_DISCONNECT_FROM_ROUND;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	/// <summary>
	/// MAP is the name of whichever scene is active at the call, so this must run before any scene
	/// change to report the round's map; the same holds for the two methods below.
	/// </summary>
	public static void OpenReturnToMenuBackground(bool playerWon)
	{
		try
		{
			AppEventsType=AppEventsTypes.OPEN_RETURN_TO_MENU_SINGLE_PLAYER;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("PLAYER_WON",playerWon.ToString());
			parameters.Add("MAP",SceneManager.GetActiveScene().name);
			Analytics.CustomEvent(event_name, parameters); 
		}
		catch
		{
		}
	}
	
	public static void RestartSinglePlayer()
	{
		try
		{
			AppEventsType=AppEventsTypes.RESTART_SINGLEPLAYER_ROUND;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAP",SceneManager.GetActiveScene().name);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
	
	/// <summary>
	/// Same payload as RestartSinglePlayer; only the event name tells the two apart.
	/// </summary>
	public static void ReturnToMenuSinglePlayer()
	{
		try
		{
			AppEventsType=AppEventsTypes.RETURN_TO_MENU_SINGLEPLAYER_ROUND;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("MAP",SceneManager.GetActiveScene().name); 
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	public static void ClickTopPlayersButton()
	{
		try
		{
			AppEventsType=AppEventsTypes.CLICK_TOP_PLAYERS;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	public static void CancelTopPlayersButton(string player1Infos, string player2Infos, string player3Infos)
	{
		try
		{
			AppEventsType=AppEventsTypes.CANCEL_TOP_PLAYERS;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			// Joins the three entries with single spaces, e.g. "A B C"; a null entry becomes empty
			// text, so a null second entry gives "A  C".
			parameters.Add("TOP_PLAYERS_INFOS",player1Infos+" "+player2Infos+" "+player3Infos);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}

	/// <summary>
	/// Sends the seven counters as ints, whereas SendUserParameters sends the GameContext counters
	/// as strings; the only effect of this method is the analytics event.
	/// </summary>
	public static void SetPlayerStatisticsOnDatabase(int roundsToSend, int winsToSend, int levelToSend, 
	                                                            int pointsToSend, int powerupsTakeToSend,
	                                                            int bombsCreatedToSend, int disconnectsToSend)
	{
		try
		{
			AppEventsType=AppEventsTypes.SEND_PLAYER_STATISTICS_TO_DATABASE;
			string event_name=AppEventsType.ToString();
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("PLAYER_ID",GameContext.id);
			parameters.Add("MAC_ADDRESS",ExtensionMethods.GetMacAddress());
			parameters.Add("NAME",GameContext.name);
			parameters.Add("ROUNDS",roundsToSend);
			parameters.Add("WINS",winsToSend);
			parameters.Add("LEVEL",levelToSend);
			parameters.Add("POINTS",pointsToSend);
			parameters.Add("POWERUPS_TAKE",powerupsTakeToSend);
			parameters.Add("BOMBS_CREATED",bombsCreatedToSend);
			parameters.Add("DISCONNECTS",disconnectsToSend);
			Analytics.CustomEvent(event_name, parameters);
		}
		catch
		{
		}
	}
}
