-- Game.Panel.UIAllActivityPanel: the player's events (GetPlayerEvent, with SyncEvent and SyncOperActivity),
-- each as its name and progress (the event's target against its table target); a row takes a finished
-- event's reward (GetPlayerEventReward). The synced month card (its buy and its day's reward) and the
-- Facebook share (the share through the SDK, then its reward) are offered below, and the day's top-up reward
-- (the synced day purchase's item, taken by EventReward).
local UIAllActivityPanel = {}

local EventType = 20

function UIAllActivityPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:TakeReward(i - 1)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            self:Share()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function()
            NToLuaInterface.GetRewardsByFacebookShareRequest(function()
                self.script:Push("_reward", AwardListText(NGlobal.MGame.ActivityPackage:GetFacebookRewardsList()))
            end)
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function()
            self:BuyMonthCard()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[7], function()
            self:TakeMonthCard()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[8], function()
            self:TakeDayTopUp()
        end)
    end
    NToLuaInterface.RequestActivityEvent(true, function()
        self:Refresh()
    end)
end

function UIAllActivityPanel:Refresh()
    self.events = NGlobal.MGame.ActivityPackage:GetPlayerEventByType(EventType)
    for i = 0, 1 do
        local text = ""
        if i < self.events.Count then
            local event = self.events[i]
            local sysEvent = NGlobal.SysEvent:GetItemById(event.EventId)
            text = sysEvent.Event_Name .. " " .. event.Target .. "/" .. sysEvent.Target
        end
        self.script:Push("_event" .. i, text)
    end
    -- The synced activities: EInnerEventType EIET_CustomTimeLimit (3) the month card, EIET_CustomFacebookShare (5).
    self.monthCard = nil
    self.share = nil
    self.dayTopUp = nil
    local all = NGlobal.MGame.ActivityPackage:GetAllPlayerEvent()
    for i = 0, all.Count - 1 do
        if all[i].isEventState == 3 then
            self.monthCard = all[i].syncMonthPacketResponse
        elseif all[i].isEventState == 5 then
            self.share = all[i].syncFacebookShareActivityResponse
        elseif all[i].isEventState == 7 and all[i].syncDayPurchase.ItemsCount > 0 then
            -- EIET_DayCharge: the day purchase's item, its need the first reward's count as the package reads it.
            self.dayTopUp = all[i].syncDayPurchase:GetItems(0)
        end
    end
    local card = self.monthCard
    self.script:Push("_monthCard", card == nil and "" or string.format("%s: %s a day, %d days left%s", card.Title,
        AwardListText(NGlobal.MGame.ProductPackage:GetMonthPacketRewardDatas(card)), card.RemainDays,
        card.IsGainToday and " (taken today)" or ""))
    local item = self.dayTopUp
    self.script:Push("_dayTopUp", item == nil and "" or string.format("Top up %d diamonds today: %d/%d, Gold x%d%s",
        item:GetCostReward(0).StuffItemCount, item.TodayPurchaseValue, item:GetCostReward(0).StuffItemCount,
        item:GetGetReward(0).StuffItemCount, item.IsBuy and " (taken)" or ""))
    self.script:Push("_share", self.share == nil and "" or self.share.Title .. ": "
        .. AwardListText(NGlobal.MGame.ActivityPackage:GetFacebookRewardsList()))
end

-- The share goes through the Facebook SDK; once it is posted, the server is told.
function UIAllActivityPanel:Share()
    if self.share == nil then
        return
    end
    NToLuaInterface.ShareFBLink(self.share.Content, self.share.Title, "", function(shared)
        if shared then
            NToLuaInterface.CallServerDoFacebookShareRequest(function() end)
        else
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("facebook_share_failed"))
        end
    end)
end

function UIAllActivityPanel:BuyMonthCard()
    if self.monthCard == nil then
        return
    end
    NToLuaInterface.ChannelPay(self.monthCard.ProductId, function(result)
        if result == 1 then
            NToLuaInterface.RequestActivityEvent(true, function()
                self:Refresh()
            end)
        end
    end)
end

function UIAllActivityPanel:TakeMonthCard()
    local card = self.monthCard
    if card == nil or card.IsGainToday then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("activity_HaveGotRewards"))
        return
    end
    NToLuaInterface.GetMonthPacketRewards(card.Type, function(rewards)
        self.script:Push("_reward", AwardListText(rewards))
        NToLuaInterface.RequestActivityEvent(true, function()
            self:Refresh()
        end)
    end)
end

function UIAllActivityPanel:TakeDayTopUp()
    local item = self.dayTopUp
    if item == nil or item.IsBuy then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("activity_HaveGotRewards"))
        return
    end
    NToLuaInterface.RequestEventRewards(item.Id, function()
        self.script:Push("_reward", string.format("Gold x%d", item:GetGetReward(0).StuffItemCount))
        NToLuaInterface.RequestActivityEvent(true, function()
            self:Refresh()
        end)
    end)
end

function UIAllActivityPanel:TakeReward(index)
    if index >= self.events.Count then
        return
    end
    local event = self.events[index]
    local sysEvent = NGlobal.SysEvent:GetItemById(event.EventId)
    if event.Target < sysEvent.Target then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("event_unfinished"))
        return
    end
    NToLuaInterface.RequestGetEventRewards(event.Id, function()
        self.script:Push("_reward", AwardListText(sysEvent.AwardList))
        self:Refresh()
    end)
end

return UIAllActivityPanel
