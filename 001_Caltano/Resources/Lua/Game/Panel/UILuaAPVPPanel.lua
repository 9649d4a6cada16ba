-- Game.Panel.UILuaAPVPPanel: the arena; the player's rank, three opponents with their fight buttons,
-- and the button that swaps the opponents.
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

return UILuaAPVPPanel
