-- Game.Panel.UILuaAPVPPanel: the arena; the player's rank, three opponents with their fight buttons,
-- the button that swaps the opponents, the history button (the fights, the last one shown; the replay button
-- plays it again), the team button
-- (the attack teams turned by one) and the stance button (the first attack team's stance: its cards' places on the grid).
local UILuaAPVPPanel = {}
local current = nil

local function Show(self)
    local package = NGlobal.MGame.APvpPackage
    self.script:Push("_apvpRank", package.CurRank)
    local list = package:GetAPVPCompetitors()
    for i = 0, 2 do
        local name = ""
        if i < list.Count then
            name = list[i].UserName .. " " .. list[i].CurrentRank
        end
        self.script:Push("_apvpName" .. i, name)
    end
end

function UILuaAPVPPanel:OpenPanel(data)
    current = self
    Show(self)
end

-- The swap button: new opponents.
function APVPPanelChange()
    NToLuaInterface.RequestAPvpReplace(function()
        Show(current)
    end)
end

-- A fight button: the opponent at that place, once the wait after the last fight is over.
function APVPPanelFight(index)
    local package = NGlobal.MGame.APvpPackage
    local list = package:GetAPVPCompetitors()
    if index >= list.Count then
        return
    end
    if not package:WaitTimerIsOver() then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("apvp_wait", package:LeftTimer()))
        return
    end
    package.SelectUserId = list[index].UserId
    NToLuaInterface.RequestAPVPStart()
end

-- The history button: the arena's fights, the last one shown.
function APVPPanelHistory()
    NToLuaInterface.RequestAPvpCompetitiorHistoryList(function()
        local list = NGlobal.MGame.APvpPackage:GetAPvpHistoryList()
        local text = NManagerLanguage.TextByKeyAndValue("apvp_history", list.Count)
        if list.Count > 0 then
            text = text .. " " .. list[0].Competitor.UserName .. " " .. list[0].RankingUpOrDown
        end
        current.script:Push("_apvpHistory", text)
    end)
end

-- The replay button: the history's fight shown (the last one) played again.
function APVPPanelReplay()
    local list = NGlobal.MGame.APvpPackage:GetAPvpHistoryList()
    if list.Count > 0 then
        NToLuaInterface.PlayAPVPVideo(list[0])
    end
end

-- The team button: the three attack teams (APTT_ATTACK 1) turned by one.
function APVPPanelTeam()
    local package = NGlobal.MGame.APvpPackage
    local teams = { package:GetAttackPlayerTeam(2), package:GetAttackPlayerTeam(3), package:GetAttackPlayerTeam(1) }
    NToLuaInterface.UpdateAPVPPlayerTeam(1, teams[1], teams[2], teams[3], function()
        current.script:Push("_apvpTeam", teams[1] .. "|" .. teams[2] .. "|" .. teams[3])
    end)
end

-- The stance button: the first attack team's (PlayerTeamIndex PTI_ATTACK_TEAM 43) stance, its cards in order
-- on the grid's back row (NManagerGame.AttackPos: place = row * column_count + column).
function APVPPanelStance()
    local columns = NGlobal.SysConfig:GetIntConfigValue("column_count")
    local stance = ""
    local place = columns
    for id in string.gmatch(NGlobal.MGame.APvpPackage:GetAttackPlayerTeam(1), "[^;]+") do
        stance = stance .. place .. ";"
        place = place + 1
    end
    NToLuaInterface.UpdateAPVPPlayerStance(43, stance, function()
        current.script:Push("_apvpTeam", stance)
    end)
end

return UILuaAPVPPanel
