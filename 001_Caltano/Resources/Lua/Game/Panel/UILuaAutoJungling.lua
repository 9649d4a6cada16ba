-- Game.Panel.UILuaAutoJungling: the first cave: its team's power and its end time (a clock time); the
-- hero button puts the player's next hero into the cave's team, the send button sends the team (none
-- chosen: a tip), the reward button collects a finished cave's reward (not finished: a tip).
OpenLuaPanels = OpenLuaPanels or {}
local UILuaAutoJungling = {}

local CaveId = 1

function UILuaAutoJungling:OpenPanel(data)
    OpenLuaPanels.UILuaAutoJungling = self
    self.picked = 0
    self:Show()
end

function UILuaAutoJungling:Cave()
    return NGlobal.MGame.JunglingPackage:GetJunglingPackageDataByID(CaveId)
end

function UILuaAutoJungling:Show()
    local cave = self:Cave()
    self.script:Push("Power", NGlobal.MGame.JunglingPackage:GetSelectActorPower(cave.playerTeamId))
    local endTime = cave.junglingEndTime
    self.script:Push("EndTime", endTime > 0 and os.date("%H:%M:%S", endTime) or "")
end

function UILuaAutoJungling:OnHero()
    local owned = NGlobal.MGame.CardInfoPackage:GetOwnedCardsList()
    if self.picked >= owned.Count then
        return
    end
    local card = owned[self.picked]
    NGlobal.MGame.JunglingPackage:SelectJunglingActor(self:Cave().playerTeamId, card.ActorId, self.picked)
    self.picked = self.picked + 1
    self:Show()
end

function UILuaAutoJungling:OnSend()
    if NGlobal.MGame.JunglingPackage:GetSelectActorPower(self:Cave().playerTeamId) == 0 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("jungling_no_hero"))
        return
    end
    NToLuaInterface.RequestStartJungling(CaveId, function()
        self:Show()
    end)
end

function UILuaAutoJungling:OnReward()
    local endTime = self:Cave().junglingEndTime
    if endTime == 0 or endTime >= NGlobal.MGame.JunglingPackage:GetLocalTime() then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("jungling_not_done"))
        return
    end
    local power = NGlobal.MGame.JunglingPackage:GetSelectActorPower(self:Cave().playerTeamId)
    NToLuaInterface.RequestRewardJunglingAward(CaveId, power, function()
        self:Show()
    end)
end

return UILuaAutoJungling
