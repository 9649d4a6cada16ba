/*
 * Computes the gold cost of composing from the amount received as tree data and pushes it as
 * _composePrice, looking the stuff up through _dataId.
 */
using com.norbelio.common.proto.client;
using System;

/// <summary>
/// 计算合成需要的金币
/// </summary>
public class NEventComposePrice : NTreeLeaf
{    
    protected override void TreeData(String eventKey, object data)
    {
        // 碎片合成花费
        int composePrice = NConstValue.ComposePrice;
        int stuffId = Value<int>("_dataId");
        StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[info.ItemId];
        int number = Convert.ToInt32(data);
        // Cost grows with compose count, per-fragment price and fragments needed: 3 composes with
        // ComposePrice 100 and ChipReq 10 give 3000.
        int sumComposePrice = number * composePrice * itemInfo.ChipReq;

		// 补充面板不需要消耗
		if(itemInfo.Type == 4 && itemInfo.ChipType ==3)
		{
			// The zero is still pushed, so listeners update to a free cost.
			sumComposePrice = 0;
		}
		
        // 合成所需金币
        Push("_composePrice", sumComposePrice);  
    }
}
