/*
 * Holds one player's position on the guild battle map as a protobuf GuildBattlePlayerPosition and
 * derives names, side, icon and progress from it. AddMoveInfo must run first, because it sets the
 * message and the name keys that every other member reads. The message is immutable, so
 * MoveToFort, ArriveFort, AddEventMove and SpeedUp each copy it into a builder, change state,
 * point or move fields, and store the rebuilt message. State 2 means moving, and the move's
 * millisecond start and end timestamps drive GetMovePercent.
 */
using UnityEngine;
using Google.ProtocolBuffers;

using com.norbelio.common.proto.client;

public class GuildBusInfo
{
    /// <summary>
    /// Null until AddMoveInfo runs, and every getter and state change dereferences it.
    /// </summary>
    public com.norbelio.common.proto.client.GuildBattlePlayerPosition moveInfo;
    public string busName;
    public string uniqueName;

    public bool isAnimy = true;
    /// <summary>
    /// Starts at 1000, but GetGuildFightingPowerIcon overwrites it on each call with the local
    /// player's total team fight number.
    /// </summary>
    public int power = 1000;

    public GuildBusInfo()
    {
    }


    public void AddMoveInfo(com.norbelio.common.proto.client.GuildBattlePlayerPosition moveinfo)
    {
        moveInfo = moveinfo;
        // Joins zone, guild and user ids, so zone 3, guild 45 and user 678 give "3-45-678".
        busName = string.Format("{0}-{1}-{2}", moveInfo.UserInfo.ZoneId, moveInfo.UserInfo.GuildId , moveInfo.UserInfo.UserId);
        // Zone and user id are joined with a separator, so zone 1 user 23 and zone 12 user 3 stay
        // distinct.
        uniqueName = string.Format("{0}-{1}", moveInfo.UserInfo.ZoneId, moveInfo.UserInfo.UserId);
    }

    public void AddEventMove(com.norbelio.common.proto.client.GuildBattleEventMove eventMoveInfo)
    {
        var buildertemp = moveInfo.ToBuilder();
        // The bus becomes moving, and the event's move info replaces the old one whole, timestamps
        // and endpoints included.
        buildertemp.SetState(2);
        buildertemp.SetMoveInfo(eventMoveInfo);
        moveInfo = buildertemp.Build();
    }

    public void SpeedUp( int seconds)
    {
        if (!IsMoving())
            return;

        // Seconds are scaled by 1000 to match the millisecond timestamps.
        var serverTime = NGlobal.MGame.ServerTime();
        long timenow = serverTime * 1000L;
        // If the cut reaches past now, the bus arrives at once; otherwise the end is moved
        // earlier. With end 130000 ms and now 100000 ms, 20 seconds gives a new end of 110000,
        // while 40 seconds gives 90000, which is past now, so the bus arrives.
        if (timenow > moveInfo.MoveInfo.EndTimeStamp - seconds * 1000)
        {
            // 直接到点
            var builderyz = moveInfo.ToBuilder();
            builderyz.SetPointId(moveInfo.MoveInfo.EndPointId);
            builderyz.SetState(1);
            moveInfo = builderyz.Build();
        }
        else
        {
            // 设置剩余时间
            var builderxc = moveInfo.ToBuilder();
            var mbuildercx = moveInfo.MoveInfo.ToBuilder();
            mbuildercx.SetEndTimeStamp(moveInfo.MoveInfo.EndTimeStamp - seconds * 1000);
            moveInfo = builderxc.SetMoveInfo(mbuildercx).Build();
        }
    }

    public string GetUniqueName()
    {
        return uniqueName;
    }

    public string GetBusName()
    {
        return busName;
    }

    public com.norbelio.common.proto.client.UniqueUserInfo GetUserInfo()
    {
        return moveInfo.UserInfo;
    }
    public bool IsMySide()
    {
        // Same side means the same zone and guild as the local player; the user id is not
        // compared, so the player's own bus counts too.
        return moveInfo.UserInfo.ZoneId == NGlobal.MGame.ZoneID && moveInfo.UserInfo.GuildId == NGlobal.MGame.playerInfo.GuildId;
    }

