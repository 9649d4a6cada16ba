-- Game.Panel.UICeremony: the ceremony's goals of a day (NSysCeremony, DAY_OPEN), each as its award and the
-- player's progress (the ceremony package's state of its type against TARGET); a row takes its award
-- (CeremonyGetReward) once its day has come and its target is reached, and only once. It opens on day 1, or
-- on the day the eight days' panel names.
local UICeremony = {}

-- The ceremony lasts eight days and ends at the package's CeremonyLastTime.
local CeremonyDays = 8

function UICeremony:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 2 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:ShowDay(i)
            end)
        end
        for i = 3, 4 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:TakeReward(i - 3)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    local package = NGlobal.MGame.CeremonyPackage
    self.today = GetTodayIsFirstFewDays(package.CeremonyLastTime - CeremonyDays * 86400)
    -- The eight days' panel opens it on a day.
    if data ~= nil and data:Value("_day") ~= nil then
        self:ShowDay(data:Value("_day"))
    else
        self:ShowDay(1)
    end
end

function UICeremony:ShowDay(day)
    self.day = day
    self.goals = {}
    local all = NGlobal.SysCeremonyList:GetCeremonys()
    for i = 0, all.Count - 1 do
        if all[i].DayOpen == day then
            table.insert(self.goals, all[i])
        end
    end
    local package = NGlobal.MGame.CeremonyPackage
    self.script:Push("_day", NManagerLanguage.TextByKeyAndValue("ceremony_day", day, self.today))
    for i = 0, 1 do
        local text = ""
        local goal = self.goals[i + 1]
        if goal ~= nil then
            local state = package:GetCeremonyStateByType(goal.Type)
            text = AwardListText(goal.AwardList) .. " " .. math.min(state, goal.Target) .. "/" .. goal.Target
            if package:GetCeremonyAward(goal.ID) then
                text = text .. " " .. NManagerLanguage.TextByKeyAndValue("ceremony_taken_mark")
            end
        end
        self.script:Push("_row" .. i, text)
    end
end

function UICeremony:TakeReward(index)
    local goal = self.goals[index + 1]
    if goal == nil then
        return
    end
    local package = NGlobal.MGame.CeremonyPackage
    local tip = nil
    if goal.DayOpen > self.today then
        tip = "ceremony_day_not_reached"
    elseif package:GetCeremonyAward(goal.ID) then
        tip = "ceremony_taken"
    elseif package:GetCeremonyStateByType(goal.Type) < goal.Target then
        tip = "ceremony_unfinished"
    end
    if tip ~= nil then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(tip))
        return
    end
    NToLuaInterface.RequestCeremonyGetReward(goal.ID, function(result)
        -- ActivityErrorCode AEC_OK (5): the award is the player's.
        if result == 5 then
            self.script:Push("_reward", AwardListText(goal.AwardList))
        end
        self:ShowDay(self.day)
    end)
end

return UICeremony
