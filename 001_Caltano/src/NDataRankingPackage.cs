/*
 * Caches ranking data per ranking type in 20 fixed slots, where type n uses slot n-1, so valid
 * types run from 1 to 20. SetRankDataByType fills a slot from a RankingResponse. Type 7 also
 * refreshes the competitor list that team lookups search, and type 9 refreshes the guild ranking.
 * Guild war rankings arrive through their own SetGuildRankingData overload. The Get methods return
 * copies in new ArrayLists.
 */
using System;
using System.Collections;
using System.Collections.Generic;

using Google.ProtocolBuffers;
using com.norbelio.common.proto.client;

/* 服务器排行赛榜单相关数据 */
public class NDataRankingPackage : NDataPackage
{

	private RankingGuildInfo m_myRankingGuildInfo					 = null;
	private ScoreRankingInfo m_myRankingGuildWarInfo				 = null;
	private int m_curRankType										 = 0;				// 当前显示排行榜类型

	private ArrayList m_rankingCacheList							 = new ArrayList();
	private List<Competitor> apvpCompetitors  						 = new List<Competitor>();
	private List<RankingGuildInfo> m_rankingGuildInfo				 = new List<RankingGuildInfo>();
	private List<ScoreRankingInfo> m_rankingGuildWarInfo			 = new List<ScoreRankingInfo>();
	
	/// <summary>
	/// All 20 slots are created up front so that lookups for types 1 to 20 never return null. Each
	/// slot's RankingDataList stays null until it is first set.
	/// </summary>
	public NDataRankingPackage()
	{
		int rankListCount = 20;
		for(int i = 0;i < rankListCount; i ++) {
			NRankingData rankData = new NRankingData();
			m_rankingCacheList.Add(rankData);
		}
	}
	
	/// <summary>
	/// Type 1 maps to index 0. Type 0 or 21 throws ArgumentOutOfRangeException from the ArrayList.
	/// </summary>
	private NRankingData RankDataByType(int rankingType)
	{
		NRankingData rankData			= m_rankingCacheList[rankingType - 1] as NRankingData;
		return rankData;
	}

	public Competitor GetMyRankData(int rankingType)
	{
		NRankingData rankData			= RankDataByType(rankingType);
		return rankData.MyRankingData;
	}
	
	/// <summary>
	/// A teamIndex of 1, 2 or 3 picks the main, second or third team, and a higher index gives an
	/// empty list. teamIndex must be at least 1. If several competitors share the user id, all
	/// their actors are appended.
	/// </summary>
	public ArrayList GetCompetitorActorsTeamsByUserId(long userId,int teamIndex)
	{
		ArrayList competitorActorList	= new ArrayList();
		for(int i = 0;i < apvpCompetitors.Count;i ++)
		{
			if(apvpCompetitors[i].UserId.Equals(userId))
			{
				List<IList<CompetitorActor>> competitorActors = new List<IList<CompetitorActor>>();
				competitorActors.Add(apvpCompetitors[i].CompetitorActorsList);
				competitorActors.Add(apvpCompetitors[i].Team2CompetitorActorsList);
				competitorActors.Add(apvpCompetitors[i].Team3CompetitorActorsList);
				
				if(competitorActors.Count > teamIndex - 1)
				{
					NExtension.CopyFromEnumerator(competitorActorList,competitorActors[teamIndex - 1].GetEnumerator());
				}
			}
		}
		
		return competitorActorList;
	}
	
	public ArrayList GetRankDataByType(int rankingType)
	{
		NRankingData rankData			= RankDataByType(rankingType);
		return rankData.RankingDataList;
	}
	
	public void ClearRankData(int rankingType)
	{
		NRankingData rankData			= RankDataByType(rankingType);
		// A type that has never been set still has a null RankingDataList, so there is nothing to clear.
		if(rankData.RankingDataList != null)
			rankData.RankingDataList.Clear();
	}