    public bool IsMe()
    {
        return moveInfo.UserInfo.ZoneId == NGlobal.MGame.ZoneID && moveInfo.UserInfo.GuildId == NGlobal.MGame.playerInfo.GuildId && moveInfo.UserInfo.UserId == NGlobal.MGame.playerInfo.UserId;
    }

    public string GetGuildFightingPowerIcon()
    {
        int[] guildpowertemp = NGlobal.SysConfig.GetIntArrayValue("GuildFightingPower");

        int currentnumber = 0;
        power = NGlobal.MGame.FightPlayerPackage.GetAllTeamFightNumber(NGlobal.MGame.FightPlayerPackage.SelfVipLevel);

        // currentnumber becomes the 1-based index of the first threshold that power meets.
        // Thresholds {5000, 3000, 1000} and power 3500 give 2, so the icon ends in "02".
        for (int i = 0; i < guildpowertemp.Length; i++)
        {
            if (power >= guildpowertemp[i])
            {
                currentnumber = i + 1;
                break;
            }
        }

        // Power below every threshold, or an empty array, falls back to tier 1.
        if (currentnumber == 0)
            currentnumber = 1;

        if (IsMySide() )
        {
            if (IsMe())
            {
                return "ghz_wfr0" + currentnumber.ToString();
            }
            else
            {
                return "ghz_lfr0" + currentnumber.ToString();
            }
        }
        else
        {
            return "ghz_hfr0" + currentnumber.ToString();
        }
    }

    // State values as SetState writes them: 1 parked at a fort, 2 moving.
    public static class MoveState
    {
        public const int IDLE = 1;
    }

    public int GetMoveState()
    {
        return moveInfo.State;
    }

    public bool IsMoving()
    {
        // MoveToFort and AddEventMove write state 2, and SpeedUp acts only while this returns
        // true.
        return GetMoveState() == 2;
    }

    public int GetFortId()
    {
        return moveInfo.PointId;
    }

    public int GetFromFortId()
    {
        return moveInfo.MoveInfo.FromPointId;
    }

    public int GetEndFortId()
    {
        return moveInfo.MoveInfo.EndPointId;
    }

    public void MoveToFort(int target)
    {
        // PointID變爲-1
        var buildertemp = moveInfo.ToBuilder();
        buildertemp.SetPointId(-1);

        // 移動中狀態
        buildertemp.SetState(2);

        // 出發點和結束點
        var buildertemp1 = moveInfo.MoveInfo.ToBuilder();
        // Read from moveInfo rather than the builder, so it is the fort being left; the start and
        // end timestamps keep their old values.
        buildertemp1.SetFromPointId(moveInfo.PointId);
        buildertemp1.SetEndPointId(target);
        buildertemp.SetMoveInfo(buildertemp1);
        moveInfo = buildertemp.Build();
    }

    public void ArriveFort(int target)
    {
        var buildertemp = moveInfo.ToBuilder();
        buildertemp.SetPointId(target);
        buildertemp.SetState(1);

        var buildertemp1 = moveInfo.MoveInfo.ToBuilder();
        buildertemp1.SetFromPointId(-1);
        buildertemp1.SetEndPointId(-1);

        buildertemp.SetMoveInfo(buildertemp1);
        moveInfo = buildertemp.Build();
    }

    public float GetMovePercent()
    {
        float ret = 0.0f;

        var serverTime = NGlobal.MGame.ServerTime();
        long timenow = serverTime * 1000L;

        NDebug.Log(string.Format("GetMovePercent {0} {1} {2}", timenow, moveInfo.MoveInfo.StartTimeStamp, moveInfo.MoveInfo.EndTimeStamp));
        
        // Elapsed time over total duration, made float before the divide: start 100000, end 130000
        // and now 115000 give 0.5.
        ret = (timenow - moveInfo.MoveInfo.StartTimeStamp) * 1.0f / (moveInfo.MoveInfo.EndTimeStamp - moveInfo.MoveInfo.StartTimeStamp);
        // Clamping keeps a bus before its start or past its end at an endpoint.
        ret = Mathf.Max(0.0f, ret);
        ret = Mathf.Min(1.0f, ret);

        return ret;
    }

    public long GetStartTime()
    {
        return moveInfo.MoveInfo.StartTimeStamp;
    }

    public long GetEndTime()
    {
        return moveInfo.MoveInfo.EndTimeStamp;
    }
}
