/*
 * Shows one way of getting an item and acts on a click. A positive id from the row data is a map
 * level: DrawCell fills its chapter, name, boss quality and icon, decides from the player's
 * progress whether it is open and what count to show, and stores levelId, leveltype and isClick.
 * Any other id shows a shortcut label chosen by its value. ClickGotoWay relies on those stored
 * fields, so the cell must be drawn before a click. An open level opens the level map, a locked
 * one shows a tip, and a shortcut goes through GetGotoShop.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using com.norbelio.common.proto.client;

public class NWayTableCell : NTableCell 
{
	public NTreeRoot treeRoot;
	public UILabel m_levelSection;
	public UILabel m_levelName;
	public UILabel m_levelCount;
	public UITexture m_levelIcon;
	public UISprite m_bossQuality;
	public UILabel m_gotoShopLabel;
	public GameObject[] m_isShowGoto; // 0:homeHero,1:xiaoXing
	private int levelId;
	private int leveltype = -1;
	/// <summary>
	/// DrawCell sets this; it is true only for a positive level the player may enter, and
	/// ClickGotoWay reads it.
	/// </summary>
	private bool isClick;

	/// <summary>
	/// When the field is not set, the root is found once by searching the parent objects and then
	/// cached in treeRoot.
	/// </summary>
	protected NTreeRoot TreeRoot
	{
		get
		{
			if( treeRoot == null)
			{
				treeRoot = NGUITools.FindInParents<NTreeRoot>(gameObject);
			}
			return treeRoot;
		}
	}

	public override void DrawCell (int index, object data)
	{
		levelId = Convert.ToInt32(data);
		if(levelId > 0){
			m_isShowGoto[0].SetActive(true);
			m_isShowGoto[1].SetActive(false);
			m_gotoShopLabel.gameObject.SetActive(false);
			NMapInfo mapInfo = NGlobal.MapInfoList[levelId];
			// A missing map entry returns early, leaving the labels, icon and isClick as the
			// previous draw left them.
			if(mapInfo == null) {
				NDebug.LogError(ELogFilter.Tim , "LevelId : {0}, levelInfo == null" , levelId);
				return;
			}
			
			m_bossQuality.spriteName = NManagerGame.LittleQualityNameByInt(mapInfo.bossQuality);
			m_levelSection.text = NManagerGame.GetChapterName(mapInfo.chapter , 100);
			m_levelName.text = mapInfo.Name;
			
			// Since it starts at -1, curLevelId can match a positive levelId only after a branch
			// below sets it.
			int curLevelId = -1;
			LevelData levelData = null;
			bool isShowCount = false;
			
			leveltype = mapInfo.type;
			// An elite level shows its count when the player has data for it.
			if( leveltype.Equals((int)com.norbelio.common.proto.client.LevelType.ELITE_LEVEL))
			{
				levelData = NGlobal.MGame.LevelElitePackage.GetLevelData(levelId);
				if(levelData != null)
				{
					isShowCount = true;
				}
				else
				{
					// 玩家没有该地图 ， 判断他是否 打了最后一个关卡
					int lastLevelId = NGlobal.MapInfoList.GetLastByType(com.norbelio.common.proto.client.LevelType.COMMON_LEVEL).ID;
					LevelData lastLevelData = NGlobal.MGame.LevelInfoPackage.GetLevelData(lastLevelId);
					// If the player has data for the last common level, every elite level is
					// shown, and setting curLevelId to levelId sends it to the full-count branch
					// below.
					if(lastLevelData != null)
					{
						isShowCount = true;
						curLevelId = levelId;
					}
					else
					{
						// Otherwise only the current elite level is shown, and only when its
						// chapter comes before the chapter of the current common level.
						NMapInfo selelctLevelId = NGlobal.MapInfoList[levelId];
						int commonCurLevel = NGlobal.MGame.LevelInfoPackage.GetCurLevelId();
						NMapInfo lastCommonLevelInfo = NGlobal.MapInfoList[commonCurLevel];
						curLevelId = NGlobal.MGame.LevelElitePackage.GetCurLevelId();
						if(selelctLevelId.chapter < lastCommonLevelInfo.chapter && levelId == curLevelId)
						{
							isShowCount = true;
						}
					}
				}
			}
			else
			{
				// Every non-elite type lands here and is shown when it has been played or is the
				// current level.
				levelData = NGlobal.MGame.LevelInfoPackage.GetLevelData(levelId);
				curLevelId = NGlobal.MGame.LevelInfoPackage.GetCurLevelId();
				if(levelData != null || levelId == curLevelId)
				{
					isShowCount = true;
				}
			}
			
			// Levels that are not shown get the locked text and cannot be clicked.
			if(!isShowCount) 
			{
				isClick = false;
				m_levelCount.text = NManagerLanguage.TextByKeyAndValue(234);
			}
			else if(levelData != null)
			{
				isClick = true;
				if( leveltype.Equals((int)com.norbelio.common.proto.client.LevelType.ELITE_LEVEL))
				{
					int dailyCount = 0;
					dailyCount = levelData.DailyCount;
					// Remaining free runs: 3 daily free runs with 1 used gives "2/3".
					int countNum = (mapInfo.dailyFreeCount -dailyCount);
					m_levelCount.text = string.Format("{0}/{1}",countNum,mapInfo.dailyFreeCount);
				}
				else
				{
					m_levelCount.text = string.Empty;
				}
			}
			else if(curLevelId == levelId) 
			{
				isClick = true;
				if( leveltype.Equals((int)com.norbelio.common.proto.client.LevelType.ELITE_LEVEL))
				{
					// An elite level reached without level data shows a fixed "3/3" rather than a
					// value read from dailyFreeCount.
					m_levelCount.text = string.Format("3/3");
				}
				else
				{
					m_levelCount.text = string.Empty;
				}
			}
			else
			{
				isClick = false;
				m_levelCount.text = NManagerLanguage.TextByKeyAndValue(234);
			}
			
			// A resource name that contains a 't' anywhere has its first character dropped and the
			// rest loaded as a stuff icon, so "t1001" loads "1001"; any other name loads as a
			// level icon.
			if( mapInfo.LevelRes.Contains("t") )
			{
				string iconString = mapInfo.LevelRes.Remove(0,1) ; 
				m_levelIcon.mainTexture = NManagerGame.LoadStuffIcon(iconString);
			}
			else
			{
				m_levelIcon.mainTexture = NManagerGame.LoadLevelIcon(mapInfo.LevelRes);
			}
		}
		else{
			// Ids of 0 or less switch to shortcut mode: the level widgets give way to the shortcut
			// widgets, and the cell can never be clicked as a level.
			m_isShowGoto[0].SetActive(false);
			m_isShowGoto[1].SetActive(true);
			isClick = false;
			m_gotoShopLabel.gameObject.SetActive(true);
			// Each id from -1 to -15, plus -99 and -100, has its own label text; any other id, 0
			// included, gets a single space.
			if(levelId.Equals(-1)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(475);
			}else if(levelId.Equals(-2)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(476);
			}else if(levelId.Equals(-3)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(477);
			}else if(levelId.Equals(-4)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(478);
			}else if(levelId.Equals(-5)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(479);
			}else if(levelId.Equals(-6)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(480);
			}else if(levelId.Equals(-7)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(481);
			}else if(levelId.Equals(-8)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(482);
			}else if(levelId.Equals(-9)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue(483);
			}else if(levelId.Equals(-10)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canApvpShop_get");
			}else if(levelId.Equals(-11)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canGuildLevel_get");
			}else if(levelId.Equals(-12)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canHeroShop_get");
			}else if(levelId.Equals(-13)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canWeaponLotto_get");
			}else if(levelId.Equals(-14)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canWeaponLotto_gotoChange_get");
			}else if(levelId.Equals(-15)){
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("canGuildWarShop_get");
			}
			else if(levelId.Equals(-99))
			{
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("please_look_forward");
			}
			else if(levelId.Equals(-100))
			{
				m_gotoShopLabel.text = NManagerLanguage.TextByKeyAndValue("please_look_wait");
			}
			else
			{
				m_gotoShopLabel.text = " ";
			}
		}
	}

	public void ClickGotoWay()
	{
		// Only a drawn, open level reaches here. It sets the selected level type, and for elite,
		// common and nightmare levels the PVE power type, before the level map replaces the
		// current view.
		if(isClick && levelId > 0){
			NGlobal.MGame.SelectLevelType = (com.norbelio.common.proto.client.LevelType)leveltype;
            if (leveltype == (int)com.norbelio.common.proto.client.LevelType.ELITE_LEVEL 
                || leveltype == (int)com.norbelio.common.proto.client.LevelType.COMMON_LEVEL)
            {
                NGlobal.MGame.SelectPowerType = MultiplyingPowerType.MPT_PVE;
            }
            else if (leveltype == (int)com.norbelio.common.proto.client.LevelType.NIGHTMARE_LEVEL)
            {
                NGlobal.MGame.SelectPowerType = MultiplyingPowerType.MPT_PVE;
            }
			NIntent intent = new NIntent();
			// The intent carries the level id and type so the level map opens on that level.
			intent.Push("PreLevelId",levelId);
			intent.Push("PreLevelType",(LevelType)leveltype);
			intent.Push("PreLevelTrace",true);
			intent.Push("PDirect",string.Empty);
			NContainerLobby.Instance.ReplaceView("UILevelMap",intent);
			// _saveItemId is the item id that NWayTableData pushes in InitData, so ComposeItemId
			// ends up holding the item whose way was followed.
			NGlobal.MGame.ComposeItemId = TreeRoot.Value<int>("_saveItemId");
		}else if(!isClick && levelId > 0 ){
			string tips = NManagerLanguage.TextByKeyAndValue(235);
			NContainerLobby.Instance.OpenTips(tips);
		}else{
			GetGotoShop(levelId);
		}
	}

	/// <summary>
	/// Maps a shortcut id to a shop or feature. Most cases open it only when its function is
	/// unlocked and otherwise show a tip with that case's key. Case -3 does nothing, and ids with
	/// no case, such as -11 or 0, also do nothing.
	/// </summary>
	private void GetGotoShop(int levelId)
	{
		bool isGoto = false;
		switch(levelId){
		case -1:
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Arena);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.ARENA);
			}else{
				NContainerLobby.Instance.OpenTips(120020);
			}
			break;
		case -2:
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.SupperRoad);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.ROAD);
			}else{
				NContainerLobby.Instance.OpenTips(120021);
			}
			break;
		case -3:
            
			break;
		case -4:
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.ComingLevel);
			if(isGoto){
				NContainerLobby.Instance.OpenBecomeMap(true);
			}else{
				NContainerLobby.Instance.OpenTips(120004);
			}
			break;
		case -5:
			// Case -5 skips the unlock check and always calls SkipToFunction.
			LuaScriptMgr.Instance.CallLuaFunction("SkipToFunction",HomeHeroGotoWay.HHGW_LEVEL_PERSON);
			break;
		case -6:
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Pata);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.PATA);
			}else{
				NContainerLobby.Instance.OpenTips(120023);
			}
			break;
		case -7:
			// Case -7 checks the same ComingLevel function as -4 but opens a shop panel.
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.ComingLevel);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.TAMOPO);
			}else{
				NContainerLobby.Instance.OpenTips(120022);
			}
			break;
		case -8:
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Coister);
			if(isGoto){
				NContainerLobby.Instance.GotoCloisterMap();
			}else{
				NContainerLobby.Instance.OpenTips (120016);
			}
			break;
		case -9:
            //导到vip购买界面
            if (IsShowVipPanel())
            {
                LuaScriptMgr.Instance.CallLuaFunction("SkipToFunction", HomeHeroGotoWay.HHGW_SHOP_MASS, 3);
            }else{
                string tips = NManagerLanguage.TextByKeyAndValue(120019);
                NContainerLobby.Instance.OpenTips(tips);
            }

			break;
		case -10:
			//导到行动力商店
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.APVP);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.ATHLETICSCOIN);
			}else{
				NContainerLobby.Instance.OpenTips(120025);
			}
			break;
		case -12:
			//导到幽灵石商店
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.GhostStoneShop);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenShopPanel",MysteriousShopType.HERO_SHOP);
			}else{
				NContainerLobby.Instance.OpenTips(120028);
			}
			break;
		case -13:
			//导到抽武将界面
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.WeaponLotto);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenLottoGame",ConsortiaType.ConsortiaType_Weapon);
			}else{
				NContainerLobby.Instance.OpenTips(120026);
			}
			break;
		case -14:
			//导到武器交换界面
			isGoto = NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.WeaponLotto);
			if(isGoto){
				LuaScriptMgr.Instance.CallLuaFunction("OpenExchangeOfAwakeTicketPanel",1);
			}else{
				NContainerLobby.Instance.OpenTips(120027);
			}
			break;
		case -15:
			//导到公会战幽灵石商店
			if(NGlobal.MGame.playerInfo.GuildId > 0){
				// The guild's level comes with its page: until that is loaded, the check waits for it.
				if(NGlobal.MGame.GuildPackage.MyGuildInfo == null){
					// Once the page has loaded, the callback re-enters with the same id; the break
					// stops this first pass from checking without guild info.
					NRequest.CallGuildPage(() => GetGotoShop(levelId));
					break;
				}
				// Function 48 is checked against the guild's own data rather than the global
				// function list.
				isGoto = NGlobal.MGame.GuildPackage.IsOpenByFunctionId(48);
				if(isGoto){
					LuaScriptMgr.Instance.CallLuaFunction("OpenExchangeOfAwakeTicketPanel",2);
				}else{
					NContainerLobby.Instance.OpenTips(120031);
				}
			}else{
				NContainerLobby.Instance.OpenTips(335);
			}
			break;
		}
	}

    /**
     * 是否打开vip界面
    */
    private bool IsShowVipPanel() {
        // Returns false when the player's VIP level has no record for this function or the record
        // is still locked.
        NSysVipFunction sysVipFunction = NGlobal.VipFunctionList.VipFunction(NGlobal.MGame.Vip.VipLevel, (int)RENRELOR.SysViPFunctionProto.VIPFT_SHOP_ARTIFACT);
        if (sysVipFunction == null || sysVipFunction.UnLock == false) {
            return false;
        }
        
        return true;
    }
}
