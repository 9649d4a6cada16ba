/*
 * Shows one level's details and turns the player's taps into play, mop-up and purchase requests.
 * UpdateLevelInfo runs when the panel opens and again on each "_UpdataLevelUp" event. It reads the
 * level id from the intent, pushes display values, and caches the map info, level data, energy
 * cost, daily count and remaining runs. The click handlers read those cached fields, so
 * UpdateLevelInfo must have run first. Each handler checks its gates (VIP unlock, sweep items,
 * energy, remaining runs) before it calls NRequest.
 */
using UnityEngine;
using com.norbelio.common.proto.client;
 
public class UILevelInfo : NViewBase
{
	public UIButton m_buyButton;
	public NEventLevelPlayCount m_levelPlayCount;
	
	int m_levelID;
	NMapInfo m_mapInfo;
	/// <summary>
	/// Energy cost of a single run, copied from m_mapInfo.heartReq; the multi-run mop-up handlers
	/// multiply it by the run count.
	/// </summary>
	int heartCount;
	int curMaxSynHeart;
	LevelData level_data;
	int dailyCount;
	/// <summary>
	/// Runs left for this level. By default it is dailyFreeCount minus dailyCount (free 3, used 1
	/// gives 2), but practice and nightmare levels replace it below.
	/// </summary>
	int m_mopupCount;
	
	protected override void Awake ()
	{
		base.Awake ();
		// A mop-up's or a bought try's new level data (NRequest's "_UpdataLevelUp").
		forestTree.AddListener ("_UpdataLevelUp", delegate(string key, object data) { UpdateLevelInfo ((NIntent)data); });
	}
	
	public override void OpenPanel (NIntent data)
	{
		base.OpenPanel (data);
		
		UpdateLevelInfo (data);
	}
	
	public void UpdateLevelInfo (NIntent data)
	{
		string s = data.Value<string>("LevelInfoId");
		// TryParse sets m_levelID to 0 when the string is null or not a number, and the map lookup
		// below then uses id 0.
		int.TryParse(s, out m_levelID);
		NGlobal.MGame.SelectLevelID = m_levelID;	
		
		m_mapInfo = NGlobal.MapInfoList[m_levelID];
		
		Push("_heardReq",m_mapInfo.heartReq);	
		heartCount = m_mapInfo.heartReq;
		Push("_levelDesc", m_mapInfo.Description);
		Push("_levelId", m_levelID);
		
		level_data = data.Value<LevelData>("NetLevelData");
		// Star count and boss type are packed into one number, stars * 10 + BossType. For example,
		// 3 stars with boss type 2 gives 32. It splits back cleanly only while BossType stays
		// below 10.
		int star_value = level_data == null ? 0 : level_data.Star;
		// 自定义 , 为了 UI 显示,把副本的属性也同时传递给界面
		star_value *= 10;
		star_value += (int)(NGlobal.MapInfoList[m_levelID].BossType);

		Push("_levelStarNum", star_value);
		// The plain star count is pushed separately for widgets that need it unpacked.
		Push("_levelStarNum2", level_data == null ? 0 : level_data.Star);
		
		m_levelPlayCount.SetDailyCountLabel (m_levelID, level_data);
		
		if (level_data != null) {
			dailyCount = level_data.DailyCount;
		} else {
			dailyCount = 0;
		}
		
		// When dailyCount is above dailyFreeCount this goes negative, and a negative count keeps
		// the buy button hidden below.
		m_mopupCount = m_mapInfo.dailyFreeCount - dailyCount;
		if(NGlobal .MGame .SelectLevelType  == LevelType.LevelTypePractice){
			// Practice levels use a count that is tracked per chapter instead of this level's
			// daily count.
			m_mopupCount = NGlobal.MGame.GetPracticeLeftCount(m_mapInfo.chapter);
		}
		else if(NGlobal.MGame .SelectLevelType  == LevelType.LevelTypeLevelNightmare){
			
			int nightmare_total_times = NGlobal.SysConfig.GetIntConfigValue( "level_limit_times_nightmare" );
			// Nightmare runs come from a configured total minus the package-wide
			// NightmareDailyCount, so every nightmare level shows the same shared remainder.
			int remain_nightmare_times = nightmare_total_times  -  NGlobal.MGame.LevelNightmarePackage.NightmareDailyCount;
			
			m_mopupCount = remain_nightmare_times;
		}
		
		// The buy button appears only for elite levels, and only when exactly zero runs remain.
		if (NGlobal .MGame .SelectLevelType  != LevelType.LevelTypeElite) {
			m_buyButton.gameObject.SetActive (false);
		} else {
			if (m_mopupCount.Equals (0)) {
				m_buyButton.gameObject.SetActive (true);
			} else {
				m_buyButton.gameObject.SetActive (false);
			}
		}
		
		Push ("_mopupCount", m_mopupCount);
		
		int sdCount = NGlobal.MGame .StuffInfoPackage .SDCount ();
		Push ("_sdCount", sdCount);
	}
	
