/*
 * Keeps the client-side view of jungling teams and of each actor's jungling status. RequestData
 * asks the server for the player's teams, and CacheActorStatus rebuilds both dictionaries from the
 * reply, turning the card ids in each team into actor ids. Select and Cancel then edit team slots
 * locally and keep actorStatusDict in step with them. GetJunglingPackageDataList turns the
 * unlocked teams back into update requests. The reward checks read either the cached statuses or
 * end times compared against server time.
 */
using System;
using System.Collections.Generic;

using com.norbelio.common.proto.client;

public class NDataJunglingPackage : NDataPackage
{
    /// <summary>
    /// Jungling status per actor id. An actor with no entry counts as free, and it gets an entry
    /// the first time GetJunglingActorStatus reads it.
    /// </summary>
    private Dictionary<int, JunglingStatus> actorStatusDict = new Dictionary<int, JunglingStatus>();
    /// <summary>
    /// Team data is keyed by team id, not by jungling id, so every lookup by jungling id has to
    /// scan all values.
    /// </summary>
    private Dictionary<int, NJunglingPackageData> dictPackageData = new Dictionary<int, NJunglingPackageData>();
    public NDataJunglingPackage()
    {

    }

    protected override void RequestData()
    {
        NRequest.RequestSyncJunglingPlayerTeam(CacheActorStatus);
    }

    protected void CacheActorStatus(SyncJunglingPlayerTeamResponse response)
    {
        // Both caches are rebuilt from scratch, so each sync drops any local edits made by Select
        // or Cancel.
        dictPackageData.Clear();
        actorStatusDict.Clear();
        for (int i = 0; i < response.JunglingTeamResponseCount; i++)
        {
            NJunglingPackageData testdata = new NJunglingPackageData();
            testdata.junglingId = response.JunglingTeamResponseList[i].JunglingId;
            testdata.junglingStartTime = response.JunglingTeamResponseList[i].JunglingStartTime;
            testdata.junglingEndTime = response.JunglingTeamResponseList[i].JunglingEndTime;
            testdata.junglingStatus = (int)response.JunglingTeamResponseList[i].JunglingStatus;
            // PlayerCardIds is a ';'-separated list of card ids. An entry that doesn't parse
            // leaves kk at 0, and a 0 is never written into actorStatusDict.
            string[] ss = response.JunglingTeamResponseList[i].PlayerTeamResponse.PlayerCardIds.Split(';');
            for (int j = 0; j < ss.Length; j++)
            {
                int kk = 0;
                int.TryParse(ss[j], out kk);
                OwnedCardInfo card = NGlobal.MGame.CardInfoPackage.GetOwnedCardInfoById(kk);
                if (card != null)
                {
                    // Only slots that already exist in playerTeamIdList are filled, by position j.
                    // The status below is still recorded for ids beyond them.
                    if (j < testdata.playerTeamIdList.Count)
                    {
                        testdata.playerTeamIdList[j] = card.ActorId;
                    }
                    if (kk != 0)
                    {
                        // Add throws if the same actor id appears twice in one reply, so each card
                        // may sit in only one team.
                        actorStatusDict.Add(card.ActorId, response.JunglingTeamResponseList[i].JunglingStatus);
                    }
                }
            }
            testdata.playerTeamId = response.JunglingTeamResponseList[i].PlayerTeamResponse.TeamId;
            // A later entry with the same team id replaces the earlier one.
            dictPackageData[testdata.playerTeamId] = testdata;
        }
    }

    public NJunglingPackageData GetJunglingPackageDataByID(int junglingid)
    {
        // Returns the first team whose jungling id matches, in dictionary enumeration order, or
        // null if none matches.
        foreach (var item in dictPackageData.Keys)
        {
            if (dictPackageData[item].junglingId == junglingid)
            {
                return dictPackageData[item];
            }
        }
        return null;
    }

