using System;

/// <summary>
/// 生命值魔法值数据模型
/// </summary>
public enum HpMpDataModel
{
    /// <summary>
    /// Values start at 0, so default(HpMpDataModel) is HMDM_DemonTower.
    /// </summary>
    HMDM_DemonTower = 0,
    HMDM_GodRoad = 1,
}
/// <summary>
/// Numbering starts at 1, so the default value 0 is not a named sub type.
/// </summary>
public enum ERuneSubType
{
    PhysicalAttack = 1,
    PhysicalCrit = 2,
    PhysicalDefence = 3,
    MagicAttack = 4,
    MagicCrit = 5,
    MagicDefence = 6,
    Blood = 7,
    PHYSICAL_ATTACK = PhysicalAttack,
    PHYSICAL_CRIT = PhysicalCrit,
    PHYSICAL_DEFEND = PhysicalDefence,
    MAGIC_ATTACK = MagicAttack,
    MAGIC_CRIT = MagicCrit,
    MAGIC_DEFEND = MagicDefence,
    MAXBLOOD = Blood,
}

/// <summary>
/// Values start at 1 and skip 21, 22, 25, 26 and 34; they are explicit numbers, so these gaps hold
/// no member and any number read in must match one exactly.
/// </summary>
public enum EConsumeType
{
    /// <summary>
    /// 经验
    /// </summary>
    ECT_Exp = 1,
    /// <summary>
    /// 体力
    /// </summary>
    ECT_Power = 2,
    ECT_Gold = 3,
    ECT_SDCard = 4,
    ECT_RunefStrengthMaterial = 5,  //符石强化材料（石符）
    ECT_SKILL_POINT_ITEM = 6,    //技能点物品
    ECT_TALENT_ATTACK_ITEM = 7,  //天赋攻击物品
    ECT_TALENT_DEFEND_ITEM = 8,  //天赋防御物品
    ECT_ADVANCED_ITEM = 9,    //进阶龙币

    /// <summary>
    /// 竞技场挑战次数
    /// </summary>
    ECT_COMPETITION_CHALLENGE_ITEM = 10,

    /// <summary>
    /// 普通商店刷新
    /// </summary>
    ECT_NORMAL_SHOP_REFRESH = 11,

    /// <summary>
    /// 魔塔商店刷新
    /// </summary>
    ECT_DEMON_SHOP_REFRESH = 12,

    /// <summary>
    /// 圣杯商店刷新
    /// </summary>
    ECT_GODROAD_SHOP_REFRESH = 13,

    /// <summary>
    /// 竞技场商店刷新
    /// </summary>
    ECT_COMPETITION_SHOP_REFRESH = 14,

    /// <summary>
    /// 外传商店刷新
    /// </summary>
    ECT_BECOME_SHOP_REFRESH = 15,

    /// <summary>
    /// VIP经验卡
    /// </summary>
    ECT_VIP_EXP_ITEM = 16,

    /// <summary>
    /// apvp商店刷新
    /// </summary>
    ECT_APVP_SHOP_REFRESH = 17,
    /// <summary>
    /// apvp物品类型挑战次数刷新
    /// </summary>
    ECT_APVP_COUNT_REFRESH = 18,


    /// <summary>
    /// 月卡
    /// </summary>
    ECT_MONTH_CARD = 19,

    /// <summary>
    /// 终身卡
    /// </summary>
    ECT_LIFE_CARD = 20,

    /// <summary>
    /// 石魂经验
    /// </summary>
    ECT_ADD_STONE_EXP = 23,

    /// <summary>
    /// 英魂经验
    /// </summary>
    ECT_ADD_RING_EXP = 24,

    /// <summary>
    /// The explicit number keeps this entry fixed even though the members above skip values.
    /// </summary>
    ECT_LOTTO_WEAPON = 27,             //武器抽卡物料

    /// <summary>
    /// 天权详情
    /// </summary>
    ECT_Weapon_Quan = 28,

    /// <summary>
    /// 天璇详情 
    /// </summary>
    ECT_Weapon_Hung = 29,

    /// <summary>
    /// 随机宝箱
    /// </summary>
    ECT_Random_Chest = 30,

    /// <summary>
    /// 可选宝箱
    /// </summary>
    ECT_Optional_Chest = 31,

    /// <summary>
    /// 全部宝箱
    /// </summary>
    ECT_AllItems_Chest = 32,

    /// <summary>
    /// 天权公会战
    /// </summary>
    ECT_GuildWar_Quan = 33,
    /// <summary>
    /// MONTH_HEART
    /// </summary>
    ECT_MONTH_HEART = 35,
    /// <summary>
    /// MONTH_HOLYWEAPON
    /// </summary>
    ECT_MONTH_HOLYWEAPON = 36

}

/// <summary>
/// 英雄状态
/// </summary>
public enum EActorState
{
    /// <summary>
    /// 无
    /// </summary>
    EAS_None,
    /// <summary>
    /// 出生
    /// </summary>
    EAS_Born,
    /// <summary>
    /// 待机
    /// </summary>
    EAS_Idle,
    /// <summary>
    /// 瞄准
    /// </summary>
    EAS_Aim,
    /// <summary>
    /// 移动
    /// </summary>
    EAS_Run,
    /// <summary>
    /// 受击
    /// </summary>
    EAS_Hit,
    /// <summary>
    /// 必杀
    /// </summary>
    EAS_FSkill,
    /// <summary>
    /// 主动技
    /// </summary>
    EAS_ASkill,
    /// <summary>
    /// 被动技
    /// </summary>
    EAS_PSkill,
    /// <summary>
    /// 先手
    /// </summary>
    EAS_FirstAttack,
    /// <summary>
    /// 场景
    /// </summary>
    EAS_Scene,
    /// <summary>
    /// 战棋中站立动作，比如推塔
    /// </summary>
    EAS_Stand,
    /// <summary>
    /// 睡眠，在副本场景中保持待机动作
    /// </summary>
    EAS_Sleep,
    /// <summary>
    /// 死亡
    /// </summary>
    EAS_Dead,
}

/// <summary>
/// 英雄动画状态
/// </summary>
public enum EAnimState
{
    /// <summary>
    /// 待机
    /// </summary>
    EAS_Idle,
    /// <summary>
    /// 移动
    /// </summary>
    EAS_Aim,
    /// <summary>
    /// 跑
    /// </summary>
    EAS_Run,
    /// <summary>
    /// 低谷Buff
    /// </summary>
    EAS_Slow,

    // 特殊动画
    /// <summary>
    /// 玩家战斗时按鼠标右键会做的蓄力动作
    /// </summary>
    EAS_Pose1,
    
    // 技能动画
    EAS_Skill01,
    /// <summary>
    /// Skill01 to Skill06 are consecutive (5 to 10), so a skill index can be added to EAS_Skill01.
    /// </summary>
    EAS_Skill02,
    EAS_Skill03,
    EAS_Skill04,
    EAS_Skill05,
    EAS_Skill06,
    // Other
    EAS_Hit,
    /// <summary>
    /// Members after the skills get implicit values, so inserting any entry above shifts every
    /// number from here down.
    /// </summary>
    EAS_Born,
    EAS_Spawn,
    EAS_Escape,
    /// <summary>
    /// 输了
    /// </summary>
    EAS_Lose,
    /// <summary>
    /// 赢了
    /// </summary>
    EAS_Win,
    EAS_DeadHit,
    EAS_Hit2, // 不打断动作的 或者自己有技能的人可以使用

