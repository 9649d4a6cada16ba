/*
 * Answers wishing-well exchange queries from the public Data map of currency type to
 * CurrencyExchangeInfo. Each method builds on the previous one: it looks up the exchange info,
 * takes the per-purchase entry for the given buy count, and reads that entry's diamond cost.
 */
using System.Collections.Generic;

public class NSysWishingWellList
{
    public Dictionary<int, CurrencyExchangeInfo> Data = new Dictionary<int, CurrencyExchangeInfo>();

    /// <summary>
    /// 取得许愿池兑换信息
    /// </summary>
    public CurrencyExchangeInfo GetCurrencyExchangeInfo(int currencyType)
    {
        if (Data.ContainsKey(currencyType))
        {
            return Data[currencyType];
        }
        else
        {
            NDebug.LogError("Wishing well does't have currency type:" + currencyType);
            return null;
        }
    }

    /// <summary>
    /// 取得许愿池单次兑换信息
    /// </summary>
    public CurrencyOnceExchangeInfo GetCurrencyOnceExchangeInfo(int currencyType, int buyCount)
    {
        // GetCurrencyExchangeInfo logs an unknown currency type and returns null, and this method
        // passes that null on.
        CurrencyExchangeInfo info = GetCurrencyExchangeInfo(currencyType);
        if (info != null)
        {
            CurrencyOnceExchangeInfo onceInfo = info.GetOnceExchangeInfo(buyCount);
            return onceInfo;
        }
        return null;
    }

    /// <summary>
    /// 取得购买次数需消耗的钻石数
    /// </summary>
    public int GetCostDiamondCount(int currencyType, int buyCount)
    {
        CurrencyOnceExchangeInfo info = GetCurrencyOnceExchangeInfo(currencyType, buyCount);
        if (info != null)
        {
            return info.CostDiamon;
        }
        // Returns -1 when either the currency type or the purchase entry is missing.
        return -1;
    }
}
