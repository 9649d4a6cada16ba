-- Game.Panel.UIGrowingFundsPanel: the growth plan's rewards by login days (NSysGrowthPlan); a row takes
-- its reward through the activity package, which refuses a plan not reached or taken. The growth fund
-- (SyncGrowthFoundation) lists its tiers by level (NSysGrowthFoundation); its buy button buys its product.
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
            end)
        end)
    end
    NToLuaInterface.ChargerUpdateGrowthFundsRequest(function()
        local tiers = NGlobal.SysGrowthFoundationList.ElementList
        local text = ""
        for i = 0, tiers.Count - 1 do
            text = text .. (text ~= "" and "\n" or "") .. "Level " .. tiers[i].Target .. ": " .. AwardListText(tiers[i].Awards)
        end
        self.script:Push("_fund", text)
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