    /// <summary>
    /// Implicit value 19, one past EAS_Hit2 at 18, so it equals the number of animation states
    /// before it; new states belong above it.
    /// </summary>
    EAS_Max, // 动作数量限制
    EAS_RunBack,
    EAS_Attack,
    EAS_Require,
    EAS_Wait,
    EAS_Sleep,
    EAS_Appear,
    EAS_Art,
    EAS_Enhance,
    EAS_Action0,
    EAS_Action1,
    EAS_Action2,
    EAS_Drop,
};

/// <summary>
/// 卡牌品质
/// </summary>
public enum ECardQuality
{
    /// <summary>
    /// Qualities step by 10 from 10 to 50, so 0 is not a named quality and ordering by value orders
    /// by quality.
    /// </summary>
    White = 10,
    Green = 20,
    Blue = 30,
    Purple = 40,
    Orange = 50,
};

public enum EHintType
{
    /// <summary>
    /// EHT_None is 0, so an unset hint type reads as no hint.
    /// </summary>
    EHT_None,
    /// <summary>
    /// 扇形
    /// </summary>
    EHT_Sector,
    EHT_Circle,
    EHT_Rect,
    EHT_Scatter,
    EHT_Range,
};

/// <summary>
/// The values are single bits (1, 2, 4), so several grey reasons can be combined in one int with
/// OR.
/// </summary>
public enum EIconGrayState
{
    /// <summary>
    /// 死亡置灰
    /// </summary>
    EIGS_DEAD = 1,
    /// <summary>
    /// 冻结置灰
    /// </summary>
    EIGS_FREEZE = 2,
    /// <summary>
    /// 压制置灰
    /// </summary>
    EIGS_FORBIDDEN = 4,
}

/// <summary>
/// 角色类型
/// </summary>
public enum EActorType
{
    /// <summary>
    /// 无
    /// </summary>
    EAT_None,
    /// <summary>
    /// 英雄
    /// </summary>
    EAT_Hero,
    /// <summary>
    /// 怪物
    /// </summary>
    EAT_Monster,
    /// <summary>
    /// 场景对象
    /// </summary>
    EAT_Scene,
    /// <summary>
    /// 道具
    /// </summary>
    EAT_Prop,
    /// <summary>
    /// 弹道
    /// </summary>
    EAT_Bolt,
    /// <summary>
    /// 特效物体
    /// </summary>
    EAT_Ring,
    /// <summary>
    /// 召唤特殊演员
    /// </summary>
    EAT_Summon,
    /// <summary>
    /// EAT_Empty comes after EAT_Summon with implicit value 8.
    /// </summary>
    EAT_Empty,
};

/// <summary>
/// 角色阵营
/// </summary>
public enum EActorSide
{
    /// <summary>
    /// EAS_Attack is 0, so default(EActorSide) is the attack side, not EAS_None; EAS_None is 3.
    /// </summary>
    EAS_Attack,
    EAS_Defence,
    EAS_Neutral,
    EAS_None,
};

/// <summary>
/// FSkill is 0, so an unset skill type reads as FSkill.
/// </summary>
public enum ESkillType
{
    /// <summary>
    /// 必杀技，弹道
    /// </summary>
    FSkill,
    /// <summary>
    /// 合体技，多段弹道
    /// </summary>
    JSkill,
    /// <summary>
    /// 主动技
    /// </summary>
    ASkill,
    /// <summary>
    /// 被动技
    /// </summary>
    PSkill,

    /// <summary>
    /// Count is 4, the number of skill kinds above; new kinds go before it.
    /// </summary>
    Count,
};

public enum EBuffType
{
    /// <summary>
    /// PDamage, MDamage and IDamage are implicit 1, 2 and 3; the explicit numbers that follow group
    /// buffs into runs starting at 32, 64, 96 and 224.
    /// </summary>
    EBT_None = 0,
    EBT_PDamage,  // 物理伤害
    EBT_MDamage,  // 魔法伤害
    EBT_IDamage,  // 间接伤害
    /// <summary>
    /// Explicit from here on, so inserting a member above does not move these values.
    /// </summary>
    EBT_NPDamage = 32,  // 扣除护盾和本体生命
    EBT_NMDamage = 33,	 // 扣除护盾和本体生命
    EBT_Heal = 34,    // 治疗
    EBT_FastHeal = 35,	// 快速治疗
    EBT_FastDamage = 36,	// 快速伤害
    EBT_GlobalHeal = 37,	//全局治疗
    EBT_CD = 38,      // CD
    EBT_Debuff = 39,  // 低谷Buff
	EBT_StunWhenClashed = 40, // 碰撞触发眩晕
    EBT_Move = 41,    // 移动
    EBT_Teleport = 42,    // 闪现
	EBT_Shake = 43,		// 震屏
	EBT_Scene = 44,		// 特效触发
	EBT_Visible = 45,		// 可见
    EBT_Speed = 46,	//速度修改
    EBT_DropAnger=47,

    // 属性修改的类型不可以部分替换，所以 每项值都从上一项+1
    EBT_ModifyPAttackAdd = 64,
    EBT_ModifyMAttackAdd = 65,
    EBT_ModifyPDefenceAdd = 66,
    EBT_ModifyMDefenceAdd = 67,

    /// <summary>
    /// Attribute changes run 96 to 113 with no gaps.
    /// </summary>
    EBT_ModifySpeed = 96,  // 速度改变
    EBT_ModifyPAttack = 97,  // 物理攻击改变
    EBT_ModifyMAttack = 98,  // 法术攻击改变
    EBT_ModifyPDefence = 99,  // 物理防御改变
    EBT_ModifyMDefence = 100,  // 法术防御改变
    EBT_ModifyPCrit = 101,  // 物理暴击改变
    EBT_ModifyMCrit = 102,  // 法术暴击改变
    EBT_ModifyPPenetration = 103,  // 物理穿甲改变
    EBT_ModifyMPenetration = 104,  // 法术穿甲改变
    EBT_ModifyPLeech = 105,  // 物理吸血改变
    EBT_ModifyMLeech = 106,  // 法术吸血改变
    EBT_ModifyPOff = 107,  // 提高物理技能伤害
    EBT_ModifyMOff = 108,  // 提高魔法技能伤害    
    EBT_Immune = 109,
    EBT_ImmuneTag = 110,
    /// <summary>
    /// ModifySpeed2 sits after the immunity entries 109 and 110, unlike ModifySpeed at 96.
    /// </summary>
    EBT_ModifySpeed2 = 111,  // 速度改变类型在眩晕免疫BUFF之前就不会有问题了
    EBT_Immune2 = 112,  // 用于增加高免疫效果的ImmuneExc
    EBT_Immune3 = 113,	//任意物理BUFF

    // 控制类
    EBT_Stun = 224,  // 眩晕
    EBT_Silence = 225,  // 标记
    EBT_Grounded = 226,  // 定身
    EBT_Charm = 227,  // 魅惑
    EBT_Invisible = 228,  // 隐身
    EBT_Invincible = 229,  // 无敌
    EBT_Stun2 = 230,  // 眩晕
    EBT_Silence2 = 231, // 标记
    EBT_Grounded2 = 232, // 定身
    EBT_Charm2 = 233, // 魅惑
    EBT_Stun3 = 234, //眩晕，且解除免疫效果。
    /// <summary>
    /// Taunt stands apart at 352, outside the 224 to 234 control run.
    /// </summary>
    EBT_Taunt = 352,   // 嘲讽
    Charm = EBT_Charm,
    Taunt = EBT_Taunt,
    // Flag bits above every type value, tested with &
    EBT_Passive = 0x400,
    EBT_ImmuneTMBuff = 0x800,
};

