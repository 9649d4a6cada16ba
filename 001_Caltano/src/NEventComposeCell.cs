using UnityEngine;
using System;

public class NEventComposeCell : NTreeLeaf
{
    /// <summary>
    /// 数量不足，无法合成，显示的kv对
    /// </summary>
    public string noComposeEventKey;

    protected override void TreeData(string eventKey, object data)
    {
        int stuffInfoId = Convert.ToInt32(data);
        com.norbelio.common.proto.client.StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffInfoId);
        NSysItemInfo info = NGlobal.SysItemInfoList[stuffInfo.ItemId];

        // Needs at least ChipReq, so fewer than ChipReq goes to noComposeEventKey. E.g. 10
        // with ChipReq 3 allows 1 to 3.
        if (stuffInfo.Count >= info.ChipReq)
        {
            NIntent _intent = new NIntent();
            _intent.Push("_minNumber", 1);
            _intent.Push("_maxNumber", stuffInfo.Count / info.ChipReq);

            Push("_numberRange", _intent);
        }
        else
        {
            Push(noComposeEventKey, null);
        }
    }
}
