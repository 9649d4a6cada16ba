/*
 * Turns a SyncOperActivityResponse into OperActivity records keyed by activity id, and registers
 * each nested activity item with BehaviorPackage as an ActivityItemInfo. Each sync rebuilds the
 * dictionary from scratch and hands the list of activities to ActivityPackage. It then removes
 * from BehaviorPackage any item id that the previous sync had but this one lacks; the package's
 * item-id set is kept between syncs for that comparison. OperActivity keeps only item ids and
 * looks up live item state from BehaviorPackage when asked, setting aside items of ActivityType 57
 * into a separate property.
 */
using System;
using System.Collections.Generic;
using System.Collections;

using com.norbelio.common.proto.client;

/// <summary>
/// 运营活动数据
/// </summary>
public sealed class NDataOperActivityPackage : NDataPackage
{
    /// <summary>
    /// 一对多的映射类 需要包含所有活动类型  
    /// </summary>
    public Dictionary<int, OperActivity> allOperActivityInfo = new Dictionary<int, OperActivity>();
    /// <summary>
    /// 服务器已下发活动的Id
    /// </summary>
    HashSet<int> activityItemIds = new HashSet<int>();

    /// <summary>
    /// 解析活动
    /// </summary>
    /// <param name="response"></param>
    [NoToLua]
    public void SyncOperActivityInfo(SyncOperActivityResponse response)
    {
        // Clearing first means activities absent from this response disappear from the lookup; a
        // response that repeats an activity id makes Dictionary.Add below throw.
        allOperActivityInfo.Clear();
        List<OperActivity> list = new List<OperActivity>();//运营活动（服务器一个活动ID包含了用户活动【领取奖励或者是积分兑换】）
        // Becomes activityItemIds at the end, so it is the baseline the next sync compares against
        // to find removed items.
        HashSet<int> tempServerActivityItems = new HashSet<int>();//临时存储用户活动[这份数据不要搞丢了...否则客户端跑异常]

        for (int i = 0; i < response.ItemsList.Count; i++)
        {
            SyncOperActivity item = response.GetItems(i);

            OperActivity info = new OperActivity();
            info.Id = item.Id;
            info.Caption = item.Caption;
            info.Title = item.Title;
            info.Content = item.Content;
            info.CaptionResource = item.CaptionResource;
            info.StartTime = item.StartTime;
            info.EndTime = item.EndTime;
            info.Type = item.Type;
            info.SortedLine = item.SortedLine;
            info.activityItemIds = new ArrayList();
            for (int j = 0; j < item.ItemsList.Count; j++)
            {
                com.norbelio.common.proto.client.OperActivity activityItem = item.GetItems(j);

                ActivityItemInfo newInfo = new ActivityItemInfo();
                newInfo.Id = activityItem.Id;
                newInfo.ActivityType = (int)activityItem.Type;
                newInfo.TargetCount = activityItem.Target;
                newInfo.CurrentCount = activityItem.UserTarget;
                newInfo.GoldId = activityItem.GoldId;
                // Times and Type come from the parent activity, not the item, so every item of one
                // activity shares them.
                newInfo.StartTime = item.StartTime;
                newInfo.EndTime = item.EndTime;
                newInfo.Type = item.Type;
                newInfo.IsGotReward = activityItem.IsGetAward;
                // The ArrayList holds boxed ints; GetAllActivityItemInfo reads them back through a
                // foreach over int.
                info.activityItemIds.Add(activityItem.Id);

                ArrayList rewards = new ArrayList();
                for (int k = 0; k < activityItem.AwardItemsCount; k++)
                {
                    CommonItem rewardItem = activityItem.GetAwardItems(k);
                    NRewardItemData rewardItemData = new NRewardItemData();
                    rewardItemData.AwardType = rewardItem.AwardType;
                    rewardItemData.AwardId = rewardItem.StuffItemId;
                    rewardItemData.AwardCount = rewardItem.StuffItemCount;
                    rewards.Add(rewardItemData);
                }
                newInfo.Rewards = rewards;

                tempServerActivityItems.Add(activityItem.Id);

                // Runs for every item before the deletion pass, so items present in both syncs are
                // updated rather than removed.
                NGlobal.MGame.BehaviorPackage.AddOrUpdateActivityInfo(newInfo);
            }

            list.Add(info);
            allOperActivityInfo.Add(item.Id, info);
        }

        NGlobal.MGame.ActivityPackage.SetOperActivity(list);

        //删除已经从服务器删除掉的活动项（临时释放内存）
        foreach (int id in activityItemIds)
        {
            if (!tempServerActivityItems.Contains(id))
            {
                NGlobal.MGame.BehaviorPackage.DeleteActivityInfo(id);
            }
        }

        // The reference is swapped, not merged, so the set holds exactly the item ids of the
        // latest response.
        activityItemIds = tempServerActivityItems;
    }

