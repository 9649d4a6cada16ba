using LuaInterface;
using System.Collections;
using UnityEngine;

/// <summary>
/// 客户端取得操作类型
/// </summary>
public partial class NManagerGame
{

    #region 相关预先配置的数据
    //玩家数据
    public Hashtable playerInfo = new Hashtable();
    /// <summary>
    /// Private and not reached by any of the Lua getters shown.
    /// </summary>
    NManagerHand ManagerHand;
    NManagerFriend ManagerFriend;
    #endregion


    #region 常用公共基础数据
    //设备平台类型
    public DeviceType DeviceType { get; set; }

    /// <summary>
    /// 玩家隔夜时间戳
    /// </summary>
    public int OverNightTimestamp
    {
        // Reads PlayerPrefs on every access, with nothing cached on this object. A value written
        // elsewhere is seen on the next read.
        get
        {
            // PlayerPrefs.GetInt returns 0 when the key has never been saved, so 0 means no
            // timestamp is stored.
            return PlayerPrefs.GetInt("OverNightTimestamp");
        }
    }
    /// <summary>
    /// 玩家标识
    /// </summary>
    public int GuestAccount { get; set; }

    /// <summary>
    /// 玩家基础信息
    /// </summary>
    public Hashtable PlayerInfo
    {
        // Returns the same Hashtable instance as the public playerInfo field, not a copy. Changes
        // made through either name are seen through both.
        get
        {
            return playerInfo;
        }
    }

    /// <summary>
    /// 通讯加密私钥
    /// </summary>
    public string PrivateKey { get; set; }
    /// <summary>
    /// vip等级
    /// </summary>
    public int Vip { get; set; }
    /// <summary>
    /// 上次每日礼包领取时间（VIP相关的礼包）
    /// </summary>
    public int RewardVipDaily { get; set; }
    /// <summary>
    /// 登录昵称
    /// </summary>
    public string NickName { get; set; }
    /// <summary>
    /// 登录头像
    /// </summary>
    public string IconName { get; set; }
    /// <summary>
    /// 头像框
    /// </summary>
    public int IconKuang { get; set; }
    /// <summary>
    /// 玩家用户ID标识
    /// </summary>
    public int UserID { get; set; }
    /// <summary>
    /// VIP购买刷新商店的次数
    /// </summary>
    public int buyToFreshNum { get; set; }
    /// <summary>
    /// VIP购买刷新商店的花费
    /// </summary>
    public int buyToFreshCost { get; set; }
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
    /// 体力购买次数
    /// </summary>
    public int syncHeart { get; set; }//购买体力次数
    /// <summary>
    /// 体力购买基础费用
    /// </summary>
    public int BuyHeartCount { get; set; }
    /// <summary>
    /// 胆量购买次数
    /// </summary>
    public int syncCourage { get; set; }
    /// <summary>
    /// 玩家vip等级
    /// </summary>
    public int TramsVipLevel { get; set; }
    /// <summary>
    /// vip公会系统是否显示公会福利奖励
    /// </summary>
    public bool IsShowCommonReword { get; set; }
    /// <summary>
    /// 公会召唤合成ID
    /// </summary>
    public int ComposeItemId { get; set; }
    /// <summary>
    /// VIP购买修行支柱次数
    /// </summary>
    public int sync_practiceParameter { get; set; }
    /// <summary>
    /// 是这个否是上周末第一次登录
    /// </summary>
    public bool sync_isNewCompetition { get; set; }
    /// <summary>
    /// 笑一笑是否显示
    /// </summary>
    public bool Sync_IsShowEventBtn { get; set; }
    /// <summary>
    /// 关卡星数
    /// </summary>
    public Hashtable ChapterStarData { get; set; }
    /// <summary>
    /// 限时召唤数据
    /// </summary>
    public Hashtable VipAwardActorId { get; set; }
    /// <summary>
    /// VIP礼包购买状态
    /// </summary>
    public Hashtable VipGiftPacksState { get; set; }
    /// <summary>
    /// 神技购买次数
    /// </summary>
    public int syncSkill { get; set; }
    /// <summary>
    /// 上次登录token值
    /// </summary>
    public string UserToken { get; set; }
    /// <summary>
    /// 上次挑战战报,
    /// </summary>
    public string RoomID { get; set; }
    /// <summary>
    /// 用户签名
    /// </summary>
    public string Sign { get; set; }
    /// <summary>
    /// 是否开启聊天
    /// </summary>
    public int IsOpenChat { get; set; }
    /// <summary>
    /// 支付因子
    /// </summary>
    public int AppsflyerPayFactor { get; set; }
    /// <summary>
    /// 断线
    /// </summary>

    public bool IsOnline { get; set; }
    /// <summary>
    /// 服务器是否已提示
    /// </summary>
    public bool IsInGame { get; set; }
    /// <summary>
    /// 猎妖单独管理器
    /// </summary>
    public NMagnagerLeanCloud ManagerLeanCloud { get; set; }
    /// <summary>
    /// 是否初始化过GotyeSDK
    /// </summary>
    public bool HasInitGotyeSDK { get; set; }
    /// <summary>
    /// 选中的神魔幻境
    /// </summary>
    public int SelectCloisterRank { get; set; }
    /// <summary>
    /// 选择得关卡ID
    /// </summary>
    public int SelectLevelID { get; set; }
    /// <summary>
    /// 选中的战力方式
    /// </summary>
    public BATTLE_RESULT SelectPowerType { get; set; }
    /// <summary>
    /// 选择的关卡类型
    /// </summary>
    public LevelType SelectLevelType { get; set; }
    /// <summary>
    /// 选中被拜师的ID
    /// </summary>
    public int SelectBecomeID { get; set; }
    #endregion
}
