/*
 * Tracks daily use counts per currency type for a wishing well and works out when the well and
 * each currency become available. The constructor reads two parallel config arrays, seeds a zero
 * count for each type, and keeps the lowest unlock level as the well's open level. Counts rise
 * locally through AddTodayExchangeCount and are overwritten from server data by
 * SyncWishingWellInfo.
 */
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public sealed class NDataWishingWellPackage : NDataPackage
{
    public int WishingWellOpenLevel { get; private set; }
    /// <summary>
    /// Maps a currency type to the function id whose level unlocks it.
    /// </summary>
    private Dictionary<int, int> currencyTypeToFunction;

    [NoToLua]
    public NDataWishingWellPackage()
    {
        // Starting value for the minimum; with no types configured, the open level stays 999.
        int minCurrencyTypeOpenLevel = 999;
        currencyTypeToFunction = new Dictionary<int, int>();
        int[] wishingWellOpenType = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type");
        int[] wishingWellOpenFunction = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type_to_function_id");
        for (int i = 0; i < wishingWellOpenType.Length; i++)
        {
            // exchangeCount is initialized at its declaration, which runs before this body; a type
            // repeated in config makes Add throw.
            exchangeCount.Add(wishingWellOpenType[i], 0);
            // The function array is indexed in step, so it needs at least as many entries as the
            // type array.
            currencyTypeToFunction.Add(wishingWellOpenType[i], wishingWellOpenFunction[i]);
            int functionLevel = NGlobal.FunctionList.FunctionLevelById(wishingWellOpenFunction[i]);
            if (functionLevel < minCurrencyTypeOpenLevel)
            {
                minCurrencyTypeOpenLevel = functionLevel;
            }
        }
        WishingWellOpenLevel = minCurrencyTypeOpenLevel;
    }

    public bool IsOpenWishingWell()
    {
        return NGlobal.MGame.playerInfo.Level >= WishingWellOpenLevel;
    }

    public bool HasFreeCount()
    {
        int[] wishingWellOpenType = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type");
        int[] wishingWellOpenFunction = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type_to_function_id");
        for (int i = 0; i < wishingWellOpenType.Length; i++)
        {
            // True as soon as one type has no uses today and the player meets that type's function
            // level.
            if (exchangeCount[wishingWellOpenType[i]] == 0
                && NGlobal.MGame.playerInfo.Level >= NGlobal.FunctionList.FunctionLevelById(wishingWellOpenFunction[i]))
            {
                return true;
            }
        }

        return false;
    }

    public int GetOneCurrencyTypeOpenLevel(int currencyType)
    {
        int func;
        if (currencyTypeToFunction.ContainsKey(currencyType))
        {
            func = currencyTypeToFunction[currencyType];
        }
        else
        {
            NDebug.LogError("Don't have the currency factory , currency type = " + currencyType);
            // Unknown types log an error and report level 0.
            return 0;
        }
        return NGlobal.FunctionList.FunctionLevelById(func);
    }

    public int GetTodayExchangeCount(int currencyType)
    {
        if (exchangeCount.ContainsKey(currencyType))
        {
            return exchangeCount[currencyType];
        }
        NDebug.LogError("Wishing well does't have currency type:" + currencyType);
        // -1 marks an unknown type, distinct from a real count of zero.
        return -1;
    }

    public void AddTodayExchangeCount(int currencyType)
    {
        if (exchangeCount.ContainsKey(currencyType))
        {
            exchangeCount[currencyType]++;
        }
        else
        {
            NDebug.LogError("Wishing well does't have currency type:" + currencyType);
        }
    }

    [NoToLua]
    public void SyncWishingWellInfo(IList<OneWishingWellTodayUseCount> infoList)
    {
        foreach (var info in infoList)
        {
            // Server entries for types that are not in config are added rather than rejected.
            if (!exchangeCount.ContainsKey((int)info.Type))
            {
                exchangeCount.Add((int)info.Type, info.UseCount);
            }
            else
            {
                exchangeCount[(int)info.Type] = info.UseCount;
            }
        }
    }

    private Dictionary<int, int> exchangeCount = new Dictionary<int, int>();
}
