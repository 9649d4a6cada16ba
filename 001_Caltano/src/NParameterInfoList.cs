/*
 * Holds the single table of global tuning values as public fields with built-in defaults: scene
 * bounds, battle timings, auto-battle and speed-up thresholds, PvP and APVP ratios, buff constants
 * and position arrays. LoadData reads each public field from a CSV tag of the same name. Scalar
 * fields pass their current value as the fallback, so the initializers here act as defaults. Array
 * and colour fields are parsed from strings through NExtension helpers. NParameterInfoList
 * registers the "ParameterInfo" tag and, unlike the other lists, loads with m_bID cleared.
 */
using UnityEngine;

public class NParameterInfo : NDataElement
{
	// 数据的具体定义

	#region SCENE

	public float SceneSpaceOrigX = -4.0f;
	public float SceneSpaceOrigY = -9.0f;
	public float SceneWidth = 8.0f;
	public float SceneHeight = 14.0f;

	#endregion

	#region BATTLE

	public float WaitSkillTime = 1.0f;
	public float SpellTime = 3.0f;
	public float ABS = 0.01f;
	public float CastDistance = 100.0f;
	public float SlowDistance = 1.0f;
	public float StiffThreshold = 10.0f;
	public float ShakeAmplitude = 0.0075f;
	public float DirRotateTime = 0.1f;
	public float BlowAwayTime = 0.2f;
	/// <summary>
	/// The declaration leaves this null. LoadData always assigns it from the comma-separated
	/// BlowAwayDistances tag through NExtension.ToFs, even when the tag is empty.
	/// </summary>
	public float[] BlowAwayDistances;
	public float DeadDuration = 2.0f;
	public float BossAppearTime = 1.0f;
	public float DefenceFSkillIntervalTime = 0.2f;
	public string WarningAudio = string.Empty;
	public float FeatureZ = -4.0f;
	public float FeatureY = 0.7f;
	public float FeatureBlend = 0.2f;
	public float AnimBlendTime = 0.05f;

	public float MontageTime = 2.0f;
	public float MontageSpeed = 0.25f;

	public float BossDropTime = 0.28f;
	public float BossDropAppearTime = 0.05f;
	public float BossWeakDamage = 200.0f;
	/// <summary>
	/// This is an integer ID defaulting to 0, read from a tag of the same name.
	/// </summary>
	public int GlobalHPSkillID = 0;

	/// <summary>
	/// The five SkillCD values default to 0 and are read as integers, matching their int fallbacks.
	/// </summary>
	public int SkillCDRoundID = 0;
	public int SkillCDPhaseID = 0;
	public int SkillCDAttackID = 0;
	public int SkillCDBeHitID = 0;
	public int SkillCDPerTurn = 0;

	public float EnterDistance = 5.0f;
	public float StepDistance = 5.0f;

	public float ArrowScale = 1.0f;
	public float ArrowScaleRatio = 4.0f;

	public float MinWorldDistance = 2.5f;
	public float MinScreenDistance = 2500.0f;
	
	public float AngerRimTime = 0.1f;

    #endregion

    #region AUTO

    /// <summary>
    /// AutoAttack and SpeedUp share the same defaults (1, 1, 300000), but they are read from
    /// separate tags so they can differ.
    /// </summary>
    public int AutoAttackLevel = 1;
    public int AutoAttackChapter = 1;
    public int AutoAttackLevelID = 300000;
    public int SpeedUpLevel = 1;
    public int SpeedUpChapter = 1;
    public int SpeedUpLevelID = 300000;
    /// <summary>
    /// VIPRankLimit is an int with default 4. The two speed-up ratios that follow default to 2.0
    /// and 1.5.
    /// </summary>
    public int VIPRankLimit = 4;
    public float VIPHighSpeedUpRatio = 2.0f;
    public float VIPLowSpeedUpRatio = 1.5f;
    #endregion

    #region APPEAR
    public float AppearDelayTime = 1.0f;
	public float PVPAppearIntervalTime = 0.5f;
	public float PVEAppearIntervalTime = 0.5f;
	public string AppearEffect = string.Empty;
	public string AppearAudio = string.Empty;
	#endregion

	/// <summary>
	/// The Color.white initializer does not act as a fallback. LoadData always assigns whatever
	/// NExtension.ToColor4 returns for the SilhouetteColor tag, which is read with an empty-string
	/// fallback, and it does so even for an empty tag.
	/// </summary>
	public Color SilhouetteColor = Color.white;

