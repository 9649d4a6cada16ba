/*
 * Holds a list of bundle entries and works out which ones to drop or download. GetOldList first
 * rebuilds the server list's name map through CacheMap, then returns the local entries that are
 * old or missing on the server. NeedDownload depends on InitCompareCache having been run on this
 * list first. UpdateBundle replaces the entries that share a name-plus-extension key, or appends
 * the bundle when none match.
 */
using System.Collections.Generic;

public class NBundleInfoList : NData<NBundleInfo>
{
    private string m_sFileName = null;
    /// <summary>
    /// Maps FileName to entry and is filled by CacheMap. The first entry wins when names repeat,
    /// and FindBundle returns null until CacheMap has run.
    /// </summary>
    private Dictionary<string, NBundleInfo> m_cacheMap = new Dictionary<string, NBundleInfo>();

    // 对比下载资源
    private Dictionary<string, NBundleInfo> m_compareCacheMap = new Dictionary<string, NBundleInfo>();

    public string FileName
    {
        get { return m_sFileName; }
        set { m_sFileName = value; }
    }

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "NBundleInfo";
    }

    public override void Load(string sStr)
    {
        m_bID = false;
        base.Load(sStr);
    }

    public List<NBundleInfo> GetOldList(NBundleInfoList serverBundleInfos)
    {
        // Rebuilds the server map so that FindBundle matches the server list's current elements.
        serverBundleInfos.CacheMap();

        List<NBundleInfo> nowList = ElementList;
        List<NBundleInfo> tempList = new List<NBundleInfo>();
        for (int i = 0; i < nowList.Count; i++)
        {
            NBundleInfo nowValue = nowList[i];
            if (nowValue.IsOld() || serverBundleInfos.FindBundle(nowValue.FileName) == null)
            {
                tempList.Add(nowValue);
            }
        }
        return tempList;
    }

    public void InitCompareCache()
    {
        m_compareCacheMap = new Dictionary<string, NBundleInfo>();

        List<NBundleInfo> list = ElementList;
        for (int i = 0; i < list.Count; i++)
        {
            NBundleInfo itemData = list[i];
            if (!m_compareCacheMap.ContainsKey(itemData.CacheKey))
            {
                m_compareCacheMap.Add(itemData.CacheKey, itemData);
            }
        }
    }

    public bool NeedDownload(NBundleInfo bundleInfo)
    {
        bool flag = true;
        // No download is needed when the bundle is already old or when an entry with the same
        // name, extension and version is cached here. For example, "ui.ab" at version 7 is skipped
        // when "ui.ab7" is present.
        if (bundleInfo.IsOld() || m_compareCacheMap.ContainsKey(bundleInfo.CacheKey))
        {
            flag = false;
        }

        return flag;
    }

    public bool UpdateBundle(NBundleInfo bundleInfo)
    {
        if (bundleInfo == null)
        {
            return false;
        }

        bool isUpdated = false;
        for (int i = 0; i < m_pElementList.Count; i++)
        {
            // Every matching entry is replaced, not only the first one.
            if (m_pElementList[i].CompareKey == bundleInfo.CompareKey)
            {
                m_pElementList[i] = bundleInfo;
                isUpdated = true;
            }
        }

        if (!isUpdated)
        {
            AddElement(bundleInfo);
        }

        // This runs on both the replace path and the append path. The method returns true for any
        // non-null input.
        RefreshElement();
        return true;
    }

    public void CacheMap()
    {
        m_cacheMap = new Dictionary<string, NBundleInfo>();
        for (int i = 0; i < ElementList.Count; i++)
        {
            if (!m_cacheMap.ContainsKey(ElementList[i].FileName))
            {
                m_cacheMap.Add(ElementList[i].FileName, ElementList[i]);
            }
        }
    }

    public NBundleInfo FindBundle(string resName)
    {
        if (m_cacheMap.ContainsKey(resName))
        {
            return m_cacheMap[resName];
        }
        return null;
    }
}
