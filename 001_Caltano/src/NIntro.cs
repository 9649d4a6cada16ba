/*
 * Tracks intro progress as ordered chains of intro ids. SIntroList follows each config entry's
 * IntroNextId to build one chain and keeps a cursor marking how much of it is done. NIntro groups
 * all chains of one EIntroType, maps each id to its chain, records completed ids, and decides
 * which chain heads may show now. Completing an id moves its chain's cursor past it; when a chain
 * runs out, its last id is appended to a comma-separated buffer that CompressCompleteData returns
 * for saving. Both classes call back into NGlobal.MIntro to register ids, query completion and
 * announce the next intro, so that manager must be set before Init.
 */
using System.Collections.Generic;
using System;
using System.Text;

////////////////////////////////////////////////////////////////////

public class SIntroData
{
	/// <summary>
	/// Pairs an intro id with the open or close state that is broadcast with it.
	/// </summary>
	public SIntroData(int introId, EIntroState introState)
	{ IntroId = introId; IntroState = introState; }

	public int IntroId{ get; set; }
	public EIntroState IntroState{ get; set; }
}

////////////////////////////////////////////////////////////////////

public class SIntroList
{
	/// <summary>
	/// Building the chain registers every id in it with NGlobal.MIntro, so the manager must exist
	/// before a chain is constructed.
	/// </summary>
	public SIntroList(int introId, EIntroType introType)
	{
		m_completeIndex = 0;
		m_introType = introType;
	
		CreateIntro(introId);
	}

	// 递归创建引导
	private void CreateIntro(int introId) 
	{
		// An id already in this chain means the IntroNextId links loop back; stopping here keeps
		// the recursion finite, e.g. 5 → 6 → 5 ends at the second 5.
		if (m_introIndexMap.ContainsKey(introId)) {
			NDebug.LogError("Intro {0} config has circle!!!!", introId);
			return;
		}

		// A null config entry ends the chain at this point, keeping the ids collected so far.
		NIntroInfo info = NGlobal.IntroInfo[introId];
		if (info == null) {
			NDebug.LogError("CreateIntro {0} == null", introId);
			return;
		} 	

		// 注册引导类型
		NGlobal.MIntro.Register(introId, m_introType);

		// The position is read before the add, so each id maps to its own index: for chain 10 → 11
		// → 12, id 11 maps to 1.
		m_introIndexMap[introId] = m_introList.Count;
		m_introList.Add(introId);

		// 下一个引导
		if (info.IntroNextId != 0) {
			CreateIntro(info.IntroNextId);
		}
	}

	// 完成状态
	public bool IsEmpty()
	{
		// m_completeIndex is the index of the first unfinished id, so once it reaches Count every
		// id in the chain is done.
		if (m_completeIndex >= m_introList.Count) {
			return true;
		}

		return false;
	}
	// 重新开始
	public void AgainIntro()
	{
		// Resets the cursor and clears each id's completed flag through the manager, so the chain
		// shows again from its first id.
		m_completeIndex = 0;
		for (int i = 0; i < m_introList.Count; ++i) {
			int introId = m_introList[i];
			NGlobal.MIntro.UnCompleteIntro(introId);
		}
	}
	// 引导包含introId
	public bool ContainerIntroId(int introId) { return m_introIndexMap.ContainsKey(introId); }
	// 完成引导
	public bool CompleteIntroId(int introId)
	{
		if (!ContainerIntroId(introId)) {
			NDebug.LogWarning(ELogFilter.Intro, "CompleteIntroId : {0} not exist!", introId);
			return false;
		}

		// Completing an id also passes every earlier id in the chain. With chain 10, 11, 12 and
		// cursor 0, completing 11 sets the cursor to 2, so 12 is next. An id before the cursor
		// counts as done and is refused.
		int lastIndex = m_introIndexMap[introId];
		if (m_completeIndex > lastIndex) {
			NDebug.Log(ELogFilter.Intro, "CompleteIntroId {0} has completed!", introId);
			return false;
		}

		m_completeIndex = lastIndex + 1;
		// Announces the new head to the manager only while ids remain.
		if (!IsEmpty()) {
			int topIntroId = TopIntroId();
			NGlobal.MIntro.ComingIntro(topIntroId);
		}

		return true;
	}
	// 当前完成点
	public int CompletePoint() { return m_introList[m_introList.Count - 1]; }
	// 最上层引导
	public int TopIntroId() 
	{
		// A finished chain gives 0, which ActivateIntroId treats as nothing to show.
		if (IsEmpty()) {
			return 0;
		}

		return m_introList[m_completeIndex];
	}

