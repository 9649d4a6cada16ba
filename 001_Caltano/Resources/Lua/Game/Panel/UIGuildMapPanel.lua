-- Game.Panel.UIGuildMapPanel: the guild war's map: each fort's name from the map-point table, the armies at
-- their forts; a tapped fort that a road joins to the player's own sends the army there (GuildBattleMoveArmy),
-- any other shows a tip; the war's move events move the markers and show the player's army's fort. The
-- ranking button shows the scores.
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
end

function UIGuildMapPanel:OnStart()
    self.script:RegisterEvent("_guildBattlePlayerMove", function(move)
        local root = self:FortRoot()
        root:RefreshAllBusInfo()
        self.script:Push("LastMove", move.UserInfo.NickName .. " " .. move.FromPointId .. ">" .. move.EndPointId)
        local mine = root:GetMyBus():GetBusInfo()
        self.script:Push("MyFort", mine:IsMoving() and mine:GetEndFortId() or mine:GetFortId())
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

function UIGuildMapPanel:OnRanking()
    NViewContainerBase.Instance:OverLayerView("UIGuildFightScorePanel", nil)
end

return UIGuildMapPanel
