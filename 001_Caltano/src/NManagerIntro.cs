/*
 * A Unity component acting as the central intro manager; NGlobal.MIntro points to it once Start
 * runs. Init creates one NIntro per intro type and initializes each, which registers every chain
 * id here. It then replays the saved comma-separated ids from InitServerData, so finished chains
 * come back without broadcasts. TriggerIntro broadcasts "_introEvent" open messages for each
 * showable chain head. CompleteIntro runs a configured Lua call, completes the id, broadcasts the
 * close message, triggers the next intros, and uploads the compressed progress when a chain has
 * newly finished outside a game. Start must run before Init, and InitServerData before Init.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections;
using System;
using System.Text;

public class NManagerIntro : MonoBehaviour
{
    public static void Initialize()
    {
        // The object is created here, but NGlobal.MIntro is set only when Unity later calls Start
        // on the component.
        GameObject introMgr = new GameObject("IntroMgr");
        introMgr.AddComponent<NManagerIntro>();
        DontDestroyOnLoad(introMgr);
    }

	public void MarkIntroNewPoint()
	{
		// Set when a chain finishes; CompleteIntro and GameEndUpdateUserGuide clear it after
		// sending the saved data.
		m_introNewPoint = true;
	}

    public void InitServerData(string userGuide)
    {
        m_serverIntroData = userGuide;
        NDebug.LogWarning(ELogFilter.Intro, "initServerData ...{0}\n lastIntroDat :{1}", userGuide, m_serverIntroData);
    }

    public void Init()
    {
        // Both maps are cleared first, so a second Init rebuilds from scratch instead of warning
        // on every re-registered id.
        m_introBelongTypeMap.Clear();
        m_introMap.Clear();

        m_introMap[(int)EIntroType.Normal] = new NIntroNormal();    
        m_introMap[(int)EIntroType.Task] = new NIntroTask();
        m_introMap[(int)EIntroType.CallCard] = new NIntroCallCard();
        m_introMap[(int)EIntroType.LobbyCondition] = new NIntroLobbyStatus();
        m_introMap[(int)EIntroType.InGameEnd] = new NIntroGameEnd();
        m_introMap[(int)EIntroType.InGame] = new NIntroGameStatus();
        m_introMap[(int)EIntroType.InGameTurnStart] = new NIntroTurnStart();
        m_introMap[(int)EIntroType.Again] = new NIntroAgain();
        m_introMap[(int)EIntroType.Game] = new NIntroGame();
        m_introMap[(int)EIntroType.InGameCondition] = new NIntroGameCondition();

        foreach (int key in m_introMap.Keys) {
            m_introMap[key].Init((EIntroType)key);
        }
        // Replay comes after every type is built, because completing an id needs its owning NIntro
        // to be registered.
        Decompress(m_serverIntroData);
        // Replay marks chains finished and so sets this flag; it is reset because that data came
        // from the server.
        m_introNewPoint = false;
    }

    public bool IsInGameIntro(int introId)
    {
        NIntroInfo info = NGlobal.IntroInfo[introId];
        // Only the types listed in Start count as in-game.
        if (info != null && m_inGameIntroType.Contains(info.IntroType))
        {
            return true;
        }
        return false;
    }

    private void Start()
    {
        NGlobal.MIntro = this;

        List<int> inGameLst = new List<int>();
        inGameLst.Add((int)EIntroType.InGameEnd);
        inGameLst.Add((int)EIntroType.InGame);
        inGameLst.Add((int)EIntroType.InGameTurnStart);
        inGameLst.Add((int)EIntroType.Game);
        inGameLst.Add((int)EIntroType.InGameCondition);

        m_inGameIntroType = inGameLst;
    }

    private void Decompress(string userGuide) 
    {
        // Empty pieces, such as the one after the trailing comma in "12,30,", are skipped; a
        // non-numeric piece makes Convert.ToInt32 throw.
        string[] introIds = userGuide.Split(',');
        for (int i = 0; i < introIds.Length; ++i) {
            if (string.IsNullOrEmpty(introIds[i])) {
                continue;
            }

            int introId = Convert.ToInt32(introIds[i]);            
            CompleteIntroWithNoBroad(introId);
        }
    }

    public string Compress()
    {
        StringBuilder buffer = new StringBuilder();
        foreach (NIntro intro in m_introMap.Values) {
            string res = intro.CompressCompleteData();
            if (!string.IsNullOrEmpty(res) && res.Length > 0) {
                // Each type's buffer already ends in a comma, so this adds a second one: "12," and
                // "30," give "12,,30,,", which Decompress reads back as 12 and 30.
                buffer.Append(res).Append(",");
            }
        }
        return buffer.ToString();
    }   
        
    /// <summary>
    /// Finds the NIntro by the configured type, unlike IntroById, which uses the registration map;
    /// the indexer throws if the config names a type with no NIntro.
    /// </summary>
    private NIntro NormalIntroById(int introId)
    {
        NIntroInfo introInfo = NGlobal.IntroInfo[introId];
        if (introInfo == null) {
            NDebug.LogError(ELogFilter.Intro, "IntroIsShow {0} == null", introId);
            return null;
        }

        NIntro intro = m_introMap[introInfo.IntroType];
        return intro;
    }
    
    private NIntro IntroById(int introId)
    {
        // Ids no chain registered give null, which every caller treats as nothing to do.
        if (m_introBelongTypeMap.ContainsKey(introId)) {
            EIntroType introType = m_introBelongTypeMap[introId];
            NIntro intro = m_introMap[(int)introType];
            return intro;
        }

        return null;
    }

    private IEnumerator CrontabTrigger()
    {
        // The flag stays set for one frame, so repeated TriggerIntro calls in that frame start
        // only one coroutine; the real trigger runs on the next frame.
        m_triggerIntro = true;        
        yield return null;

        m_triggerIntro = false;
        TriggerIntroImpl();
    }

    private bool m_introNewPoint = false;
    private bool m_triggerIntro = false;

    public void TriggerIntro()
    {
        // Inside a game container the trigger runs at once; outside one it is deferred by a frame.
        if(IgnoreIntro())
        {
             NDebug.Log(ELogFilter.Intro, "server ignore Intro");
        }
        else if (NContainerGame.Instance != null) {
            TriggerIntroImpl();
        } 
        else {
            NDebug.Log(ELogFilter.Intro, "call TriggerIntro ...Fame:{0}", Time.frameCount);
            if (!m_triggerIntro) {
                NDebug.Log(ELogFilter.Intro, "TriggerIntro ...Fame : {0}", Time.frameCount);
                StartCoroutine(CrontabTrigger());
            }
        }
    }

    public void TriggerInGameIntro()
    {
        TriggerIntroImpl();
    }

    public bool HasInGameIntro()
    {
        if(IgnoreIntro())
        {
            return false;
        }

        bool hasIg = false;
        foreach (int type in m_introMap.Keys) {
            NIntro intro = m_introMap[type];
            if (intro.ActiviteIntroInGame()) {
                hasIg = true;
                break;
            }
        }
        return hasIg;
    }

    private void TriggerIntroImpl()
    {
        foreach (NIntro intro in m_introMap.Values)
        {
            List<int> introIds = intro.ActivateIntroId();
            for (int i = 0; i < introIds.Count; ++i) {
                int introId = introIds[i];

                // Every showable chain head is announced, so several intros can open in the same
                // pass.
                SIntroData msg = new SIntroData(introId, EIntroState.Open);
                NDebug.LogWarning(ELogFilter.Intro, "++++ [frame:{0}] introId:{1}, open", Time.frameCount, introId);
                NForestRoot.Broadcast("_introEvent", msg);
                if(NContainerGame.Instance != null)
                {
                    NContainerGame.Instance.SetIntroRound(introId);
                }

                // 登记即将开始的引导
                WillIntro(introId);
            }
        }
    }

    public void CompleteIntro(int introId)
    {
        NIntro intro = IntroById(introId);
        NIntroInfo info = NGlobal.IntroInfo[introId];

        // The configured Lua function runs on every call, whether or not the id is already
        // completed; info has no null check, so the id must have a config entry.
        if (LuaScriptMgr.Instance != null && !string.IsNullOrEmpty(info.DoLua))
        {
            LuaScriptMgr.Instance.CallLuaFunction(info.DoLua, new object[] { introId, info.LuaParam });
        }

        if (intro != null && !IsCompleted(introId)) {            
            intro.Complete(introId);
            SIntroData msg = new SIntroData(introId, EIntroState.Close);
            NDebug.LogWarning(ELogFilter.Intro, "----[frame:{0}] introId:{1}, close", Time.frameCount, introId);
            NForestRoot.Broadcast("_introEvent", msg);
        }

        // 触发引导
        TriggerIntro();

		// Uploads only outside a game; inside one the flag stays set until GameEndUpdateUserGuide
		// sends the data.
		if (m_introNewPoint && NContainerGame.Instance == null) {
			NDebug.LogWarning(ELogFilter.Intro, "Tag New Intro Point");
			m_introNewPoint = false;
            NRequest.UpdateUserGuide(Compress(), null);
		}        
    }

    public void GameEndUpdateUserGuide(Callback callback)
    {
        if (m_introNewPoint) {
            NDebug.LogWarning("UpdateGuildData");
            NGlobal.MNet.UpdateGuidData(this.Compress());
            m_introNewPoint = false;
        }

        // The callback runs whether or not anything was sent.
        if (callback != null) {
            callback();
        }
    }

    /// <summary>
    /// Used for replaying saved data and for config CompleteIds. It skips the Lua call, the
    /// broadcast and the trigger, and returns whether a completion happened.
    /// </summary>
    public bool CompleteIntroWithNoBroad(int introId)
    {
        NIntro intro = IntroById(introId);
        if (intro != null && !IsCompleted(introId)) {
            NDebug.LogWarning(ELogFilter.Intro, "----1 introId:{0}, close ", introId);
            intro.Complete(introId);
            return true;
        }

        return false;
    }

    public void WillIntro(int introId)
    {
        NIntro intro = NormalIntroById(introId);
        if (intro != null) {
            intro.WillIntro(introId);
        }
    }

    public void WillCompleteIntro(int introId)
    {
        NIntro intro = NormalIntroById(introId);
        if (intro != null) {
            intro.WillCompleteIntro(introId);
        }
    }

    public void ComingIntro(int introId)
    {
        NIntro intro = NormalIntroById(introId);
        if (intro != null) {
            intro.ComingIntro(introId);
        }
    }

    // 返回引导
    public void UndoCompleteIntro(int introId)
    {
        NIntro intro = IntroById(introId);
        if (intro != null) {
            intro.UndoCompleteIntro(introId);
        }
    }

    // 非广播引导
    public void UnCompleteIntro(int introId)
    {
        NIntro intro = IntroById(introId);
        if (intro != null) {
            intro.UnCompleteIntro(introId);
        }       
    }

    /// <summary>
    /// Ids that were never registered count as not completed.
    /// </summary>
    public bool IsCompleted(int introId)
    {
        NIntro intro = IntroById(introId);
        if (intro != null) {
            return intro.IsCompleted(introId);
        }
        return false;
    }

    public bool IntroIsShowCondition(int introId)
    {
        NIntro intro = NormalIntroById(introId);
        if (intro != null) {
            return intro.IntroIsShowCondition(introId);
        }
        return false;
    }

    private bool IgnoreIntro()
    {
        // Matches only a whole comma separated id in the saved data.
        return Array.IndexOf(m_serverIntroData.Split(','), NConstValue.IgnoreIntroId.ToString()) >= 0;
    }

    public bool CheckDreamIntro()
    {
        // Returns true, and clears the saved data so a later Init replays nothing, when the saved
        // data is empty or lacks the dream intro id, unless the ignore id is present.
        if (string.IsNullOrEmpty(m_serverIntroData) || !m_serverIntroData.Contains(NConstValue.DreamIntroId.ToString()))
        {
            if (!IgnoreIntro())
            {
                m_serverIntroData = string.Empty;
                return true;
            }
        }

        return false;
    }

    private string m_serverIntroData = string.Empty;
    /// <summary>
    /// A repeated id is warned about and then overwritten, so the last registration wins.
    /// </summary>
    public void Register(int introId, EIntroType introType)
    {
        if (m_introBelongTypeMap.ContainsKey(introId)) {
            NDebug.LogWarning(ELogFilter.Intro, "IntroRegister : {0} has exit!", introId);
        }

        m_introBelongTypeMap[introId] = introType;
    }

    // 所有引导显示map
    private Dictionary<int, NIntro> m_introMap = new Dictionary<int, NIntro>();
    // 引导id指向区间集合
    private Dictionary<int, EIntroType> m_introBelongTypeMap = new Dictionary<int, EIntroType>();

    /// <summary>
    /// Filled in Start; until then it is empty and IsInGameIntro returns false.
    /// </summary>
    List<int> m_inGameIntroType = new List<int>();//游戏中引导ID类型
}
