/*
 * Holds per-purchase costs for a currency exchange, keyed by purchase count; GetOnceExchangeInfo
 * returns the entry for a count, or logs an error and returns null when the count has no entry.
 */
using System.Collections.Generic;

public class CurrencyExchangeInfo
{
    public Dictionary<int, CurrencyOnceExchangeInfo> Data = new Dictionary<int, CurrencyOnceExchangeInfo>();

    public CurrencyOnceExchangeInfo GetOnceExchangeInfo(int buyCount)
    {
        if (Data.ContainsKey(buyCount))
        {
            return Data[buyCount];
        }

        NDebug.LogError("Can't buy {0} times", buyCount);

        return null;
    }
}

public class CurrencyOnceExchangeInfo
{
    public int Count { get; set; }

    public int VipLimit { get; set; }

    public int CostDiamon { get; set; }
}
