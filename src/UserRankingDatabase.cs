/// <summary>
/// Plain record of one ranking row: position, name, account creation time as a string, online flag,
/// avatar and play counters.
/// </summary>
public class UserRankingDatabase 
{
    public int Pos;
	public string Name;

    public string AccountCreateData;

    public bool Isonline;
    public string Avatar;

    public int Rounds;
    public int Wins;
    public int Level;
    public int Points;
    public int Powerupstake;
    public int Bombscreated;
    public int Disconnects;
}
