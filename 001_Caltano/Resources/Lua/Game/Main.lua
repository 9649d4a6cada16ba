-- Game.Main: the global functions C# calls on the way from login to the lobby.

-- A new login: the chat's lines of the earlier login go, as CleanWhenSwitchAccount empties the C# lists.
function GameInit()
    if NDataChatPackage ~= nil then
        NDataChatPackage.Rooms = {}
        NDataChatPackage.WarRooms = {}
    end
end

function ReLoadResource()
end

-- True would swallow the reply; the C# error handling decides, but for a lack of diamonds (ErrorCode
-- RMB_NOT_ENOUGH), which the top-up dialog answers.
-- The game's codes that NNetErrorImpl leaves to its unknown error: each shows its own text (error_code_N).
local errorTexts = { [1] = true, [10] = true, [17] = true, [27] = true, [60] = true, [346] = true,
    [347] = true, [350] = true, [357] = true, [361] = true, [370] = true, [388] = true, [753] = true, [800] = true,
    [801] = true, [802] = true, [804] = true, [805] = true, [853] = true, [854] = true, [1155] = true, [110120] = true, [110121] = true,
    [61] = true, [62] = true, [63] = true, [349] = true, [409] = true, [505] = true }

function RpcError(code, name, netType)
    if code == 2 and NContainerLobby.Instance ~= nil then
        NContainerLobby.Instance:RmbLack()
        return true
    end
    if errorTexts[code] then
        NViewContainerBase.StopWait()
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("error_code_" .. code))
        return true
    end
    return false
end

-- The container is destroyed (a scene change) with its panels: none of them stays open.
function OnDestroy()
    OpenLuaPanels = {}
end

function LobbyMap_OpenPanel(data)
end

function ShowBtnTime()
end

function ShowHeroRibbonBtnTime()
end