	/// <summary>
	/// Assigns a new ArrayList instead of clearing the old one, so lists returned earlier by
	/// GetRankDataByType keep their old contents.
	/// </summary>
	public void SetRankDataByType(int rankingType,RankingResponse rankdata)
	{
		NRankingData rankData			= RankDataByType(rankingType);
		rankData.MyRankingData			= rankdata.UserCompetitor;
		
		ArrayList rankDataList			= new ArrayList();
		NExtension.CopyFromEnumerator(rankDataList, rankdata.CompetitorsList.GetEnumerator());
		rankData.RankingDataList		= rankDataList;
		
		if(rankingType.Equals(7))
		{
			SetAPVPCompetitors(rankdata.CompetitorsList);
		}
		
		if(rankingType.Equals(9) )
		{
			if (rankdata.HasRankingGuildInfoList)
			{
				SetGuildRankingData(rankdata.RankingGuildInfoList);
			}
		}
	}

	public RankingGuildInfo MyRankingGuildInfo { get { return m_myRankingGuildInfo; } set { m_myRankingGuildInfo = value; } }
	public ScoreRankingInfo MyRankingGuildWarInfo { get { return m_myRankingGuildWarInfo; } set { m_myRankingGuildWarInfo = value; } }

	[NoToLua]
	public void SetGuildRankingData(RankingGuildInfoList rankingGuildList) {
		m_rankingGuildInfo.Clear ();
		for (int i = 0; i < rankingGuildList.RankingGuildInfosCount; i ++) {
			m_rankingGuildInfo.Add (rankingGuildList.GetRankingGuildInfos(i));
		}
		m_myRankingGuildInfo = rankingGuildList.MyRankingGuildInfo;
	}

	public ArrayList GetGuildRankingData() {
		ArrayList attentionList = new ArrayList();
		for (int i = 0; i < m_rankingGuildInfo.Count; i ++) {
			attentionList.Add(m_rankingGuildInfo[i]);
		}
		return attentionList;
	}

	[NoToLua]
	public void SetGuildRankingData(GuildBattleScoreRankingResponse response) {
		m_rankingGuildWarInfo.Clear ();
		for (int i = 0; i < response.GuildRankingInfosCount; i ++) {
			m_rankingGuildWarInfo.Add (response.GetGuildRankingInfos(i));
		}

		if (response.HasMyInfo) {
			m_myRankingGuildWarInfo = response.MyInfo;
		}
	}
	
	public ArrayList GetGuildWarRankingData() {
		ArrayList attentionList = new ArrayList();
		for (int i = 0; i < m_rankingGuildWarInfo.Count; i ++) {
			attentionList.Add(m_rankingGuildWarInfo[i]);
		}
		return attentionList;
	}
	
	public void SetAPVPCompetitors(IList<Competitor> competitors) {
		apvpCompetitors.Clear();
		for (int i = 0; i < competitors.Count; i ++) {
			apvpCompetitors.Add(competitors[i]);
		}
	}

	/// <summary>
	/// An empty response counts as not cached, the same as a type that was never set.
	/// </summary>
	public bool IsCached(int rankingType)
	{
		NRankingData rankData	= RankDataByType(rankingType);
		return rankData.RankingDataList != null && rankData.RankingDataList.Count > 0;
	}
	
	public int CurRankType { get{ return m_curRankType; } set{ m_curRankType = value; } }

	private class NRankingData {
		public ArrayList RankingDataList;
		public Competitor MyRankingData;//  我的排行榜信息
	}

	/// <summary>
	/// Inserts commas every three characters from the right. For example, "1234567" becomes
	/// FormatNumber("1234") + ",567", which is "1,234" + ",567", giving "1,234,567".
	/// </summary>
	public string FormatNumber(string str) {
		if (str.Length <= 3) {
			return str;
		} else {
			return FormatNumber(str.Substring(0, str.Length - 3)) + ',' + str.Substring(str.Length - 3);
		}
	}
}