/// <summary>
/// 技能计算类型
/// </summary>
public enum EBuffCalc
{
    /// <summary>
    /// Each calc value is a single bit (0x20 to 0x200, that is 32 to 512), so several calc modes
    /// can be set together in one mask.
    /// </summary>
    EBC_Relpace = 0x020,  // 替换
    EBC_Revert = 0x040,  // 还原
    EBC_Odd = 0x080,  // 互斥
    EBC_TypeImmune = 0x100,  // 类型免疫
    EBC_Talent = 0x200,  // 天赋
};

/// <summary>
/// 弹道结束条件
/// </summary>
public enum EBoltEndType
{
    /// <summary>
    /// EBET_FirstHit is 0, the value an unset end type takes.
    /// </summary>
    EBET_FirstHit,  // 第一次受击即结束
    EBET_SelfHit,  // 指定次数受击结束
    EBET_Scene,   // 超出场景被销毁
    EBET_TimeLimit,    // 生存时间到了即销毁
}

/// <summary>
/// 动作移动方式
/// </summary>
public enum EMoveType
{
    EMT_None,         // 固定不动
    EMT_Intersect,    // 穿透
    EMT_Bounce,       // 反弹
    EMT_Stick,        // 停住
    EMT_Static,       // 固定随机
};

/// <summary>
/// 唤起战斗界面
/// </summary>
public enum EControlState
{
    /// <summary>
    /// Single-bit flags 1, 2, 4, 8, 16, so several control states can be held in one mask; for
    /// example GAME plus GAMEUI is 0x03.
    /// </summary>
    ECS_GAME = 0x01,
    ECS_GAMEUI = 0x02,
    ECS_GAMEAUTO = 0x04,
    ECS_GAMEEND = 0x08,
    ECS_GAMEGUIDE = 0x10,
    ECST_None = 0,
    ECST_AutoBattle = ECS_GAMEAUTO,
    // The level's start lock: the game lock the first manual turn clears; the auto flag is the
    // HUD's to set (the guide game has no auto), the menu, end and guide flags have their own.
    ECST_All = ECS_GAME,
};

/// <summary>
/// 战场元素位置
/// </summary>
public enum EActorPoint
{
    /// <summary>
    /// Positions are 0-based: EAP_Pos1 is 0 and EAP_Pos15 is 14, so index = position number - 1.
    /// </summary>
    EAP_Pos1,
    EAP_Pos2,
    EAP_Pos3,
    EAP_Pos4,
    EAP_Pos5,
    EAP_Pos6,
    EAP_Pos7,
    EAP_Pos8,
    EAP_Pos9,
    EAP_Pos10,
    EAP_Pos11,
    EAP_Pos12,
    EAP_Pos13,
    EAP_Pos14,
    EAP_Pos15,
}

/// <summary>
/// 形状类型
/// </summary>
public enum EPhysxType
{
    EPT_Circle,   // 圆型
    EPT_Rect,     // 矩形
    EPT_Line,     // 线段
    EPT_Rigid,
};

/// <summary>
/// 目标朝向定义
/// </summary>
public enum EFaceDirType
{
    EFDT_Default,  // 朝向对方
    EFDT_FSkill,  // 朝向予以技能对应的敌方
    EFDT_Custom,  // 自定义朝向
};

/// <summary>
/// 圆形选择关系
/// </summary>
public enum ECircleType
{
    /// <summary>
    /// ECT_None is 0; the other members follow in implicit order.
    /// </summary>
    ECT_None,
    ECT_Apart,
    ECT_ExTangent,
    ECT_Intersect,
    ECT_InTangent,
    ECT_Contain,
}

/// <summary>
/// 射线和圆的关系
/// </summary>
public enum ERayCircleType
{
    /// <summary>
    /// ERCT_None is 0.
    /// </summary>
    ERCT_None,
    ERCT_Tangent,
    ERCT_Intersect,
    ERCT_Out,
    ERCT_In,
}

/// <summary>
/// 选择算法
/// </summary>
public enum ESelectMode
{
    /// <summary>
    /// ESM_None is 0, the default when no selection mode is set.
    /// </summary>
    ESM_None,
    /// <summary>
    /// 最近距离
    /// </summary>
    ESM_Nearest,
    /// <summary>
    /// 最远距离
    /// </summary>
    ESM_Farthest,
    /// <summary>
    /// 碰撞选择
    /// </summary>
    ESM_CollideSelect,
    /// <summary>
    /// 生命值最低
    /// </summary>
    ESM_HPLowest,
    /// <summary>
    /// 随机人物
    /// </summary>
    ESM_RandomActor,
    /// <summary>
    /// 随机场景元素
    /// </summary>
    ESM_RandomScene,
    /// <summary>
    /// 目标自己
    /// </summary>
    ESM_Self,
}

/// <summary>
/// 选择关系
/// </summary>
public enum ESelectMask
{
    /// <summary>
    /// 仅只有自己
    /// </summary>
    ESM_OnlySelf,
    /// <summary>
    /// 仅所有活着的人
    /// </summary>
    ESM_ExcludeSelf,
    /// <summary>
    /// 全体人员
    /// </summary>
    ESM_All,
    ESM_None,
}

/// <summary>
/// 选中组
/// </summary>
public enum ESelectGroup
{
    /// <summary>
    /// 全部人
    /// </summary>
    ESG_None,
    /// <summary>
    /// 同一组
    /// </summary>
    ESG_Same,
    /// <summary>
    /// 不同组
    /// </summary>
    ESG_Diff,
    /// <summary>
    /// 场景对象，无视组另算
    /// </summary>
    ESG_Scene,
}

/// <summary>
/// 大小类型
/// </summary>
public enum ESizeType
{
    /// <summary>
    /// Values equal the digit in the name, EST_0 = 0 to EST_5 = 5.
    /// </summary>
    EST_0,
    EST_1,
    EST_2,
    EST_3,
    EST_4,
    EST_5,
}

/// <summary>
/// 游戏类型
/// </summary>
public enum EGameType
{
    /// <summary>
    /// PVE 流程
    /// </summary>
    EGT_PVE = 0x010,	// PVE 流程
    /// <summary>
    /// The high hex digit marks the family: 0x01x entries are PVE modes and 0x02x are PVP, matching
    /// EGameTypeCalc; for example 0x025 &amp; 0xF0 = 0x020.
    /// </summary>
    EGT_MPVE = 0x011,	// 多人PVE
    /// <summary>
    /// 0x12 is the same number as 0x012, so this still falls in the PVE range.
    /// </summary>
    EGT_GuildPVE = 0x12,//公会战
    EGT_BeCome = 0x013,
    EGT_Practice = 0x014,   // PVE简单
    EGT_Guide = 0x015,   // PVE
    EGT_DemonTower = 0x016,   // PVE
    EGT_PVEVideo = 0x017,   // PVE演示
    EGT_MakeDream = 0x018,   // 做梦关卡 
    EGT_PVETest = 0x019,   // PVE沙盘、战斗测试
    /// <summary>
    /// PVE values run without gaps 0x010 to 0x01C; a new PVE mode must stay below 0x020 to keep its
    /// high digit.
    /// </summary>
    EGT_PVENumModel = 0x01A,  // 纯数值测试
    EGT_PVEVideoTest = 0x01B,  // 演示数值关卡
    EGT_PracticeTest = 0x01C,  // PVE简单测试流程
    /// <summary>
    /// PVP 流程
    /// </summary>
    EGT_PVP = 0x020,  // PVP 流程
    EGT_GodRoad = 0x021,  // 圣杯
    /// <summary>
    /// PVP values run 0x020 to 0x028 with no gaps.
    /// </summary>
    EGT_PVPVideo = 0x22,  // PVP视频
    EGT_Cloister = 0x23,
    EGT_MPVP = 0x24,  // 多人对战
    EGT_APVP = 0x25,  // APVP
    EGT_APVPVideo = 0x26,  // APVP演示
    EGT_PVPNumModel = 0x027,  // PVP数值测试
    EGT_PVPTest = 0x028,  // pvp沙盘，pvp战斗配置检查
    // Mode families on bits no value above uses, tested with &
    EGT_Defence = 0x040,
    EGT_HeroHearts = 0x080,
    EGT_DefenceSummon = 0x100,
    EGT_Union = 0x200,
}

