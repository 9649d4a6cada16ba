/*
 * Turns gameplay events such as level results, purchases, card upgrades, draws and level-ups into
 * task progress through NGlobal.MTask.DoTask, behavior records through
 * BehaviorPackage.UpdateBehavior, and Game Center achievement percentages. Most handlers end with
 * BroadTask, which merges every call made in one frame into a single "_taskPoint" broadcast on the
 * next frame. Initialize creates one persistent component, which registers itself as
 * NGlobal.MBehavior in Start. GameInit resets related managers, and PlayInfo keeps the last seen
 * player level in m_level to detect level-ups.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using com.norbelio.common.proto.client;

public class NManagerBehavior:MonoBehaviour
{
	/// <summary>
	/// True while a CrontabTask is pending, so BroadTask queues at most one "_taskPoint" broadcast
	/// per frame.
	/// </summary>
	private bool m_taskMark;
	/// <summary>
	/// -1 means no level recorded yet, so the next PlayInfo only stores the level and does not run
	/// level-up handling.
	/// </summary>
	private int m_level = -1;

	[NoToLuaAttribute]
	public static void Initialize()
	{
		// NGlobal.MBehavior is assigned only when Unity calls Start on this component, not during
		// this call.
		GameObject obj = new GameObject("BehaviorMgr");
		obj.AddComponent<NManagerBehavior>();
		GameObject.DontDestroyOnLoad(obj);
	}

	void Start()
	{
		NGlobal.MBehavior = this;
	}
	
	public void ReInit()
	{
		m_level = -1;
	}

	public void GameInit()
	{
		// ReInit clears m_level so the first PlayInfo after this reset is not taken as a level-up;
		// the other managers are then reset before the Lua GameInit function runs.
		NGlobal.Instance.StopAllCoroutines();
		ReInit();
		NGlobal.MGame.InitDataPackage();
		NEventLevelUp.Init();
		NManagerPush.Instance.Init();
		NGlobal.MNetCache.ReInit();
		NGlobal.MNet.ReInit();
		NGlobal.ManagerCountdown.RemoveAllCountdownEvent();

		LuaScriptMgr.Instance.CallLuaFunction("GameInit");

		NManagerLeanCloud.CleanWhenSwitchAccount();
	}

	public void Login()
	{
		NManagerAnalytics.Instance.RoleInfo();
		NManagerAnalytics.Instance.RoleLevel();

		NManagerPush.Instance.SetPushData();

		NGlobal.MGame.CardInfoPackage.InitSkillTag();
		// A player with no nickname changes is reported as a new role; otherwise the role is
		// submitted to the channel with data type 1.
		if(NGlobal.MGame.playerInfo.NickNameCount == 0)
		{
			CreateRole();
		}
		
		NManagerChannel.Instance.ShowToolBar();

		if(NGlobal.MGame.playerInfo.NickNameCount > 0)
		{
			NManagerChannel.Instance.SubmitLoginGameRole(1);
		}

		NManagerPlatform.Instance.QueryPurchased();
	}

	public void CreateRole()
	{
		NManagerAnalytics.Instance.OnCreateRole();
	}

	public void MopUpLevel(int levelId, int count)
	{
		CompleteLevel(levelId, count);
		NMapInfo ni = NGlobal.MapInfoList[levelId];
		if (ni.type == (int)ELevelType.ELT_OldWar)
		{
			PracticeLevel(levelId, count);
		}
	}

	public void StartLevel(int levelId)
	{
		NManagerAnalytics.Instance.StartLevel(levelId);
	}
	
	public void EndLevel(int levelId, bool success)
	{
		NManagerAnalytics.Instance.EndLevel(NGlobal.MGame.SelectLevelID, success);
		// Only a success counts as a completion, with count 1, while sand levels update tower
		// progress on both success and failure.
		if (success)
		{
			CompleteLevel(levelId);
		}
		NMapInfo ni = NGlobal.MapInfoList[levelId];
		if (ni.type == (int)ELevelType.ELT_Sands)
		{
			PataLevel(levelId, success);
		}

		// From chapter 2 on, type, chapter and level are sent as strings to AppsFlyer and as raw
		// values to Facebook, with the chapter also as the event value.
		if (ni.chapter >= 2)
		{
			// Appsflyer
			Dictionary<string, string> map = new Dictionary<string, string>();
			map.Add("af_type", ni.type.ToString());
			map.Add("af_chapter", ni.chapter.ToString());
			map.Add("af_level", ni.level.ToString());
			NManagerAnalytics.Instance.EventAppsFlyer("af_chapter", map);

			// FaceBook
			Dictionary<string, object> parameters = new Dictionary<string, object>();
			parameters.Add("af_type", ni.type);
			parameters.Add("af_chapter", ni.chapter);
			parameters.Add("af_level", ni.level);
			NFacebook.Event("fb_mobile_chapter", (float)ni.chapter, parameters);
		}
	}

	public void PlayInfo()
	{
		NForestRoot.Broadcast("_playerInfoUpdate");
		int curLevel = NGlobal.MGame.playerInfo.Level;

		// Runs only when a previous level is known and differs from the current one.
		if (curLevel != m_level && m_level != -1)
		{
			NEventLevelUp.Event();
			NGlobal.MTask.DoTask(ActivityType.AT_PlayerLevel, 1);
			NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_PlayerLevel);
			NForestRoot.Broadcast("_functionOpen");
			NForestRoot.Broadcast("_isShowEventBtn",true);
			NForestRoot.Broadcast("_isShowSignInBtn",1);
			NForestRoot.Broadcast("_dailyCheckPoint");
			NForestRoot.Broadcast("_growthFoundsIsShow",NGlobal.MGame.ActivityPackage.GetFoundsBtnShow());



			NForestRoot.Broadcast("previous_function");

			BroadTask();
			NManagerAnalytics.Instance.RoleLevel();

			// Role submission with data type 3 happens only for the two listed channel IDs.
			if (new List<string>(){"000255","001208"}.IndexOf(NManagerChannel.ChannelId()) > -1)
			{
				NManagerChannel.Instance.SubmitLoginGameRole(3);
			}

			int curLevelCount = NGlobal.MGame.playerInfo.Level;
			// Progress is a percentage, e.g. level 40 gives 40*100/80 = 50 for TeamLevel and
			// 40*100/40 = 100 for TeamLevel40; nothing here caps it at 100.
			NManagerGameCenter.Instance.AddAchievementById(EAchievement.TeamLevel, curLevelCount * 100d / 80d);

			curLevelCount = NGlobal.MGame.playerInfo.Level;
			NManagerGameCenter.Instance.AddAchievementById(EAchievement.TeamLevel40, curLevelCount * 100d / 40d);
		}
		
		
		
		m_level = curLevel;
	}

	public void BuyGold(int count)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_BuyGold, count);
		NIntent intent = new NIntent();
		intent.Push("count", count);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_BuyGold, intent);
		BroadTask();
	}
	
	public void ConsumeGold(int gold)
	{
		
	}
	
	// 买钻石活动数据上报
	public void BuyProductId(string productId)
	{
		// Unknown product IDs are ignored. A known product adds its diamonds to tasks and to the
		// recharged total; only DiamondCharge products mark the player as recharged and re-check
		// the first-purchase display.
		NProductInfo info = NGlobal.ProductList.ProductInfoByProductId(productId);
		NDataProductPackage productPackage = NGlobal.MGame.ProductPackage;
		if (info != null)
		{
			BuyDiamond(info.Diamond);
			productPackage.RechargeedDiamond += info.Diamond;
			if (info.DiamondCharge)
			{
				productPackage.Rechargeed = true;
				productPackage.CheckFirstPurchaseIsNeedShow();
			}
			NGlobal.MGame.ProductPackage.SetProdectRechargeed(productId);
		}
	}

	// 一元买钻活动数据上报
	public void BuyProductDiamond(int diamond)
	{
		// Zero or negative amounts do nothing; any positive amount marks the player as recharged,
		// without the first-purchase check BuyProductId makes.
		if (diamond > 0)
		{
			BuyDiamond(diamond);
			NGlobal.MGame.ProductPackage.RechargeedDiamond += diamond;
			NGlobal.MGame.ProductPackage.Rechargeed = true;
		}
	}
	
	public void BuyDiamond(int diamond)
	{
		// The same amount is used as task progress and as the intent's "count".
		NGlobal.MTask.DoTask(ActivityType.AT_BuyDiamond, diamond);
		NIntent intent = new NIntent();
		intent.Push("count", diamond);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_BuyDiamond, intent);
		BroadTask();
	}
	
	public void ConsumeRmb(int diamond)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_ConsumeRMB, diamond);
		NIntent intent = new NIntent();
		intent.Push("count", diamond);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_ConsumeRMB, intent);
		BroadTask();
	}


	
	public void BuyHeart()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_BuyHeart, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_BuyHeart);
		BroadTask();
	}
	
	public void BuyCourage()
	{
		
	}
	
	private void CompleteLevel(int levelId, int count = 1)
	{
		// This intent only reaches the country-level behavior update; the ELT_OldClassDungeon
		// branch builds its own intent with just the count.
		NIntent intent = new NIntent();
		intent.Push("levelId", levelId);
		intent.Push("count", count);
		NDebug.Log("CompleteLevel : {0}", levelId);
		NGlobal.MTask.DoTask(ActivityType.AT_Level, count, levelId);
		NGlobal.MTask.DoTask(ActivityType.AT_TeamLevel, count, levelId);

		// Type-specific counters: ELT_Normal counts as normal, ELT_Actor as normal and elite,
		// ELT_Boos as normal plus elite event.
		NMapInfo ni = NGlobal.MapInfoList[levelId];
		if (ni.type == (int)ELevelType.ELT_Normal)
		{
			// 完成普通关卡数
			NGlobal.MTask.DoTask(ActivityType.AT_NormalLevelCount, count);
		}
		else if (ni.type == (int)ELevelType.ELT_Actor)
		{
			// 完成普通关卡数
			NGlobal.MTask.DoTask(ActivityType.AT_NormalLevelCount, count);
			// 完成精英关卡数
			NGlobal.MTask.DoTask(ActivityType.AT_EliteLevelCount, count);
		} 
		else if (ni.type == (int)ELevelType.ELT_Boos)
		{
			// 完成普通关卡数
			NGlobal.MTask.DoTask(ActivityType.AT_NormalLevelCount, count);
			NGlobal.MTask.DoTask(ActivityType.AT_EliteEvent, count);
		}
		else if (ni.type == (int)ELevelType.ELT_Country)
		{
			NGlobal.MTask.DoTask(ActivityType.AT_CountryLevel, count);
			NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_CountryLevel, intent);
		}
		else if (ni.type == (int)ELevelType.ELT_OldClassDungeon)
		{
			// 雇佣之战通关
			NGlobal.MTask.DoTask(ActivityType.AT_OldClassDungeon, count);
			NIntent ii = new NIntent();
			ii.Push("count", count);
			NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_OldClassDungeon, ii);
		}
		
		// Event tasks count for every level type, before one deferred task broadcast is requested
		// and chapter progress is reported.
		NGlobal.MTask.DoTask(ActivityType.AT_Event, count, levelId);
		
		BroadTask();

		ReportChapterData(levelId);
	}

	public void ReportChapterData(int levelId)
	{
		NMapInfo ni = NGlobal.MapInfoList[levelId];
		// Only ELT_Normal, ELT_Actor and ELT_Boos maps report chapter progress; any other type
		// returns here.
		EAchievement type = EAchievement.None;

		if (ni.type == (int)ELevelType.ELT_Normal)
		{
			type = EAchievement.NormalChapter;
		}
		else if (ni.type == (int)ELevelType.ELT_Actor)
		{
			type = EAchievement.EliteChapter;
		}
		else if (ni.type == (int)ELevelType.ELT_Boos)
		{
			type = EAchievement.EliteChapter;
		}
		else
		{
			NDebug.Log("no Achievement");
			return;
		}
			
		// A chapter counts only once its last map is cleared: a middle map of chapter 3 reports
		// 2*100/12 ≈ 16.7, its last map 3*100/12 = 25.
		int curChapter = ni.chapter - 1;
		NMapInfo lastMapInfo = NGlobal.MapInfoList.GetLastMapByChapter((LevelType)ni.type,ni.chapter);
		if (ni.ID == lastMapInfo.ID)
		{
			curChapter = ni.chapter;
		}
		NManagerGameCenter.Instance.AddAchievementById(type, curChapter * 100d / 12d);
	}

	public void CompleteTask(int taskId)
	{
		NGlobal.MTask.CompleteTask(taskId);
		BroadTask();
	}
	
	public void AddSkillPoint(int count)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_SupplierSP, count);
		NIntent intent = new NIntent();
		intent.Push("count", count);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_SupplierSP, intent);
		BroadTask();
	}
	
	public void CallCard(int cardId)
	{
		NForestRoot.Broadcast("_cardPoint");
		NGlobal.MTask.DoTask(ActivityType.AT_Draw, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_Draw);
		NGlobal.MTask.DoTask(ActivityType.AT_CollectCardCount, 1, cardId);
		BroadTask();

		// Uses the count of quality-10 cards, e.g. 5 cards give 25 toward WhiteCard20 and 50
		// toward WhiteCard10.
		int white = NGlobal.MGame.CardInfoPackage.GetQualityCardCount(10);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.WhiteCard20, white * 100d / 20d);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.WhiteCard10, white * 100d / 10d);
	}
	
	public void CardLevelUp(int count = 1)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_HeroUpgrad, count);
		BroadTask();
		// 6 cards from GetLevelCardCount(50) give 50 toward Level50Card12 and 100 toward
		// Level50Card6.
		int level50 = NGlobal.MGame.CardInfoPackage.GetLevelCardCount(50);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.Level50Card12, level50 * 100d / 12d);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.Level50Card6, level50 * 100d / 6d);
	}
	
	public void CardStarUp(int starCount)
	{
		// The new star count goes to the task as its extra argument; the achievements use
		// GetStarCardCount(4).
		NGlobal.MTask.DoTask(ActivityType.AT_CardMaxStarCount, 1, starCount);
		BroadTask();
		int star4 = NGlobal.MGame.CardInfoPackage.GetStarCardCount(4);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.Stars4Card12, star4 * 100d / 12d);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.Stars4Card6, star4 * 100d / 6d);
	}
	
	public void CardQualityUp(int quality)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_Upgrad, 1);
		NGlobal.MTask.DoTask(ActivityType.AT_QualityCardCount, 1, quality);
		NGlobal.MTask.DoTask(ActivityType.AT_MaxQualityCardCount, 1);
		BroadTask();
		int purple = NGlobal.MGame.CardInfoPackage.GetQualityCardCount(40);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.PurpleCard12, purple * 100d / 12d);
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.PurpleCard6, purple * 100d / 6d);
	}
	
	public void Lotto(int count)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_LottoCount, count);
		NIntent intent = new NIntent();
		intent.Push("count", count);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_LottoCount, intent);
		BroadTask();
	}
	
	public void CompetitionLevel()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_Competition, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_Competition);
		NGlobal.MGame.CeremonyPackage.DoCeremony(ActivityType.AT_Competition, 1);
		BroadTask();
	}
	
	public void APVPLevel()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_APVP, 1);
		BroadTask();
	}
	
	public void CloisterOver()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_Cloister, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_Cloister);
	}

	// 觉醒与加点
	public void TalentAdvanceAndAddPoint(int count = 1)
	{
		NGlobal.MTask.DoTask(ActivityType.AT_TalentAdvanceAndAddPoint, count);
		BroadTask();
	}
	
	public void StarJungling()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_StarJungle, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_StarJungle);
		BroadTask();
	}
	
	public void SendMercenary()
	{
		BroadTask();
	}
	
	public void BroadTaskPoint()
	{
		BroadTask();
	}
	
	public void GodRoadSkipLevel(int count)
	{
		// Skipped levels count as country-level tasks, without the behavior update CompleteLevel
		// makes for country levels.
		NGlobal.MTask.DoTask(ActivityType.AT_CountryLevel, count);
		BroadTask();
	}

	private void PataLevel(int levelId, bool success)
	{
		// Every attempt counts toward the tower task; on success progress is current layer plus
		// one out of 80, e.g. curLayer 39 gives 40*100/80 = 50.
		NGlobal.MTask.DoTask(ActivityType.AT_Tower, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_Tower);
		if (success)
		{
			int curLevelCount = NGlobal.MGame.PataPackage.curLayer + 1;
			NManagerGameCenter.Instance.AddAchievementById(EAchievement.PataLevel, curLevelCount * 100d / 80d);
		}
	}

	public void PataSkipLevel()
	{
		NGlobal.MTask.DoTask(ActivityType.AT_Tower, 1);
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_Tower);
		BroadTask();
	}

	public void PataMaxLayer()
	{
		NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_SoulPataMaxLayer);
	}

	public void PracticeLevel(int levelId, int count = 1)
	{
		NDebug.Log(ELogFilter.Tim, "PracticeLevel ...");
		NMapInfo ni = NGlobal.MapInfoList[levelId];
		// Chapters 3 and 4 count as star challenges; other chapters count as hero-awaken dungeons
		// and also update behavior.
		if (ni.chapter == 4 || ni.chapter == 3) 
		{
			NGlobal.MTask.DoTask(ActivityType.AT_StarChallenge, count);
		}
		else
		{
			NGlobal.MTask.DoTask(ActivityType.AT_HeroAwakenDungeon, count);
			NIntent intent = new NIntent();
			intent.Push("count", count);
			NGlobal.MGame.BehaviorPackage.UpdateBehavior((int)ActivityType.AT_HeroAwakenDungeon, intent);
		}
		BroadTask();
	}

	//加入工会
	public void JoinGuild()
	{
		// Joining a guild reports the achievement at 100 percent in one call.
		NManagerGameCenter.Instance.AddAchievementById(EAchievement.JoinGuild, 100);
	}

	public void UseItem()
	{
		BroadTask();
	}
	
	private void BroadTask()
	{
		// StartCoroutine runs CrontabTask up to its first yield at once, so m_taskMark is already
		// true when this returns and later calls in the same frame start nothing.
		if (false == m_taskMark)
		{
			StartCoroutine(CrontabTask());
		}
	}
	
	IEnumerator CrontabTask()
	{
		// Waiting one frame lets all task updates of this frame land before the one broadcast; the
		// flag is cleared first so later calls can schedule another.
		m_taskMark = true;
		yield return null;
		m_taskMark = false;
		NForestRoot.Broadcast("_taskPoint");
	}
}
