-- Game.Panel.UIOnLineBecomeLevel: the level of a new co-op room, from the online panel's team mode: a row
-- per level a co-op guest may join (NMapInfos OTHER_HEART_REQ above 0), Level0, Level1..., copies of the
-- template row made at the first opening. A row opens its level info under the level's type, whose start
-- asks for the co-op team as the room's owner (the hero choice then creates the room).
local UIOnLineBecomeLevel = {}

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
    if self.levels == nil then
        self.levels = CoopLevels()
        for i, level in ipairs(self.levels) do
            local row = NLuaToUnity.CloneGameObject(objects[1])
            row.name = "Level" .. (i - 1)
            row:SetActive(true)
            NLuaToUnity.FindGameObjectAsComponent("Name", "UILabel", row).text = level.Name
            NLuaToUnity.AddUiButtonClickEventHandler(row, function()
                self:Select(i)
            end)
        end
        objects[1]:SetActive(false)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
    end
end

function UIOnLineBecomeLevel:Select(index)
    local level = self.levels[index]
    NGlobal.MGame.SelectLevelType = level.type
    local intent = NIntent.Create()
    intent:Push("LevelInfoId", tostring(level.ID))
    intent:Push("NetLevelData", NGlobal.MGame:LevelDataByLevelId(level.ID))
    NContainerLobby.Instance:ReplaceView("UILevelInfo", intent)
end

return UIOnLineBecomeLevel
