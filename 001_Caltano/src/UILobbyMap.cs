/*
 * Drives the lobby map view. On open it reads red-dot, visibility and double-reward flags from the
 * global game data and hands each one to Push under a string key. It then calls the Lua
 * LobbyMap_OpenPanel function and starts two server requests for the gift-pack buttons. The
 * package-push reply runs through RibbonPanel, which decides whether the pack popup opens by
 * itself; the hero-pack reply is sent out with a broadcast instead. The remaining public methods
 * are click handlers that open other views through the lobby container or Lua functions, and some
 * of them also log an analytics event.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

// 处理大厅地图表现
public class UILobbyMap : NViewBase
{
	// 右下角切换按钮
	public GameObject gridVerticallyObj;
    
    /// <summary>
    /// 初始化
    /// </summary>
	protected override void Awake()
	{
        base.Awake();
		// The Lua path is the configured Lua root plus ".Panel.UILobbyMap"; the class is loaded
		// when this component wakes, not on each OpenPanel.
		string path = string.Format("{0}.Panel.UILobbyMap", NConstValue.LuaPath);
		LuaScriptMgr.Instance.LoadLuaClass(path);
	}
	
    /// <summary>
    /// 打开面板初始化数据
    /// </summary>
    /// <param name="data"></param>
    public override void OpenPanel(NIntent data)
	{
		base.OpenPanel(data);
        // _isShowVip_v is reset to false here, but SetVerticallyGrid at the end of OpenPanel
        // pushes it again from the VIP comparison, so the later value is the one left standing.
        Push("_isShowSignIn_V", false);
        Push("_isShowGrowthPlan_V", false);
        Push("_isShowVip_v", false);


		// 板块点
		Push("_lottoPoint", null); // 占卜屋
		Push("_dailyCheckPoint", null); // 日常关卡
		Push("_trialCheckPoint", null); // 试炼关卡
		Push("_becomePoint", null); // 成长关卡
        Push("_mailPoint", NGlobal.MGame.MailPackage.sync_isNewMail); // 信箱
        Push("_competitionPonit", NGlobal.MGame.sync_isNewCompetition); // 竞技场
        Push("_apvpPonit", NGlobal.MGame.APvpPackage.IsAttackedAPVP); // 无限乱斗
        Push("_demonTowerPoint", NGlobal.MGame.PataPackage.DemonTowerDot); // 镇妖塔
        Push("_runePoint", NGlobal.MGame.RunePackage.HasOperateRuneSlot()); // 符文
        Push("_growthFoundsIsPoint", NGlobal.MGame.ActivityPackage.GetFoundsBtnPointByLobby()); // 投资计划提醒
        Push("_growthFoundsIsShow", NGlobal.MGame.ActivityPackage.GetFoundsBtnShow()); // 投资计划显示
        Push("_firstPurchaseIsShow", NGlobal.MGame.ActivityPackage.IsFirstPurchaseIsShow); // 首冲活动
        Push("_addUpPurchaseIsShow", NGlobal.MGame.ActivityPackage.IsAddUpPurchaseIsShow); // 累冲活动
        // True when RewardVipDaily does not equal the current VIP level. For example, 2 against 3
        // gives true (the dot is pushed), while 3 against 3 gives false.
        Push("_vipWelfarePoint", !NGlobal.MGame.RewardVipDaily.Equals(NGlobal.MGame.Vip . VipLevel)); // Vip福利
        Push("_vipShopShow", NGlobal.MGame.VipShopPackage . isSyncShow); // VIP商店显示状态
        Push("_isShowEventBtn", true); // 限时活动神话来临按钮

		// 签到活动
		int actId = 1;
		Push("_isShowSignInBtn", actId);


        // 限时活动
        NDataActivityPackage activityPackage = NGlobal.MGame.ActivityPackage;
        bool _isShowBtn = activityPackage.IsOpenOperLimitTimeActivity();
        bool _isShowEventPoint = activityPackage.GetIsLimitTimePoint(0);
        Push("_isShowBtn", _isShowBtn);
        Push("_isLimitTimePoint", _isShowEventPoint);

        // 第N限时活动
        bool _isShowBtn2 = activityPackage.IsOpenOperLimitTimeActivity2();
        bool _isShowEventPoint2 = activityPackage.GetIsLimitTimePoint2(0);
        Push("_isShowBtn2", _isShowBtn2);
        Push("_isLimitTimePoint2", _isShowEventPoint2);
        // _limitTime2ActorId is pushed only while the second limited-time activity is open; when
        // it is closed this key is not touched at all.
        if (activityPackage.IsOpenOperLimitTimeActivity2())
        {
            Push("_limitTime2ActorId", activityPackage.GetActorIdByOperLimitTime2());
        }

        // 竞技场
		int _pveDouble = 0;
		// The arena slot uses the double value of the PVE level type alone.
		_pveDouble = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType((int)me.LevelType.PVE);
        Push("_pveDouble", _pveDouble);
        
        // 日常，成长，锻造
		_pveDouble = 0;
        // Keeps the largest double value over the level types from DAILY up to, but not including,
        // PVE. For example, values 1, 2, 1 give 2. Because the running maximum starts at 0, zero
        // or negative values leave it at 0.
        for (int i = (int)me.LevelType.DAILY; i < (int)me.LevelType.PVE; i++)
        {
        	int tmpDouble = NGlobal.MGame.ActivityPackage.GetDoubleValueByLevelType(i);
        	if (_pveDouble < tmpDouble)
        	{
        		_pveDouble = tmpDouble;
        	}
        }
        Push("_trialDouble", _pveDouble);
        Push("SpecialBecome", null);

		// Every flag above has been pushed before this Lua call; previous_function, the ribbon
		// requests and the grid setup come only after it returns.
		LuaScriptMgr.Instance.CallLuaFunction("LobbyMap_OpenPanel", data);

        Push("previous_function", null);

        // 右下角神佑信息列表
        RequestShowPackagePush();

        // 请求英雄神佑礼包
        OnLobbyHeroPackageReq();

        // 初始化常用入口
        SetVerticallyGrid();
	}

    /// <summary>
    /// 设置常用入口，按照条件置灰
    /// </summary>
    private void SetVerticallyGrid()
    {
        // _isShowVip_v and _isShowStorageBoxBtn both become true when RewardVipDaily equals
        // VipLevel, while _vipWelfareObj gets the opposite. _vipWelfareObj is therefore always the
        // negation of the other two.
        bool isShowBtn = false;

        Push("_isShowVip_v", NGlobal.MGame.RewardVipDaily.Equals(NGlobal.MGame.Vip . VipLevel));

        Push("_vipWelfareObj", !NGlobal.MGame.RewardVipDaily.Equals(NGlobal.MGame.Vip . VipLevel));
        // A push happens here only when the sign-in function is closed; when it is open, nothing
        // is pushed for that key.
        bool isOpenSignIn = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.SignIn);
        if (!isOpenSignIn)
        {
            Push("_isShowSignIn_V", false);
        }
        
        if (NGlobal.MGame.RewardVipDaily.Equals(NGlobal.MGame.Vip . VipLevel))
        {
            isShowBtn = true;
        }

        Push("_isShowStorageBoxBtn", isShowBtn);
    }
    
	/// <summary>
	/// 点击右下角切换按钮
	/// </summary>
	public void OnGridVerticallyBtnClick()
	{
		// Flips the grid between shown and hidden; freshGrid is pushed after either branch.
		if (!gridVerticallyObj.activeSelf)
		{
			gridVerticallyObj . SetActive (true);
            

		}
		else
		{
			gridVerticallyObj . SetActive (false);
		}
        Push("freshGrid", null);
	}

    /// <summary>
    /// 大厅，展示英雄神佑礼包请求
    /// </summary>
    private void OnLobbyHeroPackageReq()
    {
        // On reply the response is stored in the ribbon package before the Lua timer call and the
        // broadcast, so both see the new data. The grid is then hidden, even if the player opened
        // it while waiting.
        NRequest.ShowHeroPackageReq((ShowHeroPackageResponse response) => {
            NDataRibbonPackage ribbonPackage = NGlobal.MGame.RibbonPackage;
            ribbonPackage . SetShowHeroPackageResponse(response);
            LuaScriptMgr.Instance.CallLuaFunction("ShowHeroRibbonBtnTime");
            NForestRoot.Broadcast ("_isHeroRibbonShow", ribbonPackage . IsHeroRibbonActive());
            gridVerticallyObj . SetActive (false);
        });
    }

    /// <summary>
    /// 打开英雄神佑礼包，请求英雄神佑礼包数据
    /// </summary>
    public void OnClickOpenRibbonPanel()
    {
        // When the HERO_PUSH client config state is true, no request is sent and the click does
        // nothing.
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.HERO_PUSH))
        {
            NRequest.ShowPackagePushReq((ShowPackagePushResponse response) => {

                NDataRibbonPackage ribbonPackage = NGlobal.MGame.RibbonPackage;
                NGlobal.MGame.RibbonPackage.SetData(response);
                LuaScriptMgr.Instance.CallLuaFunction("ShowBtnTime");
                // SetData runs first, so CurTypeIndex is read from the new response; it must index
                // inside superValuePercent.
                Push("_setRibbonIcon", ribbonPackage.superValuePercent[ribbonPackage.CurTypeIndex]);
                LuaScriptMgr.Instance.CallLuaFunction("OpenShowPackagePush");
                
                // The counter goes up on each click, so after any click RibbonPanel no longer
                // takes its first-time auto-open branch.
                ribbonPackage.openIndex++;
            });
        }
    }

    /// <summary>
    /// 请求右下角神佑信息列表
    /// </summary>

    public void RequestShowPackagePush()
    {
        // Same HERO_PUSH guard as the click handler: while that state is true, the list is never
        // requested and RibbonPanel never runs.
        if (!NGlobal.MGame.ClientConfigState(ClientConfigType.HERO_PUSH))
        {
            NRequest.ShowPackagePushReq((ShowPackagePushResponse response) => {

                NGlobal.MGame.RibbonPackage.SetData(response);
                RibbonPanel();
            });
        }
    }


    /// <summary>
    /// _isRibbonShow and _isChargeShow are pushed as opposites. While the ribbon is active, the
    /// first reply with openIndex 0 opens the popup and raises openIndex to 1. Later replies open
    /// it only when GetIsOpenByRange returns true.
    /// </summary>
    private void RibbonPanel()
    {
        NDataRibbonPackage ribbonPackage = NGlobal.MGame.RibbonPackage;
        // 神佑礼包按钮
        Push("_isRibbonShow", ribbonPackage.IsRibbonActive());

        // 充值中心
        Push("_isChargeShow", !ribbonPackage.IsRibbonActive());

        Push("EventBackToHomePage", null);

        if (ribbonPackage.IsRibbonActive())
        {
            LuaScriptMgr.Instance.CallLuaFunction("ShowBtnTime");
            Push("_setRibbonIcon", ribbonPackage.superValuePercent[ribbonPackage.CurTypeIndex]);
            if (ribbonPackage.openIndex == 0)
            {
                LuaScriptMgr.Instance.CallLuaFunction("OpenShowPackagePush");
                ribbonPackage.openIndex++;
            }else
            {
                if(NGlobal.MGame. GetIsOpenByRange())
                {
                    LuaScriptMgr.Instance.CallLuaFunction("OpenShowPackagePush");
                }

            }
        }
    }

    /// <summary>
    /// 打开英雄神佑礼包
    /// </summary>
    public void OpenHeroRibbonPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenHeroRibbon");
    }

    #region -> 大厅map点击响应事件

    /// <summary>
    /// 进入关卡地图
    /// </summary>
    public void OpenLevelMap()
    {
        NContainerLobby.Instance.OpenLevelMap();
        NManagerAnalytics.Instance.OpenEvent("LevelMap");
    }

    /// <summary>
    /// 点击邮件
    /// </summary>

    public void OpenUIMail()
    {
        NRequest.ShowMailReq();
        NManagerAnalytics.Instance.OpenEvent("Mail");

    }

    /// <summary>
    /// 打开符文界面
    /// </summary>
    public void OpenRunePanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenMainRunePanel");
    }

    /// <summary>
    /// 打开金秋之路
    /// </summary>
    public void OpenGodRoad()
    {
        NContainerLobby.Instance.OpenGodRoad();
        NManagerAnalytics.Instance.OpenEvent("GoldRoad");
    }

    /// <summary>
    /// 打开扭蛋机
    /// </summary>
    public void OpenLottoGame()
    {
        // The lotto type is set before ReplaceView, so it is already in place when the new view is
        // opened.
        NGlobal.MGame.LottoPackage.LottoType = LottoType.GOLD;
        NViewContainerBase.Instance.ReplaceView("UILottoGame");
        NManagerAnalytics.Instance.OpenEvent("Lotto");
    }

    /// <summary>
    /// 打开pvp
    /// </summary>
    public void OpenPVPPanel()
    {
        NRequest.RequestAttackPlayerTeam(false);
        NManagerAnalytics.Instance.OpenEvent("pvp");
    }

    /// <summary>
    /// 打开联机模式
    /// </summary>
    public void OpenOnLine()
    {
        NToLuaInterface.OpenOnLine(false);
    }
    /// <summary>
    /// 打开充值
    /// </summary>
    public void OpenRecharge()
    {
       LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanel");
    }
    /// <summary>
    /// 打开vip4特权
    /// </summary>
    public void OpenVipPrivileges()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenVipPanelByLobby");
    }
    /// <summary>
    /// 打开成长
    /// </summary>
    public void OpenBecome()
    {
        NContainerLobby.Instance.OpenBecomeMap(false);
        NManagerAnalytics.Instance.OpenEvent("Become");
    }
    /// <summary>
    /// 打开试炼
    /// </summary>
    public void OpenTrial()
    {
        NContainerLobby.Instance.ReplaceView("UITrial");
        NManagerAnalytics.Instance.OpenEvent("Trial");
    }

    /// <summary>
    /// 打开竞技场
    /// </summary>
    public void OpenUIRankingList()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenRankPanel", 1);
        NManagerAnalytics.Instance.OpenEvent("Rank");
    }

    /// <summary>
    /// 打开商店
    /// </summary>
    public void OpenUIShop()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel", 1);
        NManagerAnalytics.Instance.OpenEvent("Shop");
    }

    /// <summary>
    /// 打开VIP商店
    /// </summary>
    public void OpenUIVipShop()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel", 5);
        NManagerAnalytics.Instance.OpenEvent("Vip_shop");
    }

    /// <summary>
    /// 打开主活动
    /// </summary>
    public void OpenMainActivityPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenMainActivityPanel");
        NManagerAnalytics.Instance.OpenEvent("MainActivity");
    }
    
    /// <summary>
    /// 打开首冲活动
    /// </summary>
    public void OpenFirstPurchasesPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenFirstPurchases");
    }

    /// <summary>
    /// 打开累充活动
    /// </summary>
    public void OpenAddUpPurchasesGetHeroPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenAddUpPurchasesGetHero");
        NManagerAnalytics.Instance.OpenEvent("AddUpPurchases");
    }

    /// <summary>
    /// 打开神话来临界面
    /// </summary>
    public void OpenTimerGetSupperHeroPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenTimerGetSupperHero");
    }

    /// <summary>
    /// 打开第二个神话来临界面
    /// </summary>
    public void OpenTimerGetSupperHeroPanel2()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenTimerGetSupperHero2");
    }

    /// <summary>
    /// 打开投资计划面板
    /// </summary>
    public void OpenUIGrowingFundsPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenUIGrowingFundsPanel");
    }

    /// <summary>
    /// 打开VIP福利
    /// </summary>
    public void OpenVipWelfarePanel()
    {
        // The Lua welfare panel opens only from the request's callback, after the VIP request
        // completes.
        NRequest.RequestVipPanel(delegate()
        {
            LuaScriptMgr.Instance.CallLuaFunction("OpenVipWelfarePanel", false);
        });
    }

    /// <summary>
    /// 打开每日签到
    /// </summary>
    public void OpenSignInPanel()
    {
        // Both the view switch and the analytics event run inside the request's callback.
        NRequest.RequestSyncRankingAwards(3, delegate()
        {
            NContainerLobby.Instance.ReplaceView("UISignIn");
            NManagerAnalytics.Instance.OpenEvent("Sign");
        });
    }

    /// <summary>
    /// 打开释魔塔
    /// </summary>
    public void OpenPataPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenDemonTowerPanel");
        NManagerAnalytics.Instance.OpenEvent("Pata");
    }

    /// <summary>
    /// 打开闭关
    /// </summary>
    public void OpenCloisterPanel()
    {
        NContainerLobby.Instance.OpenCloisterMap();
    }

    /// <summary>
    /// 挂机
    /// </summary>
    public void OpenAutoJungling()
    {
        NContainerLobby.Instance.OpenJunglingMap();
    }

    /// <summary>
    /// 打开公会
    /// </summary>
    public void OpenGuildPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenGuildPanel");
        NManagerAnalytics.Instance.OpenEvent("Guild");
    }

    /// <summary>
    /// 打开无尽乱斗
    /// </summary>
    public void OpenLuaAPvpPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenAPvpPanel");
    }

    /// <summary>
    /// 打开神话降临
    /// </summary>
    public void OpenCodeplexPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenCodeplexPanel");
    }

    /// <summary>
    /// 打开许愿井
    /// </summary>
    public void OpenWishingWellPanel()
    {
        LuaScriptMgr.Instance.CallLuaFunction("OpenWishingWellPanel");
    }
    
    /// <summary>
    /// 临时活动页面
    /// </summary>
    public void TempEvent()
    {
        NContainerLobby.Instance.OpenTips(98);
    }

    /// <summary>
    /// 帮助和反馈
    /// </summary>
    public void OpenHelpAndSupport()
    {
        NGlobal.ShowFAQs();
    }


    public void OnKp_AllMamber()
    {
    }
    #endregion
}
