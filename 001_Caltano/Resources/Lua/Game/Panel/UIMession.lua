-- Game.Panel.UIMession: the task view opens on the daily tasks; its tabs show the daily (1) or the
-- achievement (2) tasks.
local UIMession = {}

function UIMession:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            self.script:Push("_messionType", 1)
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            self.script:Push("_messionType", 2)
        end)
    end
    self.script:Push("_messionType", 1)
end

return UIMession
