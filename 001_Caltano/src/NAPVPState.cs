/*
 * Runs a three-phase PVP match as a battle state. Enter splits the flat attack and defence card
 * lists from the level scene data into three phases of four slots each, keyed 0 to 2. BeginPhase
 * shows the phase banner and returns how long to wait. Adjudgment or CanEndLevel then records each
 * phase's winner, advances m_iPhaseCount, and picks the team and the side that moves first for the
 * next phase. The first side to reach two wins ends the level, and RequestEndLevel reports the
 * result and builds the summary passed to ExitLevel.
 */
using System;
using System.Linq;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NAPVPState : NPVPState
{
	// Player Team Properties
	private int m_iAttackWinCount;
	/// <summary>
	/// Once either counter reaches 2, the match ends.
	/// </summary>
	private int m_iDefenceWinCount;

	private int m_iAttackLevel;
	private int m_iDefenceLevel;
	
	/// <summary>
	/// Keyed by phase index 0 to 2. Each array or list holds exactly four slots, and empty slots
	/// carry NConstValue.EmptyActorID.
	/// </summary>
	private Dictionary<int, int[]>				   m_pAttackIDDict = new Dictionary<int, int[]>();
	private Dictionary<int, int[]>				   m_pAttackStanceDict = new Dictionary<int, int[]>();
	private Dictionary<int, List<OwnedCardInfo>>   m_pAttackInfoDict = new Dictionary<int, List<OwnedCardInfo>>();
	
	private Dictionary<int, int[]>				   m_pDefenceIDDict = new Dictionary<int, int[]>();
	private Dictionary<int, int[]>				   m_pDefenceStanceDict = new Dictionary<int, int[]>();
	private Dictionary<int, List<OwnedCardInfo>>   m_pDefenceInfoDict = new Dictionary<int, List<OwnedCardInfo>>();

	/// <summary>
	/// Gets one entry per decided phase, in phase order; true means the attack side won that phase.
	/// </summary>
	private List<bool>							   m_pAttackWinList = new List<bool>();

	private string m_sAttackName = string.Empty;
	private string m_sAttackAvatar = string.Empty;
	private string m_sAttackQuality = string.Empty;

	private string m_sDefenceName = string.Empty;
	private string m_sDefenceAvatar = string.Empty;
	private string m_sDefenceQuality = string.Empty;


	/// <summary>
	/// Index of the current phase. Every Cur* property reads the dictionaries with it, and it also
	/// indexes IsAPVPAttackFirsts, so it must stay within 0 to 2.
	/// </summary>
	private int m_iPhaseCount;

	/// <summary>
	/// Set when a phase has just been decided and cleared by BeginPhase. While it or m_bEndLevel is
	/// true, Adjudgment does nothing.
	/// </summary>
	private bool m_bNextPVPPhase;
	private bool m_bEndLevel;

	public int PhaseCount { get { return m_iPhaseCount; } }

    public override float HealRatio
    {
        get { return NGlobal.ParameterInfo.APVPHealRatio; }
    }

	/// <summary>
	/// Throws KeyNotFoundException if read before Enter has filled the dictionaries.
	/// </summary>
	public override int[] CurAttackIDs { get { return m_pAttackIDDict[m_iPhaseCount]; } }
	public override int[] CurAttackStanceIndexs { get { return m_pAttackStanceDict[m_iPhaseCount]; } }
    public override List<OwnedCardInfo> CurAttackInfoList { get { return m_pAttackInfoDict[m_iPhaseCount]; } }

	public override int[] CurDefenceIDs { get { return m_pDefenceIDDict[m_iPhaseCount]; } }
	public override int[] CurDefenceStanceIndexs { get { return m_pDefenceStanceDict[m_iPhaseCount]; } }
    public override List<OwnedCardInfo> CurDefenceInfoList { get { return m_pDefenceInfoDict[m_iPhaseCount]; } }

	public override void Enter()
	{
		// Init Properties
		m_sAttackName = NGlobal.MBattleField.LevelSceneData.dict["AttackName"].ToString();
		// int.Parse throws FormatException if the stored value is not a plain integer.
		m_iAttackLevel = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["AttackLevel"].ToString());
		m_sAttackAvatar = NGlobal.MBattleField.LevelSceneData.dict["AttackAvatar"].ToString();
		m_sAttackQuality = NGlobal.MBattleField.LevelSceneData.dict["AttackQuality"].ToString();

		m_sDefenceName = NGlobal.MBattleField.LevelSceneData.dict["DefenceName"].ToString();
		m_iDefenceLevel = int.Parse(NGlobal.MBattleField.LevelSceneData.dict["DefenceLevel"].ToString());
		m_sDefenceAvatar = NGlobal.MBattleField.LevelSceneData.dict["DefenceAvatar"].ToString();
		m_sDefenceQuality = NGlobal.MBattleField.LevelSceneData.dict["DefenceQuality"].ToString();
		
		// The 'as' cast gives null when the value is not an int[], and indexing it below then
		// throws. Each array needs at least three entries, one per phase.
		int[] pAttackCnts = NGlobal.MBattleField.LevelSceneData.dict["AttackTeamCount"] as int[];
		int[] pDefenceCnts = NGlobal.MBattleField.LevelSceneData.dict["DefenceTeamCount"] as int[];

		// These are flat lists in team order. Phase j takes the next pAttackCnts[j] entries after
		// those used by the earlier phases.
		int[] pTotalAttackIDs = NGlobal.MBattleField.LevelSceneData.playerCardInfo.Select(info => info.ActorId).ToArray();
		int[] pTotalAttackStances = NGlobal.MBattleField.LevelSceneData.playerCardStanceIndex.ToArray();
		List<OwnedCardInfo> pTotalAttackInfos = NGlobal.MBattleField.LevelSceneData.playerCardInfo;

		int[] pTotalDefenceIDs = NGlobal.MBattleField.LevelSceneData.enemyPlayerCardInfo.Select(info => info.ActorId).ToArray();
		int[] pTotalDefenceStances = NGlobal.MBattleField.LevelSceneData.enemyCardStanceIndex.ToArray();
		List<OwnedCardInfo> pTotalDefenceInfos = NGlobal.MBattleField.LevelSceneData.enemyPlayerCardInfo;

		int iAttackCnt = 0;
		int iDefenceCnt = 0;

		// For example, counts {2,4,3} make phase 0 use entries 0-1 plus two empty slots, phase 1
		// use entries 2-5, and phase 2 use entries 6-8 plus one empty slot.
		for (int j = 0; j < 3; ++j)
		{
			int[] pCurAttackIDs = null;
			int[] pCurAttackStances = null;
			List<OwnedCardInfo> pCurAttackInfoList = null;
			GetIDAndInfo(iAttackCnt, pAttackCnts[j], pTotalAttackIDs, pTotalAttackStances, pTotalAttackInfos, out pCurAttackIDs, out pCurAttackStances, out pCurAttackInfoList);
			// Dictionary.Add throws on a duplicate key, so Enter can only fill a given instance
			// once.
			m_pAttackIDDict.Add(j, pCurAttackIDs);
			m_pAttackStanceDict.Add(j, pCurAttackStances);
			m_pAttackInfoDict.Add(j, pCurAttackInfoList);
			iAttackCnt += pAttackCnts[j];

			int[] pCurDefenceIDs = null;
			int[] pCurDefenceStances = null;
			List<OwnedCardInfo> pCurDefenceInfoList = null;
			GetIDAndInfo(iDefenceCnt, pDefenceCnts[j], pTotalDefenceIDs, pTotalDefenceStances, pTotalDefenceInfos, out pCurDefenceIDs, out pCurDefenceStances, out pCurDefenceInfoList);
			m_pDefenceIDDict.Add(j, pCurDefenceIDs);
			m_pDefenceStanceDict.Add(j, pCurDefenceStances);
			m_pDefenceInfoDict.Add(j, pCurDefenceInfoList);
			iDefenceCnt += pDefenceCnts[j];
		}

		// The turn state calls StateBeginPhase when a phase begins, which applies the APVP time
		// scale.
		NGlobal.BFTurnState.m_pStateBeginPhase = StateBeginPhase;

        base.Enter();
	}

    public override void PreBake(ref Dictionary<string, int> pModelDict, ref List<string> pEffectList, ref List<string> pAudioList)
    {
        base.PreBake(ref pModelDict, ref pEffectList, ref pAudioList);

        string sDisappearEffect = NGlobal.ParameterInfo.DisappearEffect;
        for (int i = 0; i < 8; ++i) pEffectList.Add(sDisappearEffect);
    }

    public override float BeginPhase()
    {
        // Clearing the flag lets Adjudgment decide the new phase.
        base.BeginPhase();

        m_bNextPVPPhase = false;
		
		float fWaitTime = 0;
		
        // The first phase opens the panel. Later phases refresh the panel that is already open and
        // use a different wait time.
        if (m_iPhaseCount == 0)
        {
            NContainerGame.Instance.uiAPVPBeginPhase.OpenPanel();
			fWaitTime = NGlobal.ParameterInfo.FirstAPVPPhaseWaitTime;
        }
        else
        {
            NContainerGame.Instance.uiAPVPBeginPhase.RefreshPanel();
			fWaitTime = NGlobal.ParameterInfo.NextAPVPPhaseWaitTime;
        }

        NIntent pData = new NIntent();
		pData.Push("PhaseCount", m_iPhaseCount);
		pData.Push("AttackName", m_sAttackName);
		pData.Push("DefenceName", m_sDefenceName);
        pData.Push("AttackInfos", m_pAttackInfoDict[m_iPhaseCount].ToArray());
        pData.Push("DefenceInfos", m_pDefenceInfoDict[m_iPhaseCount].ToArray());
		pData.Push("AttackWinCount", m_iAttackWinCount);
		pData.Push("DefenceWinCount", m_iDefenceWinCount);
        NContainerGame.Instance.uiAPVPBeginPhase.OnRefresh(pData);

        // The player cannot act while the banner is shown. The caller waits the returned number of
        // seconds.
        NGlobal.MBattleField.ControlState = NBattleField.EControlState.ECS_UnControllable;

        return fWaitTime;
    }

    /// <summary>
    /// Returns true only while the current phase is still undecided. Defence death is checked
    /// first, so if both sides die together the attack wins. For example, if attack wins phases 0
    /// and 1, m_iAttackWinCount becomes 2, ShowEndLevelUI(Win) starts and the phase counter does
    /// not advance.
    /// </summary>
    public bool Adjudgment()
    {
        if (m_bNextPVPPhase || m_bEndLevel)
            return false;

		if (!NGlobal.MPhase.DefenceLive)
		{
			AdjudgmentAttackWin();
		}
		else if (!NGlobal.MPhase.AttackLive)
		{
			AdjudgmentDefenceWin();
		}

		if (m_iAttackWinCount == 2)
		{
			StartCoroutine(ShowEndLevelUI(EBattleRes.EBR_Win));
			m_bNextPVPPhase = false;
			m_bEndLevel = true;
		}
		else if (m_iDefenceWinCount == 2)
		{
			StartCoroutine(ShowEndLevelUI(EBattleRes.EBR_Lose));
			m_bNextPVPPhase = false;
			m_bEndLevel = true;
		}
		
		if (m_bNextPVPPhase)
		{
			// Phases 1 and 2 select the midfielder and forward teams. Phase 0's team is not set
			// here.
			++m_iPhaseCount;

			if (m_iPhaseCount == 1)
			{
				NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.APVPMidFielder;
			}
			else if (m_iPhaseCount == 2)
			{
				NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.APVPForward;
			}
			
			// IsAPVPAttackFirsts is indexed by the new phase, so it needs at least three entries.
			if (NGlobal.ParameterInfo.IsAPVPAttackFirsts[m_iPhaseCount])
				NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Attack);
			else
				NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Defence);
				
			NGlobal.BFTurnState.SetState(EBFTState.EBFTS_NextPVPPhase, NGlobal.MPhase.AttackLive);
		}

		// Once a phase has been decided or the level has ended, this returns false.
		return (!m_bNextPVPPhase && !m_bEndLevel);
    }

	/// <summary>
	/// When bEndLevel is false, the current phase counts as a defence win. Returns false when the
	/// match moves on to another phase and true when the level may end. Unlike Adjudgment, it does
	/// not start ShowEndLevelUI.
	/// </summary>
	public override bool CanEndLevel(bool bEndLevel)
	{
		if (!bEndLevel)
			AdjudgmentDefenceWin();

		if (m_iAttackWinCount == 2)
		{
			m_bNextPVPPhase = false;
			m_bEndLevel = true;
		}
		else if (m_iDefenceWinCount == 2)
		{
			m_bNextPVPPhase = false;
			m_bEndLevel = true;
		}

		if (m_bNextPVPPhase)
		{
			++m_iPhaseCount;

			if (m_iPhaseCount == 1)
			{
				NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.APVPMidFielder;
			}
			else if (m_iPhaseCount == 2)
			{
				NGlobal.MGame.nowPlayerTeam = PlayerTeamIndex.APVPForward;
			}

			if (NGlobal.ParameterInfo.IsAPVPAttackFirsts[m_iPhaseCount])
				NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Attack);
			else
				NGlobal.BFTurnState.SetSideFirst(EActorSide.EAS_Defence);

			NGlobal.BFTurnState.SetState(EBFTState.EBFTS_NextPVPPhase, NGlobal.MPhase.AttackLive);

			return false;
		}
		
		return true;
	}

	/// <summary>
	/// Sends the win flag, an empty drop string and the recorded video. The reply callback replaces
	/// pData.dict and stores the summary intent under "Data" before exiting.
	/// </summary>
	protected override void RequestEndLevel(EBattleRes eBR)
	{
		CullEffectAndAudio();

		string sDropInfo = string.Empty;

		NRequest.APVPEndRequest(eBR.Equals(EBattleRes.EBR_Win), sDropInfo, m_pVideo.APVPVideoData, (LevelEndData pData) =>
		{
			pData.dict = new Dictionary<string, object>();

			NIntent pData2 = new NIntent();

			pData2.Push("AttackName", m_sAttackName);
			pData2.Push("AttackLevel", m_iAttackLevel);
			pData2.Push("AttackAvatar", m_sAttackAvatar);
			pData2.Push("AttackQuality", m_sAttackQuality);
			pData2.Push("DefenceName", m_sDefenceName);
			pData2.Push("DefenceLevel", m_iDefenceLevel);
			pData2.Push("DefenceAvatar", m_sDefenceAvatar);
			pData2.Push("DefenceQuality", m_sDefenceQuality);
			pData2.Push("Result", eBR == EBattleRes.EBR_Win);

			// The win list and the per-phase rosters are copied into ArrayLists, one inner list
			// per phase in the dictionary's enumeration order.
			pData2.Push("AttackWins", new System.Collections.ArrayList(m_pAttackWinList));

			System.Collections.ArrayList pAttackInfos = new System.Collections.ArrayList();
			foreach (var d in m_pAttackInfoDict)
				pAttackInfos.Add(new System.Collections.ArrayList(d.Value));
			pData2.Push("AttackInfos", pAttackInfos);

			System.Collections.ArrayList pDefenceInfos = new System.Collections.ArrayList();
			foreach (var d in m_pDefenceInfoDict)
				pDefenceInfos.Add(new System.Collections.ArrayList(d.Value));
			pData2.Push("DefenceInfos", pDefenceInfos);
			
			pData2.Push("CurrentRank", NGlobal.MGame.APvpPackage.CurRank);
			pData2.Push("HistoryRank", NGlobal.MGame.APvpPackage.APVPMaxRank);
			// LastRank comes from the server reply, while the current and history ranks come from
			// the local package.
			pData2.Push("LastRank", pData.ranking);

			pData.dict.Add("Data", pData2);
			ExitLevel(pData);
		});
	}

	/// <summary>
	/// Runs on both pause and resume, because bPause is not checked. It overwrites m_fElapsedTime
	/// with the seconds the server reports.
	/// </summary>
	protected override void OnApplicationPause(bool bPause)
	{
		NRequest.SyncAPVPSecendRequest((int iLastSec) =>
		{
			m_fElapsedTime = iLastSec;
		});
	}

	/// <summary>
	/// Removes the appear and disappear effects and the appear audio from their managers before the
	/// level ends.
	/// </summary>
	protected void CullEffectAndAudio()
	{
		{
			List<string> pCullEffectList = new List<string>();
			pCullEffectList.Add(NGlobal.ParameterInfo.AppearEffect);
			pCullEffectList.Add(NGlobal.ParameterInfo.DisappearEffect);
			NGlobal.MEffect.CullEffect(pCullEffectList);
		}
		
		{
			List<string> pCullAudioList = new List<string>();
			pCullAudioList.Add(NGlobal.ParameterInfo.AppearAudio);
			NGlobal.MAudio.CullAudio(pCullAudioList);
		}
	}
	
	/// <summary>
	/// Copies up to four consecutive entries, starting at iCount, from the three parallel sources.
	/// The remaining slots are padded with EmptyActorID and one empty card built for this call. A
	/// count above four is cut to four slots. The sources must hold at least iCount plus
	/// min(iLength, 4) entries.
	/// </summary>
	private void GetIDAndInfo(int iCount, int iLength, int[] pSourceIDs, int[] pSourceStances, List<OwnedCardInfo> pSourceInfoList,
		out int[] pIDs, out int[] pStances, out List<OwnedCardInfo> pInfoList)
	{
		OwnedCardInfo.Builder pBuilder = OwnedCardInfo.CreateBuilder();
		pBuilder.Id = NConstValue.EmptyActorID;
		pBuilder.ActorId = NConstValue.EmptyActorID;

		OwnedCardInfo pEmptyOwnedCard = pBuilder.Build();

		List<int> pIDList = new List<int>();
		List<int> pStanceList = new List<int>();
		pInfoList = new List<OwnedCardInfo>();
 
		for (int i = iCount; i < iCount + 4; ++i)
		{
			if (i - iCount < iLength)
			{
				pIDList.Add(pSourceIDs[i]);
				pStanceList.Add(pSourceStances[i]);
				pInfoList.Add(pSourceInfoList[i]);
			}
			else
			{
				pIDList.Add(NConstValue.EmptyActorID);
				// Empty slots use EmptyActorID as their stance value as well.
				pStanceList.Add(NConstValue.EmptyActorID);
				pInfoList.Add(pEmptyOwnedCard);
			}
		}

		pIDs = pIDList.ToArray();
		pStances = pStanceList.ToArray();
	}

    private void CloseScore()
    {

    }

    /// <summary>
    /// The phase and win counts come in as arguments, so the panel shows the values from when the
    /// phase was decided. Adjudgment increments m_iPhaseCount right after starting this coroutine.
    /// </summary>
    private IEnumerator ShowEndPhaseUI(int iPhaseCount, bool bAttackWin, int iAttackWinCount, int iDefenceWinCount)
    {
        yield return new WaitForSeconds(NGlobal.ParameterInfo.NextAPVPPhaseResult);

        if (iPhaseCount == 0)
            NContainerGame.Instance.uiAPVPEndPhase.OpenPanel();
        else
            NContainerGame.Instance.uiAPVPEndPhase.RefreshPanel();

        NIntent pData = new NIntent();
        pData.Push("PhaseCount", iPhaseCount);
		pData.Push("AttackName", m_sAttackName);
		pData.Push("DefenceName", m_sDefenceName);
        pData.Push("AttackInfos", m_pAttackInfoDict[iPhaseCount].ToArray());
        pData.Push("DefenceInfos", m_pDefenceInfoDict[iPhaseCount].ToArray());
        pData.Push("AttackWin", bAttackWin);
        pData.Push("AttackWinCount", iAttackWinCount);
        pData.Push("DefenceWinCount", iDefenceWinCount);
        NContainerGame.Instance.uiAPVPEndPhase.OnRefresh(pData);
    }

	/// <summary>
	/// Ends the battlefield level only after the wait, which leaves time for the end-phase panel to
	/// show.
	/// </summary>
	private IEnumerator ShowEndLevelUI(EBattleRes eBR)
	{
		yield return new WaitForSeconds(NGlobal.ParameterInfo.NextAPVPPhaseWaitTime);

		NGlobal.MBattleField.EndLevel(eBR);
	}

	private void StateBeginPhase()
	{
		// Adjudging a phase resets this to 1.
		CurTimeScale = NGlobal.ParameterInfo.APVPTimeScale;
	}

	/// <summary>
	/// Records an attack win, restores normal time scale, marks the phase as decided, closes the
	/// score and schedules the end-phase panel.
	/// </summary>
	private void AdjudgmentAttackWin()
	{
		++m_iAttackWinCount;
		m_pAttackWinList.Add(true);
		CurTimeScale = 1.0f;

        m_bNextPVPPhase = true;
        NContainerGame.Instance.uiAPVPBeginPhase.CloseScore();
        StartCoroutine(ShowEndPhaseUI(m_iPhaseCount, true, m_iAttackWinCount, m_iDefenceWinCount));
	}

	/// <summary>
	/// Mirrors AdjudgmentAttackWin for a defence win; m_pAttackWinList gets false.
	/// </summary>
	private void AdjudgmentDefenceWin()
	{
		++m_iDefenceWinCount;
		m_pAttackWinList.Add(false);
		CurTimeScale = 1.0f;

        m_bNextPVPPhase = true;
        NContainerGame.Instance.uiAPVPBeginPhase.CloseScore();
        StartCoroutine(ShowEndPhaseUI(m_iPhaseCount, false, m_iAttackWinCount, m_iDefenceWinCount));
	}
}
