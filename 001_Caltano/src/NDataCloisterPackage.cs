/*
 * Holds the last SyncCloisterResponse as an immutable protobuf message in m_pData and answers
 * queries about its items, freeze list, reset times and passed levels. Every change goes through
 * ToBuilder, edits the builder and stores the result of Build back into m_pData. freezeIds is a
 * plain-list copy of FreezePlayerCardIdsList. SetData rebuilds it from the message, and the add
 * and remove methods change both together so they stay in step. Ranks are 1-based and map to item
 * index rank - 1.
 */
using System;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NDataCloisterPackage : NDataPackage
{
    private List<int> freezeIds = new List<int>();

    /// <summary>
    /// Asks the server for a fresh sync through NRequest.
    /// </summary>
    protected override void RequestData()
    {
        NRequest.RequestSyncRuneMessage();
    }

    /// <summary>
    /// Clears and refills freezeIds before handing the message to the base class, so the list
    /// already matches the new message when callers read either one.
    /// </summary>
    public override void SetData(object pData)
    {
        freezeIds.Clear();
        SyncCloisterResponse response = pData as SyncCloisterResponse;
        for (int i = 0; i < response.FreezePlayerCardIdsCount; i++)
        {
            freezeIds.Add(response.FreezePlayerCardIdsList[i]);
        }
        base.SetData(pData);
    }

    /// <summary>
    /// Returns null when no response is stored or when index is past the last item.
    /// </summary>
    public CloisterItemMessage GetItem(int index)
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        if (response != null && index < response.ItemsCount)
        {
            return response.ItemsList[index];
        }
        return null;
    }

    /// <summary>
    /// Converts the 1-based rank to an index, so rank 1 reads item 0.
    /// </summary>
    public CloisterItemMessage GetItemByRank(int rank)
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        if (response != null)
        {
            int index = rank - 1;
            return response.ItemsList[index];
        }
        return null;
    }

    /// <summary>
    /// Example: replacing rank 2 with a RuneIsPass item while index 2 is RuneIsUnlock rebuilds that
    /// next item as RuneIsCanPass. The index + 1 check covers the last item, which has no
    /// successor.
    /// </summary>
    public void ReplaceCloisterItem(int rank, CloisterItemMessage message)
    {
        if (m_pData == null)
        {
            NDebug.Log("ReplaceCloisterItem m_pData is null!");
            return;
        }
        int index = rank - 1;
        // A protobuf message can't be edited in place, so the item list is changed on a builder
        // and the rebuilt message becomes m_pData at the end.
        SyncCloisterResponse.Builder list = (m_pData as SyncCloisterResponse).ToBuilder();
        list.ItemsList[index] = message;

        if (message.State == RuneItemState.RuneIsPass && index + 1 < list.ItemsCount
         && list.ItemsList[index + 1].State == RuneItemState.RuneIsUnlock)
        {
            CloisterItemMessage.Builder itemBuilder = list.ItemsList[index + 1].ToBuilder();
            itemBuilder.State = RuneItemState.RuneIsCanPass;
            list.ItemsList[index + 1] = itemBuilder.Build();
        }
        m_pData = list.Build();
    }

    public int GetCount()
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        if (response != null)
        {
            return response.ItemsCount;
        }
        return 0;
    }

    /// <summary>
    /// Returns the internal list itself rather than a copy; the freeze methods below are what keep
    /// it and the message in step.
    /// </summary>
    [NoToLua]
    public List<int> GetFreezeIdList()
    {
        return freezeIds;
    }

    /// <summary>
    /// An id that is already frozen is ignored, and in that case the message is not rebuilt.
    /// </summary>
    [NoToLua]
    public void AddFreezeId(int id)
    {
        if (!freezeIds.Contains(id))
        {
            freezeIds.Add(id);
            SyncCloisterResponse.Builder list = (m_pData as SyncCloisterResponse).ToBuilder();
            list.FreezePlayerCardIdsList.Add(id);
            m_pData = list.Build();
        }
    }

    /// <summary>
    /// Uses one builder for the whole batch and skips ids already frozen, including ids repeated
    /// within idlist, so each id is added only once.
    /// </summary>
    [NoToLua]
    public void AddFreezeIdList(List<int> idlist)
    {
        SyncCloisterResponse.Builder list = (m_pData as SyncCloisterResponse).ToBuilder();
        for (int i = 0; i < idlist.Count; i++)
        {
            if (!freezeIds.Contains(idlist[i]))
            {
                freezeIds.Add(idlist[i]);
                list.FreezePlayerCardIdsList.Add(idlist[i]);
            }
        }
        m_pData = list.Build();
    }

    /// <summary>
    /// The message is rebuilt only when the id was in freezeIds.
    /// </summary>
    [NoToLua]
    public void RemoveFreezeId(int id)
    {
        if (freezeIds.Contains(id))
        {
            freezeIds.Remove(id);
            SyncCloisterResponse.Builder list = (m_pData as SyncCloisterResponse).ToBuilder();
            if (list.FreezePlayerCardIdsList.Contains(id))
                list.FreezePlayerCardIdsList.Remove(id);
            m_pData = list.Build();
        }
    }

    /// <summary>
    /// Passing -999 for freezeActorBuyTime keeps the stored value and updates only the reset time.
    /// The result goes through SetData, so freezeIds is rebuilt as well.
    /// </summary>
    public void SetActorResetTime(int time, int freezeActorBuyTime)
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        SyncCloisterResponse.Builder builder = response.ToBuilder();
        builder.ActorResetTime = time;
        if(freezeActorBuyTime != -999)
        builder.FreezeActorBuyTime = freezeActorBuyTime;
        SetData(builder.Build());
    }

    public int GetActorResetTime()
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        return response.ActorResetTime;
    }

    public int GetFreezeActorBuyTime()
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        return response.FreezeActorBuyTime;
    }

    /// <summary>
    /// Returns Count1 of the VIP function entry for the player's current VIP level, or 0 when that
    /// level has no entry.
    /// </summary>
    public int GetItemResetMaxCount()
    {
        int vipLv = NGlobal.MGame.Vip.VipLevel;
        NSysVipFunction vip = NGlobal.VipFunctionList.VipFunction(vipLv, 21);
        if (vip != null)
        {
            return vip.Count1;
        }
        return 0;
    }

    /// <summary>
    /// Works the same way as GetItemResetMaxCount but reads a different VIP function id.
    /// </summary>
    public int GetActorResetMaxCount()
    {
        int vipLv = NGlobal.MGame.Vip.VipLevel;
        NSysVipFunction vip = NGlobal.VipFunctionList.VipFunction(vipLv, 22);
        if (vip != null)
        {
            return vip.Count1;
        }
        return 0;
    }

    /// <summary>
    /// Returns the highest nonzero entry of CloisterLevelPassedList; for example, [3, 0, 5] gives
    /// 5, while an empty list or no stored response gives 0.
    /// </summary>
    public int GetMaxPassIndex()
    {
        SyncCloisterResponse response = m_pData as SyncCloisterResponse;
        int index = 0;
        if (response != null)
        {
            for (int i = 0; i < response.CloisterLevelPassedCount; i++)
            {
                if (response.CloisterLevelPassedList[i] != 0 && index < response.CloisterLevelPassedList[i])
                {
                    index = response.CloisterLevelPassedList[i];
                }
            }
        }
        return index;
    }
}
