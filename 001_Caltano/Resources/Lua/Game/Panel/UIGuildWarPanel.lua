-- Game.Panel.UIGuildWarPanel: the guild war's page (its state and map), the sign-up for the war, and the
-- entry into it (the SGuildFight scene opens on the reply).
local UIGuildWarPanel = {}

function UIGuildWarPanel:Show()
    local page = NGlobal.MGame.GuildPackage.GuildWarPackage.GuildWarBattlePage
    self.script:Push("State", page.GuildBattleState)
    self.script:Push("MapId", page.MapId)
end

function UIGuildWarPanel:OpenPanel(data)
    OpenLuaPanels.UIGuildWarPanel = self
    NGlobal.MGame.GuildPackage.GuildWarPackage:RequestGuildWarSignUp(function()
        self:Show()
    end)
end

function UIGuildWarPanel:OnSignUp()
    NGlobal.MGame.GuildPackage.GuildWarPackage:RequestGuildWarBattleSignUp(1, function()
        self:Show()
    end)
end

function UIGuildWarPanel:OnEnter()
    NGlobal.MGame.GuildPackage.GuildWarPackage:GuildBattleEnterGameRequest(function() end)
end

return UIGuildWarPanel