	#region CALC

	/// <summary>
	/// Each mode has its own heal and HP ratio pair, and all of them default to 2. PvP and MPVP
	/// split the HP ratio into attack and defence, while GodRoad, DemonTower and Cloister each use
	/// a single HP ratio.
	/// </summary>
	public float PVPHealRatio = 2;
	public float PVPHPRatioAttack = 2;
	public float PVPHPRatioDefence = 2;

	public float MPVPHealRatio = 2;
	public float MPVPHPRatioAttack = 2;
	public float MPVPHPRatioDefence = 2;

	public float GodRoadHealRatio = 2.0f;
	public float GodRoadHPRatio = 2.0f;

	public float DemonTowerHealRatio = 2.0f;
	public float DemonTowerHPRatio = 2.0f;

    public float CloisterHealRatio = 2.0f;
    public float CloisterHPRatio = 2.0f;
    #endregion

    #region BUFF

    /// <summary>
    /// There are nine numbered constants, read from the BuffConst1 to BuffConst9 tags. Their
    /// defaults range from 0.05 to 16.
    /// </summary>
    public float BuffConst1 = 4.0f;
    public float BuffConst2 = 16.0f;
    public float BuffConst3 = 0.1f;
    public float BuffConst4 = 0.05f;
    public float BuffConst5 = 0.1f;
    public float BuffConst6 = 0.1f;
    public float BuffConst7 = 2.0f;
    public float BuffConst8 = 2.0f;
    public float BuffConst9 = 0.8f;
    #endregion

    #region DROP

    public float WaitDropTime = 1.8f;
	public float BGMFadeOutTime = 0.5f;
	public float BGMPauseVolume = 0.5f;

	#endregion

	/// <summary>
	/// This is assigned through NExtension.ToV2s only when the GuidePropPositions tag is non-empty.
	/// Otherwise it keeps its previous value, which is null on a new instance.
	/// </summary>
	public Vector2[] GuidePropPositions;

	/// <summary>
	/// These four jagged arrays are always reassigned from ';'-separated tags through
	/// NExtension.ToF2Array, even when the tag reads empty.
	/// </summary>
	public float[][] AttackPoss;
	public float[][] DefencePoss;

	public float[][] MPVPAttackPoss;
	public float[][] MPVPDefencePoss;

	public int PropGrowUpPerTurn = 2;

	public float AimWaitForTarget = 1.0f;
	public float ArrowWaitForTarget = 0.5f;

	public float ShowArrowStrength = 100.0f;

    #region PVP

    /// <summary>
    /// This is read as a bool tag, with true as the fallback.
    /// </summary>
    public bool IsPVPAttackFirst = true;

	public float PVPTimeScale = 2.0f;

	#endregion

	#region APVP
	/// <summary>
	/// The APVP defaults are higher than the PvP ones: heal 3 against 2, and attack and defence HP
	/// ratios 6 against 2.
	/// </summary>
	public float APVPHealRatio = 3.0f;
	public float APVPHPRatioAttack = 6.0f;
	public float APVPHPRatioDefence = 6.0f;

	public float APVPTimeScale = 2.0f;

    /// <summary>
    /// ActivateTaunt is an int with default 1, read from its own tag.
    /// </summary>
    public int ActivateTaunt = 1;
    #endregion

    #region LEVEL

    public float LevelEnterTime = 2.0f;
	public float PhaseEnterTime = 2.0f;
	public float PhaseBossWarmUpEndTime = 1.5f;
	public float PhaseBossWarmUpUITime = 1.5f;
	public float WaitBossDeadTime = 3.0f;

	#endregion

	#region DAILOG

	public int BossDailogProbability = 1;
	public int MonsterDailogProbability = 1;

	#endregion

	#region TURN

	public float TurnWait = 0.5f;
	public float TurnBossWait = 0.5f;
	public float TurnAttackTime = 1.5f;
	public float TurnDefenceTime = 1.5f;

	#endregion

	/// <summary>
	/// The three entries default to false, false, true. LoadData replaces the whole array through
	/// NExtension.ToBools, but only when the IsAPVPAttackFirsts tag is non-empty.
	/// </summary>
	public bool[] IsAPVPAttackFirsts = new bool[] {
		false, 
		false,
		true
	};

	public string DisappearEffect = string.Empty;

	public float FirstAPVPPhaseBegin = 0.2f;
	public float FirstAPVPPhaseWaitTime = 0.5f;