/// <summary>
/// 游戏类型
/// </summary>
public enum EGameTypeCalc
{
    /// <summary>
    /// These two values equal the base members EGT_PVE and EGT_PVP.
    /// </summary>
    EGTC_PVE = 0x010,
    EGTC_PVP = 0x020,
}

/// <summary>
/// 游戏阶段
/// </summary>
public enum EStageState
{
    /// <summary>
    /// 无状态
    /// </summary>
    ESS_None,
    /// <summary>
    /// 轮到进攻方行动
    /// </summary>
    ESS_TurnAttack,
    /// <summary>
    /// 轮到防御方行动
    /// </summary>
    ESS_TurnDefence,
    /// <summary>
    /// 开始战斗
    /// </summary>
    ESS_StageStart,
    /// <summary>
    /// 胜利
    /// </summary>
    ESS_Win,
    /// <summary>
    /// 失败
    /// </summary>
    ESS_Lose,
    /// <summary>
    /// 直接退出结算
    /// </summary>
    ESS_Quit,
    /// <summary>
    /// 正常退出
    /// </summary>
    ESS_End,
    /// <summary>
    /// 练兵场中发送出Boss
    /// </summary>
    ESS_PracticeBoss,
    /// <summary>
    /// Boss来袭提示
    /// </summary>
    ESS_BossWarning,
    /// <summary>
    /// Boss离场
    /// </summary>
    ESS_BossLeave,
    /// <summary>
    /// Boss出场UI切换
    /// </summary>
    ESS_BossUI,
    /// <summary>
    /// 轮到己方行动
    /// </summary>
    ESS_MPVEMyTurn,
};

/// <summary>
/// 弹道类型效果
/// </summary>
public enum EActionType
{
    /// <summary>
    /// EAT_None is 0.
    /// </summary>
    EAT_None,
    EAT_Bolt,
    EAT_Buff,
    EAT_Ring,
};

/// <summary>
/// 伤害数值类型
/// </summary>
public enum ENumType
{
    /// <summary>
    /// ENT_Normal is 0, the default damage number type.
    /// </summary>
    ENT_Normal,
    ENT_Crit,
    ENT_Weakness,
};

/// <summary>
/// 特效飞行类型
/// </summary>
public enum ETransType
{
    /// <summary>
    /// ETT_Trans is 0.
    /// </summary>
    ETT_Trans,
    ETT_Effect,
};

public enum EUIAuidoType
{
    /// <summary>
    /// EUIAT_None is 0, so an unset UI sound type plays nothing by name.
    /// </summary>
    EUIAT_None,
    EUIAT_Click,
    EUIAT_Return,
};

/// <summary>
/// 剧情对话类型
/// </summary>
public enum ESpeakType
{
    /// <summary>
    /// 常规对话
    /// </summary>
    ESpeak_None,
    /// <summary>
    /// 摆poss对话
    /// </summary>
    ESpeak_Waiting,
    /// <summary>
    /// Boss死亡对话
    /// </summary>
    ESpeak_BossDead,
    /// <summary>
    /// Boss动作对话,大控技能
    /// </summary>
    Espeak_BossUltimateSkill,
    /// <summary>
    /// 怪物大招
    /// </summary>
    Espeak_MonsterSkill,
}
/// <summary>
/// 副本类型
/// </summary>
public enum EPhaseType
{
    /// <summary>
    /// EPT_None is 0; named phases start at 1.
    /// </summary>
    EPT_None,
    /// <summary>
    /// 普通阶段
    /// </summary>
    EPT_Normal,
    /// <summary>
    /// 困难阶段
    /// </summary>
    EPT_Hard,
    /// <summary>
    /// BOSS热身阶段
    /// </summary>
    EPT_BossWarmUp,
    /// <summary>
    /// Boss最终阶段
    /// </summary>
    EPT_BossFinal,
}

/// <summary>
/// 怪物类型
/// </summary>
public enum EMonsterType
{
    /// <summary>
    /// EMT_None is 0; named monster types start at 1.
    /// </summary>
    EMT_None,
    /// <summary>
    /// 杂兵 
    /// </summary>
    EMT_Pawn,
    /// <summary>
    /// 堡垒
    /// </summary>
    EMT_Guard,
    /// <summary>
    /// Boss
    /// </summary>
    EMT_Boss,
    /// <summary>
    /// 召唤
    /// </summary>
    EMT_Summon,
    /// <summary>
    /// 障碍
    /// </summary>
    EMT_Barrier,
}

/// <summary>
/// iOS和Android系统语言
/// </summary>
public enum ESystemLanguage
{
    /// <summary>
    /// Implicit numbering from 0: Afrikaans 0, English 10, Hungarian 18, Unknown 40.
    /// </summary>
    Afrikaans,
    Arabic,
    Basque,
    Belarusian,
    Bulgarian,
    Catalan,
    Chinese,
    Czech,
    Danish,
    Dutch,
    English,
    Estonian,
    Faroese,
    Finnish,
    French,
    German,
    Greek,
    Hebrew,
    Hungarian,
    /// <summary>
    /// Alias of Hungarian with the same value 18; Icelandic after it continues at 19, so the alias
    /// adds no number.
    /// </summary>
    Hugarian = Hungarian,
    Icelandic,
    Indonesian,
    Italian,
    Japanese,
    Korean,
    Latvian,
    Lithuanian,
    Norwegian,
    Polish,
    Portuguese,
    Romanian,
    Russian,
    SerboCroatian,
    Slovak,
    Slovenian,
    Spanish,
    Swedish,
    Thai,
    Turkish,
    Ukrainian,
    Vietnamese,
    Unknown,
    /// <summary>
    /// Zh_hant is set to 100, outside the 0 to 40 run.
    /// </summary>
    Zh_hant = 100,
}

/// <summary>
/// 资源更新状态
/// </summary>
public enum EUpdateResourceState
{
    /// <summary>
    /// LoadServerList is 0; the order here fixes each stage's number, not the order the stages run
    /// in.
    /// </summary>
    LoadServerList,
    LoadResourceList,
    DownloadResource,
    /// <summary>
    /// Value 3, though it comes after DownloadResource at 2.
    /// </summary>
    StartDownloadResource,// 开始进入下载资源流程，这时应该判断一下，文件是否足够
    LoadLocalResource,
    LoadLanguageList,
}

/// <summary>
/// 资源更新类型
/// </summary>
public enum EClientType
{
    /// <summary>
    /// 个人关系
    /// </summary>
    China = 1,
    /// <summary>
    /// 公司关系
    /// </summary>
    Overseas = 2,
}

/// <summary>
/// 资源版本类型
/// </summary>
public enum EClientMode
{
    /// <summary>
    /// 开发 版本
    /// 1.客户端允许运行bat进行自定义资源更新,
    /// 2.customurl生效.
    /// </summary>
    kDevelop = 0,
    /// <summary>
    /// 商用版本
    /// 1.客户端运行bat进行自定义资源更新，没有效果
    /// 2.customurl生效
    /// </summary>
    kBusiness = 1,
    /// <summary>
    /// 发行版
    /// 1.客户端不允许运行bat进行自定义资源更新
    /// 2.客户端只能适配资源服务器的地址
    /// </summary>
    kPublish = 2,
}

