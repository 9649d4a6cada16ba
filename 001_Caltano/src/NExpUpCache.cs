/*
 * Merges successive requests to use the same experience item into one cached
 * UseConsumeItemRequest. CacheMessage finds the item behind request.PlayerItemId and refuses
 * anything whose consume type is not ECT_Exp. It then either stores the first request as m_cache
 * or adds its per-actor counts into the cached one. It returns false and leaves m_cache alone when
 * the item differs.
 */
using System;
using System.Collections.Generic;
using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

public class NExpUpCache : NNetCacheInterface
{
	protected override bool CacheMessage(IMessageLite message)
	{
		UseConsumeItemRequest request = message as UseConsumeItemRequest;
		
		StuffInfo stuff = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(request.PlayerItemId);
		
		NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[stuff.ItemId];
		
		if(sysItemInfo.ConsumeType != EConsumeType.ECT_Exp)
		{
            NDebug.Log("expCache not exp item : {0}", sysItemInfo);
			
			return false;
		}
		
		bool cacheSuccess = true;
		
		UseConsumeItemRequest.Builder builder = null;
		
		if(m_cache == default(IMessageLite))
		{
			builder = request.ToBuilder();
		}
		else
		{
			builder = (m_cache as UseConsumeItemRequest).ToBuilder();
			
			if(builder.PlayerItemId == request.PlayerItemId)
			{
				// Counts are summed by PlayerActorId: cached {A:2} plus new {A:1, B:3} becomes
				// A:3, B:3. The first loop uses Add, so a request naming one actor twice throws
				// ArgumentException.
				System.Collections.Generic.Dictionary<int, int> dict = new System.Collections.Generic.Dictionary<int, int>();
				
				for(int i = 0; i < request.ConsumeItemCountsCount; i ++)
				{
					dict.Add(request.GetConsumeItemCounts(i).PlayerActorId, request.GetConsumeItemCounts(i).Count);
				}
				
				for(int i = 0; i < builder.ConsumeItemCountsCount; i++)
				{
					int actorId = builder.GetConsumeItemCounts(i).PlayerActorId;
					
					int count = builder.GetConsumeItemCounts(i).Count;
					
					if(dict.ContainsKey(actorId))
					{
						dict[actorId] += count;
					}
					else
					{
						dict.Add(actorId, count);
					}
				}
				
				// The list is cleared before re-adding so no actor appears twice, and the new
				// order follows dictionary enumeration.
				builder.ClearConsumeItemCounts();
				
				foreach(int key in dict.Keys)
				{
					ConsumeItemCount.Builder temp = ConsumeItemCount.CreateBuilder();
					
					temp.PlayerActorId = key;
					
					temp.Count = dict[key];
					
					builder.AddConsumeItemCounts(temp.Build());
				}
			}
			else
			{
				NDebug.LogError("ExpUpCache playerItemId not equal!");
				
				cacheSuccess = false;
			}
		}
		
		if(cacheSuccess)
		{
			m_cache = builder.Build();
		}
		return cacheSuccess;
	}
}
