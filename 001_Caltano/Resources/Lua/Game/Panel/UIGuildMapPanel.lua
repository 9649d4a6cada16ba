-- Game.Panel.UIGuildMapPanel: the guild war's map: each fort's name from the map-point table, the armies at
-- their forts; a tapped fort that a road joins to the player's own sends the army there (GuildBattleMoveArmy),
-- any other shows a tip; the war's move events move the markers and show the player's army's fort. The war's
-- top panel (UIGuildFightScorePanel: the time left, a fight's bonuses) opens with the map. The ranking button
-- shows the scores on the top panel, the fort button the fort panel (UILuaGuildBattleFortInfo); the speed-up
-- button spends the war's speed-up item (config guild_speed_up_item) on the army's march. Each change of the
-- guild scores asks the server whether the war has ended; when it has, the scores are fetched and the
-- result shown. The news button shows the guilds' scores of the war's report (GetGuildBattleReport); the war's
-- report after the end opens the result panel (UIGuildResult). The war's chat: a line typed goes to the guild's
-- room or the battle room, as the player taps; each room's last line shows (an empty line gets a tip).
local UIGuildMapPanel = {}

function UIGuildMapPanel:FortRoot()
    return self.script:GetComponent(NUIGuildMap.GetClassType()):GetFortRootScript()
end

function UIGuildMapPanel:OpenPanel(data)
    OpenLuaPanels.UIGuildMapPanel = self
    local root = self:FortRoot()
    root:SetAllFortClientInfo()
    for i = 1, 3 do
        self.script:Push("FortName" .. i, root:GetFortItemById(i):GetFortInfo().Name)
    end
    root:RefreshAllBusInfo()
    self.script:Push("MyFort", root:GetMyBus():GetBusInfo():GetFortId())
    NViewContainerBase.Instance:OverLayerView("UIGuildFightScorePanel", nil)
    self:ShowLines()
end

function UIGuildMapPanel:ShowLines()
    self.script:Push("GuildChat", NDataChatPackage.LastWarLine(NDataChatPackage.WAR_GUILD))
    self.script:Push("BattleChat", NDataChatPackage.LastWarLine(NDataChatPackage.WAR_BATTLE))
end

function UIGuildMapPanel:SendChat(room)
    local line = self.script:Value("_loginName")
    if line == nil or line == "" then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("chat_empty"))
        return
    end
    NGlobal.MGame.ManagerLeanCloud:SendTextMsgToGuildBattleRoom(line, room)
end

function UIGuildMapPanel:OnGuildChat()
    self:SendChat(NDataChatPackage.WAR_GUILD)
end

function UIGuildMapPanel:OnBattleChat()
    self:SendChat(NDataChatPackage.WAR_BATTLE)
end

function UIGuildMapPanel:MyFortId()
    local mine = self:FortRoot():GetMyBus():GetBusInfo()
    return mine:IsMoving() and mine:GetEndFortId() or mine:GetFortId()
end

function UIGuildMapPanel:OnStart()
    self.script:RegisterEvent("_guildBattlePlayerMove", function(move)
        self:FortRoot():RefreshAllBusInfo()
        self.script:Push("LastMove", move.UserInfo.NickName .. " " .. move.FromPointId .. ">" .. move.EndPointId)
        self.script:Push("MyFort", self:MyFortId())
    end)
    self.script:RegisterEvent("_guildbBattlePlayerInpoint", function(position)
        self:FortRoot():RefreshAllBusInfo()
        self.script:Push("MyFort", self:MyFortId())
    end)
    self.script:RegisterEvent("_guildBattleGuildScoreChange", function()
        local guilds = NGlobal.MGame.FightGuildPackage
        if self.finished then
            local winner = guilds.SelfScore >= guilds.EnemyGuildScore and guilds.SelfGuildName or guilds.EnemyGuildName
            self.script:Push("Result", NManagerLanguage.TextByKeyAndValue("guild_war_result", winner, guilds.SelfScore, guilds.EnemyGuildScore))
        else
            guilds:RequestGuildBattleEnd()
        end
    end)
    self.script:RegisterEvent("_guildBattleFinishReport", function(report)
        NViewContainerBase.Instance:OverLayerView("UIGuildResult", nil)
    end)
    self.script:RegisterEvent("_guildBattleFinish", function(finish)
        self.finished = true
        NContainerGuildFight.Instance:GetGuildBattleCurrentEvent()
    end)
end

function UIGuildMapPanel:MoveTo(fortId)
    local root = self:FortRoot()
    local bus = root:GetMyBus()
    local info = bus:GetBusInfo()
    if info:IsMoving() or not NGlobal.SysGuildRoadList:IsOnTheSameRoad(info:GetFortId(), fortId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_war_no_road"))
        return
    end
    bus:MoveTo(root:GetFortItemById(fortId), 0)
end

function UIGuildMapPanel:OnFort1()
    self:MoveTo(1)
end

function UIGuildMapPanel:OnFort2()
    self:MoveTo(2)
end

function UIGuildMapPanel:OnFort3()
    self:MoveTo(3)
end

function UIGuildMapPanel:OnFortInfo()
    NViewContainerBase.Instance:OverLayerView("UILuaGuildBattleFortInfo", nil)
end

function UIGuildMapPanel:OnSpeedUp()
    local item = NGlobal.SysGuildBattleConfigList:GetValueBykey("guild_speed_up_item")
    if not self:FortRoot():GetMyBus():GetBusInfo():IsMoving() then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_war_not_marching"))
    elseif NGlobal.MGame.StuffInfoPackage:ItemCount(item) < 1 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
    else
        NGlobal.MGame.FightPlayerPackage:RequestGuildBattleUseSpeedUpItem(item)
    end
end

function UIGuildMapPanel:OnNews()
    local war = NGlobal.MGame.GuildPackage.GuildWarPackage
    war:GuildWarViewNewsRequest(function()
        if war.IsReport then
            local mine, theirs = war.MyGuildReport, war.EmemyGuildReport
            self.script:Push("News", NManagerLanguage.TextByKeyAndValue("guild_war_news", mine.GuildName, mine.GuildScore, theirs.GuildScore, theirs.GuildName))
        end
    end)
end

function UIGuildMapPanel:OnRanking()
    OpenLuaPanels.UIGuildFightScorePanel:ShowRanking()
end

return UIGuildMapPanel
