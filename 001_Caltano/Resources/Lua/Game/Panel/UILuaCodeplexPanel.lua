-- Game.Panel.UILuaCodeplexPanel: the myth activity: the operational activities (SyncOperActivity, asked with the
-- events) by caption and content, the first two; the take button takes the first activity's first item not taken
-- (RequestGetOperActivityRewards).
local UILuaCodeplexPanel = {}

function UILuaCodeplexPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[2], function()
            self:TakeItem()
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

function UILuaCodeplexPanel:TakeItem()
    local package = NGlobal.MGame.OperActivityPackage
    local ids = package:GetAllOperActivityIds()
    if ids.Count == 0 then
        return
    end
    local itemIds = package:GetOneOperActivityInfoById(ids[0]).activityItemIds
    for i = 0, itemIds.Count - 1 do
        local item = NGlobal.MGame.BehaviorPackage:GetActivityItemInfoByItemId(itemIds[i])
        if not item.IsGotReward then
            NToLuaInterface.RequestGetOperActivityRewards(item.Id, function()
                self.script:Push("_reward", AwardListText(item.Rewards))
            end)
            return
        end
    end
end

return UILuaCodeplexPanel
