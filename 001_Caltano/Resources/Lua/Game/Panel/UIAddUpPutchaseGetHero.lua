-- Game.Panel.UIAddUpPutchaseGetHero: the accumulated top-up offer of the events' sync (purchaseGetHero): the
-- hero it gives, the diamonds to top up in all and those topped up; the recharge button opens the recharge panel,
-- the take button takes the hero once the target is reached.
local UIAddUpPutchaseGetHero = {}

function UIAddUpPutchaseGetHero:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            OpenVipPanel()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            self:Take()
        end)
    end
    NToLuaInterface.RequestActivityEvent(true, function()
        self:Refresh()
    end)
end

function UIAddUpPutchaseGetHero:Refresh()
    local offer = NGlobal.MGame.ActivityPackage:GetAddUpPurchaseGetHero()
    if offer == nil or offer.ItemsCount == 0 then
        self.item = nil
        self.script:Push("_offer", "")
        return
    end
    local item = offer:GetItems(0)
    self.item = item
    self.script:Push("_offer", string.format("Top up %d diamonds in all for hero %d: %d/%d",
        item:GetCostReward(0).StuffItemCount, item:GetGetReward(0).StuffItemId, item.TodayPurchaseValue,
        item:GetCostReward(0).StuffItemCount) .. (item.IsBuy and " (taken)" or ""))
end

function UIAddUpPutchaseGetHero:Take()
    local item = self.item
    if item == nil or item.IsBuy then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("activity_HaveGotRewards"))
        return
    end
    if item.TodayPurchaseValue < item:GetCostReward(0).StuffItemCount then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("event_unfinished"))
        return
    end
    NToLuaInterface.GetCumulativeRewardsRequest(function()
        NToLuaInterface.RequestActivityEvent(true, function()
            self:Refresh()
        end)
    end)
end

return UIAddUpPutchaseGetHero