    public void SetJunglingPackageDataByID(int junglingid, int starttime, int endtime, int status)
    {
        // There is no break, so every team with this jungling id is updated. Each of its slots
        // gets the new status, including empty ones holding 0.
        foreach (var item in dictPackageData.Keys)
        {
            if (dictPackageData[item].junglingId == junglingid)
            {
                dictPackageData[item].junglingStartTime = starttime;
                dictPackageData[item].junglingEndTime = endtime;
                dictPackageData[item].junglingStatus = status;
                for (int j = 0; j < dictPackageData[item].playerTeamIdList.Count; j++)
                {
                    SetJunglingActorStatus((int)dictPackageData[item].playerTeamIdList[j], (JunglingStatus)status);
                }
            }
        }
    }

    public int GetJunglingActorStatus(int actorid)
    {
        if (actorStatusDict.ContainsKey(actorid))
        {
            return (int)actorStatusDict[actorid];
        }
        // Reading an unknown actor registers it as free. This is what lets Cancel and Select index
        // actorStatusDict right after calling this method.
        actorStatusDict.Add(actorid, JunglingStatus.JunglingStatusFree);
        return 1;
    }

    public void SetJunglingActorStatus(int actorid, JunglingStatus status)
    {
        if (actorStatusDict.ContainsKey(actorid))
        {
            actorStatusDict[actorid] = status;
        }
        else
        {
            actorStatusDict.Add(actorid, status);
        }
    }

    public void CancelJunglingActor(int teamid, int actorid, int index)
    {
        // Called for its side effect of creating the entry, so the indexer below cannot throw
        // KeyNotFoundException.
        GetJunglingActorStatus(actorid);
        if (actorStatusDict[actorid] == JunglingStatus.JunglingStatusDoing ||
            actorStatusDict[actorid] == JunglingStatus.JunglingStatusDone)
        {
            return;
        }
        if (!dictPackageData.ContainsKey(teamid))
            return;
        if (index >= 4)
            return;
        SetJunglingActorStatus(actorid, JunglingStatus.JunglingStatusFree);
        NJunglingPackageData data = dictPackageData[teamid];
        data.playerTeamIdList[index] = 0;
    }

    public void SelectJunglingActor(int teamid, int actorid, int index)
    {
        GetJunglingActorStatus(actorid);
        if (actorStatusDict[actorid] == JunglingStatus.JunglingStatusDoing ||
            actorStatusDict[actorid] == JunglingStatus.JunglingStatusDone)
        {
            return;
        }
        if (!dictPackageData.ContainsKey(teamid))
            return;
        if (index >= 4)
            return;
        //1.遍历所有球队，找到该英雄，把该位置的英雄取出，状态设为free
        foreach (var item in dictPackageData.Keys)
        {
            // Removes the actor from every slot of every team, the target team included, before
            // placing it; doing this after the assignment below would clear the new slot again.
            // Example: actor 7 sits in team 2 slot 1 and is selected for team 3 slot 0, which
            // holds actor 9. Team 2 slot 1 becomes 0, actor 9 is freed, actor 7 goes into team 3
            // slot 0 and is marked jungling.
            for (int j = 0; j < dictPackageData[item].playerTeamIdList.Count; j++)
            {
                int jungActor = (int)dictPackageData[item].playerTeamIdList[j];
                if (jungActor == actorid)
                {
                    SetJunglingActorStatus(actorid, JunglingStatus.JunglingStatusFree);
                    dictPackageData[item].playerTeamIdList[j] = 0;
                }
            }
        }
        //2.找到目标队伍的位置，如果有数据就取出，把状态设为free,再赋新值,状态设置为dongkeng(jungling)
        NJunglingPackageData data = dictPackageData[teamid];
        int tempactor = (int)data.playerTeamIdList[index];
        if (tempactor != 0)
        {
            SetJunglingActorStatus(tempactor, JunglingStatus.JunglingStatusFree);
        }
        data.playerTeamIdList[index] = actorid;
        SetJunglingActorStatus(actorid, JunglingStatus.JunglingStatusJungling);  //选择之后变成进洞的状态
    }

