/*
 * On open, shows the stored historical maximum ranking and a localized line built from the
 * intent's _maxRankingDepth value, then pushes _animation2 with a null value.
 */
using UnityEngine;

public class NUIRankingUp : NViewBase {

	public UILabel m_maxRanking;
	public UILabel m_upRanking;
	
	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel(data);
		
		int oriDep = data.Value<int>("_maxRankingDepth");

		int curRanking = NGlobal.MGame.CompetionPackage.HistoryMaxRanking;
		
		m_maxRanking.text = curRanking.ToString();

		m_upRanking.text = NManagerLanguage.TextByKeyAndValue(776, new object[] {
            oriDep
        });

		Push("_animation2", null);
	}
}
