/*
 * Base for data packages that cache one dynamic object and one static object, with completion
 * callbacks. GetData or LoadData on an empty cache store a callback and call RequestData, which
 * subclasses override to fetch. A later SetData stores the value, fires the pending callback once
 * and clears it.
 */
using UnityEngine;

public abstract class NDataPackage
{
    public delegate void NoParaDelegate();

    /// <summary>
    /// Holds a single pending callback; a second GetData before data arrives replaces the first.
    /// </summary>
    public NoParaDelegate m_pDataComplete = null;
    public NoParaDelegate m_pStaticDataComplete = null;

    /* 动态数据 */
    protected object m_pData;
    /* 静态数据 */
    protected object m_pStaticData;

    protected NDataPackage()
    {
    }

    ~NDataPackage()
    {
        m_pDataComplete = null;
        m_pStaticData = null;
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    /// <param name="pData">数据内容</param>
    public virtual void SetData(object pData)
    {
        m_pData = pData;
        if (m_pDataComplete != null)
        {
            m_pDataComplete();
            m_pDataComplete = null;
        }
    }

    public object GetData(NoParaDelegate pDataComplete = null)
    {
        m_pDataComplete = pDataComplete;
        if (m_pData == null)
        {
            RequestData();
            // Null means a request is pending; the data reaches the caller through the callback
            // passed in.
            return null;
        }
        m_pDataComplete = null;
        return m_pData;
    }

    public void LoadData(Callback nextCallback)
    {
        if (m_pData == null)
        {
            // The wrapper clears the slot after running nextCallback, and SetData clears it as
            // well.
            m_pDataComplete = delegate
            {
                nextCallback();
                m_pDataComplete = null;
            };
            RequestData();
        }
        else
        {
            nextCallback();
        }
    }

    public virtual void ClearData()
    {
        m_pData = null;
        m_pDataComplete = null;
    }

    public void SetStaticData(object pData)
    {
        m_pStaticData = pData;
        if (m_pStaticDataComplete != null)
        {
            // Unlike SetData, this callback is not cleared, so it fires on every SetStaticData.
            m_pStaticDataComplete();
        }
    }

    public object GetStaticData()
    {
        return m_pStaticData;
    }

    protected virtual void RequestData()
    {

    }
}
