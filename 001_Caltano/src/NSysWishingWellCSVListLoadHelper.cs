/*
 * Builds the wishing-well price table from the SysWishingWell CSV. Rows are grouped first by TYPE
 * and then by COUNT, and each entry holds its diamond cost and the VIP level at which that
 * purchase opens.
 */
using System.Collections.Generic;

public class NSysWishingWellCSVListLoadHelper
{
    public static NSysWishingWellList LoadCSV()
    {
        NSysWishingWellList exchange = new NSysWishingWellList();

        var openTypes = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type");
        var vipTypes = NGlobal.SysConfig.GetIntArrayValue("wishing_well_open_type_to_vip_function_id");

        var openType2VipFunction = new Dictionary<int, int>();
        // The two config arrays are paired by index, so vipTypes needs at least openTypes.Length
        // entries. A repeated open type throws on Add.
        for (int i = 0; i < openTypes.Length; i++)
        {
            openType2VipFunction.Add(openTypes[i], vipTypes[i]);
        }

        NSimpleCSVData exchangeData = NSimpleCSVLoader.LoadCSV(NConstValue.SysWishingWell);

        for (int index = 0; index < exchangeData.Data.Count; index++)
        {
            int type = exchangeData.GetData(index, "TYPE", -1);
            int count = exchangeData.GetData(index, "COUNT", -1);
            int costDiamond = exchangeData.GetData(index, "COST_DIAMOND", -1);

            if (!exchange.Data.ContainsKey(type))
            {
                exchange.Data.Add(type, new CurrencyExchangeInfo());
            }

            CurrencyExchangeInfo exchangeInfo = exchange.Data[type];

            if (!exchangeInfo.Data.ContainsKey(count))
            {
                exchangeInfo.Data.Add(count, new CurrencyOnceExchangeInfo());
            }

            CurrencyOnceExchangeInfo onceInfo = exchangeInfo.Data[count];
            onceInfo.Count = count;
            onceInfo.CostDiamon = costDiamond;
            // A TYPE not listed in wishing_well_open_type throws here. For example, open types
            // {1,2} with VIP function IDs {10,20} send a TYPE 2 row to function 20.
            onceInfo.VipLimit = NGlobal.SysVipFunctionData.GetOpenVipLvelForOneTypeAndCount(openType2VipFunction[type], count);
        }

        return exchange;
    }
}
