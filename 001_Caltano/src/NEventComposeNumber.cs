/*
 * Reads a fragment's stack by stuff id and puts its held count (_number1) and the fragments needed
 * per compose, ChipReq (_number2), into one NIntent pushed under nextEventKey.
 */
using com.norbelio.common.proto.client;
using System;

/// <summary>
/// 合成碎片后边番号数字
/// </summary>
public class NEventComposeNumber : NTreeLeaf
{
    // 扩展（nextTreeKey 向名字插件传递_number1）
    public string nextEventKey;  
  
    protected override void TreeData(String eventKey, object data)
    {
        // 获取当前碎片数量
        int stuffId = Convert.ToInt32(data);
        StuffInfo info = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(stuffId);
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[info.ItemId];
        NIntent intent = new NIntent();

        // 当前数量 info.Count
        intent.Push("_number1", info.Count);

        // 合成所需碎片ChipReq  
        intent.Push("_number2", itemInfo.ChipReq); //碎片
        // Both numbers travel in one intent, so the listener under nextEventKey receives them
        // together; the key comes from the public field.
        Push(nextEventKey, intent);       
    }
}
