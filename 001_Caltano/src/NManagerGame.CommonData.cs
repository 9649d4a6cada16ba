using LuaInterface;
using System.Collections;
using UnityEngine;

/// <summary>
/// 客户端取得操作类型
/// </summary>
public partial class NManagerGame
{

    #region 相关预先配置的数据
    /// <summary>
    /// Private and not reached by any of the Lua getters shown.
    /// </summary>
    NManagerHand ManagerHand;
    NManagerFriend ManagerFriend;
    #endregion


    #region 常用公共基础数据

    /// <summary>
    /// 玩家基础信息
    /// </summary>
    public com.norbelio.common.proto.client.PlayerInfo PlayerInfo
    {
        // Returns the same instance as the public playerInfo property, not a copy. Changes
        // made through either name are seen through both.
        get
        {
            return playerInfo;
        }
    }

    /// <summary>
    /// VIP购买普通商店刷新次数
    /// </summary>
    public int buyGeneralShopFreshNum { get; set; }
    /// <summary>
    /// VIP购买普通商店刷新花费
    /// </summary>
    public int buyGeneralShopFreshCost { get; set; }
    /// <summary>
    /// VIP购买宝物商店刷新次数
    /// </summary>
    public int buyTreasureShopFreshNum { get; set; }
    /// <summary>
    /// VIP购买宝物商店刷新花费
    /// </summary>
    public int buyTreasureShopFreshCost { get; set; }


    /// <summary>
    /// 购买体力次数VIP等级数组
    /// </summary>
    public Hashtable VipHeartsNum { get; set; }
    /// <summary>
    /// 购买胆量次数VIP等级数组
    /// </summary>
    public Hashtable VipCourageNum { get; set; }
    /// <summary>
    /// GetPlayerInfo的月卡礼包信息
    /// </summary>
    public int VipGiftCardMonthInfo { get; set; }

    /// <summary>
    /// Nothing in the code records a log-on from another device, so the log-on request always goes ahead.
    /// </summary>
    public bool IsExistOtherDevLog()
    {
        return false;
    }

    /// <summary>
    /// Asks for the competition team, which the GetPlayerTeam reply is stored as.
    /// </summary>
    public com.norbelio.common.proto.client.PlayerTeamRequest FormatPlayerTeamRequest()
    {
        com.norbelio.common.proto.client.PlayerTeamRequest.Builder request = com.norbelio.common.proto.client.PlayerTeamRequest.CreateBuilder();
        request.PlayerTeamIndex = com.norbelio.common.proto.client.PlayerTeamIndex.PTI_Competition;
        return request.Build();
    }

    /// <summary>
    /// Daily quests per function type, as the GetDayQuest reply gives them.
    /// </summary>
    public NDataDayQuestPackage DayQuestPackage = new NDataDayQuestPackage();
    public NGuildInfoPackage guildInfoPackage = new NGuildInfoPackage();

    /// <summary>
    /// Current guild pve id; the next guild pve level is looked up from it.
    /// </summary>
    public int GuildPveID { get; set; }
    #endregion
}