	public void EnterSelectPerson ()
	{	
		// On demon and practice levels, a level with 3 stars and no runs left shows tip 236 and
		// returns before the energy check.
		if (NGlobal .MGame .SelectLevelType  == LevelType.LevelTypeDemon 
			|| NGlobal .MGame .SelectLevelType  == LevelType.LevelTypePractice) {
			if (NGlobal .MGame .LevelInfoPackage .IsLevel3Star (m_levelID)
				&& m_mopupCount == 0) {
				NContainerLobby.Instance.OpenTips (236);
				return;							
			}	
		}
			
		
		// Team selection is requested only after CheckHeart accepts the stage's energy cost;
		// offline PvE, demon, practice and become each use their own team slot, and online play always
		// uses the co-op slot.
		NContainerLobby.Instance.CheckHeart (heartCount, delegate() {
		    if (!NGlobal.MGame.IsOnline) {
                if (NGlobal.MGame.IsPve ()) {
                    if (NGlobal.MGame.SelectLevelType != LevelType.LevelTypeElite) {
                        NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPve, false);
                    } else {
                        // Offline elite play is blocked by comparing the raw dailyCount with
                        // dailyFreeCount, not by m_mopupCount.
                        if (dailyCount >= m_mapInfo.dailyFreeCount) {
                            string notice = NManagerLanguage.TextByKeyAndValue (236);
                            NContainerLobby.Instance.OpenTips (notice);
                        } else {
                            NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPve, false);
                        }
                    }
                } else if (NGlobal.MGame.SelectLevelType.Equals (LevelType.LevelTypeDemon)) {
                    NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexDemon, false);
                } else if (NGlobal.MGame.SelectLevelType.Equals (LevelType.LevelTypePractice)) {
                    if (m_mapInfo.chapter.Equals (1)) {
                        NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPractice1, false);
                    } else if (m_mapInfo.chapter.Equals (2)) {
                        NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPractice2, false);
                    } else if (m_mapInfo.chapter.Equals(3)) {
                        NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPractice3, false);
                    } else if (m_mapInfo.chapter.Equals(4)) {
                        NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexPractice4, false);
                    }
                } else if (NGlobal.MGame.SelectLevelType.Equals (LevelType.LT_BECOME)) {
                    NRequest.RequestPlayerTeam (PlayerTeamIndex.PTIndex_ChangeFive, false);
                }
            } else {
                NRequest.RequestPlayerTeam (PlayerTeamIndex.PlayerTeamIndexCoopPve, true);
            }
		});
	}
	
	
	/// <summary>
	/// A single mop-up needs the SweepOne VIP unlock, at least one sweep item and enough energy.
	/// Demon and practice levels also need runs left, elite levels need dailyCount below the free
	/// count, and other types go straight to the request.
	/// </summary>
	public void ClickMopUpOneTime ()
	{
		NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)NVipFunctionId.SweepOne);
		if(vipFunction == null || vipFunction.UnLock == false){
			string msg = NManagerLanguage.TextByKeyAndValue(524, NGlobal.VipFunctionList.VipFunctionUnLock((int)NVipFunctionId.SweepOne));
			NViewContainerBase.Instance.OpenTips(msg);
			return;
		}
		
		// "_sdCount" is read back from the value UpdateLevelInfo pushed, so it is the count as of
		// the last refresh.
		int sdCount = treeRoot.Value<int>("_sdCount");
		
		curMaxSynHeart = NGlobal.MGame .syncHeart .Heart;
		if (sdCount >= 1) {
			// Having exactly heartCount energy is enough; only a strictly larger cost opens the
			// energy purchase.
			if (heartCount > curMaxSynHeart) {
				NContainerLobby.Instance.OnBuyNoHeart ();
			} else {
				if (NGlobal .MGame .SelectLevelType  == LevelType.LevelTypeDemon 
					|| NGlobal .MGame .SelectLevelType  == LevelType.LevelTypePractice) {
					
					if (m_mopupCount == 0) {
						NContainerLobby.Instance.OpenTips (236);
					} else {
						NRequest.LevelMopUp (m_levelID, 1);
					}
				} else if (NGlobal .MGame .SelectLevelType  != LevelType.LevelTypeElite) {
					NRequest.LevelMopUp (m_levelID, 1);
				} else {
					
					if (dailyCount >= m_mapInfo.dailyFreeCount) {
						string notice = NManagerLanguage.TextByKeyAndValue (236);
						NContainerLobby.Instance.OpenTips (notice);
					} else {
						NRequest.LevelMopUp (m_levelID, 1);
					}

				}
			}
		} else {
			NViewContainerBase.Instance.OpenTips(2106);
		}
	}
	
	/// <summary>
	/// The run count here is m_mopupCount, not a fixed number. For example, heartCount 6 and 3 runs
	/// left need 3 sweep items and 18 energy. With 0 runs left both checks pass trivially, and the
	/// type branches decide the outcome.
	/// </summary>
	public void ClickMopUpThreeTimes ()
	{
		NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)NVipFunctionId.SweepCustom);
		if(vipFunction == null || vipFunction.UnLock == false){
			string msg = NManagerLanguage.TextByKeyAndValue(524, NGlobal.VipFunctionList.VipFunctionUnLock((int)NVipFunctionId.SweepCustom));
			NViewContainerBase.Instance.OpenTips(msg);
			return;
		}
				
		int sdCount = treeRoot.Value<int>("_sdCount");
		
		curMaxSynHeart = NGlobal .MGame .syncHeart .Heart;
		if (sdCount >= m_mopupCount) {
			int needHeartCount = heartCount * m_mopupCount;
			if (curMaxSynHeart >= needHeartCount) {
				if (NGlobal .MGame .SelectLevelType  == LevelType.LevelTypeDemon 
					|| NGlobal .MGame .SelectLevelType  == LevelType.LevelTypePractice) {
					if (m_mopupCount == 0) {
						NContainerLobby.Instance.OpenTips (236);
					} else {
						NRequest.LevelMopUp (m_levelID, m_mopupCount);
					}
				} else {
					
					// Every type other than demon and practice, ordinary included, is gated here
					// by dailyCount against dailyFreeCount.
					if (dailyCount >= m_mapInfo.dailyFreeCount) {
						string notice = NManagerLanguage.TextByKeyAndValue (236);
						NContainerLobby.Instance.OpenTips (notice);
					} else {
						NRequest.LevelMopUp (m_levelID, m_mopupCount);
					}

				}
			} else {
				NContainerLobby.Instance.OnBuyNoHeart ();
			}
		} else {
			NViewContainerBase.Instance.OpenTips(2106);
		}
	}
	
	/// <summary>
	/// Ten sweeps are checked only for the SweepCustom unlock, 10 items and ten times the energy
	/// cost; no level type or daily count check applies.
	/// </summary>
	public void ClickMopUpTenTimes ()
	{
		NSysVipFunction vipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)NVipFunctionId.SweepCustom);
		if(vipFunction == null || vipFunction.UnLock == false){
			string msg = NManagerLanguage.TextByKeyAndValue(524, NGlobal.VipFunctionList.VipFunctionUnLock((int)NVipFunctionId.SweepCustom));
			NViewContainerBase.Instance.OpenTips(msg);
			return;
		}
				
		int sdCount = treeRoot.Value<int>("_sdCount");
		
		curMaxSynHeart = NGlobal .MGame .syncHeart .Heart;
		if (sdCount >= 10) {
			int needHeartCount = heartCount * 10;
			if (curMaxSynHeart >= needHeartCount) {
				NRequest.LevelMopUp (m_levelID, 10);
			} else {
				NContainerLobby.Instance.OnBuyNoHeart ();
			}
		} else {
			NViewContainerBase.Instance.OpenTips(2106);
		}
	}
	
	/// <summary>
	/// Tip 237 appears when the runs left already reach the free count. Otherwise only elite levels
	/// forward the purchase, passing DailyBuyCount (0 without level data), and other types do
	/// nothing.
	/// </summary>
	public void BuyDailyCount ()
	{
		if (m_mopupCount >= m_mapInfo.dailyFreeCount) {
			string notice = NManagerLanguage.TextByKeyAndValue (237);
			NContainerLobby.Instance.OpenTips (notice);
		} else {
			if (NGlobal .MGame .SelectLevelType  == LevelType.LevelTypeElite) {
				if (level_data == null) {
					NContainerLobby.Instance.OnBuyDailyCount (0, m_levelID);	
				} else {
					NContainerLobby.Instance.OnBuyDailyCount (level_data.DailyBuyCount, m_levelID);
				}
			}
		}
	}
	
	/// <summary>
	/// Courage can be bought only while it is below its maximum; otherwise tip 248 is shown.
	/// </summary>
	public void OnBuyCourage_Btn ()
	{
		SyncCouragePoint point = NGlobal.MGame.syncCourage;
		if (point.CouragePoint < point.MaxCourage) {
			NContainerLobby.Instance.OnBuyCouragePoint ();
		} else {
			NContainerLobby.Instance.OpenTips (NManagerLanguage.TextByKeyAndValue (248));
		}
	}
	
}
