/// <summary>
/// Holds start-up game information as public fields; the gift points, global-message delay,
/// multiplayer round points and round times keep the defaults shown unless a caller overwrites
/// them.
/// </summary>
public class GameInitialInformationsDatabase {
    public string Gameversion;
    public int Playersonline;
    public string Warningmsg;
    public string Datetimebasetoreadnextchatmessages;
    public bool Showunityadsunregistredmembers;
    public int Giftpointssingleplayerround = 1;
    public int Giftpointsmultiplayerround = 2;
    public int Giftpointsadvertisement = 5;
    public int Delayupdateglobalmessages = 1;
    public int Roundpointsmultiplayer = 1;
    public float TimeRoundNormalMaps = 150;
    public float TimeRoundShortMaps = 120;
}