	/// <summary>
	/// Returns the live list itself, so a caller that changes it changes the chain.
	/// </summary>
	public List<int> AllIntro{ get{ return m_introList; } }

	/// <summary>
	/// Only moves forward, through CompleteIntroId, except when AgainIntro resets it to 0.
	/// </summary>
	private int m_completeIndex;
	private EIntroType m_introType;
	
	private List<int> m_introList = new List<int>();
	/// <summary>
	/// Maps each id to its position in m_introList; it also serves as the loop check while the
	/// chain is built.
	/// </summary>
	private Dictionary<int, int> m_introIndexMap = new Dictionary<int, int>();
}

////////////////////////////////////////////////////////////////////

public abstract class NIntro
{
	protected NIntro()
	{}

    // 引导类型
	public EIntroType IntroType { get{ return m_introType; } }

	// 初始化函数.负责intro与listintro的生成
	public void Init(EIntroType introType)
	{
		// Builds one chain per first id of this type that the config returns, then indexes every
		// chain id back to its chain.
		m_introType = introType;

		// 完整的引导列表
		List<int> first = NGlobal.IntroInfo.IntroFirstIdsByType(m_introType);
		for (int i = 0; i < first.Count; ++i)
		{
			// intro 生成
			SIntroList intro = new SIntroList(first[i], introType);
			m_introList.Add(intro);
		}

		// 初始化引导 indexmap...
		for (int i = 0; i < m_introList.Count; ++i)
		{
			SIntroList introList = m_introList[i];
			List<int> introIdLst = introList.AllIntro;
			for (int j = 0; j < introIdLst.Count; ++j)
			{
				int introId = introIdLst[j];
				// An id that appears in two chains stays with the first chain; the second
				// occurrence is only logged.
				if (!m_introMap.ContainsKey(introId)) {
					m_introMap[introId] = introList;
				}
				else{ NDebug.LogError("introId {0} has exist!", introId); }
			}
		}
		// The saved-data buffer starts now, before any chain finishes, so each chain that finishes
		// is appended once (built later, it held the chain just finished and got it again).
		InitCompleteBuffer();

		// The page table is static, so only the first Init of any intro type fills it; TopViewType
		// depends on it being filled.
		if (null == m_pageMap)
		{
			m_pageMap = new Dictionary<string, EPageType>()
			{
				{"UILottoGame", EPageType.Lotto},
				{"UIMession", EPageType.Task},
				{"UIMessionDay", EPageType.TaskDay},
				{"PHomePage", EPageType.HomePage},
				{"UILuaMail", EPageType.Mail},
				{"UILevelMap", EPageType.PVE},
				{"UILevelInfo", EPageType.LevelInfo},
				{"UISelectActor", EPageType.SelectActor},
				{"UIProfit", EPageType.Profit},
				{"UICardPackage", EPageType.CardPackage},
				{"UICardInfo", EPageType.CardInfo},
				{"UIEquipment", EPageType.Equipment},
				{"UIGetLottoAwards", EPageType.GetLottoAward},
				{"UIGetNewActor", EPageType.GetNewActor},
				{"UIConsumePackage", EPageType.ConsumePackage},
				{"UIAddExp", EPageType.AddExp},
				{"UIPVPPanel", EPageType.PVP},
				{"UISignIn", EPageType.Sign},
				{"UITrial", EPageType.Trail},
				{"UIBecomeLevel", EPageType.Become},
				{"UIDifficultySelect", EPageType.DifficultSelect},
				{"UILuaPata", EPageType.Pata},
				{"UILuaGodRoad", EPageType.GoldRoad},
				{"UIQualityUp", EPageType.QualityUp},
				{"UILuaCloister", EPageType.Cloister},
				{"UILuaCloisterInfo", EPageType.ColisterInfo},
				{"UILuaAutoJungling", EPageType.AutoJung},
				{"UIJunglingSelectActor", EPageType.AutoJungSelectActor},
				{"UILuaMainRune", EPageType.Rune},
				{"UILuaTalent", EPageType.Talent},
				{"UILuaTalentAddPointInfo", EPageType.Talent_AddPoint},
				{"UIGuildList", EPageType.GuildMain},
				{"UILuaAPVPPanel", EPageType.APVP},
				{"UIMainWeapon", EPageType.Weapon},
                {"UILuaMainGuildMember", EPageType.Guild},
                {"UIGuildDonationExp", EPageType.GuildDonate},
                {"UILuaInstanceZonesPanel", EPageType.GuildLevel},
                {"UIGuildBuff", EPageType.GuildBuff},
                {"UIGuildWorshipExp", EPageType.GuildBuffDonate},

			};
		}
	}

