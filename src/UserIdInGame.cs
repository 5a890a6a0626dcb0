/// <summary>
/// Plain holder for a single integer user id, with no behavior.
/// </summary>
public class UserIdInGame
{
    public int id;
}