	public float NextAPVPPhaseResult = 0.5f;
	public float NextAPVPPhaseBegin = 0.5f;
	public float NextAPVPPhaseWaitTime = 0.5f;

	public float MinHPRatio = 0.1f;
	public float MaxHPRatio = 0.9f;

	/// <summary>
	/// This is always assigned from the comma-separated SizeDropAngers tag through NExtension.ToIs.
	/// It has no default array.
	/// </summary>
	public int[] SizeDropAngers;

	/// <summary>
	/// Calls base.LoadData first, then reads the fields in an order that does not follow their
	/// declaration order. The tag strings are literals, so renaming a field here does not change
	/// which tag fills it.
	/// </summary>
	public override void LoadData(NCSVElement pElement)
	{
		base.LoadData(pElement);

		// Each scalar passes its own current value as the fallback. The value passed in is
		// therefore the initializer, or whatever an earlier load left on the same instance.
		SceneSpaceOrigX = NCSVHelper.ReadOneTag("SceneSpaceOrigX", pElement, SceneSpaceOrigX);
		SceneSpaceOrigY = NCSVHelper.ReadOneTag("SceneSpaceOrigY", pElement, SceneSpaceOrigY);

		SceneWidth = NCSVHelper.ReadOneTag("SceneWidth", pElement, SceneWidth);
		SceneHeight = NCSVHelper.ReadOneTag("SceneHeight", pElement, SceneHeight);

		WaitSkillTime = NCSVHelper.ReadOneTag("WaitSkillTime", pElement, WaitSkillTime);
		SpellTime = NCSVHelper.ReadOneTag("SpellTime", pElement, SpellTime);
		ABS = NCSVHelper.ReadOneTag("ABS", pElement, ABS);
		CastDistance = NCSVHelper.ReadOneTag("CastDistance", pElement, CastDistance);
		SlowDistance = NCSVHelper.ReadOneTag("SlowDistance", pElement, SlowDistance);
		StiffThreshold = NCSVHelper.ReadOneTag("StiffThreshold", pElement, StiffThreshold);
		DirRotateTime = NCSVHelper.ReadOneTag("DirRotateTime", pElement, DirRotateTime);
		FeatureZ = NCSVHelper.ReadOneTag("FeatureZ", pElement, FeatureZ);
		FeatureY = NCSVHelper.ReadOneTag("FeatureY", pElement, FeatureY);
		FeatureBlend = NCSVHelper.ReadOneTag("FeatureBlend", pElement, FeatureBlend);
		AnimBlendTime = NCSVHelper.ReadOneTag("AnimBlendTime", pElement, AnimBlendTime);

		ArrowScale = NCSVHelper.ReadOneTag("ArrowScale", pElement, ArrowScale);
		ArrowScaleRatio = NCSVHelper.ReadOneTag("ArrowScaleRatio", pElement, ArrowScaleRatio);

		MinWorldDistance = NCSVHelper.ReadOneTag("MinWorldDistance", pElement, MinWorldDistance);
		MinScreenDistance = NCSVHelper.ReadOneTag("MinScreenDistance", pElement, MinScreenDistance);

		ShakeAmplitude = NCSVHelper.ReadOneTag("ShakeAmplitude", pElement, ShakeAmplitude);

		// Unlike the scalar reads, the list and colour fields are read with an empty-string
		// fallback and handed straight to an NExtension parser. Here and for SizeDropAngers the
		// separator is ','.
		BlowAwayDistances = NExtension.ToFs(NCSVHelper.ReadOneTag("BlowAwayDistances", pElement, string.Empty), ',');
		BlowAwayTime = NCSVHelper.ReadOneTag("BlowAwayTime", pElement, BlowAwayTime);

		DeadDuration = NCSVHelper.ReadOneTag("DeadDuration", pElement, DeadDuration);
		BossAppearTime = NCSVHelper.ReadOneTag("BossAppearTime", pElement, BossAppearTime);

		DefenceFSkillIntervalTime = NCSVHelper.ReadOneTag("DefenceFSkillIntervalTime", pElement, DefenceFSkillIntervalTime);

		WarningAudio = NCSVHelper.ReadOneTag("WarningAudio", pElement, WarningAudio);

		MontageTime = NCSVHelper.ReadOneTag("MontageTime", pElement, MontageTime);
		MontageSpeed = NCSVHelper.ReadOneTag("MontageSpeed", pElement, MontageSpeed);

		BossDropTime = NCSVHelper.ReadOneTag("BossDropTime", pElement, BossDropTime);
		BossDropAppearTime = NCSVHelper.ReadOneTag("BossDropAppearTime", pElement, BossDropAppearTime);
		BossWeakDamage = NCSVHelper.ReadOneTag("BossWeakDamage", pElement, BossWeakDamage);
		GlobalHPSkillID = NCSVHelper.ReadOneTag("GlobalHPSkillID", pElement, GlobalHPSkillID);

		SkillCDRoundID = NCSVHelper.ReadOneTag("SkillCDRoundID", pElement, SkillCDRoundID);
		SkillCDPhaseID = NCSVHelper.ReadOneTag("SkillCDPhaseID", pElement, SkillCDPhaseID);
		SkillCDAttackID = NCSVHelper.ReadOneTag("SkillCDAttackID", pElement, SkillCDAttackID);
		SkillCDBeHitID = NCSVHelper.ReadOneTag("SkillCDBeHitID", pElement, SkillCDBeHitID);
		SkillCDPerTurn = NCSVHelper.ReadOneTag("SkillCDPerTurn", pElement, SkillCDPerTurn);

		EnterDistance = NCSVHelper.ReadOneTag("EnterDistance", pElement, EnterDistance);
		StepDistance = NCSVHelper.ReadOneTag("StepDistance", pElement, StepDistance);

		AngerRimTime = NCSVHelper.ReadOneTag("AngerRimTime", pElement, AngerRimTime);

        AutoAttackLevel = NCSVHelper.ReadOneTag("AutoAttackLevel", pElement, AutoAttackLevel);
        AutoAttackChapter = NCSVHelper.ReadOneTag("AutoAttackChapter", pElement, AutoAttackChapter);
        AutoAttackLevelID = NCSVHelper.ReadOneTag("AutoAttackLevelID", pElement, AutoAttackLevelID);

        SpeedUpLevel = NCSVHelper.ReadOneTag("SpeedUpLevel", pElement, SpeedUpLevel); 
        SpeedUpChapter = NCSVHelper.ReadOneTag("SpeedUpChapter", pElement, SpeedUpChapter); 
        SpeedUpLevelID = NCSVHelper.ReadOneTag("SpeedUpLevelID", pElement, SpeedUpLevelID);

        VIPRankLimit = NCSVHelper.ReadOneTag("VIPRankLimit", pElement, VIPRankLimit);
        VIPHighSpeedUpRatio = NCSVHelper.ReadOneTag("VIPHighSpeedUpRatio", pElement, VIPHighSpeedUpRatio);
        VIPLowSpeedUpRatio = NCSVHelper.ReadOneTag("VIPLowSpeedUpRatio", pElement, VIPLowSpeedUpRatio);

        AppearDelayTime = NCSVHelper.ReadOneTag("AppearDelayTime", pElement, AppearDelayTime);
		PVPAppearIntervalTime = NCSVHelper.ReadOneTag("PVPAppearIntervalTime", pElement, PVPAppearIntervalTime);
		PVEAppearIntervalTime = NCSVHelper.ReadOneTag("PVEAppearIntervalTime", pElement, PVEAppearIntervalTime);

		AppearEffect = NCSVHelper.ReadOneTag("AppearEffect", pElement, AppearEffect);
		AppearAudio = NCSVHelper.ReadOneTag("AppearAudio", pElement, AppearAudio);

		SilhouetteColor = NExtension.ToColor4(NCSVHelper.ReadOneTag("SilhouetteColor", pElement, string.Empty));

		PVPHealRatio = NCSVHelper.ReadOneTag("PVPHealRatio", pElement, PVPHealRatio);
		PVPHPRatioAttack = NCSVHelper.ReadOneTag("PVPHPRatioAttack", pElement, PVPHPRatioAttack);
		PVPHPRatioDefence = NCSVHelper.ReadOneTag("PVPHPRatioDefence", pElement, PVPHPRatioDefence);

		MPVPHealRatio = NCSVHelper.ReadOneTag("MPVPHealRatio", pElement, MPVPHealRatio);
		MPVPHPRatioAttack = NCSVHelper.ReadOneTag("MPVPHPRatioAttack", pElement, MPVPHPRatioAttack);
		MPVPHPRatioDefence = NCSVHelper.ReadOneTag("MPVPHPRatioDefence", pElement, MPVPHPRatioDefence);

		GodRoadHealRatio = NCSVHelper.ReadOneTag("GodRoadHealRatio", pElement, GodRoadHealRatio);
		GodRoadHPRatio = NCSVHelper.ReadOneTag("GodRoadHPRatio", pElement, GodRoadHPRatio);

		DemonTowerHealRatio = NCSVHelper.ReadOneTag("DemonTowerHealRatio", pElement, DemonTowerHealRatio);
		DemonTowerHPRatio = NCSVHelper.ReadOneTag("DemonTowerHPRatio", pElement, DemonTowerHPRatio);

        CloisterHealRatio = NCSVHelper.ReadOneTag("CloisterHealRatio", pElement, CloisterHealRatio);
        CloisterHPRatio = NCSVHelper.ReadOneTag("CloisterHPRatio", pElement, CloisterHPRatio);

		WaitDropTime = NCSVHelper.ReadOneTag("WaitDropTime", pElement, WaitDropTime);

		BGMFadeOutTime = NCSVHelper.ReadOneTag("BGMFadeOutTime", pElement, BGMFadeOutTime);
		BGMPauseVolume = NCSVHelper.ReadOneTag("BGMPauseVolume", pElement, BGMPauseVolume);

        ActivateTaunt = NCSVHelper.ReadOneTag("ActivateTaunt", pElement, ActivateTaunt);

        BossDailogProbability = NCSVHelper.ReadOneTag("BossDailogProbability", pElement, BossDailogProbability);
		MonsterDailogProbability = NCSVHelper.ReadOneTag("MonsterDailogProbability", pElement, MonsterDailogProbability);

		// Each Poss string starts out empty and is then overwritten by the read. ToF2Array is
		// given ';' as the separator.
		var attacks_s = string.Empty;
		attacks_s = NCSVHelper.ReadOneTag("AttackPoss", pElement, string.Empty);
		AttackPoss = NExtension.ToF2Array(attacks_s, ';');

		var defences_s = string.Empty;
		defences_s = NCSVHelper.ReadOneTag("DefencePoss", pElement, string.Empty);
		DefencePoss = NExtension.ToF2Array(defences_s, ';');

		var mpvp_attacks_s = string.Empty;
		mpvp_attacks_s = NCSVHelper.ReadOneTag("MPVPAttackPoss", pElement, string.Empty);
		MPVPAttackPoss = NExtension.ToF2Array(mpvp_attacks_s, ';');

		var mpvp_defences_s = string.Empty;
		mpvp_defences_s = NCSVHelper.ReadOneTag("MPVPDefencePoss", pElement, string.Empty);
		MPVPDefencePoss = NExtension.ToF2Array(mpvp_defences_s, ';');

		PropGrowUpPerTurn = NCSVHelper.ReadOneTag("PropGrowUpPerTurn", pElement, PropGrowUpPerTurn);

		// The IsNullOrEmpty guard means an empty tag leaves GuidePropPositions untouched instead
		// of calling ToV2s.
		var guide_s = NCSVHelper.ReadOneTag("GuidePropPositions", pElement, string.Empty);
		if (!string.IsNullOrEmpty(guide_s))
			GuidePropPositions = NExtension.ToV2s(guide_s);

		LevelEnterTime = NCSVHelper.ReadOneTag("LevelEnterTime", pElement, LevelEnterTime);
		PhaseEnterTime = NCSVHelper.ReadOneTag("PhaseEnterTime", pElement, PhaseEnterTime);
		PhaseBossWarmUpEndTime =  NCSVHelper.ReadOneTag("PhaseBossWarmUpEndTime", pElement, PhaseBossWarmUpEndTime);
		PhaseBossWarmUpUITime =  NCSVHelper.ReadOneTag("PhaseBossWarmUpUITime", pElement, PhaseBossWarmUpUITime);
		WaitBossDeadTime = NCSVHelper.ReadOneTag("WaitBossDeadTime", pElement, WaitBossDeadTime);

		TurnWait = NCSVHelper.ReadOneTag("TurnWait", pElement, TurnWait);
		TurnBossWait = NCSVHelper.ReadOneTag("TurnBossWait", pElement, TurnBossWait);
		TurnAttackTime = NCSVHelper.ReadOneTag("TurnAttackTime", pElement, TurnAttackTime);
		TurnDefenceTime = NCSVHelper.ReadOneTag("TurnDefenceTime", pElement, TurnDefenceTime);

        BuffConst1 = NCSVHelper.ReadOneTag("BuffConst1", pElement, BuffConst1);
        BuffConst2 = NCSVHelper.ReadOneTag("BuffConst2", pElement, BuffConst2);
        BuffConst3 = NCSVHelper.ReadOneTag("BuffConst3", pElement, BuffConst3);
        BuffConst4 = NCSVHelper.ReadOneTag("BuffConst4", pElement, BuffConst4);
        BuffConst5 = NCSVHelper.ReadOneTag("BuffConst5", pElement, BuffConst5);
        BuffConst6 = NCSVHelper.ReadOneTag("BuffConst6", pElement, BuffConst6);
        BuffConst7 = NCSVHelper.ReadOneTag("BuffConst7", pElement, BuffConst7);
        BuffConst8 = NCSVHelper.ReadOneTag("BuffConst8", pElement, BuffConst8);
        BuffConst9 = NCSVHelper.ReadOneTag("BuffConst9", pElement, BuffConst9);



        MinHPRatio = NCSVHelper.ReadOneTag("MinHPRatio", pElement, MinHPRatio);
		MaxHPRatio = NCSVHelper.ReadOneTag("MaxHPRatio", pElement, MaxHPRatio);

		// SizeDropAngers is parsed by ToIs on ',' with no emptiness check, so an empty tag still
		// reaches the parser.
		SizeDropAngers = NExtension.ToIs(NCSVHelper.ReadOneTag("SizeDropAngers", pElement, string.Empty), ',');
	
		AimWaitForTarget = NCSVHelper.ReadOneTag("AimWaitForTarget", pElement, AimWaitForTarget);
		ArrowWaitForTarget = NCSVHelper.ReadOneTag("ArrowWaitForTarget", pElement, ArrowWaitForTarget);

		ShowArrowStrength = NCSVHelper.ReadOneTag("ShowArrowStrength", pElement, ShowArrowStrength);
		IsPVPAttackFirst = NCSVHelper.ReadOneTag("IsPVPAttackFirst", pElement, IsPVPAttackFirst);
		PVPTimeScale = NCSVHelper.ReadOneTag("PVPTimeScale", pElement, PVPTimeScale);

		APVPHealRatio = NCSVHelper.ReadOneTag("APVPHealRatio", pElement, APVPHealRatio);
		APVPHPRatioAttack = NCSVHelper.ReadOneTag("APVPHPRatioAttack", pElement, APVPHPRatioAttack);
		APVPHPRatioDefence = NCSVHelper.ReadOneTag("APVPHPRatioDefence", pElement, APVPHPRatioDefence);

		APVPTimeScale = NCSVHelper.ReadOneTag("APVPTimeScale", pElement, APVPTimeScale);

		// This is guarded like GuidePropPositions, which is what lets the three-entry default
		// survive when the tag is empty.
		var APVPAttackFirstsStr = NCSVHelper.ReadOneTag("IsAPVPAttackFirsts", pElement, string.Empty);
		if (!string.IsNullOrEmpty(APVPAttackFirstsStr))
			IsAPVPAttackFirsts = NExtension.ToBools(APVPAttackFirstsStr);

		DisappearEffect = NCSVHelper.ReadOneTag("DisappearEffect", pElement, DisappearEffect);

		FirstAPVPPhaseBegin = NCSVHelper.ReadOneTag("FirstAPVPPhaseBegin", pElement, FirstAPVPPhaseBegin);
		FirstAPVPPhaseWaitTime = NCSVHelper.ReadOneTag("FirstAPVPPhaseWaitTime", pElement, FirstAPVPPhaseWaitTime);

		NextAPVPPhaseResult = NCSVHelper.ReadOneTag("NextAPVPPhaseResult", pElement, NextAPVPPhaseResult);
		NextAPVPPhaseBegin = NCSVHelper.ReadOneTag("NextAPVPPhaseBegin", pElement, NextAPVPPhaseBegin);
		NextAPVPPhaseWaitTime = NCSVHelper.ReadOneTag("NextAPVPPhaseWaitTime", pElement, NextAPVPPhaseWaitTime);
	}
}

/// <summary>
/// Load clears m_bID before base.Load, whereas NMonsterInfoList, NMoveInfoList and
/// NPlayerRankInfoList set it to true.
/// </summary>
public class NParameterInfoList : NData<NParameterInfo>
{
	override public string GetFileName()
	{
		return string.Empty;
	}

	override public string GetElementTagName()
	{
		return "ParameterInfo";
	}

	override public void Load(string sStr)
	{
		// This must be set before base.Load runs.
		m_bID = false;
		base.Load(sStr);
	}
}
