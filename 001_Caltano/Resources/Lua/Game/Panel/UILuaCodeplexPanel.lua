-- Game.Panel.UILuaCodeplexPanel: the myth activity: the operational activities (SyncOperActivity, asked with the
-- events) by caption and content, the first two.
local UILuaCodeplexPanel = {}

function UILuaCodeplexPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    NToLuaInterface.RequestActivityEvent(true, function()
        local package = NGlobal.MGame.OperActivityPackage
        local ids = package:GetAllOperActivityIds()
        for i = 0, 1 do
            local text = ""
            if i < ids.Count then
                local activity = package:GetOneOperActivityInfoById(ids[i])
                text = activity.Caption .. ": " .. activity.Content
            end
            self.script:Push("_activity" .. i, text)
        end
    end)
end

return UILuaCodeplexPanel
