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
    #endregion
}
