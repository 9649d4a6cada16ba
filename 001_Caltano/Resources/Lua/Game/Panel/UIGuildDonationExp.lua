-- Game.Panel.UIGuildDonationExp: the day's donation to the guild's exp, the donation table's first step (gold);
-- the guild's exp, the player's gold and the donations today shown.
local UIGuildDonationExp = {}

function UIGuildDonationExp:OpenPanel(data)
    OpenLuaPanels.UIGuildDonationExp = self
end

function UIGuildDonationExp:OnDonate()
    NToLuaInterface.RequestGuildDonateExp(1, function()
        local guild = NGlobal.MGame.GuildPackage
        self.script:Push("GuildExp", guild.MyGuildInfo.GuildExp)
        self.script:Push("Gold", NGlobal.MGame.playerInfo.Gold)
        self.script:Push("Donations", guild.TodayHasDonateExpCount)
    end)
end

return UIGuildDonationExp