	private static Dictionary<string, EPageType> m_pageMap = null;
	protected int TopViewType()
	{
		// 顶层容器界面
		string topViewName = NViewContainerBase.Instance.TopViewName();
		// An unknown top view gives 0, so it fails every intro whose config names a nonzero page
		// type.
		if (m_pageMap.ContainsKey(topViewName))
		{
			return (int)m_pageMap[topViewName];
		}
		return 0;
	}

	private void InitCompleteBuffer()
	{
		// Built once per NIntro; when first built, it is seeded with the last id of each chain
		// that is already finished.
		if (null == m_completeIntroBuffer) {
			m_completeIntroBuffer = new StringBuilder();		
			for (int i = 0; i < m_introList.Count; ++i) {
				// empty introList
				if (m_introList[i].IsEmpty()) {
					// Each entry is the chain's last id followed by a comma, e.g. "12," for chain
					// 10, 11, 12.
					m_completeIntroBuffer.Append(m_introList[i].CompletePoint()).Append(",");
				}
			}
		}
	}

	/// <summary>
	/// The last id alone stands for the whole chain: replaying it on load completes it, and
	/// CompleteIntroId then moves the cursor past every earlier id.
	/// </summary>
	private void AddEmptyIntroList(SIntroList introList)
	{		
		InitCompleteBuffer();
		m_completeIntroBuffer.Append(introList.CompletePoint()).Append(",");
	}

	/// <summary>
	/// After chains ending in 12 and 30 finish, this returns "12,30,".
	/// </summary>
	public string CompressCompleteData()
	{
		InitCompleteBuffer();
		return m_completeIntroBuffer.ToString();
	}

	// introId 是否完成
	public bool IsCompleted(int introId)
	{
		// Holds only ids passed to Complete; earlier ids that a later completion skipped over are
		// not recorded here.
		if (m_completedMap.ContainsKey(introId)) {
			return true;
		}

		return false;
	}

	// 完成intro
	public virtual void Complete(int introId)
	{
		// This hook runs before the chain is checked, so it fires even when the completion then
		// fails.
		NGlobal.MIntro.WillCompleteIntro(introId);

		bool success = false;
		// The id must belong to this intro type, since the indexer throws for an id no chain here
		// holds.
		SIntroList introList = m_introMap[introId];
		// A finished chain accepts no more completions; otherwise the id is recorded and the
		// cursor moves past it.
		if (!introList.IsEmpty()) {

            m_completedMap[introId] = true;

			introList.CompleteIntroId(introId);

			// When this completion finishes the chain, its last id joins the save buffer and the
			// manager is told there is new progress to upload.
			if (introList.IsEmpty())
            {
				AddEmptyIntroList(introList);
				NGlobal.MIntro.MarkIntroNewPoint();
			}

			success = true;
		}

		NIntroInfo info = IntroInfoById(introId);
		if (info != null && success) {
			// Config can list further ids to complete along with this one; each completes without
			// a broadcast and may cascade the same way.
			List<int> completeIds = info.CompleteIds;
			for (int i = 0; i < completeIds.Count; ++i) {
				NGlobal.MIntro.CompleteIntroWithNoBroad(completeIds[i]);
			}
		}

		if (!success) {
			NDebug.LogWarning(ELogFilter.Intro, "Intro {0} Complete Failed!", introId);
		} 
	}

	public bool ActiviteIntroInGame()
	{
		// Returns true as soon as any showable chain head belongs to an in-game intro type.
		List<int> activity = ActivateIntroId();
		for (int i = 0; i < activity.Count; ++i)
		{
			if (NGlobal.MIntro.IsInGameIntro(activity[i])) {
				NDebug.Log(ELogFilter.Intro, "Activite In Game IntroId : {0}", activity[i]);
				return true;
			}
		}
		return false;
	}

	// 激活引导
	public List<int> ActivateIntroId() 
	{
		// Collects at most one id per chain, its current head, and only when its show conditions
		// hold now.
		List<int> outActivate = new List<int>();
		for (int i = 0; i < m_introList.Count; ++i) {
			// Top Intro
			int introId = m_introList[i].TopIntroId();
			// The check goes through the manager, which calls IntroIsShowCondition on the NIntro
			// of the id's configured type.
			if (introId != 0 && NGlobal.MIntro.IntroIsShowCondition(introId)) {
				outActivate.Add(introId);
			}
		}
		return outActivate;
	}

