/*
 * Sell-quantity panel. Before base.OpenPanel runs, the intent gets a range from 1 to the owned
 * count of the item, so owning 5 gives 1 to 5. Afterwards the count, id, per-item sell price and
 * the whole intent as "_numberRange" are pushed.
 */
using System;
using com.norbelio.common.proto.client;

public class UISoldPanel : NViewBase
{
	public UISoldPanel()
	{
	}

	public override void OpenPanel(NIntent data)
	{
		int stuffId = data.Value<int>("_dataId");
		StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
		int maxNumber = stuffInfo.Count;
		int minNumber = 1;
		data.Push("_minNumber", minNumber);
		data.Push("_maxNumber", maxNumber);
		base.OpenPanel(data);
		NSysItemInfo info = NGlobal.SysItemInfoList[stuffInfo.ItemId];
		Push("_count", stuffInfo.Count);
		Push("_dataId", stuffInfo.Id);
		Push("_price", info.SoldGold);
		Push("_minNumber", minNumber);
		Push("_maxNumber", maxNumber);
		Push("_numberRange", data);
	}
}
