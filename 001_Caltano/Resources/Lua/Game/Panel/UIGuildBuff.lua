-- Game.Panel.UIGuildBuff: the guild buff's exp and the player's donations to it; the donate button gives
-- ten of item 3001 (ids and counts as ArrayLists, as NDataGuildBufferPackage takes them).
local UIGuildBuff = {}

function UIGuildBuff:Show()
    local buff = NGlobal.MGame.GuildPackage.GuildBufferPackage
    self.script:Push("BuffExp", buff:GetBufferExp(buff:GetBufferDevelopType()))
    self.script:Push("DonateExp", buff:GetDonateBuffExp())
end

function UIGuildBuff:OpenPanel(data)
    OpenLuaPanels.UIGuildBuff = self
    NGlobal.MGame.GuildPackage.GuildBufferPackage:RequestGuildBuffInfo(function()
        self:Show()
    end)
end

function UIGuildBuff:OnDonate()
    local ids = System.Collections.ArrayList.New()
    local counts = System.Collections.ArrayList.New()
    ids:Add(3001)
    counts:Add(10)
    NGlobal.MGame.GuildPackage.GuildBufferPackage:RequestGuildDonateBuff(ids, counts, function(rewards)
        self:Show()
        self.script:Push("Rewards", rewards.Count)
    end)
end

return UIGuildBuff
