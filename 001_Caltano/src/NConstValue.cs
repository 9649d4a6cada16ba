/*
 * Collects the game's shared settings as public static fields on one static class: numeric tuning
 * values and IDs, relative paths for config tables, prefabs, audio, textures and Lua modules,
 * layer and trigger-name strings, facing vectors and two small enums. No field is const or
 * readonly, so any code can reassign one at runtime and every later reader sees the new value, and
 * the arrays can also be changed element by element. The class has no methods, so nothing here
 * checks that a path or ID exists, and a path must match the asset layout exactly, trailing slash
 * included.
 */
using System;
using UnityEngine;

public static class NConstValue
{
	public static string kSetKey = "set";
	
	/// <summary>
	/// 24 × 60 × 60 = 86400 seconds. Multiplying it by more than 24855 days exceeds int.MaxValue
	/// (2147483647) and wraps around unless the arithmetic is done in long or checked.
	/// </summary>
	public static int OneDay = 24*60*60;
	
	public static int MaxPropCount = 20;
	
	public static int HeartCDTime = 360;
	
	public static int HeartCDSkillTime = 300;
	
	public static int ComposePrice = 5000;
	
	public static int EmptyActorID = 199999;
	
	public static float DiscreteTime = 0.5f;
	
	/// <summary>
	/// PVEIntroLevelID, GodRoadID and PVPLevelID sit together at 300000, 300001 and 300010. Nothing
	/// here keeps them apart from other level IDs, so a new ID in that range must avoid these three
	/// values.
	/// </summary>
	public static int PVPLevelID = 300010;
	
	public static int GodRoadID = 300001;
	
	public static int PVEIntroLevelID = 300000;
	
	public static int DreamIntroId = 50;
	
	public static int IgnoreIntroId = 90000;
	
	/// <summary>
	/// Each entry uses the three-argument Color constructor, so alpha is 1, and the components are
	/// 0–1 floats, not 0–255 bytes. Valid indexes are 0 to 3, and the array is shared, so writing
	/// gameColor[i] changes the color for every reader.
	/// </summary>
	public static Color[] gameColor =
	{
		new Color(0.8627451f, 0.18039216f, 0.105882354f), 
		new Color(0.92156863f, 0.7607843f, 0), 
		new Color(0.125f, 0.8156863f, 0.16862746f), 
		new Color(0.12156863f, 0.61960787f, 0.8039216f)
	};
	
	public static int[] gameFontSize =
	{
		26, 30, 34
	};
	
	#region 讀取AssetBundle相关路径
	
	/// <summary>
	/// Holds only a scheme and host with no trailing slash, so any path joined onto it has to bring
	/// its own leading slash.
	/// </summary>
	public static string InternalBundleServerName = "http://192.168.90.14";// 本地服务器地址
	
	public static string ExternalBundleServerName = string.Empty;// 外部服务器地址
	#endregion
	
	#region 机器人相关常量
	/// <summary>
	/// A relative path that climbs two levels before Resources/. When used with file APIs it
	/// resolves against the process's current directory, not against the Unity project's Assets
	/// folder.
	/// </summary>
	public static string RobotResourcePath = "../../Resources/";
	#endregion
	
	#region 读表相关常量
	/// <summary>
	/// Every table path below is relative and sits under Text/ with a .bytes extension. Field and
	/// file names do not always match: SysPurchase names SysPurchaseConfig.bytes and GuildMapInfo
	/// names NSysGuildLevel.bytes. Trace a table by its string rather than by its field name.
	/// </summary>
	public static string DownloadInfo = "Text/NDownloadInfos.bytes";// 读取文件名
	
	public static string ModelInfo = "Text/NModelInfos.bytes";// 读取文件名
	
	public static string HeroInfo = "Text/NHeroInfos.bytes";// 读取文件名
	
	public static string SummonInfo = "Text/NSummonInfos.bytes";
	
	public static string MonsterInfo = "Text/NMonsterInfos.bytes";// 读取文件名
	
	public static string SysActorInfo = "Text/NSysActorInfos.bytes";
	
	public static string SysMonsterInfo = "Text/NSysMonsterInfos.bytes";
	
	public static string MoveInfo = "Text/NMoveInfos.bytes";// 读取文件名
	
