/*
 * Indexes guild buffer rows read from CSV text by buffer type: Load groups the rows of each type
 * and records the lowest open rank of each type. The queries then work on those two maps. They can
 * find the highest type unlocked at a rank, the types first opened at a rank, the rows of a type,
 * a row by type and step, and the property gain from one step to the next. Both maps are filled
 * only in Load and are never cleared, so every lookup depends on Load having run first.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NGuildBufferInfoList : NData<NGuildBufferInfo>
{
    /// <summary>
    /// Rows of each BufferType, kept in ElementList order.
    /// </summary>
    Dictionary<int, ArrayList> m_bufferMap = new Dictionary<int, ArrayList>();
    /// <summary>
    /// Lowest OpenRank among the rows of each BufferType; for example, rows of type 3 opening at
    /// ranks 4 and 2 store 2.
    /// </summary>
    Dictionary<int, int> m_bufferTypeAndRankMap = new Dictionary<int, int>();

    public override string GetFileName()
    {
        return string.Empty;
    }

    public override string GetElementTagName()
    {
        return "GuildBufferInfo";
    }

    public override void Load(string sCSVString)
    {
        m_bID = true;
        base.Load(sCSVString);
        for (int i = 0; i < ElementList.Count; i++)
        {
            NGuildBufferInfo bufferInfo = ElementList[i];
            int bufferType = bufferInfo.BufferType;
            if (m_bufferMap.ContainsKey(bufferType))
            {
                m_bufferMap[bufferType].Add(bufferInfo);
            }
            else
            {
                ArrayList tmpList = new ArrayList();
                tmpList.Add(bufferInfo);
                m_bufferMap.Add(bufferType, tmpList);
            }

            if (m_bufferTypeAndRankMap.ContainsKey(bufferInfo.BufferType))
            {
                m_bufferTypeAndRankMap[bufferInfo.BufferType] = Mathf.Min(m_bufferTypeAndRankMap[bufferInfo.BufferType], bufferInfo.OpenRank);
            }
            else
            {
                m_bufferTypeAndRankMap.Add(bufferInfo.BufferType, bufferInfo.OpenRank);
            }
        }
    }

    /// <summary>
    /// Compares type numbers, not ranks. For example, with the map {1:1, 2:3, 5:2} and rank 2,
    /// types 1 and 5 qualify and 5 is returned. When no type qualifies, the result is 0.
    /// </summary>
    public int GetGuildBufferTypeByGuildRank(int rank)
    {
        int result = 0;
        foreach (int i in m_bufferTypeAndRankMap.Keys)
        {
            if (m_bufferTypeAndRankMap[i] <= rank)
            {
                result = Mathf.Max(result, i);
            }
        }

        return result;
    }

    /// <summary>
    /// Matches only an exact lowest open rank, so it lists the types first unlocked at this rank;
    /// the list is empty when there are none.
    /// </summary>
    public ArrayList GetGuildBufferTypesByGuildRank(int rank)
    {
        ArrayList result = new ArrayList();
        foreach (int i in m_bufferTypeAndRankMap.Keys)
        {
            if (m_bufferTypeAndRankMap[i] == rank)
            {
                result.Add(i);
            }
        }

        return result;
    }

    /// <summary>
    /// Returns the list held in the map itself, so a caller that edits it changes later lookups; an
    /// unknown type gives null.
    /// </summary>
    public ArrayList GetBufferByType(int bufferType)
    {
        if (m_bufferMap.ContainsKey(bufferType))
        {
            return m_bufferMap[bufferType];
        }

        return null;
    }

    public NGuildBufferInfo GetBufferByTypeAndStep(int bufferType, int step)
    {
        ArrayList bufferList = GetBufferByType(bufferType);
        // The null test in the loop condition lets an unknown type fall through to null; the first
        // row with a matching Step wins.
        for (int i = 0; bufferList != null && i < bufferList.Count; i++)
        {
            NGuildBufferInfo bufferInfo = bufferList[i] as NGuildBufferInfo;
            if (bufferInfo.Step == step)
            {
                return bufferInfo;
            }
        }

        return null;
    }

    /// <summary>
    /// Gives, per property id, the step's value minus the value at step - 1. Ids found only in the
    /// previous step are ignored. A missing step gives an empty map, and a missing previous step
    /// (such as step 1) leaves the full values. For example, step 3 {10: 50} and step 2 {10: 30}
    /// give {10: 20}.
    /// </summary>
    public Dictionary<int, float> GetBufferPropertyByTypeAndStep(int bufferType, int step)
    {
        Dictionary<int, float> resultMap = new Dictionary<int, float>();
        ArrayList totalPropertyArray = new ArrayList();
        ArrayList totalValueArray = new ArrayList();
        {
            NGuildBufferInfo bufferInfo = GetBufferByTypeAndStep(bufferType, step);
            if (bufferInfo == null)
            {
                return resultMap;
            }

            bufferInfo.GetValidProperty(totalPropertyArray, totalValueArray);
            for (int i = 0; i < totalPropertyArray.Count && i < totalValueArray.Count; i++)
            {
                // Add throws if a property id repeats. The unboxing casts need the arrays to hold
                // boxed int and float exactly.
                resultMap.Add((int)totalPropertyArray[i], (float)totalValueArray[i]);
            }
        }

        {
            NGuildBufferInfo bufferInfo = GetBufferByTypeAndStep(bufferType, step - 1);
            if (bufferInfo == null)
            {
                return resultMap;
            }

            // The same arrays are passed again; GetValidProperty clears them first, so the loop
            // runs only over the previous step's values.
            bufferInfo.GetValidProperty(totalPropertyArray, totalValueArray);
            for (int i = 0; i < totalPropertyArray.Count && i < totalValueArray.Count; i++)
            {
                int id = (int)totalPropertyArray[i];
                float value = (float)totalValueArray[i];
                if (resultMap.ContainsKey(id))
                {
                    resultMap[id] -= value;
                }
            }
        }

        return resultMap;
    }

    public NGuildBufferInfo GetItemByIndex(int id)
    {
        return this[id];
    }
}
