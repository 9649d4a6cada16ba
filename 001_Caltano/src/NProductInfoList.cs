/*
 * Loads the product table, then files each available product from ElementList into lookup maps
 * after the base loader has filled it. All available products go in by product id, red packets by
 * channel and item id, and ribbon charges by product id. Every other product goes into a
 * per-channel id list. The query methods read only these maps, so they find nothing until Load has
 * run.
 */
using System.Collections.Generic;

public class NProductInfoList : NData<NProductInfo>
{
    /// <summary>
    /// Every available product by ProductId. Dictionary.Add throws in Load if two available rows
    /// share an id.
    /// </summary>
    private Dictionary<string, NProductInfo> m_productMap = new Dictionary<string, NProductInfo>();
    /// <summary>
    /// Maps a channel number to the ids of products that are neither red packets nor ribbon
    /// charges, kept in table order.
    /// </summary>
    private Dictionary<string, List<string>> m_channelProductMap = new Dictionary<string, List<string>>();
    /// <summary>
    /// Keyed "ChannelNo-ItemId", so channel "999999" with item 3005 gives "999999-3005".
    /// </summary>
    private Dictionary<string, NProductInfo> m_redPackageMap = new Dictionary<string, NProductInfo>();
    private Dictionary<string, NProductInfo> m_ribbonProductMap = new Dictionary<string, NProductInfo>();


    /// <summary>
    /// Fallback channel number that GetRedPackageProductIdByItemId tries when the current channel
    /// has no entry.
    /// </summary>
    public static string CommonChannelId = "999999";
    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ROW";
    }

    /// <summary>
    /// Unavailable rows stay in ElementList but enter no map, so none of the lookups below can find
    /// them.
    /// </summary>
    public override void Load(string sCSVString)
    {
        m_bID = true;

        base.Load(sCSVString);

        for (int i = 0; i < ElementList.Count; i++)
        {
            NProductInfo info = ElementList[i];

            if (info.Available)
            {
                m_productMap.Add(info.ProductId, info);
                if (info.IsRedPacket)
                {
                    var key = string.Format("{0}-{1}", info.ChannelNo, info.ItemId);
                    m_redPackageMap.Add(key, info);
                }
                else if (info.IsRibbonCharge)
                {
                    m_ribbonProductMap.Add(info.ProductId, info);
                }
                else if (m_channelProductMap.ContainsKey(info.ChannelNo))
                {
                    m_channelProductMap[info.ChannelNo].Add(info.ProductId);
                }
                else
                {
                    List<string> productIdList = new List<string>();
                    productIdList.Add(info.ProductId);
                    m_channelProductMap.Add(info.ChannelNo, productIdList);
                }
            }
        }
    }

    /// <summary>
    /// 根据渠道号获取产品ID列表
    /// </summary>
    /// <param name="channelNo"></param>
    /// <returns></returns>
    public List<string> ProductIdListByChannel(string channelNo)
    {
        // Returns the stored list itself, so a caller's changes alter the map. An unknown channel
        // gets a new empty list.
        if (m_channelProductMap.ContainsKey(channelNo))
        {
            return m_channelProductMap[channelNo];
        }
        return new List<string>();
    }

    /// <summary>
    /// Red packets and ribbon charges do not make a channel count here.
    /// </summary>
    public bool HasProductsByChannel(string channelNo)
    {
        return m_channelProductMap.ContainsKey(channelNo);
    }

    public string GetRedPackageProductIdByItemId(int itemId)
    {
        var channelId = NManagerPlatform.Instance.ChannelId();
        var packageKey = string.Empty;

        // Channel "1001" with item 5 tries "1001-5", then "999999-5". If neither exists, it logs
        // an error and returns an empty string.
        packageKey = string.Format("{0}-{1}", channelId, itemId);
        if (m_redPackageMap.ContainsKey(packageKey))
        {
            return m_redPackageMap[packageKey].ProductId;
        }

        packageKey = string.Format("{0}-{1}", CommonChannelId, itemId);
        if (m_redPackageMap.ContainsKey(packageKey))
        {
            return m_redPackageMap[packageKey].ProductId;
        }

        NDebug.LogError("Not find red package by itemId : {0}", itemId);

        return string.Empty;
    }
    
    public NProductInfo ProductInfoByProductId(string productId)
    {
        NProductInfo productInfo = null;

        if (m_productMap.ContainsKey(productId))
        {
            productInfo = m_productMap[productId];
        }

        return productInfo;
    }

    public NProductInfo GetRibbonProductInfoByProductId(string productId)
    {
        NProductInfo productInfo = null;

        if (m_ribbonProductMap.ContainsKey(productId))
        {
            productInfo = m_ribbonProductMap[productId];
        }

        return productInfo;
    }

    /// <summary>
    /// Returns 0 when the id is not an available ribbon charge.
    /// </summary>
    public float GetRibbonProductRmbByProductId(string productId)
    {
        if (GetRibbonProductInfoByProductId(productId) != null)
        {
            return GetRibbonProductInfoByProductId(productId).RMB;
        }

        return 0;
    }
}
