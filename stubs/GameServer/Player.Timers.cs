// Stand-in for the game server's day: the player's days are DaySeconds long (a real day unless
// --day-seconds says otherwise), the first starting at the player's first login; a login is told when
// the current day ends, and the day's end starts each daily count again.
using System.Collections.Generic;

public partial class Player
{
    public int DaySeconds = 24 * 60 * 60;
    private int m_firstDayStart = 0;
    // The day the daily counts are of.
    private int m_countsDay = 0;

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

    // The player's day: the days since the first login's (0 until then).
    private int Today()
    {
        return m_firstDayStart == 0 ? 0 : (NowSeconds() - m_firstDayStart) / DaySeconds;
    }

    /// <summary>
    /// Once a day has ended since the last request, each daily count starts again.
    /// </summary>
    public void StartDay()
    {
        lock (m_lock)
        {
            if (Today() == m_countsDay) return;
            m_countsDay = Today();
            m_wishingWellUses.Clear();
            m_buyGoldCount = 0;
            m_buyHeartCount = 0;
            m_buySkillPointCount = 0;
            m_shopRefreshCount = 0;
            m_vipDailyAwardLevel = -1;
            m_costHearts = 0;
            m_vipShopAsked = false;
            m_lottoFreeTaken = 0;
            m_limitedFreeDraws.Clear();
            m_nightmareDailyCount = 0;
            foreach (int levelId in new List<int>(m_levels.Keys))
            {
                m_levels[levelId] = m_levels[levelId].ToBuilder().SetDailyCount(0).SetDailyBuyCount(0).Build();
            }
            System.Array.Clear(m_practiceCounts, 0, m_practiceCounts.Length);
            m_becomePlays.Clear();
            m_becomeBuys.Clear();
            m_competitionedNum = 0;
            m_competitionFreshCount = 0;
            m_competitionBuyCount = 0;
            m_apvpNum = 0;
            m_apvpFreshCount = 0;
            m_chatSendCount = 0;
            m_donateExpToday = 0;
            foreach (int id in new List<int>(m_taskCounts.Keys))
            {
                if (Column(ActivityTable(), id, "SUB_TYPE") == 1) m_taskCounts.Remove(id);
            }
            System.Console.WriteLine("GameServer: day " + m_countsDay + " begins: the daily counts start again");
        }
    }
}
