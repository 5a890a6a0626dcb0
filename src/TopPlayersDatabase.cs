/// <summary>
/// Plain record for one top-players entry: position, points, name, and appearance values held as
/// strings.
/// </summary>
public class TopPlayersDatabase
{
    public int Pos;
    public string Genre;
    public int Points;
    public string Name;
    public string Clothescolor;
    public string Skincolor;
    public string Footandglovescolor;
    public string Logocolor;
    public string Lastitemheadused;
}