/// <summary>
/// 动态加载视频流
/// </summary>
public enum EVideoType
{
    /// <summary>
    /// 无
    /// </summary>
    EVT_None,
    /// <summary>
    /// 录制
    /// </summary>
    EVT_Record,
    /// <summary>
    /// 播放
    /// </summary>
    EVT_Play,
}

/// <summary>
/// Values match the Page_ members of EIntroPoint one for one, Lotto 1 through GuildBuffDonate 41;
/// inserting a page here breaks that match.
/// </summary>
public enum EPageType
{
    None,
    Lotto,
    Task,
    HomePage,
    Mail,
    PVE,
    LevelInfo,
    SelectActor,
    Profit,
    ProfitFoult,
    CardPackage,
    CardInfo,
    Equipment,
    GetLottoAward,
    GetNewActor,
    TaskDay,
    ConsumePackage,
    AddExp,
    PVP,
    Sign,
    Activity,
    Become,
    Trail,
    DifficultSelect,
    Pata,
    GoldRoad,
    QualityUp,
    Cloister,
    ColisterInfo,
    AutoJung,
    AutoJungSelectActor,
    Rune,
    Talent,
    Talent_AddPoint,
    GuildMain,
    APVP,
    Weapon,
    Guild,
    GuildDonate,
    GuildLevel,
    GuildBuff,
    GuildBuffDonate,
}
/// <summary>
/// 功能类型
/// </summary>
public enum EFunctionType
{
    /// <summary>
    /// Values start at 1, skip 32 to 36 and 43, and 47 and 49 carry the same comment text with
    /// different numbers.
    /// </summary>
    SignIn = 1,                                // 签到                      
    Mail = 2,                                 // 邮箱                         
    Backpack = 3,                            // 背包                         
    PVE = 4,                                 // PVE                    
    Lottery = 5,                              // 抽卡                      
    NormalShop = 6,                          // 普通商店     
    Skill = 7,                               // 技能           
    Arena = 8,                               // 竞技场      
    PVEElite = 9,                            // PVE精英      
    HeroExam = 10,                           // 英雄答题   
    ComingLevel = 11,                        // 外传
    OnLine = 12,                             // 在线奖励   
    DragonVale = 13,                         // 龙谷
    SupperRoad = 14,                         // 最高之路   
    RuneStone = 15,                          // 法石商店   
    Society = 16,                            // 公会
    BuyGold = 17,                            // 购买金币
    Ranking = 18,                            // 排行榜
    Raids = 19,                              // 扫荡
    Activity = 20,                           // 活动
    Pata = 21,                               // 魔塔
    BuyDiamond = 22,                         // 购买钻石	
    Rune = 23,                               // 符石	
    Coister = 24,                            // 回廊	
    Talent = 25,                             // 天赋	
    Jungling = 26,                           // 历练	
    FirstCharse = 27,                        // 首冲
    First8Day = 28,                          // 七天活动	
    Ceremony = 29,                           // 祭坛	
    IntroHelper = 30,                        // 提示
    WishingWell = 31,                       //许愿池

    QuickEquipItem = 37,                    // 一键装备
    QuickRunne = 38,                        // 一键强化符文
    QuickTalent = 39,                       // 一键升级天赋

    APVP = 40,                              //巅峰对决

    GuildLevel = 41,                        //公会等级系统

    GuildWorship = 42,                      //公会膜拜系统

    Weapon = 44,                            //天界神弓
    GhostStoneShop = 45,                    //英魄商店
    WeaponLotto = 46,                       //武器召唤抽卡

    Ribbon = 47,                            //异人T5觉醒系统

    GuildWar = 48,                          //公会战

    HeroRibbon = 49,                        //异人T5觉醒系统
}




/// <summary>
/// Values run 0 to 7 in declaration order.
/// </summary>
public enum ERuneSloyState
{
    ActorQualityLock = 0,
    ActorLevelLock = 1,
    FetterActorLock = 2,
    FetterActorQuality = 3,
    CanPut = 4,
    HasNoCheckupRune = 5,
    LackRune = 6,
    HasPut = 7,
}

/// <summary>
/// Beginner is 0, the default.
/// </summary>
public enum ENoCheckupRuneType
{
    Beginner = 0,
    InterMediate = 1,
    Advanced = 2,
}

public enum EItemType
{
    /// <summary>
    /// Item types start at 1, so 0 is not a named item type.
    /// </summary>
    EST_Equipment							= 1,
    EST_Reel								= 2,
    EST_GhostStone							= 3,
    EST_Chip								= 4,
    EST_Consume								= 5,
    EST_NoCheckupRune						= 6,
    EST_CheckupedRune						= 7
}

public enum EBattleRes
{
    /// <summary>
    /// EBR_Win is 0, so an unset result reads as a win.
    /// </summary>
    EBR_Win,// 胜利
    EBR_Lose,// 失败
    EBR_None,
    eBattleSuccess = EBR_Win,
    eBattleFail = EBR_Lose,
};

public enum EMulitiPlayerState
{
    /// <summary>
    /// 仅多人对局中有效……等待唯一好友进门
    /// </summary>
    E_Waiting = 0,
    /// <summary>
    /// 座位就绪
    /// </summary>
    E_Idle = 1,
    /// <summary>
    /// 房间满人，发送倒计时
    /// </summary>
    E_Countdown = 2,
    /// <summary>
    /// 初始化值，多人PVE中标记为等待人进房，多人PVP中标记为单人婚暗房
    /// </summary>
    E_Null = 3,
}

/// <summary>
/// 多人对战的类别，封房间用
/// </summary>
public enum MultiplyingPowerType
{
    /// <summary>
    /// MPT_NONE is 0.
    /// </summary>
    MPT_NONE,
    MPT_Physic,//物理pvp
    MPT_Magic,//魔法pvp
    MPT_Gold,//金币pve
    MPT_Exp,//经验pve
    MPT_PVE// 最高之路
}

public enum MultiPlayStatus
{
    /// <summary>
    /// MPS_NONE is 0.
    /// </summary>
    MPS_NONE,
    MPS_READY,
    MPS_START,
    MPS_GAME,
}

public enum MPVPTitle
{
    None = 0,
    //需要离开房间、解散房间
    Owner = 1,
    //只需要离开房间
    Guester = 2,
    /// <summary>
    /// Count is 3, one past Guester.
    /// </summary>
    Count,
}

public enum MPVPEventStatus
{
    /// <summary>
    /// None is 0 and Count closes the list at 9.
    /// </summary>
    None,
    SyncCards,
    EnterRoom,
    ExitRoom,
    DimissRoom,
    Ready,
    SocketClose,
    OtherConfirm,
    ReadySelectActor,
    Count,
}

/// <summary>
/// Parameters arrive as an untyped object array; handlers must know the count and types each event
/// sends.
/// </summary>
public delegate void LogicEventDelegate(params object[] param);
public delegate void CountdownEventDelegate(params object[] param);

