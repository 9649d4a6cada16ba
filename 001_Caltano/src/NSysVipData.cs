/*
 * Builds and queries the VIP feature table. LoadCSV reads one CSV row per (VIP level, feature
 * type) pair and fills two nested dictionaries that index the same count both ways,
 * type→level→count and level→type→count. It also records the highest level it sees.
 * NSysVipFunctionData keeps those dictionaries and MaxVipLevel and answers lookups from them; only
 * GetAllTypeCountWhenVipLevel reads the level-first index, and every other query reads the
 * type-first one. Missing type or level keys are logged and turned into 0, null or -1 instead of
 * throwing, so callers must check for those results.
 */
using System;
using System.Collections.Generic;

public class NSysVipFunctionData {

    /// <summary>
    /// Feature type → (VIP level → count). GetOneTypeCountWhenAllVipLevel hands out the inner maps
    /// by reference, so a caller editing one changes later answers.
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> typeToVipLevel;

    /// <summary>
    /// VIP level → (feature type → count). It holds the same counts as typeToVipLevel and is read
    /// only by GetAllTypeCountWhenVipLevel.
    /// </summary>
    private Dictionary<int, Dictionary<int, int>> vipLevelToType;

    /// <summary>
    /// Stores both dictionaries without copying them; LoadCSV builds both from the same rows.
    /// </summary>
    [NoToLuaAttribute]
    public NSysVipFunctionData(Dictionary<int, Dictionary<int, int>> typeToVipLevel, Dictionary<int, Dictionary<int, int>> vipLevelToType, int maxVipLevel)
    {
        this.typeToVipLevel = typeToVipLevel;
        this.vipLevelToType = vipLevelToType;
        MaxVipLevel = maxVipLevel;
    }

    /// <summary>
    /// Highest VIP_LEVEL in the table; the level scans below run from 0 up to and including it.
    /// </summary>
    public int MaxVipLevel
    { get; set; }

    /// <summary>
    /// 判断某个VIP等级是否有某个功能
    /// </summary>
    public bool IsOpenOneTypeWhenVipLevel(int type, int vipLevel)
    {
        // A missing type or level makes the lookup log and return 0, so it reads as closed.
        return GetOneTypeCountWhenVipLevel(type, vipLevel) > 0;
    }

    /// <summary>
    /// 某个vip等级,某个功能能做多少次
    /// 不同的VIP等级在Vip表里可能没有配置
    /// </summary>
    public int GetOneTypeCountWhenVipLevel(int type,int vipLevel)
    {
        // Two-step lookup that logs an unknown type and an unknown level separately; both return
        // 0, which callers cannot tell apart from a configured count of 0.
        if (typeToVipLevel.ContainsKey(type))
        {
            if (typeToVipLevel[type].ContainsKey(vipLevel))
            {
                return typeToVipLevel[type][vipLevel];
            }
            else
            {
                NDebug.LogError("Don't hava vip level = " + vipLevel);
                return 0;
            }
        }
        else
        {
            NDebug.LogError("Don't hava vip function type = " + type);
            return 0;
        }
    }

    /// <summary>
    /// 获取某一VIP等级所有功能所添加的额外次数
    /// </summary>
    [NoToLua]
    public Dictionary<int, int> GetAllTypeCountWhenVipLevel(int vipLevel)
    {
        if (vipLevelToType.ContainsKey(vipLevel))
        {
            // Returns the stored inner dictionary itself, not a copy.
            return vipLevelToType[vipLevel];
        }
        else
        {
            NDebug.LogError("Don't hava vip level = " + vipLevel);
            return null;
        }
    }

    /// <summary>
    /// 获取所有VIP等级中某一个功能所添加的额外次数
    /// </summary>
    [NoToLuaAttribute]
    public Dictionary<int, int> GetOneTypeCountWhenAllVipLevel(int type)
    {
        if (typeToVipLevel.ContainsKey(type))
        {
            return typeToVipLevel[type];
        }
        else
        {
            NDebug.LogError("Don't hava vip function type = " + type);
            return null;
        }
    }

    /// <summary>
    /// 返回所需等级
    /// </summary>
    public int GetOpenVipLevelForOneType(int type)
    {
        // Needing at least one use is what counts as opened.
        return GetOpenVipLvelForOneTypeAndCount(type, 1);
    }