	public static string ActorPointInfo = "Text/NActorPointInfos.bytes";// 读取文件名
	
	public static string AudioInfo = "Text/NAudioInfos.bytes";// 读取文件名
	
	public static string PropInfo = "Text/NPropInfos.bytes";// 读取文件名
	
	public static string EffectInfo = "Text/NEffectInfos.bytes";// 读取文件名
	
	public static string LevelInfo = "Text/NLevelInfos.bytes";// 读取文件名
	
	public static string GuildMapInfo = "Text/NSysGuildLevel.bytes";
	
	public static string MapInfo = "Text/NMapInfos.bytes";
	
	public static string ChapterAward = "Text/NSysChapterAward.bytes";
	
	public static string ActorItemConfig = "Text/NActorItemConfig.bytes";
	
	public static string SysPhaseInfo = "Text/NSysPhaseInfos.bytes";// 阶段配置
	
	public static string BoltInfo = "Text/NBoltInfos.bytes";// 读取文件名
	
	public static string BecomeConfig = "Text/SysBecomeConfig.bytes";
	
	public static string RingInfo = "Text/NRingInfos.bytes";// 读取文件名
	
	public static string ActionInfo = "Text/NActionInfos.bytes";// 读取文件名
	
	public static string SkillInfo = "Text/NSkillInfos.bytes";// 读取文件名
	
	public static string FSkillInfo = "Text/NFSkillInfos.bytes";// 读取文件名
	
	public static string ASkillInfo = "Text/NASkillInfos.bytes";// 读取文件名
	
	public static string PSkillInfo = "Text/NPSkillInfos.bytes";// 读取文件名
	
	public static string SysSkill4ConfigList = "Text/NSysSkill4ConfigList.bytes";
	
	public static string BuffInfo = "Text/NBuffInfos.bytes";// 读取文件名
	
	public static string ParameterInfo = "Text/NParameterInfos.bytes";// 读取文件名
	
	public static string SysActorRank = "Text/NSysActorRank.bytes";
	
	public static string PlayerRankInfo = "Text/NPlayerRankInfos.bytes";// 读取文件名
	
	public static string SysItemInfo = "Text/NSysItemInfos.bytes";
	
	public static string SkillRankInfo = "Text/NSkillRankInfos.bytes";// 读取文件名
	
	public static string SysItemConfig = "Text/NSysItemConfigs.bytes";// 读取文件名
	
	public static string SysActivity = "Text/NSysActivity.bytes";// 日常活动配置
	
	public static string SysStaticMail = "Text/NSysStaticMail.bytes";// 静态邮件
	
	public static string SysShopPool = "Text/NSysShopPool.bytes";
	
	public static string SysPurchase = "Text/SysPurchaseConfig.bytes";
	
	public static string SysCloisterDrop = "Text/NSysCloisterDropItem.bytes";
	
	public static string SysVipAward = "Text/NSysVipAward.bytes";
	
	public static string IntroInfo = "Text/NIntroInfos.bytes";
	
	public static string SysMonthRegister = "Text/NSysMonthRegister.bytes";
	
	/// <summary>
	/// The field name and the file name are spelled differently, so search by the exact string when
	/// looking for this table.
	/// </summary>
	public static string SysCompetitonRankUp = "Text/NSysComptionRankUp.bytes";
	
	public static string SysEvent = "Text/NSysEvent.bytes";
	
	public static string SysChapterStarAward = "Text/NSysChapterStarAward.bytes";
	
	public static string SysVip = "Text/NSysVip.bytes";
	
	public static string SysVipFunction = "Text/NSysVipFunction.bytes";
	
	public static string ProductList = "Text/NProductInfoList.bytes";
	
	public static string FunctionList = "Text/NFunctionList.bytes";
	
	public static string SysRuneAttr = "Text/NSysRuneAttr.bytes";//符文属性
	public static string SysRuneOpenSlot = "Text/NSysRuneOpenSlot.bytes";//符文栏位
	public static string SysRuneTarget = "Text/NSysRuneTarget.bytes";//符文挑战
	
	public static string SysRuneDropItem  = "Text/NSysRuneDropItem.bytes";//符文掉落
	
	public static string SysRankingAward  = "Text/NSysRankingAward.bytes";
	