    /// <summary>
    /// Sums FightNum over the non-empty slots of team itemid, looking cards up by actor id; an
    /// unknown team gives 0. Example: slots 12, 0, 15, 0 with FightNum 300 and 450 give 750.
    /// </summary>
    public int GetSelectActorPower(int itemid)
    {
        if (dictPackageData.ContainsKey(itemid))
        {
            NJunglingPackageData jungdata = dictPackageData[itemid];
            int priority = 0;
            for (int i = 0; i < jungdata.playerTeamIdList.Count; i++)
            {
                int actorid = (int)jungdata.playerTeamIdList[i];
                if (actorid == 0)
                {
                    continue;
                }
                OwnedCardInfo card = NGlobal.MActor.GetOwnedCardInfo(actorid);
                if (card != null)
                {
                    priority += card.FightNum;
                }
            }
            return priority;
        }
        return 0;
    }

	
	[NoToLua]
    public List<UpdatePlayerTeamRequest> GetJunglingPackageDataList()
    {
        List<UpdatePlayerTeamRequest> list = new List<UpdatePlayerTeamRequest>();

        foreach (KeyValuePair<int, NJunglingPackageData> d in dictPackageData)
        {
            // Jungling ids up to 4 unlock by player level against RankLimit, and higher ids by VIP
            // level against VipRankLimit. Locked teams are left out of the request list.
            NSysAutoJungling junglingItem = NGlobal.SysAutoJunglingList.GetAutoJunglingItem0(d.Value.junglingId);
            //判斷英雄洞穴是否開啟
            if (d.Value.junglingId <= 4 &&
                NGlobal.MGame.playerInfo.Level < junglingItem.RankLimit)
            {
                continue;
            }
            else if (d.Value.junglingId > 4 &&
                   NGlobal.MGame.Vip.VipLevel < junglingItem.VipRankLimit)
            {
                continue;
            }

            UpdatePlayerTeamRequest.Builder request = UpdatePlayerTeamRequest.CreateBuilder();
            request.PlayerCardIds = d.Value.GetPlayerIds();
            request.TeamId = d.Value.playerTeamId;
            list.Add(request.Build());
        }
        return list;
    }
	
    public int GetLocalTime()
    {
        // Server time derived from the heartbeat clock. HaveCanRewardJungling treats a result of 0
        // or less as an error.
        int time = NGlobal.MGame.syncTimer.NowServerTime(NGlobal.MGame.syncHeart.CurrentTime);
        return time;
    }

    public bool HaveCanRewardJungling()
    {
        // True when any actor's cached status is done, without looking at any times.
        return actorStatusDict.ContainsValue(JunglingStatus.JunglingStatusDone);
    }

    [NoToLua]
    public bool HaveCanRewardJungling(List<int> syncTimer)
    {
        // Rewardable when any positive timestamp in syncTimer, or any team's positive end time, is
        // already past. Example: with now at 1000, an end time of 990 gives true, while an end
        // time of 0 is ignored.
        int nowtime = GetLocalTime();
        if (nowtime <= 0)
        {
            NDebug.LogError("HaveCanRewardJungling Error localtime = 0!");
            return false;
        }

        if (syncTimer != null)
        {
            for (int k = 0; k < syncTimer.Count; k++)
            {
                if (syncTimer[k] < nowtime && syncTimer[k] > 0)
                {
                    return true;
                }
            }
        }

        if (dictPackageData.Count == 0)
        {
            return false;
        }
        //1.判断是否有可领取的洞穴
        foreach (KeyValuePair<int, NJunglingPackageData> item in dictPackageData)
        {
            if (item.Value.junglingEndTime < nowtime && item.Value.junglingEndTime > 0)
            {
                return true;
            }
        }
        return false;
    }
}
