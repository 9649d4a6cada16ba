-- Game.Panel.UIFirstEnterEightDays: the ceremony's eight days, each day's goals taken (a day reached opens
-- its goals in UICeremony) and the end reward for the goals taken (NSysCeremony's type 99, CeremonyGetReward).
local UIFirstEnterEightDays = {}

local CeremonyDays = 8

function UIFirstEnterEightDays:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:OpenDay(i)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            self:TakeEndReward()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    self:Show()
end

function UIFirstEnterEightDays:RefreshPanel()
    self:Show()
end

function UIFirstEnterEightDays:Show()
    local package = NGlobal.MGame.CeremonyPackage
    self.today = GetTodayIsFirstFewDays(package.CeremonyLastTime - CeremonyDays * 86400)
    self.script:Push("_today", NManagerLanguage.TextByKeyAndValue("eight_days_today", self.today, CeremonyDays))
    local all = NGlobal.SysCeremonyList:GetCeremonys()
    for day = 1, 2 do
        local count, taken = 0, 0
        for i = 0, all.Count - 1 do
            if all[i].DayOpen == day then
                count = count + 1
                if package:GetCeremonyAward(all[i].ID) then
                    taken = taken + 1
                end
            end
        end
        self.script:Push("_day" .. day, NManagerLanguage.TextByKeyAndValue("eight_days_day", day, taken, count))
    end
    self.endReward = NGlobal.SysCeremonyList:GetMaxEndReward()
    if self.endReward ~= nil then
        self.script:Push("_endReward", AwardListText(self.endReward.AwardList) .. " " .. math.min(package:GetRewardCount(), self.endReward.Target)
            .. "/" .. self.endReward.Target)
    end
end

function UIFirstEnterEightDays:OpenDay(day)
    if day > self.today then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("ceremony_day_not_reached"))
        return
    end
    local intent = NIntent.New()
    intent:Push("_day", day)
    NContainerLobby.Instance:OverLayerView("UICeremony", intent)
end

function UIFirstEnterEightDays:TakeEndReward()
    local reward = self.endReward
    if reward == nil then
        return
    end
    local package = NGlobal.MGame.CeremonyPackage
    if package:GetCeremonyAward(reward.ID) then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("ceremony_taken"))
        return
    end
    if package:GetRewardCount() < reward.Target then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("eight_days_end_not_reached", reward.Target))
        return
    end
    NToLuaInterface.RequestCeremonyGetReward(reward.ID, function(result)
        -- ActivityErrorCode AEC_OK (5): the award is the player's.
        if result == 5 then
            self.script:Push("_reward", AwardListText(reward.AwardList))
        end
        self:Show()
    end)
end

return UIFirstEnterEightDays