-- The blessing packs (the ribbon package's push).
function OpenShowPackagePush()
    NContainerLobby.Instance:OverLayerView("UIRibbonPanel", nil)
end

function CheckBriefChat(topViewName, introOpen)
end

-- Shops: the tab is the shop's page (ShopPageType: 1 the normal shop, 2 the ladder's, 5 the VIP shop; the
-- ways' MysteriousShopType are pages too).
function OpenShopPanel(tab)
    NToLuaInterface.RequestShowShop(tab)
end

-- The shops refresh at 9:00, 12:00, 18:00 and 21:00; the next of these, by the device clock.
function ShopRefreshTime(pageType)
    local hour = tonumber(os.date("%H"))
    for _, h in ipairs({ 9, 12, 18, 21 }) do
        if hour < h then
            return string.format("%02d:00", h)
        end
    end
    return "09:00"
end

-- Gold of one diamond exchange, given the exchanges already made today and the player's level.
function GoldChangeFormula(count, level)
    return 1000 + 100 * level + 200 * count
end

-- The lobby map's demon tower button, and the lobby after a tower fight: the tower's panel.
function OpenDemonTowerPanel()
    NContainerLobby.Instance:ReplaceView("UILuaPata", nil)
end

-- The lobby map's guild button: the guild's page for a member, else the guild list.
function OpenGuildPanel()
    if NGlobal.MGame.playerInfo.GuildId > 0 then
        NContainerLobby.Instance:OverLayerView("UILuaMainGuildMember", nil)
    else
        NContainerLobby.Instance:OverLayerView("UIGuildList", nil)
    end
end

-- The settings' language button: the language list.
function OpenChangeLanguage()
    NViewContainerBase.Instance:OverLayerView("UILuaChangeLanguage", nil)
end

-- The back key goes back a view (or closes the message box) unless a lobby request is on its way;
-- on the home page, with no message box, it is left to the channel (exit).
function CanKeyBackPanel(netSending, messageOpen, topViewName)
    if netSending then
        return false
    end
    return messageOpen or topViewName ~= "PHomePage"
end

-- Heroes: the stones a hero needs in total to reach a star (1: none, 2: 10, 3: 30, 4: 60, ...).
function Game_StarUpStone(star)
    return (star - 1) * star / 2 * 10
end

-- Heroes: the gold of the step to a star.
function Game_StarUpGold(star)
    return star * 100
end

-- Heroes: the gold a summon from stones costs, by the hero's star.
function Game_StarByHero(star)
    return star * 500
end

-- Heroes: a growth attribute at a star.
function Call_Growth(actorId, property, star)
    return property * star
end

-- VIP: the lobby's VIP button opens the VIP panel.
function OpenVipPanelByLobby()
    NContainerLobby.Instance:OverLayerView("UILuaVIPPanel", nil)
end

-- Recharge: the VIP panel, with its products.
function OpenVipPanel()
    NContainerLobby.Instance:OverLayerView("UILuaVIPPanel", nil)
end

-- A reach-level task's go link: the level map.
function Goto_TaskReachLevel(levelId, levelType)
    NContainerLobby.Instance:OpenLevelMap()
end

-- The rankings open on the given ranking type.
function OpenRankPanel(rankType)
    local intent = NIntent.New()
    intent:Push("_rankType", rankType)
    NContainerLobby.Instance:ReplaceView("UILuaRankingList", intent)
end
-- The open Lua panels by name, for the buttons of Game.Widget.PanelButton and the chat's callbacks.
OpenLuaPanels = OpenLuaPanels or {}
-- The wishing well.
function OpenWishingWellPanel()
    NContainerLobby.Instance:OverLayerView("UILuaWishingWell", nil)
end


-- The events and activities panel.
function OpenMainActivityPanel()
    NContainerLobby.Instance:ReplaceView("UIAllActivityPanel", nil)
end

-- Currencies by CommonAwardType: RMB 1, GOLD 2, CAT_GOLD 123, CAT_RMB 124, CAT_CONTESTSTONE 125.
local currencyNames = { [1] = "Diamonds", [2] = "Gold", [123] = "Gold", [124] = "Diamonds", [125] = "Arena Stones" }

function GetCurrencyNameByType(awardType)
    return currencyNames[awardType] or ""
end

-- The currencies' icons are sprites of the atlas (NManagerGame.SetAwardIcon); there is no texture.
function GetCurrencyIconByType(awardType)
    return nil
end

-- A list of awards (AwardType, AwardCount) as one line of text, for the panels that show rewards.
function AwardListText(items)
    local text = ""
    for i = 0, items.Count - 1 do
        local item = items[i]
        if text ~= "" then
            text = text .. ", "
        end
        text = text .. NManagerLanguage.TextByKeyAndValue("award_type_" .. item.AwardType) .. " x" .. item.AwardCount
    end
    return text
end

-- The VIP welfare, once the gift packs' state is synced.
function OpenVipWelfarePanel(isRefresh)
    NContainerLobby.Instance:OverLayerView("UILuaVipWelfare", nil)
end

-- The arena: its page is asked for, then its panel opens.
function OpenAPvpPanel()
    NToLuaInterface.RequestOpenAPvpPanel(function()
        NContainerLobby.Instance:ReplaceView("UILuaAPVPPanel", nil)
    end)
end

-- Back in the lobby after an arena fight: the arena's profit panel (the result, the rank before and after).
function OpenAPVPProfit(data)
    NContainerLobby.Instance:ReplaceView("UILuaAPVPProfit", data)
end

-- The growth plan.
function OpenUIGrowingFundsPanel()
    NContainerLobby.Instance:ReplaceView("UIGrowingFundsPanel", nil)
end


-- Back in the lobby from the guild boss's level: the guild's page.
function OpenGuildPVEPanelByGuildPanel()
    NContainerLobby.Instance:OverLayerView("UILuaMainGuildMember", nil)
end

-- How many of a reward or cost the player holds: gold (CommonAwardType GOLD 2, CAT_GOLD 123), or an
-- item's count.
function GetRewardItemCurrentCount(info)
    if info.AwardType == 2 or info.AwardType == 123 then
        return NGlobal.MGame.playerInfo.Gold
    end
    return NGlobal.MGame.StuffInfoPackage:ItemCount(info.AwardId)
end

-- The runes of the heroes.
function OpenMainRunePanel()
    NContainerLobby.Instance:ReplaceView("UILuaMainRune", nil)
end

-- The lobby map's hero ribbon packs.
function OpenHeroRibbon()
    NContainerLobby.Instance:OverLayerView("UIHeroRibbonPanel", nil)
end

-- The day of a period that started at startTime (server seconds): 1 on its first day.
function GetTodayIsFirstFewDays(startTime)
    return math.floor((NGlobal.MGame:ServerTime() - startTime) / 86400) + 1
end

-- The time a countdown label (NUICommonCountdown) counts to, by its system name (server seconds):
-- the limited-time activity's end, the ceremony's end.
function GetCountdownTime(systemName, params)
    if systemName == "LimitActivity" then
        local infos = NGlobal.MGame.ActivityPackage:GetOperLimitTimeActivityInfo()
        if infos.Count > 0 then
            return infos[0].EndTime
        end
    elseif systemName == "Ceremony" then
        return NGlobal.MGame.CeremonyPackage.CeremonyLastTime
    end
    return 0
end

-- The first-purchase offer.
function OpenFirstPurchases()
    NContainerLobby.Instance:OverLayerView("UIFirstPurchases", nil)
end

-- A way to get a weapon's materials, and the weapon panel's exchange button: the ticket exchange of the
-- type (ItemExchangeType AwakeTicket 1, GuildBattleExchange 2).
function OpenExchangeOfAwakeTicketPanel(type)
    local intent = NIntent.Create()
    intent:Push("ExchangeType", type)
    NContainerLobby.Instance:OverLayerView("UILuaExchangeOfAwakeTicketPanel", intent)
end

-- A bag rune's appraisal (NEventShowCheckupRune) and the rune panel's appraisal button: the appraisal of
-- the rune kind (0, 1, 2 for qualities 20, 30, 40).
function OpenCheckupRunePanel(runeType)
    local intent = NIntent.Create()
    intent:Push("RuneType", runeType)
    NContainerLobby.Instance:OverLayerView("UIRuneCheckup", intent)
end

-- The task go buttons (NTask*.GotoTask): each opens its function's panel.
function GotoAPVP()
    OpenAPvpPanel()
end

function GotoAnyCardLevelUp()
    NContainerLobby.Instance:ReplaceView("UICardPackage", nil)
end

function GotoAnyCardQualityUp()
    NContainerLobby.Instance:ReplaceView("UICardPackage", nil)
end

function Goto_TaskCardQuality(sysActivityId)
    NContainerLobby.Instance:ReplaceView("UICardPackage", nil)
end

function GotoLifeLong()
    OpenVipPanel()
end

function GotoTalent()
    NContainerLobby.Instance:ReplaceView("UILuaTalent", nil)
end

function Goto_TaskPata(sysActivityId)
    OpenDemonTowerPanel()
end

function Goto_TaskSociety(sysActivityId)
    OpenGuildPanel()
end

function Goto_TaskTwiceLevelId(levelId, levelType)
    NContainerLobby.Instance:OpenLevelMap()
end

-- The ladder's rank awards.
function OpenCompetitionRankAwardsPanel()
    NContainerLobby.Instance:OverLayerView("UICompetitionRankAwards", nil)
end

-- The limited-time activities of the lobby map: the hero activity, its second set, the myth activity.
function OpenTimerGetSupperHero()
    NContainerLobby.Instance:OverLayerView("UITimerGetHero", nil)
end

function OpenTimerGetSupperHero2()
    NContainerLobby.Instance:OverLayerView("UITimerGetHero2", nil)
end

function OpenCodeplexPanel()
    NContainerLobby.Instance:OverLayerView("UILuaCodeplexPanel", nil)
end

-- The rewards of a step or rank reward of an activity (its CommonItems: AwardType, StuffItemCount) as one line.
function RewardsText(owner)
    local text = ""
    for i = 0, owner.RewardsCount - 1 do
        local item = owner:GetRewards(i)
        if text ~= "" then
            text = text .. ", "
        end
        text = text .. NManagerLanguage.TextByKeyAndValue("award_type_" .. item.AwardType) .. " x" .. item.StuffItemCount
    end
    return text
end

-- A limited-time activity's panel (UITimerGetHero, UITimerGetHero2): the player's score and real-time rank,
-- two step rewards and two rank rewards.
function ShowLimitActivity(script, info, steps, ranks)
    script:Push("_score", NManagerLanguage.TextByKeyAndValue("limit_activity_score", info.MyScore))
    script:Push("_rank", NManagerLanguage.TextByKeyAndValue("rank_my", info.MyRanking))
    for i = 0, 1 do
        local text = ""
        if i < steps.Count then
            text = NManagerLanguage.TextByKeyAndValue("limit_activity_step", steps[i].Target, RewardsText(steps[i]))
        end
        script:Push("_step" .. i, text)
        text = ""
        if i < ranks.Count then
            text = NManagerLanguage.TextByKeyAndValue("limit_activity_rank", ranks[i].RankMin, ranks[i].RankMax, RewardsText(ranks[i]))
        end
        script:Push("_rankReward" .. i, text)
    end
end

-- The lotto of a way's link (ConsortiaType_Weapon 0: the weapon lotto, LottoType LottoTypeWeapon 16).
function OpenLottoGame(consortiaType)
    NGlobal.MGame.LottoPackage.LottoType = 16
    NContainerLobby.Instance:ReplaceView("UILottoGame", nil)
end

-- No award type has a model of its own.
function GetModelNameByType(awardType)
    return ""
end

-- The accumulated top-up offer.
function OpenAddUpPurchasesGetHero()
    NContainerLobby.Instance:OverLayerView("UIAddUpPutchaseGetHero", nil)
end

-- The task panel's go buttons of the auto jungling and cloister tasks: their panels.
function GotoAutoJunging()
    NContainerLobby.Instance:OpenJunglingMap()
end

function GotoCloister()
    NContainerLobby.Instance:GotoCloisterMap()
end

-- The ways panel's look button (UIGetHeroWay): the info of a hero not collected yet.
function OpenUnGainHeroInfoPanel(actorId)
    local intent = NIntent.Create()
    intent:Push("ActorId", actorId)
    NContainerLobby.Instance:OverLayerView("UIUnGainHeroInfo", intent)
end

-- A way to get a hero or an item (NWayTableCell): HomeHeroGotoWay HHGW_LEVEL_PERSON (0) opens the level
-- map, HHGW_SHOP_MASS (1) the shop of the given tab.
function SkipToFunction(way, tab)
    if way == 0 then
        NContainerLobby.Instance:OpenLevelMap()
    else
        OpenShopPanel(tab)
    end
end