	// IntroId 显示条件
	public virtual bool IntroIsShowCondition(int introId)
	{
		// Checks run in order, and the first failure returns false: config present, not yet
		// completed, previous intro and previous-index intro completed, level, cleared stage, top
		// page, then custom conditions.
		NIntroInfo info = IntroInfoById(introId);
		if (info == null) {
			NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) info == null", introId);
			return false;
		}

		if (NGlobal.MIntro.IsCompleted(introId)) {
			NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) iscompleted = false", introId);
			return false;
		}

		// 完成前置引导
		if (info.PrevIntroId != 0) {
			if (!NGlobal.MIntro.IsCompleted(info.PrevIntroId)) {
				NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) prevIntroId no complete", introId);
				return false;
			}
		}

		// 前置引导索引
		int prevIndex = NGlobal.IntroInfo.IntroPrevIndex(introId);
		if (prevIndex != 0) {
			if (!NGlobal.MIntro.IsCompleted(prevIndex)) {
				NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) prevIndexIntroId no complete", introId);
				return false;
			}
		}

		// 玩家等级
		if (info.PlayerRank > NGlobal.MGame.playerInfo.Level) {
			NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) playerRank no complete!", introId);
			return false;
		}

		// 通过关卡
		if (info.LevelId != 0 && !NGlobal.MGame.LevelIsComplete(info.LevelId)) {
			NDebug.Log(ELogFilter.Intro, "ShoCondition({0}) levelid not complete", introId);
			return false;
		}

		// 界面类型
		if (info.PageType != 0) {
			if (TopViewType() != info.PageType) {
				NDebug.Log(ELogFilter.Intro, "ShowCondition({0}) pageType no complete, topView : {1}", introId, TopViewType());
				return false;
			}
		}

		// 自定义条件
		if (info.CondtionData != null) {
			bool con = true;
			for (int j = 0; j < info.CondtionData.Length; ++j) {
				// Entries with CondtionType 0 are skipped; the first nonzero entry whose check
				// fails stops the loop, and its index j is what the checker receives.
				if (info.CondtionData[j].CondtionType != 0) {
					if (!NIntroCondition.Instance.CheckCondition(introId, j)) {
						con = false;
						break;
					}
				}
			}

			if (!con) {
				return false;
			}
		}
		return true;
	}

	// 非广播引导
	public void UnCompleteIntro(int introId)
	{
		// Only clears the flag and leaves the chain cursor alone; AgainIntro resets the cursor
		// separately.
		if (m_completedMap.ContainsKey(introId)) {
			m_completedMap.Remove(introId);
		}
	}
	// 返回引导
	public void UndoCompleteIntro(int introId)
	{
		// Restarts the whole chain that holds the id, not just that id, and points the game
		// container at the chain's first id.
		bool res = false;
		for (int i = 0; i < m_introList.Count; ++i) {
			if (m_introList[i].ContainerIntroId(introId)) {
				m_introList[i].AgainIntro();
				if (NContainerGame.Instance != null) {
					NContainerGame.Instance.SetIntroRound(m_introList[i].TopIntroId());
				}
				res = true;
				break;
			}
		}

		if (!res) {
			NDebug.LogWarning(ELogFilter.Intro, "Again Intro Failed : {0}", introId);
		}
        else
        {
            NDebug.Log(ELogFilter.Intro, "Undo CompleteIntro : {0}", introId);
        }
	}

    /// <summary>
    /// Hooks for intro subtypes; the base versions do nothing.
    /// </summary>
    public virtual void WillIntro(int introId)
    {}

	public virtual void WillCompleteIntro(int introId)
	{}

	public virtual void ComingIntro(int introId)
	{}

	protected NIntroInfo IntroInfoById(int introId)
	{
		return NGlobal.IntroInfo[introId];
	}

	private EIntroType m_introType;
	// 完成引导字符串
	private System.Text.StringBuilder m_completeIntroBuffer;

	// 完成引导 IntroId 与 complete 
	protected Dictionary<int, bool> m_completedMap = new Dictionary<int, bool>();
	 
	// 引导链表
	protected List<SIntroList> m_introList = new List<SIntroList>();
	// 引导表
	protected Dictionary<int, SIntroList> m_introMap = new Dictionary<int, SIntroList>();
}

////////////////////////////////////////////////////////////////////
