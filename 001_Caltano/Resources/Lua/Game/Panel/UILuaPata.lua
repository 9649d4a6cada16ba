-- Game.Panel.UILuaPata: the demon tower: the layer the player stands on; the fight
-- button picks the tower team for that layer's level, the box button opens a box layer's box, the skip
-- button passes a layer the server offers to skip (IsSkip) without its fight, the award button takes a
-- rank award, the stance button turns the tower team's stance round.
OpenLuaPanels = OpenLuaPanels or {}
local UILuaPata = {}

-- The tower's team (PlayerTeamIndex.PTIndex_PVE_DEMONTOWER) and level type (LevelType.LT_DemonTower).
local TowerTeam = 0
local TowerLevelType = 34
-- The tower's ranking (RankingType 2).
local TowerRanking = 2

function UILuaPata:OpenPanel(data)
    OpenLuaPanels.UILuaPata = self
    NToLuaInterface.RequestDemonTowerSync(function()
        self:Show()
    end)
end

function UILuaPata:Show()
    self.script:Push("Layer", NGlobal.MGame.PataPackage.curLayer)
end

function UILuaPata:OnBox()
    NToLuaInterface.RequestDemonTowerBoxRewards(NGlobal.MGame.PataPackage.curLayer, function()
        self:Show()
    end)
end

function UILuaPata:OnSkip()
    if not NGlobal.MGame.PataPackage.IsSkip then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("pata_no_skip"))
        return
    end
    NToLuaInterface.RequestDemonTowerSkipLayers(function()
        self:Show()
    end)
end

-- The award button takes a tower rank award the sync lists (NSysRankingAward RANKING_TYPE 2), then syncs
-- the awards again (the lobby's dot).
function UILuaPata:OnAward()
    local awards = NGlobal.SysRankingAwardList:GetRankAwardsByType(TowerRanking)
    local waiting = NGlobal.MGame.PataPackage.SyncPataAwardsId
    for i = 0, awards.Count - 1 do
        local id = awards[i].ID
        if waiting:ContainsKey(id) then
            NToLuaInterface.RequestGetRankAwards(id, TowerRanking, function()
                NToLuaInterface.RequestDemonTowerSync2(function()
                    self:Show()
                end)
            end)
            return
        end
    end
end

-- As the game's god road entry does: from MercenaryRequestLevel a guild member gets the guild's mercenaries
-- (GuildMercenaryIndex.DEMONTOWER_MER) into the tower's list the hero selection offers, then the team.
-- A layer with no level (a box layer, or past the last NSysDemonTower row) has no fight.
function UILuaPata:OnFight()
    if NGlobal.SysDemonTowerList:GetLevelIdByLayer(NGlobal.MGame.PataPackage.curLayer) == 0 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("pata_no_fight"))
        return
    end
    NGlobal.MGame.SelectLevelType = TowerLevelType
    NGlobal.MGame:ClearDemonTowerMercenaryInfo()
    local player = NGlobal.MGame.playerInfo
    if player.GuildId ~= 0 and player.Level >= NGlobal.SysConfig:GetIntConfigValue("MercenaryRequestLevel") then
        NToLuaInterface.RequestAllMercenaryInfo(3, function(list)
            for i = 0, list.Count - 1 do
                NGlobal.MGame:AddDemonTowerMercenaryInfo(list[i])
            end
            NToLuaInterface.RequestPlayerTeam(TowerTeam, false)
        end)
    else
        NToLuaInterface.RequestPlayerTeam(TowerTeam, false)
    end
end

-- The stance button: the tower team's cards back to front, in the game's stance form "a;b;c;", kept on the
-- team by UpdatePlayerTeam; the panel shows the stance the team now has. The team is known once the fight
-- button asked it.
function UILuaPata:OnStance()
    if NGlobal.MGame:GetPlayerTeam(TowerTeam) == nil then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("pata_no_team"))
        return
    end
    local stance = ""
    for id in string.gmatch(NGlobal.MGame:GetPlayerTeam(TowerTeam).PlayerCardIds, "[^;]+") do
        stance = id .. ";" .. stance
    end
    NToLuaInterface.RequestUpdateTeamStance(TowerTeam, stance, function()
        self.script:Push("Stance", NGlobal.MGame:GetPlayerTeam(TowerTeam).PositionInfos)
    end)
end

return UILuaPata
