// Stand-in for the game server's day: the player's days are DaySeconds long (a real day unless
// --day-seconds says otherwise), the first starting at the player's first login or first day's count; a
// login is told when the current day ends.
public partial class Player
{
    public int DaySeconds = 24 * 60 * 60;
    private int m_firstDayStart = 0;

    // The player's day now, counted from the first day's start.
    private int Day()
    {
        if (m_firstDayStart == 0)
        {
            m_firstDayStart = NowSeconds();
        }
        return (NowSeconds() - m_firstDayStart) / DaySeconds;
    }

    private int DayEnd()
    {
        int now = NowSeconds();
        if (m_firstDayStart == 0)
        {
            m_firstDayStart = now;
        }
        int end = m_firstDayStart + ((now - m_firstDayStart) / DaySeconds + 1) * DaySeconds;
        System.Console.WriteLine("GameServer: the day ends in " + (end - now) + " s");
        return end;
    }
}
