-- Game.Panel.UIFirstPurchases: the first-purchase offer, the player's event of type 7 (GetPlayerEvent): its
-- reward from the event table and whether the player has topped up (the event's target, the diamonds
-- topped up, against the table's target). The recharge button opens the recharge panel; the take button
-- takes the reward once topped up (GetPlayerEventReward), else shows the game's tip.
local UIFirstPurchases = {}

local FirstPurchaseType = 7

function UIFirstPurchases:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            OpenVipPanel()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            self:TakeReward()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    NToLuaInterface.RequestActivityEvent(false, function()
        self:Refresh()
    end)
end

function UIFirstPurchases:Refresh()
    local events = NGlobal.MGame.ActivityPackage:GetPlayerEventByType(FirstPurchaseType)
    self.event = nil
    if events.Count == 0 then
        return
    end
    self.event = events[0]
    local sysEvent = NGlobal.SysEvent:GetItemById(self.event.EventId)
    self.script:Push("_reward", AwardListText(sysEvent.AwardList))
    self.script:Push("_state", self.event.Target >= sysEvent.Target and "Topped up: take your reward" or "Top up any amount to earn it")
end

function UIFirstPurchases:TakeReward()
    if self.event == nil then
        return
    end
    local sysEvent = NGlobal.SysEvent:GetItemById(self.event.EventId)
    if self.event.Target < sysEvent.Target then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("first_purchase_unpaid"))
        return
    end
    NToLuaInterface.RequestGetEventRewards(self.event.Id, function()
        local package = NGlobal.MGame.ActivityPackage
        NGlobal.MGame.ProductPackage.Accept = true
        package.IsFirstPurchaseIsShow = package:GetLocalEventPointForType7()
        self.script:Push("_state", "Reward taken: " .. AwardListText(sysEvent.AwardList))
        self.event = nil
    end)
end

return UIFirstPurchases
