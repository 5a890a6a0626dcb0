/// <summary>
/// What the database holds of one player of an online round: the avatar and the power-up rounds left.
/// </summary>
public class PlayersInformationsInGame
{
    public int PlayerId;
    public string AvatarBase64;
    public int SpeedCount;
    public int Explosionrangecount;
    public int Maxbombscount;
    public int Cankickbombcount;
    public int Canpushbombcount;
    public int Ignoreconfusepowerupcount;
    public int Ignoreflashbangcount;
}