    /// <summary>
    /// 获取所有活动的Id
    /// </summary>
    /// <returns></returns>
    public ArrayList GetAllOperActivityIds()
    {
        // Order follows dictionary enumeration of the keys, not SortedLine.
        ArrayList arrId = new ArrayList();

        foreach (int id in allOperActivityInfo.Keys)
        {
            arrId.Add(id);
        }

        return arrId;
    }

    /// <summary>
    /// 通过活动Id查询对应的活动内容实体
    /// </summary>
    /// <param name="id"></param>
    /// <returns></returns>
    public OperActivity GetOneOperActivityInfoById(int id)
    {
        if (allOperActivityInfo.ContainsKey(id))
        {
            return allOperActivityInfo[id];
        }
        else
        {
            // Logs and falls through to return null, so callers must handle a null result for
            // unknown ids.
            NDebug.LogWarning("Can't return OperActivityInfo, the id {0} is inexistent", id);
        }

        return null;
    }

    /// <summary>
    /// 活动中的成就状态被改变时调用
    /// </summary>
    /// <param name="changedIds">改变成就所对应的Id集合</param>
    public void OnActivityItemChanged(List<int> changedIds)
    {
    }
}

/// <summary>
/// 运营活动（一个活动一个实体...）
/// </summary>
public class OperActivity
{
    /// <summary>
    /// 活动Id
    /// </summary>
    public int Id { get; set; }

    /// <summary>
    /// 活动名称
    /// </summary>
    public string Caption { get; set; }

    /// <summary>
    /// 活动标题
    /// </summary>
    public string Title { get; set; }

    /// <summary>
    /// 活动内容
    /// </summary>
    public string Content { get; set; }

    /// <summary>
    /// 活动图片资源路径
    /// </summary>
    public string CaptionResource { get; set; }

    /// <summary>
    /// 活动开始时间
    /// </summary>
    public int StartTime { get; set; }

    /// <summary>
    /// 活动结束时间
    /// </summary>
    public int EndTime { get; set; }

    /// <summary>
    /// 活动类型
    /// </summary>
    public int Type { get; set; }

    /// <summary>
    /// 活动排列行数
    /// </summary>
    public int SortedLine { get; set; }

    /// <summary>
    /// 神兵任务活动
    /// </summary>
    ActivityItemInfo m_weaponActivityFinishItemInfo;
    /// <summary>
    /// Only GetAllActivityItemInfo assigns the backing field from the item data, so read this after
    /// calling it.
    /// </summary>
    public ActivityItemInfo WeaponActivityFinishIdItemInfo { get { return m_weaponActivityFinishItemInfo; } set { m_weaponActivityFinishItemInfo = value; } }

    /// <summary>
    /// 不同类型的活动
    /// </summary>
    public ArrayList activityItemIds { get; set; }

    /// <summary>
    /// 获取包含用户状态的活动
    /// </summary>
    /// <returns></returns>
    public ArrayList GetAllActivityItemInfo()
    {
        ArrayList arr = new ArrayList();
        // Ids for which BehaviorPackage returns null are skipped, so the result can be shorter
        // than activityItemIds.
        foreach (int item in activityItemIds)
        {
            ActivityItemInfo info = NGlobal.MGame.BehaviorPackage.GetActivityItemInfoByItemId(item);

            if (info != null)
            {
                // Items with ActivityType 57 are kept out of the returned list and stored in
                // m_weaponActivityFinishItemInfo; if there are several, the last one wins.
                if (info.ActivityType != 57)
                {
                    arr.Add(info);
                }
                else
                {
                    m_weaponActivityFinishItemInfo = info;
                }              
            }
        }
        return arr;
    }
}
