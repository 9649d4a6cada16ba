using UnityEngine;
using Google.ProtocolBuffers;
using System.Collections.Generic;

public class NManagerNetCache {

    Dictionary<string, NNetCacheInterface> m_cacheMap = new Dictionary<string, NNetCacheInterface>();

    public void Init()
    {
        m_cacheMap.Add("SkillUp", new NSkillUpCache());
        m_cacheMap.Add("UseConsumeItem", new NExpUpCache());
    }

    public void PushCache(string requestName, IMessageLite message, Callback netCallback, Callback<IMessageLite> sendCallback)
    {
        if (m_cacheMap.ContainsKey(requestName))
        {
            var cache = m_cacheMap[requestName];
            cache.PushCache(message, netCallback,sendCallback);
        }
        else
        {
            NDebug.LogError("CacheManager not init {0}!", requestName);
            sendCallback(message);
        }
    }

    public void SendCache()
    {
        foreach (var item in m_cacheMap.Values)
        {
            item.SendCache();
        }
    }

    public void ReInit()
    {
        foreach (var item in m_cacheMap.Values)
        {
            item.ReInit();
        }
    }

    public bool HasCache()
    {
        foreach (var item in m_cacheMap.Values)
        {
            if (item.HasCache())
                return true;
        }
        return false;
    }
}
