-- Game.Panel.UIGuildBuff: the guild buff's exp and the player's donations to it; the donate button gives
-- four guild timbers (item 880090, GUILD_BUFF_ADD in NSysItemInfos) from the bag (ids and counts as
-- ArrayLists, as NDataGuildBufferPackage takes them); the rewards of the steps it reaches show with the gold.
-- The quick donate button buys the exp to the next step with diamonds.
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
    ids:Add(880090)
    counts:Add(4)
    NGlobal.MGame.GuildPackage.GuildBufferPackage:RequestGuildDonateBuff(ids, counts, function(rewards)
        self:Show()
        self.script:Push("Rewards", rewards.Count)
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
    end)
end

-- The quick donation: diamonds (GetQuickDonateRMB) for the exp up to the player's next step; its reward shows.
function UIGuildBuff:OnQuickDonate()
    NGlobal.MGame.GuildPackage.GuildBufferPackage:RequestGuildQuickDonateBuff(function(rewards)
        self:Show()
        self.script:Push("Rewards", rewards.Count)
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
        self.script:Push("Rmb", NGlobal.MGame.playerInfo.Rmb)
    end)
end

return UIGuildBuff