	public static string SysAutoJungling = "Text/NSysAutoJunglingConfig.bytes";//自动剿匪
	
	public static string SysDemonTower = "Text/NSysDemonTower.bytes";
	
	public static string SysCeremony = "Text/NSysCeremony.bytes";
	
	public static string SysWishingWell  = "Text/NSysWishingWell.bytes";//许愿池
	
	public static string LottoAwardNotice  = "Text/Lotto_Award_Notice.bytes";//幸运转盘
	
	public static string SysConfig = "Text/config.bytes";
	
	public static string AIInfo = "Text/NAIInfos.bytes";
	
	public static string SysTalentInfo = "Text/NSysTalentInfos.bytes";
	
	public static string SysTalentAttrInfo = "Text/NSysTalentAttrInfos.bytes";
	
	public static string SysMonthVipLotto = "Text/NSysMonthVipLotto.bytes";
	
	public static string SysGuildRankList = "Text/NSysGuildRank.bytes";
	
	public static string SysRedPacketList = "Text/NSysRedPacket.bytes";
	
	public static string SysGuildBuff = "Text/NSysGuildBuff.bytes";
	
	public static string SysGuildDonateBuff = "Text/NSysGuildDonateBuff.bytes";
	
	public static string SysGuildBuffExp = "Text/NSysGuildBuffExp.bytes";
	
	public static string SysGuildDonate = "Text/NSysGuildDonate.bytes";
	
	public static string SysGuildBattleConfig = "Text/NSysGuildBattleConfig.bytes";
	
	public static string SysGuildBattlePersonReward = "Text/NSysGuildBattlePersonalRewards.bytes";
	
	public static string SysGuildBattleGrades = "Text/NSysGuildBattleGrades.bytes";
	
	/// <summary>
	/// Weapon tables come as consume/property pairs for quality, rank and star, plus a quality
	/// level cap and a rank solution table. SysWeaponQualityAndLevelMax points at
	/// NSysWeaponQualityLevelMax.bytes.
	/// </summary>
	public static string SysWeaponActorConfig = "Text/NSysWeaponActorConfig.bytes";
	
	public static string SysWeaponQualityConsume = "Text/NSysWeaponQualityConsume.bytes";	
	
	public static string SysWeaponQualityAndLevelMax = "Text/NSysWeaponQualityLevelMax.bytes";	

	public static string SysWeaponQualityProperty = "Text/NSysWeaponQualityProperty.bytes";
	
	public static string SysWeaponRankConsume = "Text/NSysWeaponRankConsume.bytes";
	
	public static string SysWeaponRankProperty = "Text/NSysWeaponRankProperty.bytes";
	
	public static string SysWeaponRankSolution = "Text/NSysWeaponRankSolution.bytes";
	
	public static string SysWeaponStarConsume = "Text/NSysWeaponStarConsume.bytes";
	
	public static string SysWeaponStarProperty = "Text/NSysWeaponStarProperty.bytes";
	
	public static string SysItemExchange = "Text/NSysItemExchange.bytes";
	
	public static string SysGrowthPlan = "Text/NSysGrowthPlan.bytes";
	
	public static string SysGrowthFoundation = "Text/NSysGrowthFoundation.bytes";
	
	public static string SysChestPoolList = "Text/NSysChestPool.bytes";//宝箱获得物品库
	
	public static string SysActorStar = "Text/NSysActorStarConfig.bytes";//英雄升星
	
	/// <summary>
	/// Despite the Path suffix, this field and SysGuildRoadPath are table files like the rest,
	/// named NSysGuildBattleMapPoint and NSysGuildBattleMapRoad.
	/// </summary>
	public static string SysGuildFortPath = "Text/NSysGuildBattleMapPoint.bytes";
	
	public static string SysGuildRoadPath = "Text/NSysGuildBattleMapRoad.bytes";
	
	public static string SysExtraPropertyInfo = "Text/NSysExtraPropertyInfo.bytes";
	
	public static string SysExtraPropertyConfig = "Text/NSysExtraPropertyConfig.bytes";
	
	#endregion
	#region 关卡编辑器使用的常量
	
	public static string ParameterElement = "ParameterElement";
	