public enum EVipType
{
    /// <summary>
    /// Values skip 9 to 14 and 24 to 28; the one-key perks start at 1000.
    /// </summary>
    Heart = 1,         //体力
    Gold = 2,          //可购买金币次数
    Mopup = 3,         //是否开放扫荡
    TenMopup = 4,      //扫荡10次
    CompletionTicketRest = 5,      //重置通关次数
    Skill_10_TO_20 = 6,        //技能槽解锁
    Lotto = 7,        //可兑换武将
    Courage = 8,        //体力恢复
    Elite = 15,        //精英关卡挑战次数
    CompletionCDRest = 16, //重置通关冷却时间
    SkillBuy = 17,   //技能点购买
    BuySkill = SkillBuy,
    BecomeCount = 18,   //外传次数购买
    GodRoad = 19,   //最高之路重置
    Pata = 20,     //魔塔重置
    CLOISTER_CHAPTER_RESET = 21,      //重置历练副本
    CLOISTER_ACTOR_RESET = 22,      //重置历练武将
    DiamondMopUp = 23,         //消耗钻石扫荡

    GuildWar_MoveSpeed = 29,         //移动速度倍数
    GuildWar_BattleForce_Addition = 30,//战力加成倍数
    GuildWar_RecoveryTime = 31,         //战力恢复时间

    QuickEquipItem = 1000,     //一键装备开启
    QuickRunne = 1001,         //一键强化开启
    QuickTalent = 1002,        //一键升级天赋
    /// <summary>
    /// End is 1003, one past QuickTalent, not one past the numbered VIP perks.
    /// </summary>
    End,
}

public enum EAchievement
{
    /// <summary>
    /// NormalChapter is 0; None is pinned at 999 so it stays apart from the 0 to 14 run.
    /// </summary>
    NormalChapter,
    EliteChapter,
    TeamLevel,
    WhiteCard20,
    PurpleCard12,
    PataLevel,
    JoinGuild,
    Stars4Card12,
    Level50Card12,
    WhiteCard10,
    TeamLevel40,
    Stars4Card6,
    Level50Card6,
    PurpleCard6,
    NightmareChapter,
    None = 999,
};

public enum EAwardStatus
{
    /// <summary>
    /// None is 0, CanGet 1, IsGet 2, NoComplete 3.
    /// </summary>
    None = 0,								//无
    CanGet,							        // 可领取
    IsGet,								    // 已领取
    NoComplete,								// 未完成
}

public enum ERingShapeType
{
    /// <summary>
    /// ERST_Circle is 0.
    /// </summary>
    ERST_Circle, // 圆型
    ERST_Rect,   // 矩形
}

public enum ERingTouchMode
{
    /// <summary>
    /// ERTM_None is 0.
    /// </summary>
    ERTM_None,    // 特效不产生触发效果
    ERTM_Trigger, // 特效延迟触发定位
    ERTM_Last,    // 特效覆盖触发定位
    ERTM_OnlyOnce,//特效仅触发一次定位
    ERTM_TimeLimit,//和ERTM_OnlyOnce功能一样  除了ERTM_OnlyOnce，他还能只触发一次，而且创建天气这类技能不能重复生成，而且是生命周期结束后马上删除
}


#region 新手引导类型和点
/// <summary>
/// 引导点
/// </summary>
public enum EIntroPoint
{
    /// <summary>
    /// The Page_ values 1 to 41 equal the EPageType values for the same page; lobby buttons start
    /// at 100, other groups at 120, 130, 140 and later hundreds or thousands.
    /// </summary>
    None = 0,
    //------------功能界面------------//
    /// <summary>
    /// 金币抽奖
    /// </summary>
    Page_Lotto = 1,
    /// <summary>
    /// 任务界面
    /// </summary>
    Page_Task = 2,
    /// <summary>
    /// 大厅首页界面
    /// </summary>
    Page_HomePage = 3,
    /// <summary>
    /// 邮件界面
    /// </summary>
    Page_Mail = 4,
    /// <summary>
    /// pve流程界面
    /// </summary>
    Page_PVE = 5,
    /// <summary>
    /// 关卡信息界面
    /// </summary>
    Page_LevelInfo = 6,
    /// <summary>
    /// 阵容界面
    /// </summary>
    Page_SelectActor = 7,
    /// <summary>
    /// 战斗结算界面
    /// </summary>
    Page_Profit = 8,
    /// <summary>
    /// 战斗结算失败界面
    /// </summary>
    Page_ProfitFoult = 9,
    /// <summary>
    /// 将领界面
    /// </summary>
    Page_CardPackage = 10,
    /// <summary>
    /// 将领信息界面
    /// </summary>
    Page_CardInfo = 11,
    /// <summary>
    /// 将领界面
    /// </summary>
    Page_Equipment = 12,
    /// <summary>
    /// 大抽奖结算界面
    /// </summary>
    Page_GetLottoAward = 13,
    /// <summary>
    /// 新手上来抽人物后显示的界面
    /// </summary>
    Page_GetNewActor = 14,
    Page_TaskDay = 15,
    Page_Consume = 16,
    Page_AddExp = 17,
    Page_PVP = 18,
    Page_Sign = 19,
    Page_Activity = 20,
    Page_Become = 21,
    Page_Trail = 22,
    Page_DifficultSelect = 23,
    Page_Pata = 24,
    Page_GodRoad = 25,
    Page_QualityUp = 26,
    Page_Cloister = 27,
    Page_CloisterInfo = 28,
    Page_AutoJung = 29,
    Page_AutoJungSelectActor = 30,
    Page_Rune = 31,
    Page_Talent = 32,
    Page_TalentAddPoint = 33,
    Page_GuildMain = 34,
    Page_Apvp = 35,
    Page_Weapon = 36,

    Page_Guild = 37,//公会主界面
    Page_GuildDonate = 38,//公会贡献
    Page_GuildLevel = 39,//公会等级
    Page_GuildBuff = 40,
    Page_GuildBuffDonate = 41,

    //------------大界面按钮------------//
    /// <summary>
    /// 皇城
    /// </summary>
    Lobby_PVE = 100,
    /// <summary>
    /// 金币抽奖
    /// </summary>
    Lobby_Lotto = 101,
    /// <summary>
    /// 商店
    /// </summary>
    Lobby_Shop = 102,
    /// <summary>
    /// 竞技场
    /// </summary>
    Lobby_Pvp = 103,
    Lobby_Trial = 104,
    Lobby_Become = 105,
    Lobby_PveM = 106,
    Lobby_Sign = 107,
    Lobby_Event = 108,
    Lobby_Pata = 109,
    Lobby_GodRoad = 110,
    Lobby_Cloister = 111,
    Lobby_AutoJunging = 112,
    Lobby_Guild = 113,
    Lobby_APVP = 114,
    //------------关卡关卡选择界面------------//
    PVE_Select_Level = 120,
    PVE_Go = 121,
    //------------关卡选择界面------------//
    Select_Actor = 122,
    Game_Start = 123,
    //------------金币抽奖界面------------//
    /// <summary>
    /// 买一次
    /// </summary>
    Lotto_BuySingle = 130,
    /// <summary>
    /// 放入抽奖池
    /// </summary>
    Lotto_Enter = 131,
    /// <summary>
    /// 放回
    /// </summary>
    Lotto_Left = 132,
    /// <summary>
    /// 关闭抽奖
    /// </summary>
    Lotto_Close = 133,
    /// <summary>
    /// 点击无手抽奖
    /// </summary>
    Lotto_NoHand = 134,
    /// <summary>
    /// 翻牌
    /// </summary>
    Lotto_Right = 135,
    //------------战斗结算界面------------//
    Profit_Close = 140,
    Profit_Agin = 141,
    Profit_Stuff = 142,
    Profit_Card = 143,
    //------------首页------------//
    /// <summary>
    /// 首页将领界面
    /// </summary>
    LobbyMenu_Hero = 150,
    /// <summary>
    /// 首页背包界面
    /// </summary>
    LobbyMenu_Bag = 151,
    /// <summary>
    /// 首页将领界面
    /// </summary>
    LobbyMenu_Consume = 152,
    /// <summary>
    /// 首页背包界面
    /// </summary>
    LobbyMenu_Mession = 153,
    /// <summary>
    /// 首页背包界面
    /// </summary>
    LobbyMenu_MessionDay = 154,
    /// <summary>
    /// 首页
    /// </summary>
    LobbyMenu_Talent = 155,
    //------------将领界面------------//
    /// <summary>
    /// 选择按钮
    /// </summary>
    CardPackage_Select = 160,
    /// <summary>
    /// 首页召唤按钮
    /// </summary>
    CardPackage_Return = 161,
    CardInfo_SelectEquip = 162,
    CardInfo_Close = 163,
    Equipment_Confire = 164,
    CardInfo_Rune = 165,
    CardInfo_GotoRune = 166,
    //------------签到------------//
    Sign_Today = 170,
    //------------战斗------------//
    InGame_Round = 200,
    InGame_HandOper = 202,
    InGame_Skill = 203,
    InGame_Auto = 204,
    //------------将领培养------------//
    /// <summary>
    /// 技能栏
    /// </summary>
    CardInfo_SkillTab = 1000,
    /// <summary>
    /// 技能点加号
    /// </summary>
    CardInfo_SkillAdd = 1001,
    /// <summary>
    /// 品质加号
    /// </summary>
    CardInfo_QualityUp = 1002,
    /// <summary>
    /// 星级
    /// </summary>
    CardInfo_StarUp = 1003,
    /// <summary>
    /// 强化
    /// </summary>
    CardInfo_LevelUp = 1004,
    /// <summary>
    /// 武器
    /// </summary>
    CardInfo_Weapon = 1005,
    CardInfo_GotoWeapon = 1006,
    //------------任务------------//
    /// <summary>
    /// 任务完成
    /// </summary>
    Task_Complete = 1100,
    Task_Close = 1101,
    TaskAward_Close = 1102,
    //------------将领背包界面------------//
    CardPackage_CallCard = 1200,
    //------------消息框------------//
    MessageBox_No = 1300,
    MessageBox_Yes = 1301,
    MessageBox_Cente_Yes = 1302,

