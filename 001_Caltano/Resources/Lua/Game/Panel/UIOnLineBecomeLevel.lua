-- Game.Panel.UIOnLineBecomeLevel: the level of a new co-op room, from the online panel's team mode: a row
-- per level a co-op guest may join (NMapInfos OTHER_HEART_REQ above 0); a row selects its level and asks
-- for the co-op team as the room's owner (the hero choice then creates the room).
local UIOnLineBecomeLevel = {}

-- The co-op team (PlayerTeamIndex.PTI_ChallengeTeam).
local CoopTeam = 12

local function CoopLevels()
    local levels = {}
    local list = NGlobal.MapInfoList.ElementList
    for i = 0, list.Count - 1 do
        if list[i].OtherHeartReq > 0 then
            levels[#levels + 1] = list[i]
        end
    end
    return levels
end

function UIOnLineBecomeLevel:OpenPanel(data)
    local objects = self.script.GameObjects
    self.levels = CoopLevels()
    if not self.bound then
        self.bound = true
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:Select(i)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    for i = 1, 2 do
        local level = self.levels[i]
        objects[i]:SetActive(level ~= nil)
        if level ~= nil then
            self.script:Push("_coopLevel" .. (i - 1), level.Name)
        end
    end
end

function UIOnLineBecomeLevel:Select(index)
    local level = self.levels[index]
    NGlobal.MGame.SelectLevelType = level.type
    NGlobal.MGame.SelectLevelID = level.ID
    NToLuaInterface.RequestPlayerTeam(CoopTeam, true)
end

return UIOnLineBecomeLevel
