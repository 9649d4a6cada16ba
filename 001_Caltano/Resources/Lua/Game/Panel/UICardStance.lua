-- Game.Panel.UICardStance: the stance of a PvP team (the ladder's defence or attack team, from the hero choice's
-- ChangeStance): each card's place on the grid in the team's card order, "a;b;c;d;". The swap button trades the
-- first two cards' places and keeps the stance on the team (RequestUpdateTeamStance); the panel shows it.
local UICardStance = {}

function UICardStance:OpenPanel(data)
    self.teamIndex = data:Value("teamIndex")
    self.count = data:Value("cardIds").Count
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            self:Swap()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    self.script:Push("_stance", self:Stance())
end

-- The team's stance; with none, the cards on the grid's first places in their order.
function UICardStance:Stance()
    local stance = NGlobal.MGame:GetPlayerTeam(self.teamIndex).PositionInfos
    if stance == nil or stance == "" then
        stance = ""
        for i = 0, self.count - 1 do
            stance = stance .. i .. ";"
        end
    end
    return stance
end

function UICardStance:Swap()
    local places = {}
    for place in string.gmatch(self:Stance(), "[^;]+") do
        places[#places + 1] = place
    end
    places[1], places[2] = places[2], places[1]
    NToLuaInterface.RequestUpdateTeamStance(self.teamIndex, table.concat(places, ";") .. ";", function()
        self.script:Push("_stance", NGlobal.MGame:GetPlayerTeam(self.teamIndex).PositionInfos)
    end)
end

return UICardStance
