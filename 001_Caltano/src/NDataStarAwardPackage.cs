/*
 * Caches per-chapter star-award claim state: each (chapter, level type) pair is folded into one
 * int key by HashKey and mapped to a list of ChapterStarAwardStatus messages. InitData replaces
 * the whole cache from server data, UpdateChapterStarAward adds an unclaimed entry for a pair not
 * yet cached, and ResetIsGetData marks one award type as claimed. SetBtnState combines the cache
 * with the NGlobal.SysChapterStarAward table and a star count to pick a button state. The statuses
 * are protobuf messages, which are immutable, so changes rebuild a message and replace it in the
 * list.
 */
using Google.ProtocolBuffers.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NDataStarAwardPackage : NDataPackage
{
    private const int kChapterFactor = 199999;

    private Dictionary<int, List<ChapterStarAwardStatus>> m_cacheMap = new Dictionary<int, List<ChapterStarAwardStatus>>();

    public NDataStarAwardPackage() { }

     protected override void RequestData()
     {
        base.RequestData();
     }

     private int HashKey(int chapter, LevelType levelType)
     { 
        // Chapter 3 with a level type of integer value 1 gives 3 * 199999 + 1 = 599998; keys stay
        // distinct per pair while level type values lie in 0 to 199998.
        int key = chapter * kChapterFactor + (int)levelType;
        return key;
     }

     public void InitData(IList<ChapterStarAwardData> data) 
     {
         m_cacheMap.Clear();
         for (int i = 0; i < data.Count; i++ )
         {
             ChapterStarAwardData singleData = data[i];
             int key = HashKey(singleData.Chapter, singleData.LevelType);
             // A duplicate pair is only logged; the assignment below lets the later entry
             // overwrite the earlier one.
             if (m_cacheMap.ContainsKey(key))
             {
                 NDebug.LogError("cache has exit!, key : {0}", singleData);
             }
             // The statuses are copied into a List so that ResetIsGetData can later replace single
             // entries.
             List<ChapterStarAwardStatus> statusList = new List<ChapterStarAwardStatus>();
             foreach (ChapterStarAwardStatus status in data[i].StatusList)
             {
                 statusList.Add(status);
             }
             m_cacheMap[key] = statusList;
         }
     }

     public void ResetIsGetData(int chapter, LevelType levelType, ChapterStarAwardType awardType) 
    {
        int key = HashKey(chapter, levelType);
        if (m_cacheMap.ContainsKey(key))
        {
             List<ChapterStarAwardStatus> statusList = m_cacheMap[key];
             bool find = false;
             for (int i = 0; i < statusList.Count; i++)
             {
                 ChapterStarAwardStatus status = statusList[i];
                 if (awardType == status.Type)
                 {
                     ChapterStarAwardStatus.Builder statusBuilder = status.ToBuilder();
                     statusBuilder.IsGet = true;
                     // Only the first status of the matching type is rebuilt with IsGet set and
                     // put back in its slot; a missing type or an uncached pair is only logged.
                     statusList[i] = statusBuilder.Build();
                     find = true;
                     break;
                 }
             }
             if (!find)
             {
                 NDebug.LogError("ResetIsGet no find!, chapter : {0}, levelType : {1}, awardType : {2}", chapter, levelType, awardType);
             }
        }
        else
        {
            NDebug.LogError("ResetIsGetData Failed. chapter : {0}, levelType : {1}", chapter, levelType);
        } 
    }

   public void UpdateChapterStarAward(int chapter, LevelType levelType)
   {
        int key = HashKey(chapter, levelType);
        // An existing entry is left as it is, so earlier claim flags survive.
        if (m_cacheMap.ContainsKey(key))
        {
        }
        else
        {
            List<ChapterStarAwardStatus> statusList = new List<ChapterStarAwardStatus>();
            // Creates one unclaimed status for each integer value from CST_First to CST_Third
            // inclusive.
            for (int i = (int)ChapterStarAwardType.CST_First; i <= (int)ChapterStarAwardType.CST_Third; i++ )
            {
                ChapterStarAwardStatus.Builder statusBuilder = ChapterStarAwardStatus.CreateBuilder();
                statusBuilder.Type = (ChapterStarAwardType)i;
                statusBuilder.IsGet = false;
                statusList.Add(statusBuilder.Build());
            }
            m_cacheMap.Add(key, statusList); 
        }
   }

    //设置Btn的状态
    public EAwardStatus SetBtnState(int chapter, LevelType levelType, ChapterStarAwardType awardType, int starCount)
    {
        EAwardStatus btnState = EAwardStatus.None;
        
        //可领取
        NSysChapterStarAward starAward = NGlobal.SysChapterStarAward.GetSingleChapterStarAward(chapter, (int)levelType, (int)awardType);
        // With Star_Req 6 and starCount 7 the result is CanGet, unless the cached status of this
        // award type has IsGet set, which gives IsGet. A starCount of 5 gives NoComplete. A pair
        // with no cache entry stays CanGet.
        if(starCount >= starAward.Star_Req)
        {
            btnState = EAwardStatus.CanGet;//可领取
            int key = HashKey(chapter, levelType);
            if(m_cacheMap.ContainsKey(key))
            {
                List<ChapterStarAwardStatus> statusList = m_cacheMap[key];
                for(int i = 0; i < statusList.Count; i++)
                {
                    ChapterStarAwardStatus status = statusList[i];
                    if(status.Type == awardType && status.IsGet)
                    {
                        btnState = EAwardStatus.IsGet;//已领取
                        break;
                    }
                }
            }
        }
        else
        {
            btnState = EAwardStatus.NoComplete;//通关的星数不够,不可领取
        }
        return btnState;
    }
}
