/*
 * Loads purchase price rows and answers what one purchase of a given type costs. Each row carries
 * TYPE, COUNT and COST; NSysPurchaseList.Load folds the rows into a cost lookup keyed by type and
 * count and into a highest cost for each type, and GetPurchase reads from both.
 */
using System.Collections.Generic;

public class SysPurchaseConfig : NDataElement
{
    int _type;
    int _count;
    int _cost;

    public int Type
    {
        get
        {
            return _type;
        }
        set
        {
            _type = value;
        }
    }

    public int Count
    {
        get
        {
            return _count;
        }
        set
        {
            _count = value;
        }
    }

    public int Cost
    {
        get
        {
            return _cost;
        }
        set
        {
            _cost = value;
        }
    }

    public override void LoadData(NCSVElement pElement)
    {
        m_iID = NCSVHelper.ReadOneTag("ID", pElement, m_iID);
        _type = NCSVHelper.ReadOneTag("TYPE", pElement, _type);
        _count = NCSVHelper.ReadOneTag("COUNT", pElement, _count);
        _cost = NCSVHelper.ReadOneTag("COST", pElement, _cost);
    }
}


public class NSysPurchaseList : NData<SysPurchaseConfig>
{
    Dictionary<int, int> datas = new Dictionary<int, int>();

    /// <summary>
    /// Multiplier that keeps types apart in the key; keys stay distinct only while COUNT stays
    /// between 1 and 10000.
    /// </summary>
    int num = 10000;

    Dictionary<int, int> m_maxCount = new Dictionary<int, int>();

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "ROW";
    }

    public override void Load(string sStr)
    {
        m_bID = true;

        base.Load(sStr);

        foreach (var kv in m_pIData)
        {
            SysPurchaseConfig skv = kv.Value as SysPurchaseConfig;
            // Example: TYPE 2, COUNT 3 gives key 2 * 10000 + 3 - 1 = 20002. A duplicate key keeps
            // the first row's cost and logs an error.
            int key = skv.Type * num + skv.Count - 1;
            if (!datas.ContainsKey(key))
            {
                datas.Add(key, skv.Cost);
            }
            else
            {
                NDebug.LogError("NSysPurchaseList Load Error! key is {0}", key);
            }
            int tmp = 0;

            if (m_maxCount.ContainsKey(skv.Type))
                tmp = m_maxCount[skv.Type];
            else
                m_maxCount.Add(skv.Type, tmp);

            // m_maxCount ends up holding the largest COST seen for each TYPE, starting from 0, and
            // not a count.
            if (tmp < skv.Cost)
                m_maxCount[skv.Type] = skv.Cost;
        }
    }

    public int GetPurchase(int type, int count)
    {
        int value = 1000000;

        // No "- 1" here, so count n finds the row whose COUNT is n + 1: GetPurchase(2, 2) reads
        // key 20002. An unknown key falls back to the type's highest cost, and an unknown type
        // returns 1000000.
        int key = type * num + count;

        if (datas.ContainsKey(key))
            value = datas[key];
        else
        {
            if (m_maxCount.ContainsKey(type))
                value = m_maxCount[type];
        }

        return value;
    }
}
