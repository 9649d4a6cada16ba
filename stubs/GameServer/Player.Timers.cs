// Stand-in for the game server's day: the player's days are DaySeconds long (a real day unless
// --day-seconds says otherwise), the first starting at the player's first login; a login is told when
// the current day ends.
public partial class Player
{
    public int DaySeconds = 24 * 60 * 60;
    private int m_firstDayStart = 0;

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
