/*
 * Adds FSkillIDs groups, parsed from a CSV tag, to actor info. On PreBake it collects effects,
 * audio and summon ids for every listed skill after the base actor's own.
 */
using System.Collections.Generic;
using System.Linq;
public class NPropInfo : NActorInfo
{
	private int[][] m_pFSkillIDs;

	public int[][] FSkillIDs { get { return m_pFSkillIDs; } }

	public override void LoadData(NCSVElement pElement)
	{
		base.LoadData(pElement);

		string sTemp;
		sTemp = NCSVHelper.ReadOneTag("FSkillIDs", pElement, string.Empty);
		// Groups are split by ';' and ids by ',', so "1,2;3" gives [[1,2],[3]]. int.Parse throws
		// on any non-numeric piece, including an empty one left by a trailing separator.
		if (!string.IsNullOrEmpty(sTemp))
			m_pFSkillIDs = sTemp.Split(';').Select(sIds => sIds.Split(',').Select(sId => int.Parse(sId)).ToArray()).ToArray();
	}
	public override void PreBake(ref List<string> pEffectList, ref List<string> pAudioList , ref List<int> pSummonIDList)
	{
		base.PreBake(ref pEffectList, ref pAudioList , ref pSummonIDList);

		if (m_pFSkillIDs != null)
		{
			foreach (int[] aInfo in m_pFSkillIDs)
			{
				foreach (int nID in aInfo)
				{
					NFSkillInfo pInfo = NGlobal.FSkillInfoList[nID];
					// A null lookup is logged and skipped, so the remaining ids are still baked.
					if (pInfo != null)
						FSkillPreBake(pInfo, ref pEffectList, ref pAudioList, ref pSummonIDList);
					else
						NDebug.LogError("Can not find id {0} in NGlobal.FSkillInfoList", nID);
				}
			}
		}
	}

}
