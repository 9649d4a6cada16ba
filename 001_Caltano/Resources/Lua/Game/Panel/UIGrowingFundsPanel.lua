-- Game.Panel.UIGrowingFundsPanel: the growth plan's rewards by login days (NSysGrowthPlan); a row takes
-- its reward through the activity package, which refuses a plan not reached or taken.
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
    end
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
