/// <summary>
/// Plain record of one user's profile with no behavior. It holds the name and ban fields, account
/// and last-played times kept as strings, an online flag, an avatar, play counters, a float gift
/// points value and appearance colors.
/// </summary>
public class UserInfoDatabase
{
	public int Id;
	
	public string Name;
    public string IsBanned;
    public string BanReason;
    public string UnbanDate;

    public string AccountCreateData;
    public string LastTimePlayedData;

    public string Genre;
    public bool IsOnline;
    public string Avatar;

    public int Rounds;
    public int Wins;
    public int Level;
    public int Points;
    public int Powerupstake;
    public int Bombscreated;
    public int Disconnects;
    public float Giftpoints;

    public string Clothescolor;
    public string Skincolor;
    public string Footandglovescolor;
    public string Logocolor;
}
