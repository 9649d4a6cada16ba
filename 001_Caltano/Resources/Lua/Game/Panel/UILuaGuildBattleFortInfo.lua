-- Game.Panel.UILuaGuildBattleFortInfo: the guild war's fort where the player's army stands: its name, the
-- occupier, the player's army garrisoned there; the army garrisons the fort (GuildBattleArrange) or is
-- recalled to the field (GuildBattleRecall), the guild is called to it (GuildBattleRequestSupport), and the
-- armies of another player at the fort are shown (GetGuildBattleOneUserAllInfo). The fort's full info
-- (GuildBattleGetOnePointFullInfo) lists the armies garrisoned there; the army fights the other guild's
-- (GuildBattleFight) and the fight's result is shown.
local UILuaGuildBattleFortInfo = {}

local function Tip(key, ...)
    NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(key, ...))
end

function UILuaGuildBattleFortInfo:Fort()
    return OpenLuaPanels.UIGuildMapPanel:MyFortId()
end

function UILuaGuildBattleFortInfo:FortName(fort)
    return OpenLuaPanels.UIGuildMapPanel:FortRoot():GetFortItemById(fort):GetFortInfo().Name
end

-- The player's army garrisoned at the fort, nil when none is.
function UILuaGuildBattleFortInfo:GarrisonArmy(fort)
    local players = NGlobal.MGame.FightPlayerPackage
    local armies = players:GetSelfArmyInfo()
    for i = 0, armies.Count - 1 do
        local army = armies:get_Item(i)
        if players:GetGuildBattleArmyState(army) == 6 and army.PointId == fort then
            return army
        end
    end
    return nil
end

function UILuaGuildBattleFortInfo:Show()
    local fort = self:Fort()
    self.script:Push("FortName", self:FortName(fort))
    self.script:Push("Occupant", NGlobal.MGame.BattlePointPackage:GetPointInfoById(fort).OccupyUserName)
    local army = self:GarrisonArmy(fort)
    self.script:Push("Garrison", army ~= nil and NManagerLanguage.TextByKeyAndValue("guild_war_army", army.Number, army.CurrentFightNum) or "")
    local lines = {}
    local garrisons = NGlobal.MGame.BattlePointPackage:GetPointInfoById(fort).GarrisonInfo
    for i = 0, garrisons.GarrisonInfoCount - 1 do
        local garrison = garrisons:GetGarrisonInfo(i)
        table.insert(lines, NManagerLanguage.TextByKeyAndValue("guild_war_garrison", garrison.UserInfo.NickName, garrison.ArmyId))
    end
    self.script:Push("Garrisons", table.concat(lines, ", "))
end

function UILuaGuildBattleFortInfo:OpenPanel(data)
    OpenLuaPanels.UILuaGuildBattleFortInfo = self
    self:Show()
    NGlobal.MGame.BattlePointPackage:GuildBattleGetOnePointFullInfoReq(self:Fort(), function()
        self:Show()
    end)
end

-- The player's first army that can move, else the tip and nil.
function UILuaGuildBattleFortInfo:AttackableArmy()
    local players = NGlobal.MGame.FightPlayerPackage
    if not players:IsSelfHaveAttackableArmy() then
        Tip("guild_war_no_army")
        return nil
    end
    return players:GetSelfAttackableArmyInfo():get_Item(0)
end

function UILuaGuildBattleFortInfo:OnArrange()
    local army = self:AttackableArmy()
    if army == nil then
        return
    end
    NGlobal.MGame.FightPlayerPackage:RequestGuildBattleArrange(self:Fort(), army.Number, function()
        self:Show()
    end)
end

function UILuaGuildBattleFortInfo:OnRecall()
    local fort = self:Fort()
    local army = self:GarrisonArmy(fort)
    if army == nil then
        Tip("guild_war_no_garrison")
        return
    end
    NGlobal.MGame.FightPlayerPackage:RequestGuildBattleRecall(fort, army.Number, function()
        self:Show()
    end)
end

function UILuaGuildBattleFortInfo:OnSupport()
    local fort = self:Fort()
    NGlobal.MGame.BattlePointPackage:RequestGuildBattleRequestSupport(fort, function()
        Tip("guild_war_support_sent", self:FortName(fort))
    end)
end

-- The first other player whose army stands at (or marches to) the fort.
function UILuaGuildBattleFortInfo:OnPlayer()
    local fort = self:Fort()
    local players = NGlobal.MGame.FightPlayerPackage
    for _, position in ipairs(players:GetPlayersPositions()) do
        local at = position.State == 2 and position.MoveInfo.EndPointId or position.PointId
        if at == fort and position.UserInfo.UserId ~= NGlobal.MGame.UserID then
            players:RequestGetGuildBattleOneUserAllInfo(position.UserInfo.ZoneId, position.UserInfo.UserId, function()
                local lines = {}
                local armies = players.OtherArmyInfo
                for i = 0, armies.Count - 1 do
                    local army = armies:get_Item(i)
                    table.insert(lines, NManagerLanguage.TextByKeyAndValue("guild_war_army", army.Number, army.CurrentFightNum))
                end
                self.script:Push("Player", players.OtherUniqueUserInfo.NickName)
                self.script:Push("PlayerArmies", table.concat(lines, ", "))
            end)
            return
        end
    end
    Tip("guild_war_no_player")
end

-- The army fights the first army of the other guild garrisoned at the fort.
function UILuaGuildBattleFortInfo:OnFight()
    local fort = self:Fort()
    local army = self:AttackableArmy()
    if army == nil then
        return
    end
    local garrisons = NGlobal.MGame.BattlePointPackage:GetPointInfoById(fort).GarrisonInfo
    for i = 0, garrisons.GarrisonInfoCount - 1 do
        local garrison = garrisons:GetGarrisonInfo(i)
        if garrison.UserInfo.GuildId ~= NGlobal.MGame.FightGuildPackage.SelfGuildId then
            local war = NGlobal.MGame.GuildPackage.GuildWarPackage
            war:GetGuildBattleFightRequest(fort, army.Number, garrison.UserInfo.UserId, garrison.ArmyId, garrison.UserInfo.ZoneId, function()
                local result = war.GuildBattleFightData
                self.script:Push("FightResult", war.IsMyWin and NManagerLanguage.TextByKeyAndValue("guild_war_fight_won", result.RemainFightNum)
                    or NManagerLanguage.TextByKeyAndValue("guild_war_fight_lost"))
                self:Show()
            end)
            return
        end
    end
    Tip("guild_war_no_enemy")
end

return UILuaGuildBattleFortInfo
