using UnityEngine;
using Google.ProtocolBuffers;

public class NNetCacheInterface
{
    protected Callback m_netCallback;
    protected Callback<IMessageLite> m_sendCallback;
    protected IMessageLite m_cache;

    public virtual void PushCache(IMessageLite message, Callback netCallback, Callback<IMessageLite> sendCallback)
    {
        if (CacheMessage(message))
        {
            m_netCallback = netCallback;
            m_sendCallback = sendCallback;
            NDebug.Log("CacheMessage cache!");
            CacheOver();
        }
        else
        {
            NDebug.LogWarning("CacheMessage failed! ...");
            SendCache();
            sendCallback(message);
        }
    }

    //虚函数
    protected virtual bool CacheMessage(IMessageLite message)
    {
        return false;
    }
    /// <summary>
    /// 缓存完成
    /// </summary>
    public virtual void CacheOver() { }

    public virtual bool HasCache()
    {
        if (m_cache == null)
            return false;
        return true;
    }

    /// <summary>
    /// 发送缓存
    /// </summary>
    public virtual void SendCache()
    {
        if (m_cache != null)
        {
            NDebug.Log("sendCache data ...");
            m_sendCallback(m_cache);
        }        
        m_sendCallback = null;
        m_cache = null;
        m_netCallback = null;
    }

    public virtual void ReInit()
    {
        m_netCallback = null;
        m_sendCallback = null;
        m_cache = null;
    }
}
