/*
 * Serves the account's item list, held in m_pData as a List<StuffInfo> and requested from the
 * server through NRequest.RequestStuffInfoList. Most queries scan that list in order and join each
 * entry to its NGlobal.SysItemInfoList row by ItemId, filtering on the entry's Type code and the
 * row's Quality, SubType, ConsumeType or RuneStar. GetStuffInfo, StuffCount and ReplaceStuffInfo
 * match on the entry Id instead. ReplaceStuffInfo merges server updates and raises change
 * notifications, while AddStuffInfoCountByItemId adjusts a count locally. A separate dictionary,
 * m_itemIdToSaveCount, keeps per-ItemId counters that never touch m_pData. Two static comparers
 * give sort orders for lists from these queries.
 */
#region 引用

using System;
using System.Collections;
using System.Collections.Generic;
using Google.ProtocolBuffers.Collections;
using com.norbelio.common.proto.client;

#endregion

/// <summary>
/// 账号的物品信息包
/// </summary>
public sealed class NDataStuffPackage : NDataPackage
{
    /// <summary>
    /// 初始化
    /// </summary>
    protected override void RequestData()
    {
        base.RequestData();
        // After the base request, asks the server for the item list that fills m_pData.
        NRequest.RequestStuffInfoList();
    }
    /// <summary>
    /// 可以使用的破道具
    /// </summary>
    /// <returns></returns>
    public int ExpStuffId()
    {
        int giveId = 0;
        // Reads the list through NGlobal.MGame.StuffInfoPackage rather than m_pData, so that
        // package must already hold a List<StuffInfo>.
        List<StuffInfo> data = NGlobal.MGame.StuffInfoPackage.GetData(null) as List<StuffInfo>;
        List<int> stoneStuffItemId = new List<int>();
        stoneStuffItemId.Add(880010);
        stoneStuffItemId.Add(880011);
        stoneStuffItemId.Add(880012);
        stoneStuffItemId.Add(880013);
        stoneStuffItemId.Add(880014);
        stoneStuffItemId.Add(880015);
        // Every candidate starts at 0, so the lookup in the last loop cannot miss. Only entries
        // with Type 5 and a positive Count overwrite a candidate, and the last such entry wins for
        // a repeated ItemId.
        Dictionary<int, int > dicCount = new Dictionary<int, int >();
        for(int i = 0; i < stoneStuffItemId.Count; i++)
        {
            dicCount.Add(stoneStuffItemId[i], 0);
        }
        for(int i = 0; i < data.Count; i++)
        {
            if(data[i].Count > 0 && data[i].Type == 5)	
            {
                //石之破道具的判断
                if(dicCount.ContainsKey(data[i].ItemId))
                {
                    dicCount[data[i].ItemId] = data[i].Count;                    
                }
            }
        }
        // Priority follows the order of the candidate list, not the amount held: holding 880012 ×3
        // and 880014 ×1 returns 880012, and holding none of them returns 0.
        for(int j = 0; j < stoneStuffItemId.Count; j++)
        {
            if(dicCount[stoneStuffItemId[j]] > 0)
            {
                giveId = stoneStuffItemId[j];
                break;
            }
        }
        return giveId;
    }
    //根据道具ID获取物品信息
    public StuffInfo GetStuffInfoByItemId(int itemId)
    {
        // Returns the first entry whose ItemId matches, or null; like the other queries it expects
        // m_pData to be a List<StuffInfo>.
        List<StuffInfo> data = m_pData as List<StuffInfo>;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].ItemId == itemId)
            {
                return data[i];
            }
        }
        return null;
    }
    /// <summary>
    /// 刷新物品信息数据
    /// </summary>
    /// <param name="itemId"></param>
    /// <param name="bAdd"></param>
    public void AddStuffInfoCountByItemId(int itemId, bool bAdd)
    {
        List<StuffInfo> data = m_pData as List<StuffInfo>;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].ItemId == itemId)
            {
                // The count is changed on a builder and the rebuilt message replaces the list
                // slot. Only the first entry with this ItemId changes, and nothing happens when
                // none matches. Unlike ReplaceStuffInfo, the entry stays in the list even when its
                // count drops to zero or below.
                StuffInfo.Builder builder = data[i].ToBuilder();
                if (bAdd == true)
                {
                    builder.Count++;
                }
                else
                {
                    builder.Count--;
                }
                data[i] = builder.Build();
                break;
            }
        }
    }
    //传入整型类型,转换为对应的品质值
    private int ChangeQuality(int runeType)
    {
         // Maps 0 to 20, 1 to 30 and 2 to 40; any other value gives 0.
         int quality = 0;
         if (runeType.Equals(0))
         {
             quality = 20;
         }
         else if (runeType.Equals(1))
         {
             quality = 30;
         }
         else if (runeType.Equals(2))
         {
             quality = 40;
         }
         return quality;
    }
    //通过符文的类型获取当前持有的未装备符文的个数
    public int GetNoCheckupRuneCount(int runeType)
    {
        // Returns the Count of the first Type 6 entry whose table quality matches, not a total
        // over entries; runeType 1, for example, looks for quality 30.
        List<StuffInfo> data = m_pData as List<StuffInfo>;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].Type.Equals(6))
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                if (curInfo.Quality.Equals(ChangeQuality(runeType)))
                {
                    return data[i].Count;
                }
            }
        }
        return 0;
    }
    //通过符文的类型获取当前持有的未装备符文的ID
    public int GetNoCheckupRuneID(int runeType)
    {
        List<StuffInfo> data = m_pData as List<StuffInfo>;
        for (int i = 0; i < data.Count; i++)
        {
            if (data[i].Type.Equals(6))
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                if (curInfo.Quality.Equals(ChangeQuality(runeType)))
                {
                    // Returns the table row's ID for the first match, or 0 when nothing matches.
                    return curInfo.ID;
                }
            }
        }
        return 0;
    }
    //通过品质来获取背包里对应的道具符文
    public ArrayList GetAllRuneByQuality(int quality)
    {
        List<StuffInfo> strRuneList = new List<StuffInfo>();
        List<StuffInfo> data = m_pData as List<StuffInfo>;

        for (int i = 0; i < data.Count; i++)
        {
            NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
            // Keeps Type 7 entries with an exact quality match, in list order.
            if (data[i].Type.Equals(7) && curInfo.Quality == quality)
            {
                strRuneList.Add(data[i]);
            }

        }
        ArrayList orderlist = new ArrayList();
        orderlist.CopyFromEnumerator(strRuneList.GetEnumerator());
        return orderlist;
    }
    //通过品质来获取背包里对应的未装备符文
    public ArrayList GetAllNoCheckupRuneByQuality(int quality)
    {
        List<StuffInfo> strRuneList = new List<StuffInfo>();
        List<StuffInfo> data = m_pData as List<StuffInfo>;

        for (int i = 0; i < data.Count; i++)
        {
            NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
            // Same scan as GetAllRuneByQuality but keeps Type 6 entries.
            if (data[i].Type.Equals(6) && curInfo.Quality == quality)
            {
                strRuneList.Add(data[i]);
            }

        }
        ArrayList orderlist = new ArrayList();
        orderlist.CopyFromEnumerator(strRuneList.GetEnumerator());
        return orderlist;
    }
    //判断背包里是否有符合传入品质的道具符文
    public bool HasRuneByQuality(int quality)
    {
        List<StuffInfo> data = m_pData as List<StuffInfo>;
		
		for (int i = 0; i < data.Count; i++)
		{
			NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
            // Stops at the first Type 7 entry of this quality; an empty list gives false.
            if (data[i].Type.Equals(7) && curInfo.Quality == quality)	
            {
                return true;
            }
		}
        return false;
    }
    //判断背包里是否有符合传入品质的单个未装备符文
    public bool HasNoCheckupRuneByQuality(int quality)
    {
        List<StuffInfo> data = m_pData as List<StuffInfo>;

        for (int i = 0; i < data.Count; i++)
        {
            NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
            if (data[i].Type.Equals(6) && curInfo.Quality == quality)
            {
                return true;
            }
        }
        return false;
    }
    public bool HasRuneByQualityAndSubType(int quality, ERuneSubType subType)
    {
        List<StuffInfo> data = m_pData as List<StuffInfo>;

        for (int i = 0; i < data.Count; i++)
        {
            NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
            // The subType enum is cast to int and compared with the table row's SubType.
            if (data[i].Type.Equals(7) && curInfo.Quality == quality && curInfo.SubType == (int)subType)
            {
                return true;
            }
        }
        return false;
    }
    //判断拥有对应品质符文的个数
    public int GetRuneCountByQuality(int quality,bool isIncludeHighterQuality=false)
    {
        int count = 0;
        List<StuffInfo> data = m_pData as List<StuffInfo>;
        // Counts matching entries, not their Count values. With Type 7 entries of quality 30 and
        // 40 and quality 30 passed, the result is 2 when higher qualities are included and 1
        // otherwise.
        if (isIncludeHighterQuality)
        {
            for (int i = 0; i < data.Count; i++)
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                if (data[i].Type.Equals(7) && curInfo.Quality>=quality)
                {
                    count++;
                }
            }
        }
        else
        {
            for (int i = 0; i < data.Count; i++)
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                if (data[i].Type.Equals(7) && curInfo.Quality == quality)
                {
                    count++;
                }
            }
        }
        return count;
    }
    	//通过品质和符文类型来获取背包里对应的道具符文
		public System.Collections.ArrayList GetAllRuneByQualityAndSubType(int quality, int subType)
		{
			System.Collections.ArrayList runeList = new System.Collections.ArrayList();
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			
			for (int i = 0; i < data.Count; i++)
			{
				NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
				if (data[i].Type.Equals(7) && curInfo.Quality == quality && curInfo.SubType == subType)
				{
					runeList.Add(data[i]); 	
				}		
			}
			return runeList;
		}
        //品质符文类型,是否可以进化
        public System.Collections.ArrayList GetAllRuneByQualityAndSubType(int quality, int subType,int starCount)
        {
            System.Collections.ArrayList runeList = new System.Collections.ArrayList();
            List<StuffInfo> data = m_pData as List<StuffInfo>;

            for (int i = 0; i < data.Count; i++)
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                // The star test is strict: a row whose RuneStar equals starCount is left out.
                if (data[i].Type.Equals(7) && curInfo.Quality == quality && curInfo.SubType == subType&&curInfo.RuneStar>starCount )
                {
                    runeList.Add(data[i]);
                }
            }
            return runeList;
        }
        public bool HasNoCheckupRuneByQualityAndSubType(int quality,RuneSubType subType)
        {
            List<StuffInfo> data = m_pData as List<StuffInfo>;
            for (int i = 0; i < data.Count; i++)
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                // Same test as HasRuneByQualityAndSubType but for Type 6 entries and the
                // RuneSubType enum.
                if (data[i].Type.Equals(6) && curInfo.Quality == quality &&curInfo.SubType==(int)subType)
                {
                    return true;
                }
            }
            return false;
        }
		//获取升级强化的材料类型(包含符文(战灵强化材料不包含符文))
		public System.Collections.ArrayList GetAllStrengthenStuff()
		{
			System.Collections.ArrayList stuffList = new System.Collections.ArrayList();
		    List<StuffInfo> strRuneList = new List<StuffInfo>();
			List<StuffInfo> data = m_pData as List<StuffInfo>;

		    for (int i = 0; i < data.Count; i++)
            {
                NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
                // Keeps entries of Type 1 or 7, plus Type 5 entries whose table ConsumeType is
                // ECT_RunefStrengthMaterial, in list order.
                if (data[i].Type.Equals(1) || (data[i].Type.Equals(5) && curInfo.ConsumeType.Equals(EConsumeType.ECT_RunefStrengthMaterial)) || data[i].Type.Equals(7))
                {
                    strRuneList.Add(data[i]);
                }
	            
            }
            stuffList.CopyFromEnumerator(strRuneList.GetEnumerator());
			return stuffList;
		}
		//获取所有的符文
		public System.Collections.ArrayList GetAllRune()
		{
			System.Collections.ArrayList stuffList = new System.Collections.ArrayList();
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			
			for (int i = 0; i < data.Count; i++)
			{
                // Filters on the entry's Type alone, so no table row is read.
                if (data[i].Type.Equals(7))
				{
					stuffList.Add(data[i]);			
				}		
			}
			return stuffList;
		}
		//获取增加破或者环经验的材料
		public System.Collections.ArrayList GetAddStoneRingExp(WeaponType weaponType)
		{
			System.Collections.ArrayList stuffList = new System.Collections.ArrayList();
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			
			for (int i = 0; i < data.Count; i++)
			{
				NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
				if(data[i].Type.Equals(5))	
				{
					// HolyStone selects rows with ConsumeType ECT_ADD_STONE_EXP; every other
					// weapon type selects ECT_ADD_RING_EXP.
					if(weaponType.Equals(WeaponType.HolyStone))
					{
						if(curInfo.ConsumeType.Equals(EConsumeType.ECT_ADD_STONE_EXP))
						{
							stuffList.Add(data[i]); 	
						}
					}
					else
					{
						if(curInfo.ConsumeType.Equals(EConsumeType.ECT_ADD_RING_EXP))
						{
							stuffList.Add(data[i]); 	
						}
					}
						
				}
			}
			return stuffList;
		}
		//根据物品ID获取物品信息
		public StuffInfo GetStuffInfo(int id)
		{
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			foreach(StuffInfo stuff in data)
			{
				// Matches the entry Id, not ItemId, unlike GetStuffInfoByItemId.
				if(id == stuff.Id)
				{
					return stuff;
				}
			}
			return null;
		}
       // 根据道具id获取对应的数量
        public int ItemCount(int itemId)
        {
            List<StuffInfo> data = m_pData as List<StuffInfo>;
            for (int i = 0; i < data.Count; i++)
            {
                // Returns the first matching entry's Count, or 0 when the item is not held.
                if (data[i].ItemId == itemId)
                {
                    return data[i].Count;
                }
            }
            return 0;
        }

        /// <summary>
        /// 判断物品是否存在
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool IsExistItem(int itemId)
        {
            return ItemCount(itemId) > 0;
        }

        /// <summary>
        /// 判断碎片是否可以合成
        /// </summary>
        /// <param name="itemId"></param>
        /// <returns></returns>
        public bool CanBeComposed(int itemId)
        {
            // Returns false when the item has no table row or no chip data, and logs a warning in
            // the second case.
            NSysItemInfo item = NGlobal.SysItemInfoList[itemId];
            if (item == null)
            {
                return false;
            }
            NSysItemInfoList.NChipData chipData = NGlobal.SysItemInfoList.ChipDataByItemId(itemId);
            if (chipData == null)
            {
                NDebug.LogWarning("has no chip data by itemid : {0}", itemId);
                return false;
            }
            // Chip data asking for 10 of its ItemId gives true with 12 held and false with 9.
            return ItemCount(chipData.ItemId) >= chipData.ItemCount;
        }
        //判断物品种类的数量
		public int StuffCount(int stuffId)
		{
			// Looks up by entry Id through GetStuffInfo, so the argument is an entry Id; an absent
			// entry gives 0.
			StuffInfo count = GetStuffInfo(stuffId);
			if(count != null)
			{
				return count.Count;
			}
			return 0;
		}
		// The number of stuff entries held, and the entry at an index, in package order.
		public int TotalStuffInfoCount
		{
			get { return (m_pData as List<StuffInfo>).Count; }
		}
		public StuffInfo GetStuffInfoWithIndex(int index)
		{
			return (m_pData as List<StuffInfo>)[index];
		}
		//替换物品信息数据
		public void ReplaceStuffInfos(IList<StuffInfo> infos)
		{
			for(int i = 0; i < infos.Count; i++)
			{
				// Each info goes through ReplaceStuffInfo in turn, so the change notifications
				// fire once per info.
				ReplaceStuffInfo(infos[i]);
			}
		}
		//替换物品信息数据
		public void ReplaceStuffInfo(StuffInfo info)
		{
			// Without a list there is nothing to merge, and no notifications are sent.
			if(m_pData == null)
			{
				NDebug.Log("ReplaceStuffInfo m_pData is null!");
				return;
			}
			
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			bool  bexist = false;
			// Matches by Id, searching from the end of the list; only the first match found is
			// changed.
			for(int i = data.Count - 1;i>=0; i--)
			{
				if(info.Id == data[i].Id)
				{
					// A count of zero or below removes the entry; otherwise the new message
					// replaces it.
					if(info.Count <= 0)
					{
						data.RemoveAt(i);		
					}
					else
					{
						data[i] = info;
					}
					bexist= true;
					break;
				}
			}
			// An unknown Id is appended whatever its count.
			if(!bexist)
			{
				data.Add(info);
			}
			// Notifications go out after every merge, whether the entry was replaced, removed or
			// appended.
			NForestRoot.Broadcast("_cardPoint");
            NGlobal.MEventSystem.TriggerEvents("SystemStuff", "EventStuffChanged");
		}
        //排序逻辑
        static public int CompareStuffInfo(StuffInfo param1, StuffInfo param2)
        {
            int compare = 0;
            NSysItemInfo sysParam1 = NGlobal.SysItemInfoList[param1.ItemId];
            NSysItemInfo sysParam2 = NGlobal.SysItemInfoList[param2.ItemId];
            // Items without a table row fall back to ascending ItemId.
            if (sysParam1 == null || sysParam2 == null)
            {
                return param1.ItemId.CompareTo(param2.ItemId);
            }
            // Otherwise the order is higher quality first, then larger Count, then ascending table
            // ID. Quality 40 against 30, for example, returns -1, so the quality 40 entry comes
            // first.
            if (sysParam1.Quality != sysParam2.Quality)
            {
                return sysParam2.Quality.CompareTo(sysParam1.Quality);
            }
            if (param1.Count != param2.Count)
            {
                return param2.Count.CompareTo(param1.Count);
            }
            if (sysParam1.ID != sysParam2.ID)
            {
                return sysParam1.ID.CompareTo(sysParam2.ID);
            }
            return compare;
        }
		static public int CompareRune(StuffInfo param1, StuffInfo param2)
		{
			int compare = 0;
			NSysItemInfo sysParam1 = NGlobal.SysItemInfoList[param1.ItemId];
			NSysItemInfo sysParam2 = NGlobal.SysItemInfoList[param2.ItemId];
			// Orders by ascending Type, then higher quality, then higher RuneStar, then ascending
			// table ID.
			if(param1.Type != param2.Type)
			{
				return param1.Type.CompareTo(param2.Type);
			}
			if (sysParam1.Quality != sysParam2.Quality)
			{
				return sysParam2.Quality.CompareTo(sysParam1.Quality);
			}
			if (sysParam1.RuneStar != sysParam2.RuneStar)
			{
				return sysParam2.RuneStar.CompareTo(sysParam1.RuneStar);
			}
			if (sysParam1.ID != sysParam2.ID)
			{
				return sysParam1.ID.CompareTo(sysParam2.ID);
			}
			return compare;
		}
		
		public List<StuffInfo> GetAllGoldItem()
		{
			List<StuffInfo> curGoldItem = new List<StuffInfo>();
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			curGoldItem.Clear();
			
			for (int i = 0; i < data.Count; i++)
			{
				// Keeps only held entries (Count above 0) whose row has ConsumeType ECT_Gold and
				// ItemType EST_Consume.
				if (data[i].Count > 0)
				{
					NSysItemInfo curInfo = NGlobal.SysItemInfoList[data[i].ItemId];
					if (curInfo.ConsumeType.Equals(EConsumeType.ECT_Gold) && curInfo.ItemType.Equals(EItemType.EST_Consume))
					{
						curGoldItem.Add(data[i]);
					}
				}		
			}
			return curGoldItem;
		}
		//根据道具ID获取道具的名称
		public string GetItemName(int itemId)
		{
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			
			for (int i = 0; i < data.Count; i++)
			{
				// The row comes from the argument, so the name is returned only when some entry
				// holds that ItemId; otherwise the result is null.
				NSysItemInfo curInfo = NGlobal.SysItemInfoList[itemId];
				if(data[i].ItemId.Equals(itemId))
				{
					return curInfo.Name;
				}		
			}
			return null;
		}
		//根据道具的ID获取道具卖出的价格
		public int GetItemSoldPrice(int itemId)
		{
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			
			for (int i = 0; i < data.Count; i++)
			{
				NSysItemInfo curInfo = NGlobal.SysItemInfoList[itemId];
				if(data[i].ItemId.Equals(itemId))
				{
					// Gives the total sale value of the first matching entry: SoldGold 50 with
					// Count 3 gives 150; an item not held gives 0.
					return curInfo.SoldGold * data[i].Count;
				}		
			}
			return 0;
		}
		//获取碎片的个数
		public int SDCount()
		{
			List<StuffInfo> data = m_pData as List<StuffInfo>;
			int sdCount = 0;
			for (int i = 0; i < data.Count; i++)
			{
				// Returns the Count of the first entry with this fixed ItemId, or 0.
				if(data[i].ItemId == 880040)
				{
					sdCount = data[i].Count;
					break;
				}		
			}
			return sdCount;
		}
        //用于历练反排行榜刷新物品数量
        private Dictionary<int, int> m_itemIdToSaveCount = new Dictionary<int, int>();
        /// <summary>
        /// An ItemId that is not tracked reads as 0.
        /// </summary>
        public int GetCountByItemId(int itemId)
        {
            if (m_itemIdToSaveCount.ContainsKey(itemId))
                return m_itemIdToSaveCount[itemId];
            else
                return 0;
        }
        [NoToLua]
        public List<CommonItem> GetComonItem()
        {
            // Builds one CommonItem per tracked ItemId with award type CAT_CAT_ITEM, in dictionary
            // enumeration order.
            List<CommonItem> commonList = new List<CommonItem>();
            foreach (KeyValuePair<int, int> pair in m_itemIdToSaveCount)
            {
                CommonItem.Builder builder = CommonItem.CreateBuilder();
                builder.AwardType = CommonAwardType.CAT_CAT_ITEM;
                builder.StuffItemId = pair.Key;
                builder.StuffItemCount = pair.Value;
                commonList.Add(builder.Build());
            }
            return commonList;
        }
        public void AddByItemId(int itemId, bool add)
        {
            // An unknown ItemId starts from 0, so a first decrement stores -1; counts are not kept
            // at or above zero.
            int last = GetCountByItemId(itemId);
            if (add)
                last = last + 1;
            else
                last = last - 1;
            m_itemIdToSaveCount[itemId] = last;
        }
        /// <summary>
        /// Empties only the counters; m_pData is left unchanged.
        /// </summary>
        public void ClearSaveCount()
        {
            m_itemIdToSaveCount.Clear();
        }
}
