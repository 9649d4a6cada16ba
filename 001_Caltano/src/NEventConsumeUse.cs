/*
 * Uses the selected stuff when its button is pressed. The stuff comes from _dataId, and the Lua
 * function CheckCanConsumeItem can veto the use. Exp items open the UIAddExp overlay with id and
 * held count, chests go straight to the Lua UseConsumeItem hook, and other types first send a
 * server use request and run the hook in its callback. CallLua ends by broadcasting _stuffUpdate.
 */
using System;
using com.norbelio.common.proto.client;
using com.norbelio.common;

/// <summary>
/// 使用物品
/// </summary>
public class NEventConsumeUse : NTreeLeaf
{
    public NEventConsumeUse()
    {
    }

    public void ButtonUse()
    {
        int dataId = Value<int>("_dataId");
        StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(dataId);
        NSysItemInfo itemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];

		bool bCanConsumeItem = true;
		LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NConsumeItem");
		object[] objReturns = LuaScriptMgr.Instance.CallLuaFunction(
				"CheckCanConsumeItem",
				new object[] { stuffInfo.ItemId });
		// Any return count other than one leaves bCanConsumeItem true, so the use is stopped only
		// by exactly one value that converts to false.
		if( objReturns.Length == 1 )
			bCanConsumeItem = System.Convert.ToBoolean(objReturns[0]);
		if( !bCanConsumeItem )
			return;

        if (itemInfo.ConsumeType == EConsumeType.ECT_Exp)
        {
            NIntent intent = new NIntent();
            intent.Push("_dataId", dataId);
            intent.Push("_count", stuffInfo.Count);
            NViewContainerBase.Instance.OverLayerView("UIAddExp", intent);
        }
        else if (itemInfo.ConsumeType == EConsumeType.ECT_Random_Chest
            || itemInfo.ConsumeType == EConsumeType.ECT_Optional_Chest
            || itemInfo.ConsumeType == EConsumeType.ECT_AllItems_Chest)
        {
            CallLua(stuffInfo);
        }
        else
        {
            // Here the Lua hook and the stuff update run only after the server replies.
            NRequest.RequestUseConsumeItem(dataId, 1, 0, delegate ()
            {
                CallLua(stuffInfo);
            });
        }
    }

    private void CallLua(StuffInfo stuffInfo)
    {
        // The Lua class is loaded on every call, including calls made later from the request
        // callback.
        LuaScriptMgr.Instance.LoadLuaClass("Game.CSharp.NConsumeItem");
        LuaScriptMgr.Instance.CallLuaFunction("UseConsumeItem", new object[] { stuffInfo.ItemId });

        NForestRoot.Broadcast("_stuffUpdate");
    }
}
