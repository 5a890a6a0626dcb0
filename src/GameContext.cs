/*
 * Holds process-wide game state in static fields: the selected bomb types, room settings for
 * creating a server, the user's profile, statistics, colors and items, and lists of database
 * types. Init restores the last room settings from PlayerPrefs and keeps the field defaults for
 * any key never saved. SaveCreateServerPreferences writes the same five values back.
 */
using System.Collections.Generic;
using UnityEngine;

public static class GameContext {

    public enum BombSelectedTypes{ BOMB_NORMAL, BOMB_REMOTE_CONTROLLED }
    [Space]
    [Header("Max Bombs")]
    public static BombSelectedTypes BombSelectedType;

    public enum BombAdditionalSelectedTypes { NONE, BOMB_MINE, BOMB_FLASHBANG }
    [Space]
    [Header("Use Mines")]
    public static BombAdditionalSelectedTypes MineSelectedType;

    public static int playersLookingForAGame;

    /// <summary>
    /// These defaults stay in effect when Init finds no saved preference.
    /// </summary>
    public static int maxPlayers = 1;
    public static int map = 0;
    public static float timeRound = 180;
    public static int maxPlayersSinglePlayer = 5;

    public static string roomName;
    public static string password;


    //USER CONFIG
    [Header("User")]
    public static bool isLoggedIn = false; //Verify login process
    public static bool isBanned = false;
    public static string banReason,unbanDate;
    public static string accountCreateData;
    public static string lastTimePlayedData;
    public static string avatarBase64Code;

    [Header("User Statistics")]
    public static int rounds;
    public static int wins;//vitórias
    public static int level;//level
    public static float points;//Soma de pontos = [((kills-disconects)*10)-morte]
    public static int powerupsTake = 0;//Quantidade de powerups pegadas
    public static int bombsCreated = 0;//Quantidade de bombas criadas
    public static int disconnects = 0;//Quantidade de desconexões que ele fez da partida antes do termino
    
    public static float giftPoints = 0;//Pontos que ganhou da Maquina de gift

    public static int id = 10000000;
    public static string name = "UNKNOW";
    public static string genre = "M";

    [Header("User Colors")]
    public static Color clothescolor = "0D0D0DFF".ToColor();
    public static Color skincolor = "A65127FF".ToColor();
    public static Color footandglovescolor = "FB0034FF".ToColor();
    public static Color logoColor = "FB0034FF".ToColor();

    [Header("User Powerups")]
    public static UserPowerupsDatabase userPowerupsDatabase;

    [Header("User Itens")]
    public static string lastHeadItemUsedID;
    public static string lastBombItemUsedID;
    public static string lastAdicionalBombItemUsedID;

    [Header("Configurações do Jogo providas do Banco de Dados")]
    public static GameInitialInformationsDatabase gameInitialInformationsDatabase = new GameInitialInformationsDatabase();

    public static string globalChatString = "Jogador1: Entrou no jogo\nJogador2: Entrou no jogo";
    public static string[] menuMessages;

    /// <summary>
    /// These lists start empty, while playerInformationsInGameList, powerupsPositionsInstantiate
    /// and menuMessages stay null until assigned.
    /// </summary>
    public static List<UserItensDatabase> userItens = new List<UserItensDatabase>();
    public static List<TopPlayersDatabase> topPlayersDatabase = new List<TopPlayersDatabase>();

    //RANKING LISTS
    [Header("Ranking List")]
    public static List<UserRankingDatabase> rankingListDatabase = new List<UserRankingDatabase>();

    [Header("Avatars In Game List")]
    public static List<PlayersInformationsInGame> playerInformationsInGameList;

    //Tutorial Info
    public static bool firstTimeInGameForAvatar = false;

    public static List<Vector3> powerupsPositionsInstantiate;

    public static void Init() {
        // Each key is read only if present, because the PlayerPrefs getters return a type default
        // for a missing key, and that default would overwrite the field defaults.
        if (PlayerPrefs.HasKey("LastRoomName")) {
            roomName = PlayerPrefs.GetString("LastRoomName");
        }

        if (PlayerPrefs.HasKey("LastMaxPlayers")) {
            maxPlayers = PlayerPrefs.GetInt("LastMaxPlayers");
        }

        if (PlayerPrefs.HasKey("LastMap")) {
            map = PlayerPrefs.GetInt("LastMap");
        }

        if (PlayerPrefs.HasKey("LastTimeRound")) {
            timeRound = PlayerPrefs.GetFloat("LastTimeRound");
        }

        if (PlayerPrefs.HasKey("LastPassword")) {
            password = PlayerPrefs.GetString("LastPassword");
        }
    }

    public static void SaveCreateServerPreferences() {
        // The key names must match those read in Init, so the next Init restores exactly these
        // values.
        PlayerPrefs.SetString("LastRoomName",roomName);
        PlayerPrefs.SetInt("LastMaxPlayers", maxPlayers);
        PlayerPrefs.SetInt("LastMap", map);
        PlayerPrefs.SetFloat("LastTimeRound", timeRound);
        PlayerPrefs.SetString("LastPassword", password);
    }
}
