// The game's own enums and value sets that no file of the commit defines. Values the code shows
// (array indexes, loop bounds, the literals other callers use) are kept; the rest are numbered in
// order. Where a caller compares or assigns the name to an int, a string or another enum type, the
// name is a class of constants of that type, so the caller compiles as written.

// Index of each stat in NDataAllProperty's list; EP_MaxNum is the count.
public enum EPropertyType
{
    EP_Blood,
    EP_Physical_Attack,
    EP_Magic_Attack,
    EP_Physical_Defence,
    EP_Magic_Defence,
    EP_Physical_Critical,
    EP_Magic_Critical,
    EP_Physical_Penetrate,
    EP_Magic_Penetrate,
    EP_Physical_Steal_Life,
    EP_Magic_Steal_Life,
    EP_Speed,
    EP_Blood_Recover,
    EP_Anger_Recover,
    EP_Physical_Off,
    EP_Magic_Off,
    EP_MaxNum,
}

public enum EActivityType
{
    EAT_NoviceGift = 1,
    EAT_MutiSign,
    EAT_HoildaySign,
    EAT_UnusualFashion,
}

public enum EActorId
{
    // The intro's actor is the one playing now (-1 is "current" in the intro conditions too).
    CampActorAuto = -1,
}

// Animator layer of each animation state.
public enum EAnimLayer
{
    EAL_Base = 0,
    EAL_Action = 1,
    EAL_MASK = 2,
}

// Game-type families, tested with & against EGameType.
public static class EBattleFieldType
{
    public const EGameType PVE = EGameType.EGT_PVE;
    public const EGameType PVP = EGameType.EGT_PVP;
}

// System names of NEventSystem.
public static class EEvent
{
    public const string SystemCard = "SystemCard";
}

public enum EFeatureStart
{
    EFS_NewHeroIndicate = 1,
    EFS_OneGiftIndicate,
}

// "LoadingType" of the loading view: 0 scene, 1 lobby, 3 guild fight; 2 battle.
public enum EFightLoadingType
{
    CromatronPicture = 2,
}

public enum EForceType
{
    EFT_Anger = 1,
}

public enum EInnerEventType
{
    EIET_Normal = 0,
    EIET_WeekCharge,
    EIET_ActivityPages,
    EIET_CustomTimeLimit,
    EIET_ItemExchange,
    EIET_CustomFacebookShare,
    EIET_CustomChatCollectFourSpirit,
    EIET_DayCharge,
    EIET_DayDiscount,
    EIET_TimeDiscount,
    EIET_Ad,
}

// Intro show types beyond EIntroShowType (which ends at ForcePicture = 10).
public enum EIntroShow
{
    ActorAlert_StopIngame = 11,
}

public enum ELevelType
{
    ELT_Normal = 1,
    ELT_Actor,
    ELT_Boos,
    ELT_Country,
    ELT_OldClassDungeon,
    ELT_OldWar,
    ELT_Sands,
}

// Game-type families the AI tells apart, tested with & against EGameType.
public static class EMBattleFieldGameType
{
    public const EGameType NULL = (EGameType)0;
    public const EGameType Persp = EGameType.EGT_PVE;
    public const EGameType Kombat = EGameType.EGT_PVP;
}

public enum EOperLimitTimeActivityClientUseParam
{
    EOLTAPT_StepReward = 1,
    EOLTAPT_StepReward_UI_2,
}

// The side the local player plays.
public static class EPlayerSide
{
    public const EActorSide EPS_Self = EActorSide.EAS_Attack;
}

// SysPurchaseConfig TYPEs of the ladder's purchases; apart from the TYPEs the code passes as numbers
// (1 hearts, 2 skill points, 3, 8, 10, 20).
public enum EPurchaseTimesType
{
    PTT_RankChallengeMax = 11,
    PTT_RankFreshMax,
}

// Card quality (ECardQuality steps by 10); allies above EQ_Yellow have a follow-up skill
// (NBattleFieldBake turns it on from quality 20).
public static class EQuality
{
    public const int EQ_Yellow = 10;
}

public enum ERuneAttributeConditionType
{
    NUMOFRUNE = 1,
    RANKOFPUTRUNE,
    STAROFPUTRUNE,
}

// Rune slots 1..5; MAX is one past the last.
public enum ERuneSequence
{
    FIRST = 1,
    FIFTH = 5,
    MAX = 6,
}