	/// <summary>
	/// Epsilon (0.0001) is 100 times smaller than MinE (0.01), which is 10 times smaller than MaxE
	/// (0.1). As floats, none of the three is stored exactly.
	/// </summary>
	public static float Epsilon = 0.0001f;
	
	public static float MinE = 0.01f;
	
	public static float MaxE = 0.1f;
	
	public static int AttackBundle = 1; // 用于计算防守距离
	
	public static int SummonCount = 4; // 最大的召唤兽个数
	
	public static int WeakSegmentCount = 16; // 每个AI的弱点点集个数

	public static int WeakPointCount = 4; // 每个AI最大的弱点个数
	
	public static float PropOffset = 0.5f; // 道具的上下浮动偏移值
	
	public static int PropPosCount = 40; // 道具的随机坐标分布点个数
	
	/// <summary>
	/// A project path with an Assets/ prefix and no trailing slash, so joining a file name needs a
	/// '/' in between, unlike CustomResourcesDir below.
	/// </summary>
	public static string TextDir = "Assets/Resources/Text"; // 伤害统计文件存储路径
	#endregion
	
	#region Excel路径
	
	public static string ExcelDir = "Excel";
	#endregion
	
	#region 各种类型的资源路径
	
	/// <summary>
	/// CustomResourcesDir and CustomResourcesOtherDir end with '/', while EffectDir and
	/// TransformPrefabDir do not. A name is appended directly to the first two but needs a
	/// separator after the last two.
	/// </summary>
	public static string CustomResourcesDir = "Assets/Resources/";// 自定义资源
	
	public static string CustomResourcesOtherDir = "Assets/Resources_Other/";// 自定义资源
	
	public static string EffectDir = "Assets/Resources/Effect";// 特效资源
	
	public static string TransformPrefabDir = "Assets/Resources/SceneAssemble/Prefabs";// 场景基础物件资源
	#endregion
	#region 加载预设相关
	
	/// <summary>
	/// Actor prefab paths keep the .prefab extension, while the Game/ paths from
	/// AttackRadiusUIPrefabPath onward have none. Code that adds or strips extensions has to treat
	/// the two groups differently.
	/// </summary>
	public static string Hero = "Actor/Hero.prefab";
	
	public static string Villain = "Actor/Villain.prefab";
	
	public static string Pawn = "Actor/Pawn.prefab";
	
	public static string Barrier = "Actor/Barrier.prefab";
	
	public static string Guard = "Actor/Guard.prefab";
	
	public static string Boss = "Actor/Boss.prefab";
	
	public static string Prop = "Actor/Prop.prefab";
	
	public static string Summon = "Actor/Summon.prefab";
	
	public static string Empty = "Actor/Empty.prefab";
	
	public static string AttackRadiusUIPrefabPath = "Game/AttackRadiusUI";
	
	public static string DefenceRadiusUIPrefabPath = "Game/DefenceRadiusUI";
	
	public static string BossRadiusUIPrefabPath = "Game/BossRadiusUI";
	
	public static string GuideItemPrefabPath = "Game/GuideItem";
	
	public static string ActionPrefabPath = "Game/Action";
	
	public static string DropOutPath = "Game/DropOut";
	
	public static string WeakPoint = "Game/WeakPoint";
	
	/// <summary>
	/// The PVP paths differ only in their suffix, so "Game/PVP" + 3 + "P" equals PVP3P. A count of
	/// 0 would give Game/PVP0P, which none of them holds; that slot is PVPNull.
	/// </summary>
	public static string PVPNull = "Game/PVPNull";
	
	public static string PVP1P = "Game/PVP1P";
	
	public static string PVP2P = "Game/PVP2P";
	
	public static string PVP3P = "Game/PVP3P";
	
	public static string PVP4P = "Game/PVP4P";
	#endregion
	#region 加载音效相关
	
	/// <summary>
	/// Audio folders are relative and have no trailing slash. The Audio segment they start with is
	/// the last segment of AudioPath further down, whose value begins with Resources/.
	/// </summary>
	public static string AudioBGM = "Audio/BGM";// 背景音乐
	
	public static string AudioGame = "Audio/Game";// 游戏音效
	
	public static string AudioUI = "Audio/UI";// UI音效
	
	public static string AudioGuide = "Audio/Guide";// 向导音效
	#endregion
	#region 加载特效相关
	
