/*
 * Shows an item's name in a label, accepting either a stuff id or a plain item id. A known stuff
 * id is first resolved to its item; otherwise the value is used directly as the system item key.
 */
using com.norbelio.common.proto.client;
using UnityEngine;

public class NEventStuffName : NTreeLeaf
{
    public UILabel label;

    protected override void TreeData(string eventKey, object data)
    {
        // Convert.ToInt32 accepts boxed numbers or numeric strings in data.
        int stuffId = System.Convert.ToInt32(data);

        StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
        if (info != null)
        {
            NSysItemInfo sysItemInfo = NGlobal.SysItemInfoList[info.ItemId];
            label.text = sysItemInfo.Name;
        }
        else
        {
            // No stuff record for this id, so the value is treated as an item id itself.
            var itemInfo = NGlobal.SysItemInfoList[stuffId];
            label.text = itemInfo.Name;
        }
    }
}
