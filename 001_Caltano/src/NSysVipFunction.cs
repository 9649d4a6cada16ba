/*
 * Loads the VIP function table rows and indexes them two ways. NSysVipFunctionList.Load first maps
 * each (VipLevel, VipType) pair to its row. It then works out, for each feature type 0–1002, the
 * lowest VIP level at which a row marks that type unlocked. VipFunction reads the first map; the
 * VipFunctionUnLock overloads and IsOpenByVipType read the second, and IsOpenByVipType compares
 * against the current player's VIP level.
 */
using System.Collections.Generic;

public class NSysVipFunction : NDataElement
{
    int m_vipLevel;
    int m_type;
    int m_unLock;

    int m_count1;
    int m_count2;
    int m_count3;

    public NSysVipFunction()
    {

    }
    public int VipLevel
    {
        get { return m_vipLevel; }
    }

    public int VipType
    {
        get { return m_type; }
    }

    public bool UnLock
    {
        // Only the value 1 in UN_LOCK counts as unlocked.
        get { return m_unLock == 1; }
    }

    public int Count1
    {
        get { return m_count1; }
    }

    public int Count2
    {
        get { return m_count2; }
    }

    public int Count3
    {
        get { return m_count3; }
    }
    [NoToLuaAttribute]
    public override void LoadData(NCSVElement pElement)
    {
        base.LoadData(pElement);
        m_sElementName = ID.ToString();
        m_vipLevel = NCSVHelper.ReadOneTag("VIP_LEVEL", pElement, m_vipLevel);
        m_type = NCSVHelper.ReadOneTag("TYPE", pElement, m_type);
        m_unLock = NCSVHelper.ReadOneTag("UN_LOCK", pElement, m_unLock);
        m_count1 = NCSVHelper.ReadOneTag("COUNT_1", pElement, m_count1);
        m_count2 = NCSVHelper.ReadOneTag("COUNT_2", pElement, m_count1);
        m_count3 = NCSVHelper.ReadOneTag("COUNT_3", pElement, m_count1);

    }
}
public class NSysVipFunctionList : NData<NSysVipFunction>
{
    const int KFactor = 19997;

    private Dictionary<int, NSysVipFunction> m_map = new Dictionary<int, NSysVipFunction>();

    private Dictionary<int, int> m_unlockMap = new Dictionary<int, int>();

    public NSysVipFunctionList()
    {

    }
    [NoToLuaAttribute]
    public override string GetElementTagName()
    {
        return "ROW";
    }
    private int HashKey(int vipLevel, int vipType)
    {
        // Packs both ints into one key: level 3, type 5 gives 19997 * 3 + 5 = 59996.
        int key = KFactor * vipLevel + vipType;

        return key;
    }
    [NoToLuaAttribute]
    public override void Load(string sStr)
    {
        // Set before base.Load so the base loader runs with it.
        m_bID = true;
        base.Load(sStr);

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysVipFunction vipFunction = ElementList[i];

            int key = HashKey(vipFunction.VipLevel, vipFunction.VipType);

            // When a level/type pair repeats, the first row stays and later ones are logged and
            // skipped.
            if (m_map.ContainsKey(key))
            {
                NDebug.LogError("vipFunction.vipLevel : {0}, vipType : {1} has exit!", vipFunction.VipLevel, vipFunction.VipType);
                continue;
            }

            m_map[key] = vipFunction;
        }

        // Seeds types 0 to 1002 with int.MaxValue, meaning not unlockable; the next loop ignores
        // rows whose type is outside that range.
        for (int i = 0; i < 1003; ++i)
        {
            m_unlockMap[i] = int.MaxValue;
        }

        for (int i = 0; i < ElementList.Count; ++i)
        {
            NSysVipFunction vipFunction = ElementList[i];
            int vipType = vipFunction.VipType;

            // Keeps the minimum: rows for type 7 unlocked at levels 4 and 2 leave 2.
            if (vipFunction.UnLock && m_unlockMap.ContainsKey(vipType) && m_unlockMap[vipType] > vipFunction.VipLevel)
            {
                m_unlockMap[vipType] = vipFunction.VipLevel;
            }
        }
    }

    public NSysVipFunction VipFunction(int vipLevel, int vipType)
    {
        int key = HashKey(vipLevel, vipType);

        if (m_map.ContainsKey(key))
        {
            return m_map[key];
        }
        else
        {
            return null;
        }
    }

    public int VipFunctionUnLock(int vipType)
    {
        // The indexer throws KeyNotFoundException for a type outside 0–1002, and returns
        // int.MaxValue for a type with no unlocking row.
        return m_unlockMap[vipType];
    }

    public bool VipFunctionUnLock(int vipLevel, int vipType)
    {
        int unLockVipLevel = VipFunctionUnLock(vipType);

        // With an unlock level of 2, levels 2 and above pass; an int.MaxValue entry fails for
        // every level below int.MaxValue.
        return vipLevel >= unLockVipLevel;
    }

    /// <summary>
    /// 查询 vipLevel 对应的功能是否开启
    /// </summary>
    /// <param name="vipType">vip类型</param>
    /// <returns>功能是否开启</returns>
    public bool IsOpenByVipType(int vipType)
    {
        return VipFunctionUnLock(NGlobal.MGame.Vip.VipLevel, vipType);
    }
}