	public static string EffectGroup = "EffectGroup";// 特效文件夹名称
	#endregion
	
	#region 加载道具相关
	
	/// <summary>
	/// AngerID, TreasureID and GoldID are consecutive from 450000 to 450002. MedicKit through
	/// ThunderBolt run from 190001 to 190005, so the two ranges do not overlap.
	/// </summary>
	public static int AngerID = 450000;
	
	public static int TreasureID = 450001;// 兑换码
	
	public static int GoldID = 450002;
	
	public static int MedicKit = 190001;
	
	public static int BoostShoes = 190002;
	
	public static int OffShield = 190003;
	
	public static int AngerKit = 190004;
	
	public static int ThunderBolt = 190005;// 闪电
	
	#endregion
	
	#region 物理层命名
	
	public static string DefaultLayer = "Default";
	
	public static string FeatureLayer = "Feature";
	
	public static string FocusLayer = "Focus";
	
	public static string GestureLayer = "Gesture";
	
	public static string PickUpLayer = "PickUp";
	#endregion
	
	#region 方向旋转矩阵
	
	/// <summary>
	/// AttackQuat is no rotation. DefenceQuat is (x 0, y 1, z 0, w 0) in Unity's x, y, z, w
	/// constructor order; w = cos(θ/2) = 0 makes θ 180°, a half turn about the Y axis.
	/// </summary>
	public static Quaternion AttackQuat = Quaternion.identity;
	
	public static Quaternion DefenceQuat = new Quaternion(0, 1, 0, 0);
	
	/// <summary>
	/// AttackDir (0, 1) and DefenceDir (0, −1) point opposite ways, matching the half turn between
	/// the two quaternions above. Both have unit length.
	/// </summary>
	public static Vector2 AttackDir = new Vector2(0, 1);
	
	public static Vector2 DefenceDir = new Vector2(0, -1);
	#endregion
	
	#region GUI事件等级
	
	public static string GUIEventValid = "UI";
	public static string GUIEventInValid = "Nothing";
	#endregion
	#region 项目特有常量
	
	/// <summary>
	/// Ends with '/', so GUIWidgetDir + "ChapterItem" equals chapterItemPath. The chapter paths and
	/// HandIntro further down spell the same prefix out rather than building on this field, so
	/// changing it alone does not move them.
	/// </summary>
	public static string GUIWidgetDir = "UI/Lobby/Widget/";// GUI的预设路径
	
	public static int BlockLength = 20; // 一个格子的宽度
	
	/// <summary>
	/// Y is −24 + 8 = −16, so the offset is (0, −16, 0), and X and Z stay 0.
	/// </summary>
	public static Vector3 UIBiasPos = new Vector3(0, -24f + 8f, 0); // UI中心点偏移量
	
	#region 怒气种类
	
	/// <summary>
	/// Type codes run from 1 to 5 with no gaps and none uses 0, so a zero value matches no anger
	/// type.
	/// </summary>
	public static int AngerTypePerPhase = 1; // 每阶段
	
	public static int AngerTypeAttack1 = 2; // 基础攻击技能
	
	public static int AngerTypeHit = 3; // 受伤返还（废弃）
	
	public static int AngerTypePerTurn = 4; // 每回合
	
	public static int AngerTypeAttack2 = 5; // CD攻击技能
	#endregion
	
	#region 触发单位类型
	
	/// <summary>
	/// Every trigger string holds its own field name; for example, OnLive2 is "OnLive2". Renaming a
	/// field in code leaves its string value as it was.
	/// </summary>
	public static string OnBorn = "OnBorn"; // 出生时
	
	public static string OnLive = "OnLive"; // 战斗动画
	
	public static string OnLive2 = "OnLive2";//战斗时动画2
	
	public static string OnLive3 = "OnLive3";//战斗时动画3
	
	public static string OnLive4 = "OnLive4";//战斗时动画4
	
	public static string OnDecorate = "OnDecorate"; // 装饰效果
	
	public static string OnDie = "OnDie"; // 死亡动画
	
	public static string OnDie2 = "OnDie2"; // 死亡动画
	
	public static string OnBornUI = "OnBornUI"; // 出生时UI
	
	public static string OnLiveUI = "OnLiveUI"; // 战斗动画UI
	
