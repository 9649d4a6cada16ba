/*
 * Describes a summoned unit on top of NActorInfo: a scale, default and growth values for HP,
 * physical and magic attack, defence, crit, penetration and leech, a gold probability, talents, a
 * sub-wait count, and skill IDs grouped with cooldowns. LoadData runs the base loader first and
 * then reads each column, passing the field's current value as the fallback argument. PreBake
 * extends the base pre-bake by walking every loaded skill ID through NGlobal.FSkillInfoList and
 * NActorInfo.FSkillPreBake, which share the caller's effect, audio and summon ID lists. PreBake
 * only sees skills if LoadData has already filled FSkillIDs.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class NSummonInfo : NActorInfo
{
	public NSummonInfo()
	{
	}
	/// <summary>
	/// One cooldown per ';'-separated entry of the FSkillCDs column, e.g. "1.5;3" gives [1.5, 3];
	/// stays null when the column is empty.
	/// </summary>
	private float[] m_pFSkillCDs;
	public float[] FSkillCDs
	{
		get
		{
			return this.m_pFSkillCDs;
		}
	}
	/// <summary>
	/// Skill ID groups where ';' separates groups and ',' separates IDs, so "101,102;201" gives
	/// [[101,102],[201]]; stays null when the column is empty.
	/// </summary>
	private int[][] m_pFSkillIDs;
	public int[][] FSkillIDs
	{
		get
		{
			return this.m_pFSkillIDs;
		}
	}
	/// <summary>
	/// Starts at 1, which is the fallback passed for the Scale column; the other numeric fields
	/// start at 0.
	/// </summary>
	private float m_fScale = 1f;
	public float Scale
	{
		get
		{
			return this.m_fScale;
		}
	}
	private float m_fHPDefault;
	public float HPDefault
	{
		get
		{
			return this.m_fHPDefault;
		}
	}
	private float m_fHPGrowth;
	public float HPGrowth
	{
		get
		{
			return this.m_fHPGrowth;
		}
	}
	private float m_fPAttackDefault;
	public float PAttackDefault
	{
		get
		{
			return this.m_fPAttackDefault;
		}
	}
	private float m_fPAttackGrowth;
	public float PAttackGrowth
	{
		get
		{
			return this.m_fPAttackGrowth;
		}
	}
	private float m_fMAttackDefault;
	public float MAttackDefault
	{
		get
		{
			return this.m_fMAttackDefault;
		}
	}
	private float m_fMAttackGrowth;
	public float MAttackGrowth
	{
		get
		{
			return this.m_fMAttackGrowth;
		}
	}
	private float m_fPDefenceDefault;
	public float PDefenceDefault
	{
		get
		{
			return this.m_fPDefenceDefault;
		}
	}
	private float m_fPDefenceGrowth;
	public float PDefenceGrowth
	{
		get
		{
			return this.m_fPDefenceGrowth;
		}
	}
	private float m_fMDefenceDefault;
	public float MDefenceDefault
	{
		get
		{
			return this.m_fMDefenceDefault;
		}
	}
	private float m_fMDefenceGrowth;
	public float MDefenceGrowth
	{
		get
		{
			return this.m_fMDefenceGrowth;
		}
	}
	private float m_fPCritDefault;
	public float PCritDefault
	{
		get
		{
			return this.m_fPCritDefault;
		}
	}
	private float m_fPCritGrowth;
	public float PCritGrowth
	{
		get
		{
			return this.m_fPCritGrowth;
		}
	}
	private float m_fMCritDefault;
	public float MCritDefault
	{
		get
		{
			return this.m_fMCritDefault;
		}
	}
	private float m_fMCritGrowth;
	public float MCritGrowth
	{
		get
		{
			return this.m_fMCritGrowth;
		}
	}
	private float m_fPPenetrationDefault;
	public float PPenetrationDefault
	{
		get
		{
			return this.m_fPPenetrationDefault;
		}
	}
	private float m_fPPenetrationGrowth;
	public float PPenetrationGrowth
	{
		get
		{
			return this.m_fPPenetrationGrowth;
		}
	}
	private float m_fMPenetrationDefault;
	public float MPenetrationDefault
	{
		get
		{
			return this.m_fMPenetrationDefault;
		}
	}
	private float m_fMPenetrationGrowth;
	public float MPenetrationGrowth
	{
		get
		{
			return this.m_fMPenetrationGrowth;
		}
	}
	private float m_fPLeechDefault;
	public float PLeechDefault
	{
		get
		{
			return this.m_fPLeechDefault;
		}
	}
	private float m_fPLeechGrowth;
	public float PLeechGrowth
	{
		get
		{
			return this.m_fPLeechGrowth;
		}
	}
	private float m_fMLeechDefault;
	public float MLeechDefault
	{
		get
		{
			return this.m_fMLeechDefault;
		}
	}
	private float m_fMLeechGrowth;
	public float MLeechGrowth
	{
		get
		{
			return this.m_fMLeechGrowth;
		}
	}
	private int m_iGoldProb;
	public int GoldProb
	{
		get
		{
			return this.m_iGoldProb;
		}
	}
	private int[] m_pTalents;
	public int[] Talents
	{
		get
		{
			return this.m_pTalents;
		}
	}
	/// <summary>
	/// Base fields are loaded first; the rest of this method only adds the summon-specific columns.
	/// </summary>
	public override void LoadData(NCSVElement pElement)
	{
		base.LoadData(pElement);
		string sStr = NCSVHelper.ReadOneTag("FSkillIDs", pElement, string.Empty);
		if (!string.IsNullOrEmpty(sStr))
		{
			// int.Parse throws FormatException on any empty or non-numeric piece, so a trailing
			// separator such as "101;" makes LoadData throw.
			this.m_pFSkillIDs = (from s in sStr.Split(new char[]
			{
				';'
			})
			select (from sId in s.Split(new char[]
			{
				','
			})
			select int.Parse(sId)).ToArray<int>()).ToArray<int[]>();
		}
		string sStr2 = NCSVHelper.ReadOneTag("FSkillCDs", pElement, string.Empty);
		if (!string.IsNullOrEmpty(sStr2))
		{
			// InvariantCulture makes "0.5" parse with '.' as the decimal point whatever the device
			// locale is.
			this.m_pFSkillCDs = (from sId in sStr2.Split(new char[]
			{
				';'
			})
			select float.Parse(sId, System.Globalization.CultureInfo.InvariantCulture)).ToArray<float>();
		}
		// Each stat passes its current value as the fallback argument and no read depends on
		// another, so the order of these reads does not matter.
		this.m_fScale = NCSVHelper.ReadOneTag("Scale", pElement, this.m_fScale);
		this.m_fHPDefault = NCSVHelper.ReadOneTag("HPDefault", pElement, this.m_fHPDefault);
		this.m_fHPGrowth = NCSVHelper.ReadOneTag("HPGrowth", pElement, this.m_fHPGrowth);
		this.m_fPAttackDefault = NCSVHelper.ReadOneTag("PAttackDefault", pElement, this.m_fPAttackDefault);
		this.m_fPAttackGrowth = NCSVHelper.ReadOneTag("PAttackGrowth", pElement, this.m_fPAttackGrowth);
		this.m_fMAttackDefault = NCSVHelper.ReadOneTag("MAttackDefault", pElement, this.m_fMAttackDefault);
		this.m_fMAttackGrowth = NCSVHelper.ReadOneTag("MAttackGrowth", pElement, this.m_fMAttackGrowth);
		this.m_fPDefenceDefault = NCSVHelper.ReadOneTag("PDefenceDefault", pElement, this.m_fPDefenceDefault);
		this.m_fPDefenceGrowth = NCSVHelper.ReadOneTag("PDefenceGrowth", pElement, this.m_fPDefenceGrowth);
		this.m_fMDefenceDefault = NCSVHelper.ReadOneTag("MDefenceDefault", pElement, this.m_fMDefenceDefault);
		this.m_fMDefenceGrowth = NCSVHelper.ReadOneTag("MDefenceGrowth", pElement, this.m_fMDefenceGrowth);
		this.m_fPCritDefault = NCSVHelper.ReadOneTag("PCritDefault", pElement, this.m_fPCritDefault);
		this.m_fPCritGrowth = NCSVHelper.ReadOneTag("PCritGrowth", pElement, this.m_fPCritGrowth);
		this.m_fMCritDefault = NCSVHelper.ReadOneTag("MCritDefault", pElement, this.m_fMCritDefault);
		this.m_fMCritGrowth = NCSVHelper.ReadOneTag("MCritGrowth", pElement, this.m_fMCritGrowth);
		this.m_fPPenetrationDefault = NCSVHelper.ReadOneTag("PPenetrationDefault", pElement, this.m_fPPenetrationDefault);
		this.m_fPPenetrationGrowth = NCSVHelper.ReadOneTag("PPenetrationGrowth", pElement, this.m_fPPenetrationGrowth);
		this.m_fMPenetrationDefault = NCSVHelper.ReadOneTag("MPenetrationDefault", pElement, this.m_fMPenetrationDefault);
		this.m_fMPenetrationGrowth = NCSVHelper.ReadOneTag("MPenetrationGrowth", pElement, this.m_fMPenetrationGrowth);
		this.m_fPLeechDefault = NCSVHelper.ReadOneTag("PLeechDefault", pElement, this.m_fPLeechDefault);
		this.m_fPLeechGrowth = NCSVHelper.ReadOneTag("PLeechGrowth", pElement, this.m_fPLeechGrowth);
		this.m_fMLeechDefault = NCSVHelper.ReadOneTag("MLeechDefault", pElement, this.m_fMLeechDefault);
		this.m_fMLeechGrowth = NCSVHelper.ReadOneTag("MLeechGrowth", pElement, this.m_fMLeechGrowth);
		this.m_iGoldProb = NCSVHelper.ReadOneTag("GoldProb", pElement, this.m_iGoldProb);
		string sStr3 = NCSVHelper.ReadOneTag("Talents", pElement, string.Empty);
		if (!string.IsNullOrEmpty(sStr3))
		{
			// Talents stays null when the column is empty, so readers must check for null.
			this.m_pTalents = NExtension.ToIs(sStr3, ',');
		}
		this.m_iSubWaitCount = NCSVHelper.ReadOneTag("SubWaitCount", pElement, this.m_iSubWaitCount);
	}
	private int m_iSubWaitCount;
	public int SubWaitCount
	{
		get
		{
			return this.m_iSubWaitCount;
		}
	}
	/// <summary>
	/// The base pre-bake runs first; this override then appends what the skills in FSkillIDs need
	/// to the same three lists.
	/// </summary>
	public override void PreBake(ref List<string> pEffectList, ref List<string> pAudioList, ref List<int> pSummonIDList)
	{
		base.PreBake(ref pEffectList, ref pAudioList, ref pSummonIDList);
		// FSkillIDs is null when LoadData saw no FSkillIDs column or has not run, and then nothing
		// is added.
		if (this.m_pFSkillIDs != null)
		{
			int[][] fSkillIDs = this.m_pFSkillIDs;
			for (int i = 0; i < fSkillIDs.Length; i++)
			{
				int[] skillids = fSkillIDs[i];
				int[] array = skillids;
				for (int j = 0; j < array.Length; j++)
				{
					int skillid = array[j];
					// IDs are looked up group by group in order; a null result is logged and
					// skipped so the remaining IDs are still pre-baked.
					NFSkillInfo itemByIndex = NGlobal.FSkillInfoList[skillid];
					if (itemByIndex != null)
					{
						NActorInfo.FSkillPreBake(itemByIndex, ref pEffectList, ref pAudioList, ref pSummonIDList);
					}
					else
					{
						NDebug.LogError("Can not find id {0} in NGlobal.FSkillInfoList", new object[]
						{
							skillid
						});
					}
				}
			}
		}
	}
}
