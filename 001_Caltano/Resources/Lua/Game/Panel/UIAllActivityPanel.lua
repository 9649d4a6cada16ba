-- Game.Panel.UIAllActivityPanel: the player's events (GetPlayerEvent, with SyncEvent and SyncOperActivity),
-- each as its name and progress (the event's target against its table target); a row takes a finished
-- event's reward (GetPlayerEventReward).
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