	public static string OnDieUI = "OnDieUI"; // 死亡动画UI
	
	public static string OnImmune = "OnImmune"; // 虚化效果
	
	public static string OnOffDamage = "OnOffDamage"; // 受击消除伤害
	
    public static string OnCollisionDie="OnCollisionDie";
	
	public static string OnActive = "OnActive"; // 技能预发动
	
	public static string OnFocus = "OnFocus"; // 目标
	
	public static string OnAttack = "OnAttack"; // 攻击前摇
	
	public static string OnCollision = "OnCollision"; // 碰撞特效
	
	public static string OnFeature = "OnFeature"; // 技能特效1
	
	public static string OnFeature2 = "OnFeature2"; // 技能特效2
	
	public static string OnFeatureEX = "OnFeatureEX"; // 技能特效额外特效
	
	public static string OnAbsorb = "OnAbsorb"; // 技能特效吸收

	public static string OnRun = "OnRun"; // 移动效果
	
	public static string OnLand = "OnLand"; // 技能落地
	
	public static string OnBoss = "OnBoss"; // 背景特效
	
	public static string OnPreWeak = "OnPreWeak";
	
	public static string OnWeak = "OnWeak";
	
	public static string OnRadius = "OnRadius"; // 技能攻击范围
	
	public static string OnASkill = "OnASkill"; // 技能描述
	
	public static string OnFSkill = "OnFSkill"; // 技能描述
	
	public static string OnSlow = "OnSlow"; // 时停
	
	public static string OnStop = "OnStop"; // 炸裂
	
	public static string OnAim = "OnAim"; // 锁定
	
	public static string OnEscape = "OnEscape"; // 逃脱
	
	public static string OnMontage = "OnMontage"; // 遮罩
	#endregion
	#region 资源打包相关
	
	/// <summary>
	/// BundleFile is the bare name, with no folder or extension, of the file BundleInfo points at.
	/// That path lies under Assets/CustomResources/Text, not under Assets/Resources like TextDir.
	/// </summary>
	public static string BundleFile = "NBundleInfos";

	public static string BundleInfo = "Assets/CustomResources/Text/NBundleInfos.bytes";

	public static int VersionAdd = 1;
	#endregion
	
	#region 交互点
	
	public static int ActionPosCount = 2; // 每个怪物动画中使用到的交互点个数
	#endregion
	#region NModelInfo相关
	
	public static string ShadowMesh = "ShadowMesh";
	
	public static string UIPos = "UIPos";

	public static string InfoPos = "InfoPos";
	
	public static string ActionPos = "ActionPos";
	#endregion
	
	/// <summary>
	/// These Art/ paths and the SceneAssemble/ paths below have no Assets/ prefix, while
	/// ShadowMeshPath and the Assets/Art/Prop prefab paths include it, so the two kinds cannot be
	/// swapped without adding or removing that prefix. CharacterMaterialPath and
	/// CharacterTexturePath are subfolders of this path.
	/// </summary>
	public static string CharacterFBXPath = "Art/Character";
	
	public static string CharacterMaterialPath = "Art/Character/Materials";
	
	public static string CharacterTexturePath = "Art/Character/Textures";
	
	public static string AtlasTexturePath = "Art/UITexture";
	
	public static string AudioPath = "Resources/Audio";
	
	public static string SaveModelPrefabPath = "Assets/Resources_Other/Model";
	
	public static string SaveFBXPrefabPath = "Assets/Resources_Other/ModelFBX";
	
	public static string SceneFBXPath = "Art/Scene";
	
	public static string ShadowMeshPath = "Assets/Art/Character/shadowmesh.fbx";

	/// <summary>
	/// CustomResourcesDir + LightmapPath gives Assets/Resources/SceneAssemble/Lightmaps, beside
	/// TransformPrefabDir. TerrainTexturePath and TerrainPath join the same way.
	/// </summary>
	public static string LightmapPath = "SceneAssemble/Lightmaps";

	public static string TerrainTexturePath = "SceneAssemble/Textures";
	
	public static string TerrainPath = "SceneAssemble/Terrains";
	
	public static string LevelName = "Level";
	
	public static string BoltPrefabPath = "Assets/Art/Prop/Bolt.prefab";
	
