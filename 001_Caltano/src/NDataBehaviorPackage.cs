/*
 * Stores activity items by id and indexes their ids by ActivityType, so a reported behaviour
 * reaches only items of that type. UpdateBehavior runs AddBehaviorCount on each indexed item and
 * collects the ids that report a change. It then hands those ids to the operations activity
 * package. Items have to go through AddOrUpdateActivityInfo and DeleteActivityInfo so the index
 * stays in step with the dictionary.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public sealed class NDataBehaviorPackage : NDataPackage
{
    /// <summary>
    /// Items by Id; the type index only holds ids that are keys here.
    /// </summary>
    private Dictionary<int, ActivityItemInfo> data = new Dictionary<int, ActivityItemInfo>();
    /// <summary>
    /// ActivityType to the ids of items of that type; UpdateBehavior reads data through it
    /// directly.
    /// </summary>
    private Dictionary<int, HashSet<int>> indexByAcitivtyType = new Dictionary<int, HashSet<int>>();

    public ActivityItemInfo GetActivityItemInfoByItemId(int itemId)
    {
        if (data.ContainsKey(itemId))
        {
            return data[itemId];
        }
        NDebug.LogWarning("ActivityItemId {0} is inexistent", itemId);
        return null;
    }

    /// <summary>
    /// The index is touched on first insert and when an update changes ActivityType, which moves the
    /// id under its new type.
    /// </summary>
    public void AddOrUpdateActivityInfo(ActivityItemInfo activityInfo)
    {
        // Same id and same type: the object is swapped in place and the index needs no change.
        if(data.ContainsKey(activityInfo.Id) && data[activityInfo.Id].ActivityType == activityInfo.ActivityType)
        {
            data[activityInfo.Id] = activityInfo;
        }
        else
        {
            if (data.ContainsKey(activityInfo.Id))
            {
                // Type changed: the id is first removed from its old type's set before being added
                // under the new one.
                DeleteActivityInfo(activityInfo.Id);
            }
            data.Add(activityInfo.Id, activityInfo);
            if (indexByAcitivtyType.ContainsKey(activityInfo.ActivityType))
            {
                HashSet<int> hs = indexByAcitivtyType[activityInfo.ActivityType];
                // A null set stored for the type is replaced by a fresh set holding this id.
                if (hs != null)
                {
                    hs.Add(activityInfo.Id);
                }
                else
                {
                    HashSet<int> hashSet = new HashSet<int>();
                    hashSet.Add(activityInfo.Id);
                    indexByAcitivtyType[activityInfo.ActivityType] = hashSet;
                }
               
            }
            else
            {
                HashSet<int> hashSet = new HashSet<int>();
                hashSet.Add(activityInfo.Id);
                indexByAcitivtyType[activityInfo.ActivityType] = hashSet;
            }
        }
    }

    public void DeleteActivityInfo(int activityId)
    {
        if (data.ContainsKey(activityId))
        {
            int type = data[activityId].ActivityType;
            // The item goes first and then its id leaves the type set. An emptied set stays in the
            // index, and UpdateBehavior skips it through its Count check.
            data.Remove(activityId);

            if (indexByAcitivtyType.ContainsKey(type))
            {
                HashSet<int> hs = indexByAcitivtyType[type];
                if (hs != null)
                {
                    hs.Remove(activityId);
                }
               
            }
        }
        else
        {
            NDebug.LogWarning("Delecte inexistent activityItem, Id = {0}", activityId);
        }
    }

    // A behaviour reported without an intent happened once.
    public void UpdateBehavior(int ActivityType)
    {
        NIntent param = NIntent.Create();
        // A count of 1 makes the types that add the intent's count advance by one.
        param.Push("count", 1);
        UpdateBehavior(ActivityType, param);
    }

    public void UpdateBehavior(int ActivityType, NIntent param)
    {
        if (indexByAcitivtyType.ContainsKey(ActivityType))
        {
            HashSet<int> hs = indexByAcitivtyType[ActivityType];
            // Nothing is notified for an unknown type or an empty set.
            if (hs != null && hs.Count > 0)
            {
                List<int> changedIds = new List<int>();
                foreach (int activityId in hs)
                {
                    // The indexer throws if the index holds an id that data no longer has.
                    ActivityItemInfo itemInfo = data[activityId];
                    if (itemInfo.AddBehaviorCount(param))
                    {
                        changedIds.Add(activityId);
                    }
                }
                // Called even when no item changed, in which case the list is empty.
                NotifySystemPackage(changedIds);
            }
        }
    }

    private void NotifySystemPackage(List<int> changedIds)
    {
        NGlobal.MGame.OperActivityPackage.OnActivityItemChanged(changedIds);
    }

}
