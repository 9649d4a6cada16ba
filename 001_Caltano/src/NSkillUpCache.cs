/*
 * Merges queued skill-up requests for one actor into a single cached SkillUpRequest so they can be
 * sent together. CacheMessage folds each new request into the cache, summing counts per skill
 * index, and CacheOver calls SendCache only once skill points are empty or IsSkillPointSecondMax
 * reports true.
 */
using System.Collections.Generic;
using Google.ProtocolBuffers;
using System;
using com.norbelio.common.proto.client;

public class NSkillUpCache : NNetCacheInterface
{
    public NSkillUpCache()
    {
    }

    protected override bool CacheMessage(IMessageLite message)
    {
        SkillUpRequest request = message as SkillUpRequest;

        bool bRes = true;
        SkillUpRequest.Builder newCache = null;
        if (m_cache == null)
            newCache = request.ToBuilder();
        else
        {
            newCache = (m_cache as SkillUpRequest).ToBuilder();
            if (newCache.PlayerActorId == request.PlayerActorId)
            {
                Dictionary<Int32, Int32> temp = new Dictionary<int, int>();
                // SkillIndex and Count are parallel lists, entry i of each forming one pair.
                // Example: cache {1:2, 3:1} plus request {1:1, 4:5} yields {1:3, 3:1, 4:5}.
                for (int i = 0; i < newCache.SkillIndexCount; ++i)
                    temp.Add(newCache.GetSkillIndex(i), newCache.GetCount(i));
                // 叠加当前数据
                for (int i = 0; i < request.SkillIndexCount; ++i)
                {
                    Int32 k = request.GetSkillIndex(i);
                    Int32 v = request.GetCount(i);
                    if (temp.ContainsKey(k)) temp[k] += v;
                    else temp.Add(k, v);
                }
                // 清空并加入
                newCache.ClearCount();
                newCache.ClearSkillIndex();
                // Each key adds its index and its count together, so the two rebuilt lists stay
                // paired.
                foreach (Int32 index in temp.Keys)
                {
                    newCache.AddSkillIndex(index);
                    newCache.AddCount(temp[index]);
                }
            }
            else
            {
                // A request for a different actor is refused: false is returned and the cache
                // keeps the earlier actor's totals.
                NDebug.Log("SkillUpCache playerActorId has cache!");
                bRes = false;
            }
        }
        if (bRes)
            m_cache = newCache.Build();
        return bRes;
    }

    public override void CacheOver()
    {
        if (NGlobal.MGame.IsSkillPointEmpty() || NGlobal.MGame.IsSkillPointSecondMax())
            SendCache();
    }
}