	public static string BuffPrefabPath = "Assets/Art/Prop/Buff.prefab";
	
	public static string RingPrefabPath = "Assets/Art/Prop/Ring.prefab";
	
	public static string AngerPrefabPath = "Assets/Art/Prop/Anger.prefab";
	
	public static string TreasurePrefabPath = "Assets/Art/Prop/Treasure.prefab";
	
	#region UI资源相关
	
	public static string I18NPath = "I18N";
	
	public static string TextureFormatCSVPath = "I18N/TextureFormat.csv";
	
	/// <summary>
	/// TextureRootDir + "Format/" equals TextureFormat. Folder entries below end with '/' so a file
	/// name is appended directly, while LobbyMap and maskPath have no trailing slash and name a
	/// single texture.
	/// </summary>
	public static string TextureRootDir = "UITexture/";
	
	public static string TextureFormat = "UITexture/Format/";
	
	public static string LobbyMap = "UITexture/lobbymap";
	
	public static string HeroIcon = "UITexture/HeroIcon/";

	public static string StuffIcon = "UITexture/StuffIcon/";
	
	public static string TalentIcon = "UITexture/Talent/";
	
	public static string SkillIcon = "UITexture/SkillIcon/";
	
	public static string ActivityPic = "UITexture/Activity/";//活动界面图片

	public static string ActivityBtnPath = "UITexture/Activity/Activitybt/";
	
	public static string ZhuanShiPic = "UITexture/zuanshi/";//重齐钻石充值

	public static string ChapterBg = "UITexture/MapTexture/";
	
	public static string BecomeHeroIcon = "UITexture/BecomeHeroIcon/";
	
	public static string Guide = "UITexture/Guide/";
	
	public static string chapterItemPath = "UI/Lobby/Widget/ChapterItem";
	
	public static string chapterItemLtPath = "UI/Lobby/Widget/ChapterItemLt";
	
	public static string chapterItemNmPath = "UI/Lobby/Widget/ChapterItemNm";
	
	public static string chapterBossPath = "UI/Lobby/Widget/ChapterBoss";
	
	public static string starIconBg = "c3bg013";
	
	public static string starIcon = "c3bg014";
	
	public static string LobbyMapIcon = "UITexture/LobbyMapIcon/";
	
	public static string maskPath = "UITexture/panelmask";
	
	public static string HandIntro = "UI/Lobby/Widget/hand_intro";
	#endregion
	
	#region lua脚本
	
	/// <summary>
	/// Holds 300000, the same number as PVEIntroLevelID. The two are separate fields, so changing
	/// one leaves the other as it is.
	/// </summary>
	public static int actorDescription = 300000;


	/// <summary>
	/// Lua module names are dot-separated, and each spells out the Game root itself rather than
	/// building on LuaPath, so changing LuaPath alone moves none of them. LuaTaskPath, for
	/// instance, is LuaCSharpPath + ".NTask".
	/// </summary>
	public static string LuaPath = "Game";

	public static string LuaPanelPath = "Game.Panel";

	public static string LuaTablePath = "Game.Table";

	public static string LuaWidgetPath = "Game.Widget";

	public static string LuaDataPath = "Game.Data";

	public static string LuaErrorPath = "Game.Data.NErrorImpl";

	public static string LuaMainPath = "Game.Main";

	public static string LuaIntroPath = "Game.Data.NIntro";

	public static string LuaCSharpPath = "Game.CSharp";

	public static string LuaTaskPath = "Game.CSharp.NTask";

	public static string LuaChatPath = "Game.Data.NDataChatPackage";
	#endregion
	#endregion

	//说明框显示类型
	public enum CommonDescTipsType
	{
		/// <summary>
		/// Values start at 1, so default(CommonDescTipsType), which is 0, is not a named member.
		/// Casting an unlisted int such as 4 to this enum also succeeds without error.
		/// </summary>
		Monster = 1,//怪物
		Hero = 2,//英雄
		Item = 3,//道具
	}
	//显示方向
	public enum Orientation
	{
		/// <summary>
		/// Also starts at 1, so an Orientation field left at its default holds 0, which matches
		/// none of Top, Bottom, Left or Right.
		/// </summary>
		Top = 1,
		Bottom = 2,
		Left = 3,
		Right = 4,
	}
};
