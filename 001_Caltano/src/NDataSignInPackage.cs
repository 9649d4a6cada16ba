/*
 * Holds the monthly sign-in state sent by the server and derives display values from the server
 * clock. ServerDate converts NGlobal.MGame.ServerTime() on every read. CheckMonth zeroes the day
 * and sign counters when the month changes. MonthRegisterData takes the current month's reward IDs
 * from the NGlobal.SysMonthRgister table.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NDataSignInPackage : NDataPackage
{
    //服务器返回的领取数据
    public List<int> SignInRewardIDs = new List<int>();
    
    //服务器每个月初返回的数据
    public int DataMonth { get; set; }
    public int SignInDays { get; set; }
    public int SignTimes { get; set; }
    public int SignInAll { get; set; }
    public DateTime ServerDate
    {
        get { return NUtils.GetDateTimeByTimestamps(NGlobal.MGame.ServerTime()); }
    }

    //判断当天的签到与补签的情况
    public int TodayDay
    {
        get 
        {
            // Reads the counters from NGlobal.MGame.SignInPackage, not from this instance;
            // SignInDays 4 with SignTimes 0 gives 5, with SignTimes 1 it stays 4.
            int day = NGlobal.MGame.SignInPackage.SignInDays;

            int signTimes = NGlobal.MGame.SignInPackage.SignTimes;
            int sign = day;
            if (signTimes == 0)
            {
                sign = day + 1;
            }

            return sign;
        }
    }

    //根据服务器时间判断当前月份有多少天并返回数据
    public List<int> MonthRegisterData()
    {
        //计算月份的天数
        DateTime now = ServerDate;
        int DaysInMonth = DateTime.DaysInMonth(now.Year, now.Month);

        //从表里读取月份签到数据
        List<int> RegisterData = new List<int>();
        for (int i = 0; i < NGlobal.SysMonthRgister.ElementList.Count; i++ )
        {
            NSysMonthRegister curData = NGlobal.SysMonthRgister.ElementList[i];
            if (curData.AwardYear == now.Year && curData.AwardMonth == now.Month)
            {
                // Keeps the earliest matching rows in table order up to the day count, so a 30-day
                // month ignores a 31st matching row.
                if (RegisterData.Count < DaysInMonth)
                {
                    RegisterData.Add(curData.ID);
                }
            }
        }

        return RegisterData;
    }

    public void CheckMonth()
    {
        DateTime now = ServerDate;
        // Only the month number is compared; SignInAll and SignInRewardIDs are left unchanged.
        if (now.Month != DataMonth)
        {
            SignInDays = 0;
            SignTimes = 0;
            DataMonth = now.Month;
        }
    }
}
