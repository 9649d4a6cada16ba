/*
 * Collects one actor's battle statistics: damage and healing totals keyed by an int, a skill count
 * map, damage taken and identity fields. Add merges another record into this one, leaving
 * SkillCountDict and the identity fields unchanged.
 */
using System.Collections.Generic;

public class NStatisticData
{
	public Dictionary<int, float> DamageDataDict;
	public Dictionary<int, float> CureDataDict;
	public Dictionary<int, int> SkillCountDict;
	public string ActorName = string.Empty;
	public float BearDamage;
	public int ActorID;
	public int Star;
	public int Quality;
	public int Level;

	public EActorType ActorType;

	public NStatisticData(int iActorID, int iStar, int iQuality, int iLevel, string sActorName, EActorType eActorType)
	{
		DamageDataDict = new Dictionary<int, float>();
		CureDataDict = new Dictionary<int, float>();
		SkillCountDict = new Dictionary<int, int>();

		BearDamage = 0;
		ActorID = iActorID;
		Star = iStar;
		Quality = iQuality;
		Level = iLevel;
		ActorName = sActorName;
		ActorType = eActorType;
	}

	public void Add(NStatisticData pData)
	{
		foreach (var p in pData.DamageDataDict)
		{
			// Matching keys are summed and new keys are inserted. For example, {1:10} merged with
			// {1:5, 2:3} gives {1:15, 2:3}.
			if (!DamageDataDict.ContainsKey(p.Key))
				DamageDataDict.Add(p.Key, p.Value);
			else
				DamageDataDict[p.Key] += p.Value;
		}

		foreach (var p in pData.CureDataDict)
		{
			if (!CureDataDict.ContainsKey(p.Key))
				CureDataDict.Add(p.Key, p.Value);
			else
				CureDataDict[p.Key] += p.Value;
		}

		BearDamage += pData.BearDamage;
	}
}