    /// <summary>
    /// 返回解锁某一额外次数需要的VIP等级
    /// 添加额外次数的操作多餐VIP表，不多餐AdditionalTimes表
    /// </summary>
    public int GetOpenVipLvelForOneTypeAndCount(int type, int needCount)
    {
        if (typeToVipLevel.ContainsKey(type))
        {
            // Scans in ascending order so the lowest qualifying level wins, skipping levels absent
            // for this type. With counts {0:0, 1:0, 2:1, 3:2}, needCount 2 returns 3 and needCount
            // 1 returns 2; if no level reaches needCount the result is -1.
            for (int i = 0; i <= MaxVipLevel; i++)
            {
                if (typeToVipLevel[type].ContainsKey(i))
                {
                    int hasCount = typeToVipLevel[type][i];
                    if (hasCount >= needCount)
                    {
                        return i;
                    }
                }
            }

            return -1;
        }
        else
        {
            NDebug.LogError("Don't hava vip function type = " + type);
            return -1;
        }
    }

    /// <summary>
    /// 寻找可以提供大于currentCount次数的VIP等级
    /// 例如，传递参数为2，则需要获得VIP配置中，一定有一个VIP等级可以提供大于两次的额外次数
    /// </summary>
    public int GetMoreCountNeedVipLevel(int type, int currentCount)
    { 
        if (typeToVipLevel.ContainsKey(type))
        {
            // Same ascending scan as GetOpenVipLvelForOneTypeAndCount but with a strict
            // comparison. With counts {2:1, 3:2}, currentCount 1 returns 3 and currentCount 2
            // returns -1.
            for (int i = 0; i <= MaxVipLevel; i++)
            {
                if (typeToVipLevel[type].ContainsKey(i))
                {
                    int hasCount = typeToVipLevel[type][i];
                    if (hasCount > currentCount)
                    {
                        return i;
                    }
                }
            }
        }
        else
        {
            NDebug.LogError("Don't hava vip function type = " + type);
            return -1;
        }

        return -1;
    }
}
public class NSysVipFunctionDataLoadHelper
{
    public static NSysVipFunctionData LoadCSV()
    {
        Dictionary<int, Dictionary<int, int>> typeToVipLevelcount = new Dictionary<int, Dictionary<int, int>>();
        Dictionary<int, Dictionary<int, int>> vipLevelToTypecount = new Dictionary<int, Dictionary<int, int>>();

        int maxVipLevel = 0;

        // Each row supplies VIP_LEVEL, TYPE and COUNT_1, with -1 passed as the fallback for each
        // cell.
        NSimpleCSVData vipFuncDataFile =  NSimpleCSVLoader.LoadCSV(NConstValue.SysVipFunction);

        for (int i = 0; i < vipFuncDataFile.Data.Count; i++)
        {
            int vipLevel = vipFuncDataFile.GetData(i, "VIP_LEVEL", -1);
            int funcType = vipFuncDataFile.GetData(i, "TYPE", -1);
            int count = vipFuncDataFile.GetData(i, "COUNT_1", -1);

            // maxVipLevel starts at 0, so a table whose levels are all negative still reports 0.
            if (maxVipLevel < vipLevel)
            {
                maxVipLevel = vipLevel;
            }

            if (!typeToVipLevelcount.ContainsKey(funcType))
            {
                typeToVipLevelcount.Add(funcType, new Dictionary<int, int>());
            }
            Dictionary<int, int> levelToCount = typeToVipLevelcount[funcType];
            // Dictionary.Add throws ArgumentException when two rows share the same type and level,
            // which aborts the load.
            levelToCount.Add(vipLevel, count);

            //Vip->功能这一个字典是为了生成对照表所用
            if (!vipLevelToTypecount.ContainsKey(vipLevel))
            {
                vipLevelToTypecount.Add(vipLevel, new Dictionary<int, int>());
            }
            Dictionary<int, int> typeToCount = vipLevelToTypecount[vipLevel];
            // The same pair is added under swapped keys, so the two indexes stay in step row by
            // row.
            typeToCount.Add(funcType, count);

        }

        foreach (KeyValuePair<int, Dictionary<int, int>> one in typeToVipLevelcount)
        {
            // Flags a type whose number of level rows is below maxVipLevel; this only logs, and
            // the data is still used.
            if (one.Value.Count < maxVipLevel)
            { 
                NDebug.LogError(String.Format("VipFunction table error, the vip type({0}) don't have all vip level data row", one.Key));
            }
        }

        NSysVipFunctionData ret = new NSysVipFunctionData(typeToVipLevelcount, vipLevelToTypecount, maxVipLevel);
        return ret;

    }
}
