-- Game.Panel.UIGrowingFundsPanel: the growth plan's rewards by login days (NSysGrowthPlan); a row takes
-- its reward through the activity package, which refuses a plan not reached or taken. The growth fund
-- (SyncGrowthFoundation) lists its tiers by level (NSysGrowthFoundation); its buy button buys its product,
-- and a tier of the bought fund that the player's level reaches is claimed from its row.
local UIGrowingFundsPanel = {}

function UIGrowingFundsPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:TakePlan(i - 1)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            NToLuaInterface.ChannelPay(NGlobal.MGame.ActivityPackage.FoundsProductId, function(result)
                self.script:Push("_payResult", result == 1 and "Purchase paid" or "Purchase not paid (" .. result .. ")")
                if result == 1 then
                    NToLuaInterface.ChargerUpdateGrowthFundsRequest(function() self:ShowFund() end)
                end
            end)
        end)
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[4 + i], function()
                self:TakeTier(i - 1)
            end)
        end
    end
    NToLuaInterface.ChargerUpdateGrowthFundsRequest(function()
        self:ShowFund()
    end)
    self.plans = NGlobal.SysGrowthPlanList:GetAllPlans()
    for i = 0, 1 do
        local text = ""
        if i < self.plans.Count then
            local plan = self.plans[i]
            text = NManagerLanguage.TextByKeyAndValue("growth_plan_day", plan.Target, AwardListText(plan.Awards))
        end
        self.script:Push("_plan" .. i, text)
    end
end

-- A tier's claims left (the fund's count data) and its state (ActivityPackage.GetFoundsState: 1 claimable).
function UIGrowingFundsPanel:TierState(tier)
    local counts = NGlobal.MGame.ActivityPackage.GrowthFoundsCountData
    local count = 0
    for j = 0, counts.Count - 1 do
        if counts[j].Id == tier.ID then
            count = counts[j].Count
        end
    end
    return NGlobal.MGame.ActivityPackage:GetFoundsState(tier.Target, count, 1)
end

function UIGrowingFundsPanel:ShowFund()
    local tiers = NGlobal.SysGrowthFoundationList.ElementList
    for i = 0, 1 do
        local text = ""
        if i < tiers.Count then
            text = "Level " .. tiers[i].Target .. ": " .. AwardListText(tiers[i].Awards)
                .. (self:TierState(tiers[i]) == 1 and " (take)" or "")
        end
        self.script:Push("_tier" .. i, text)
    end
end

function UIGrowingFundsPanel:TakeTier(index)
    local tiers = NGlobal.SysGrowthFoundationList.ElementList
    if index >= tiers.Count then
        return
    end
    local tier = tiers[index]
    if self:TierState(tier) ~= 1 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("growth_plan_not_ready"))
        return
    end
    NToLuaInterface.RequestGetGrowthFoundationRewards(tier.ID, function()
        self.script:Push("_reward", AwardListText(tier.Awards))
        self:ShowFund()
    end)
end

function UIGrowingFundsPanel:TakePlan(index)
    if index >= self.plans.Count then
        return
    end
    local plan = self.plans[index]
    NGlobal.MGame.ActivityPackage:RequestGetGrowthPlan(plan.ID, function(taken)
        if taken then
            self.script:Push("_reward", AwardListText(plan.Awards))
        else
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("growth_plan_not_ready"))
        end
    end)
end

return UIGrowingFundsPanel