// A rune slot's state as the int NDataRunePackage's slot queries return: ERuneSloyState under the
// names those callers use.
public static class ERuneSlotState
{
    public const int ACTOR_NOT_QUALITY = (int)ERuneSloyState.ActorQualityLock;
    public const int ACTOR_NOT_LEVEL = (int)ERuneSloyState.ActorLevelLock;
    public const int FETTER_ACTOR_NOT_OWNED = (int)ERuneSloyState.FetterActorLock;
    public const int FETTER_ACTOR_NOT_QUALITY = (int)ERuneSloyState.FetterActorQuality;
    public const int CAN_PUT = (int)ERuneSloyState.CanPut;
    public const int CAN_GET = (int)ERuneSloyState.HasNoCheckupRune;
    public const int CANT_OPEN = (int)ERuneSloyState.LackRune;
    public const int HAS_PUT = (int)ERuneSloyState.HasPut;
}

// Scene build index.
public enum ESceneType
{
    ESC_Global = 0,
}

public enum EServerActivityOpenState
{
    OSAOSS_HaveNoChance = 0,
}

public enum ETaskType
{
    ETT_WeeklyCardReward = 1,
    ETT_MonthlyCardReward,
    ETT_NoonestCardReward,
}

// VIP function ids (EVipType) as the int the VIP table takes.
public static class EVipFunctionItem
{
    public const int QuickEquipItem = (int)EVipType.QuickEquipItem;
}

public enum E_PLAYER_VIP_FUNCTION
{
    E_VF_GUILD_MARCH = (int)EVipType.GuildWar_MoveSpeed,
}

// A rune's sub type as the rune table's attribute lookup names it: ERuneSubType under other names.
public enum NBackpackUIType
{
    ePhysicsAttack = (int)ERuneSubType.PhysicalAttack,
    ePhysicsCrit = (int)ERuneSubType.PhysicalCrit,
    ePhysicsDefend = (int)ERuneSubType.PhysicalDefence,
    eMagicAttack = (int)ERuneSubType.MagicAttack,
    eMagicCrit = (int)ERuneSubType.MagicCrit,
    eMagicDefend = (int)ERuneSubType.MagicDefence,
    eHp = (int)ERuneSubType.Blood,
}

public enum NCurView
{
}

// Guild war sign-up state; 1 is success (NRequest.GuildBattle.cs tests the same literal).
public enum NEBattleFightState
{
    JoinSuccess = 1,
}

// Index into the config array "ratedGameOpenStatus".
public static class NPlatformProductIdCallbackType
{
    public const int ExcellentFunctionValue = 0;
}

public enum NReportType
{
}

// Error code of a reply (DelegateRPC's int).
public static class NRpcError
{
    public const int RPC_E_NONE = 0;
}

public enum NVipFunctionId
{
    SweepOne = (int)EVipType.Mopup,
    SweepCustom = (int)EVipType.TenMopup,
}

public enum eAction
{
    ACTION_IDLE_2,
    ACTION_STAND_2,
    ACTION_JUMP,
}

public enum eRUNE_CONDITION
{
    ConditionOne = 1,
    ConditionThree = 3,
}

public enum eRUNE_SLOT
{
    Slot_1 = 1,
    Slot_5 = 5,
}

// Ranking kinds of the ranking-award table (GetRankingAwardByType reads 1 to 4).
public enum eRankingType
{
    eCompetition = 1,
    eDemonTower = 2,
    eSignIn = 3,
    eAPVP = 4,
}

// Role-info keys sent to analytics (by name).
public enum eRoleInfo
{
    Account_Id,
    Account_Name,
    Account_Type,
    Account_Level,
    Account_Age,
    Account_Gender,
    Server_Id,
}

// Text-key prefix digit of an item's texts (as NMapInfo's Name 1 and Description 2).
public enum eSysItemInfoTextOffset
{
    Name = 1,
    Introduce = 2,
}

// Guild-battle VIP functions (EVipType) as the int the VIP table takes.
public static class VIP_FUNCTION_TYPE
{
    public const int GUILD_BATTLE_ADD_MOBILITY = (int)EVipType.GuildWar_MoveSpeed;
    public const int GUILD_BATTLE_ADD_FIGHT_POINT = (int)EVipType.GuildWar_BattleForce_Addition;
}

// Product kinds of the product table's PRODUCT_TYPE column (NProductInfo; a global name, as that
// file imports no protocol namespace). Numbered in order.
public enum ProductType
{
    Diamond,
    Monthly,
    LifeLong,
    Weekly,
    RedPacket,
    RibbonCharge,
}

// ControlState bits (NManagerBattleField.ControlState is an int). GLOBAL_INPUT_CONTROL_DIS is bit
// 1, the bit NGodRoadState clears in the same place as NPVEState.
public static class BattleFieldControlState
{
    public const int GLOBAL_INPUT_CONTROL_DIS = 1;
}

// ControlState value NMPVEState sets and clears; None is no bit.
public static class InputControlState
{
    public const int BFCS_None = 0;
}

// Scene names MScene.OpenScene takes.
public static class SceneType
{
    public const string SIpHost = "SIpHost";
}