    Consume_Use = 1400,
    Consume_ExpItem = 1401,
    Consume_Close = 1402,

    AddExp_Close = 1501,
    AddExp_Card = 1502,

    PVP_ChallengeReform_Button = 1601,
    PVP_DefenceReform_Button = 1602,
    PVP_SelectActor_Button = 1603,

    Become_First = 1701,

    Trail_GoldOrExp = 1801,
    DifficultSelect_Become_Easy = 1901,
    DifficultSelect_Trail_Easy = 1902,

    Pata_Enter = 1910,
    Pata_SelectLevel = 1911,
    GodRoad_Enter = 1920,
    Cloister_SelectLevel = 1930,
    CloisterInfo_Goto = 1940,

    AutoJung_Select = 1950,
    AutoJungSelect_Select = 1951,

    Talent_First = 1960,

    GuildModelButton = 2000,
    GuildBuffDonateBuff = 2001,
}

/// <summary>
/// 引导条件
/// </summary>
public enum EIntroConditionType
{
    /// <summary>
    /// 无条件(点击任意位置)
    /// </summary>
    None = 0,

    /// <summary>
    /// Explicit values 1 to 34, then a jump to 50 for the collision checks.
    /// </summary>
    LobbyMenu = 1,           // 大厅首页界面

    CardSkillPanel = 2,      // 将领界面

    ProfitWin = 3,           // 胜利界面

    ProfitFailure = 4,       // 失败界面

    SkillCanAdd = 5,         // 技能点可加界面  

    DropItem = 6,            // 是否掉落道具   

    LevelId = 7,             // 指定关卡id           

    InGameResult = 8,        // 比较战场结果 

	ExpCanAdd = 9,		     // 经验可增加

    GameType= 10,            // 检查游戏类型

    CardEquipPanel = 11,     // 将领装备界面

    CardInfoPanelCanQualityUp = 12,  // 将领界面能进阶

    CardInfoPanelCanStarUp = 13,  // 将领界面能升星

    FunctionOpen = 14,       // 检查功能是否开启

    SkillCdEmpty = 15,       // 英雄技能栏空出

    NoWaitting = 16,       // 无等待点阻塞

    SelectActorAppoint = 17, // 选择指定将领

    SelectActorAuto = 18,    // 自动选将

    CardInfoPanelCanEquip = 19,  // 将领界面能装备

    SkillSlotCanAdd = 20,    // 武将信息界面中技能栏可开启

    NoQualityOrStarStatus = 21, // 武将信息界面无品质、星级概率状态

    CardCanEquip = 22,

    CardCanQuality = 23,        //武将可以进阶

    GameAuto = 24,      //游戏自动状态

    LevelGodTab = 25, //世界的力量界面

    PVPTab = 26,    //竞技场tab

    GameEnd = 27,

    GamePlayMe = 28,

    PhaseAndRound = 29, //几章几回合

    TurnAndRound =30,   //几U几回合

    BossAppear=31,  //boss出现

    HeroAppear = 32,//武将出现

    GameRoundOnly = 33, //游戏回合数

    CardInfo_Tab=34, //武将信息界面

    /// <summary>
    /// Collision conditions start at 50, apart from the screen checks below 35.
    /// </summary>
    CollideSame=50, //碰撞到友方

    CollideDiff=51, //碰撞到敌方

    CollideWeakPoint=52,    //碰撞到弱点

    GuildLevel=53,//公会等级

}

public enum EIntroType
{
    /// <summary>
    /// Menu tutorials sit below 50, battle tutorials from 50, and Agian at 100.
    /// </summary>
    None = 0,
    Normal = 1,    //通用新手教程
    Task = 2,      //通过任务的新手教程
    CallCard = 6,  //抽卡的新手教程
    LobbyStatus = 20,  //大厅面板状态的新手教程

    GameNormal = 50,    //通用战场新手教程
    TurnStart = 53,   //回合开始时
    GameCondition = 54, //通过条件的新手教程
    GameEnd = 56,  //战场结束时

    GameStatus = 70,    //游戏状态

    Agian = 100, //每次都必须的
    LobbyCondition = LobbyStatus,
    Game = GameNormal,
    InGameTurnStart = TurnStart,
    InGameCondition = GameCondition,
    InGameEnd = GameEnd,
    InGame = GameStatus,
    Again = Agian,
}
#endregion
/// <summary>
/// 新手引导操作类型
/// </summary>
public enum EIntroShowType
{
    /// <summary>
    /// None is 0, no effect.
    /// </summary>
    None,           // 无效果
    ForceHand,      // 逗点去小手
    ForceHandText,  // 逗点去小手+文本
    ForceHandTextIcon,  // 逗点去小手+文本+图标
    ForceTextIcon,  // 逗点去文本图标
    WeakHand,       // 引导小手
    ForceVirtual,   // 逗点去虚拟触摸区，引导需要关闭触摸
    ForceVirtualHand,   // 逗点去虚拟触摸区带小手
    FunctionOpen,   // 功能开启播放
    GameWeakHand,      // 引导小手
    ForcePicture,      //强引导图片
}

/// <summary>
/// 文字描述位置
/// </summary>
public enum EViewAnchorSide
{
    /// <summary>
    /// EAS_TOP is 0.
    /// </summary>
    EAS_TOP,
    EAS_CENTER,
    EAS_BOTTOM,
}

public enum EMessageType
{
    /// <summary>
    /// Values are set explicitly 0 to 2.
    /// </summary>
    EMT_ONEBTN = 0,
    EMT_TWOBTN = 1,
    EMT_TIME = 2,
}

