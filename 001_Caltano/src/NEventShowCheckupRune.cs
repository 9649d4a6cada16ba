/*
 * Opens the rune check panel in Lua, passing a type index derived from the selected item's
 * quality.
 */
using System;

public class NEventShowCheckupRune : NTreeLeaf
{
	public void ShowCheckupRunePanel()
	{
		int itemId = base.Value<int>("_dataId");
		// The tree id "_dataId" is a player item id; its stuff info gives the system item id used
		// to read the quality.
		com.norbelio.common.proto.client.StuffInfo stuffInfo = NGlobal.MGame.StuffInfoPackage.GetStuffInfo(itemId);
		NSysItemInfo nSysItemInfo = NGlobal.SysItemInfoList[stuffInfo.ItemId];
		int quality = nSysItemInfo.Quality;
		LuaScriptMgr.Instance.CallLuaFunction("OpenCheckupRunePanel", new object[]
		{
			this.ChangeRuneType(quality)
		});
	}
	/// <summary>
	/// Maps quality 20, 30 and 40 to 0, 1 and 2. Any other quality also yields 0, the same as 20.
	/// </summary>
	private int ChangeRuneType(int quality)
	{
		int result = 0;
		if (quality.Equals(20))
		{
			result = 0;
		}
		else if (quality.Equals(30))
		{
			result = 1;
		}
		else if (quality.Equals(40))
		{
			result = 2;
		}
		return result;
	}
}
