/// <summary>
/// Holds a user's per-powerup integer counts and returns the one that matches a requested powerup
/// kind through GetPowerupRoundsRemaining.
/// </summary>
public class UserPowerupsDatabase
{
	public int Speedcount;
    public int Explosionrangecount;
    public int Maxbombscount;
    public int Cankickbombcount;
    public int Canpushbombcount;
    public int Ignoreconfusepowerupcount;
    public int Ignoreflashbangcount;

    /// <summary>
    /// There is one member per count field, in the same order, and the lookup method pairs them
    /// case by case.
    /// </summary>
    public enum GetPowerupRemainingTypes
    {
        SPEED,
        EXPLOSION_RANGE,
        MAX_BOMBS,
        KICK_BOMB,
        PUSH_BOMB,
        IGNORE_CONFUSE,
        IGNORE_FLASHBANG
    }

    /// <summary>
    /// Returns the field that matches the kind; for example, SPEED with Speedcount set to 3 gives
    /// 3.
    /// </summary>
    public int GetPowerupRoundsRemaining(GetPowerupRemainingTypes getPowerupRemainingType)
    {
        // Stays 0 for a value outside the seven named members, such as an integer cast to this
        // enum, because the switch has no default case.
        int count = 0;

        switch(getPowerupRemainingType)
        {
            case GetPowerupRemainingTypes.SPEED:
                {
                    count = Speedcount;
                    break;
                }
            case GetPowerupRemainingTypes.EXPLOSION_RANGE:
                {
                    count = Explosionrangecount;
                    break;
                }
            case GetPowerupRemainingTypes.MAX_BOMBS:
                {
                    count = Maxbombscount;
                    break;
                }
            case GetPowerupRemainingTypes.KICK_BOMB:
                {
                    count = Cankickbombcount;
                    break;
                }
            case GetPowerupRemainingTypes.PUSH_BOMB:
                {
                    count = Canpushbombcount;
                    break;
                }
            case GetPowerupRemainingTypes.IGNORE_CONFUSE:
                {
                    count = Ignoreconfusepowerupcount;
                    break;
                }
            case GetPowerupRemainingTypes.IGNORE_FLASHBANG:
                {
                    count = Ignoreflashbangcount;
                    break;
                }
        }

        return count;
    }
}