public enum ETitleMode
{
    /// <summary>
    /// ETM_Info is 0.
    /// </summary>
    ETM_Info,
    ETM_Error,
    ETM_Warning,
}

public enum EBGMType
{
    /// <summary>
    /// 普通
    /// </summary>
    EBGMT_Normal,
    /// <summary>
    /// BOSS
    /// </summary>
    EBGMT_Boss,
}

public enum EIntroState
{
    /// <summary>
    /// Open and Close are separate bits 1 and 2, so both can be tested in one mask.
    /// </summary>
    None = 0,
    Open = 1 << 0,
    Close = 1 << 1,
}
/// <summary>
/// 头像点击状态
/// </summary>
public delegate void ActorIconDelegate();
public delegate void EquipDelegate();
public delegate void InfoDelegate();
public enum EProductResult
{
    /// <summary>
    /// Success is 1 and every failure is 200 or above, so a result can be split by that threshold.
    /// </summary>
    Success         = 1,   // 购买成功
    ProductNoFind	= 200, // 该商品没有找到
    Fail			= 201, // 购买失败
    Canel			= 202, // 购买取消
    TimeOut			= 203, // 购买超时
    InfoIncomplete	= 204, // 信息不完整
    NowPaying		= 205, // 正在购买中  请稍后再试
}

/// <summary>
/// 页签
/// </summary>
public enum ERewardTip
{
    /// <summary>
    /// Tabs run 0 to 12; Default is fixed at 20.
    /// </summary>
    Task=0,
    Box,
    Sign,
    RuneCoverReturn,
    CloisterResult,
    VipGiftPacks,
    RankReward,
    JungjingReward,
    GetRewards,
    GetChapterReward,
    Chest_Optional,
    Chest_Random,
    Chest_Total,
    Default = 20,   
}

/// <summary>
/// 3DUI显示方式
/// </summary>
public enum EReviewType
{
    /// <summary>
    /// Object is 0.
    /// </summary>
    Object,
    Sprite,
    Button,
    Texture,
    Alpha,
}

/// <summary>
/// 首次推送状态
/// </summary>
public enum EFirstPushState
{
    /// <summary>
    /// Count is set to 4, one past the last push state 3.
    /// </summary>
    None = 0,

    FirstSkillPoint = 1,//第一次技能的增减。

    FirstGetHeart = 2,//第一次获得体力。

    FirstPlayPvp = 3,//第一次进行PVP。

    Count = 4,

    // Names NDataGamePackage uses for the same three states and the count, in order.
    EFPS_GoldComplete = FirstSkillPoint,
    EFPS_StrengthComplete = FirstGetHeart,
    EFPS_StateComplete = FirstPlayPvp,
    EFPS_Max = Count,
}

//用来记录登陆的回调
internal enum ELoginResult
{
	/// <summary>
	/// Same 1 for success and 200-plus for failures as EProductResult.
	/// </summary>
	Success         	= 1,    //登陆成功       
	LoginFail           = 201,  //sdk登陆失败
	VerifyFail          = 202,  //验证失败
	LoginoutSuccess     = 203,  //注销成功    
}

/// <summary>
/// 调用button的方法
/// </summary>
public interface ILuaWrap
{
    /// <summary>
    /// Implementers register their members through this single call.
    /// </summary>
    void Register();
}

/// <summary>
/// 消耗兑换类型
/// </summary>
public enum ItemExchangeType
{
    /// <summary>
    /// Values start at 1.
    /// </summary>
    AwakeTicket = 1,
    GuildBattleExchange = 2,
}

/// <summary>
/// 角色头像槽状态
/// </summary>
public enum EActorSlotState
{
    /// <summary>
    /// DEAD, FREEZE and FORBIDDEN share bits 1, 2 and 4 with EIconGrayState; SELECTED is bit 256,
    /// so all four can be set in one mask.
    /// </summary>
    DEAD = 1,
    FREEZE = 2,
    FORBIDDEN = 4,
    SELECTED = 256,
}

/// <summary>
/// 音频类型
/// </summary>
public enum EAudioType
{
    /// <summary>
    /// EAT_None is 0.
    /// </summary>
    EAT_None,
    EAT_UI,
    EAT_AudioClip,
}

public enum EBFTState
{
    /// <summary>
    /// EBFTS_None is 0.
    /// </summary>
    EBFTS_None,
    EBFTS_AttackTalk,
    EBFTS_DefenceTalk,
    EBFTS_BeginLevel,
    EBFTS_EndLevel,
    EBFTS_QuitLevel,
    EBFTS_EndLevelNow,
    EBFTS_QuitLevelNow,
    EBFTS_EndLevelMidWay,
    EBFTS_EndVideo,
    EBFTS_BeginPhase,
    EBFTS_EndPhase,
    EBFTS_Attack,
    EBFTS_Defence,
    EBFTS_Ring,
    EBFTS_Neutral,
    EBFTS_Pause,
    EBFTS_Continue,
    EBFTS_NextPVPPhase,
}

public enum ECrossPointType
{
    /// <summary>
    /// ECPT_None is 0 and ECPT_End is 9.
    /// </summary>
    ECPT_None,
    ECPT_Start,
    ECPT_Same,
    ECPT_Diff,
    ECPT_Scene,
    ECPT_Stiff,
    ECPT_Prop,
    ECPT_Ring,
    ECPT_Circle,
    ECPT_End,
}

/// <summary>
/// 公会战玩家状态
/// </summary>
public enum EGuildBattlePlayerState
{
    /// <summary>
    /// Values are set explicitly 0 to 2.
    /// </summary>
    EGBPS_NONE = 0,
    EGBPS_INPOINT = 1,
    EGBPS_INMOVE = 2,
    EGBPS_MOVE = EGBPS_INMOVE,
}

public enum ELogFilter
{
    /// <summary>
    /// Single-bit filters 1 to 16; None 0 matches nothing, and filters can be combined, for example
    /// Intro with Tim is 17.
    /// </summary>
    None = 0,
    Tim = 1,
    Stone = 2,
    Selledor = 4,
    EldaTor = 8,
    Intro = 16,
    AcmHacker = 32,
}

/// <summary>
/// 排行榜类型
/// </summary>
public enum ERankType
{
    /// <summary>
    /// Rank types start at 1.
    /// </summary>
    COMPETITION = 1,
    DEMONTOWER = 2,
    ALLFIGHTNUM = 3,
    APVP = 4,
    GUILD_SCORE = 5,
}

public enum EUIPanelRuleState
{
    /// <summary>
    /// None is 0.
    /// </summary>
    None = 0,
    DemonTower_Panel = 1,
    Cloister_Panel = 2,
    SupperHeroLotto_Panel = 3,
}

/// <summary>
/// 界面打开方式
/// </summary>
public enum EViewRunMode
{
    /// <summary>
    /// EPRM_Init is 0.
    /// </summary>
    EPRM_Init,
    EPRM_Replace,
    EPRM_OverLayer,
    EPRM_HomPage,
    EPRM_Tap,
    EPRM_Back,
    EPRM_Destroy,
}

public enum EquipType
{
    /// <summary>
    /// Values equal the number in the name, 0 to 7.
    /// </summary>
    EquipType_0 = 0,
    EquipType_1 = 1,
    EquipType_2 = 2,
    EquipType_3 = 3,
    EquipType_4 = 4,
    EquipType_5 = 5,
    EquipType_6 = 6,
    EquipType_7 = 7,
}

[Serializable]
public enum FLASH_TYPE
{
    /// <summary>
    /// SPRITE is 0, the default.
    /// </summary>
    SPRITE = 0,
    LABEL = 1,
}
