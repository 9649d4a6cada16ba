/*
 * Counts whole seconds elapsed on the device since Start and adds them to server timestamps from
 * the caller to work out countdowns, the current server time and a value that refills at a fixed
 * interval. GetLocalTime counts from the first time it is ever called, and every instance shares
 * that point, so only differences between its results mean anything. Start must run after the
 * server time is synced. Until then the start time is 0, so elapsed time runs from the first
 * GetLocalTime call.
 */
using UnityEngine;
using System;

public class NSyncTimer
{
    private float starttime = 0;
    public NSyncTimer()
    {

    }

    private static long m_firstTime = 0;
    private static int m_serverTimeZoneSeconds = 0;

    public float StartTime
    {
        get { return starttime; }
        set { starttime = value; }
    }

    // 启动时需要同步服务器时间，同步后调用这个函数计时
    public void Start()
    {
        StartTime = GetLocalTime();
    }

    // 从同步开始到现在过去多少秒
    private int FromSyncToNow()
    {
        return (int)(GetLocalTime() - starttime);
    }

    public static int GetLocalTime()
    {
        if (m_firstTime == 0)
        {
            // DateTime.Ticks are 100 ns units, so dividing by 10,000,000 gives whole seconds.
            m_firstTime = System.DateTime.Now.Ticks / 10000000;
        }

        return (int)(System.DateTime.Now.Ticks / 10000000 - m_firstTime);
    }

    public static int ServerTimeZoneSeconds
    {
        get { return m_serverTimeZoneSeconds; }
        set { m_serverTimeZoneSeconds = value; }
    }

    // 获取倒计时剩余时间（每天刷新除外）,需要传入FullTime和当前时间（服务器时间+FromSyncToNow），返回以秒为单位的剩余时间
    // 用来倒计时以及判断时间为0
    public int FullResidueTime(int fullTime, int currentTime)
    {
        return fullTime - currentTime - FromSyncToNow();
    }

    // 获取倒计时剩余时间（每天刷新除外）,需要传入FullTime，返回以秒为单位的剩余时间
    // 用来倒计时以及判断时间为0
    public int FullTime(int fullTime)
    {
        return fullTime - FromSyncToNow();
    }

    // 获取倒计时剩余时间（每天刷新除外）,需要传入FullTime，返回以秒为单位的剩余时间
    // 用来倒计时以及判断时间为0
    public int FullGoldTime(int fullTime)
    {
        // -9 is passed through unchanged instead of counting down.
        int result = fullTime == -9 ? fullTime : fullTime - FromSyncToNow();
        return result;
    }

    // 获取倒计时剩余时间（每天刷新除外）,需要传入FullTime，返回以秒为单位的剩余时间
    // 用来倒计时以及判断时间为0
    public int FullRMBTime(int fullTime)
    {
        return fullTime - FromSyncToNow();
    }

    public int FullCompetitionTime(int fullTime)
    {
        return fullTime - FromSyncToNow();
    }

    // 获取当前服务器时间,需要传入currentTime
    public int NowServerTime(int currentTime)
    {
        return FromSyncToNow() + currentTime;
    }

   // 获取当前服务器时间,需要传入currentTime
    public DateTime NowServerDate(int currentTime)
    {
        return NUtils.GetDateTimeByTimestamps(currentTime);
    }

    // 获取当前倒计时剩余时间（每天刷新除外），需要传入FullTime，倒计时间隔和当前时间（服务器时间+FromSyncToNow）返回以秒为单位的剩余时间
    // 用来显示体力
    public int NowResidueTime(int fullTime, int currentTime, int cdtime)
    {
        // 当前剩余时间x秒
        int currentResidue = FullResidueTime(fullTime, currentTime);
        // 当前倒计时剩余n秒
        int residueToSecond = currentResidue % cdtime;
        return residueToSecond;
    }

    // 获取当前体力,需要传入完整时间、当前服务器时间、间隔时间、值上限值
    public int NowValue(int fulltime, int currenttime, int cdtime, int max)
    {
        // 当前剩余时间x秒
        int currentResidue = FullResidueTime(fulltime, currenttime);
        // Example: fulltime 1000, currenttime 700, no time elapsed, cdtime 60, max 10. The residue
        // is 300, so the value is 10 - 5 = 5 with no partial interval. A residue of 330 gives 10 -
        // 5 - 1 = 4.
        if (currentResidue <= 0)
        {
            return max;
        }
        // 根据当前剩余时间，计算当前体力
        int nowEnergy = max - currentResidue / cdtime;
        // 若倒计时有剩余时间，则体力 - 1
        if (NowResidueTime(fulltime, currenttime, cdtime) != 0)
        {
            nowEnergy--;
        }
        return nowEnergy;
    }

    // 判断时间段：用于判断是否在某个时间段内
    public int IsInTimerInterval(int currenttime, int time1, int time2)
    {
        int now = NowServerTime(currenttime);
        // Returns 0 inside the inclusive range time1..time2, -1 before it and 1 after it.
        if (now >= time1 && now <= time2)
        {
            return 0;
        }
        else if (now < time1)
        {
            return -1;
        }
        return 1;
    }

}
