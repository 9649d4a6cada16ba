-- Game.Panel.UILuaMemberManager: the leader's hand on the guild's newest member: made an elder
-- (GuildRole.Elder) or removed; the members are fetched again and its role and their count shown.
local UILuaMemberManager = {}

function UILuaMemberManager:Newest()
    local members = NGlobal.MGame.GuildPackage.GuildMemberList
    return members:get_Item(members.Count - 1)
end

function UILuaMemberManager:Show()
    NToLuaInterface.RequestGuildMemberListToLua(function()
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
        local member = self:Newest()
        self.script:Push("MemberName", member.Name)
        self.script:Push("MemberRole", member.GuildRole)
    end)
end

function UILuaMemberManager:OpenPanel(data)
    OpenLuaPanels.UILuaMemberManager = self
    self:Show()
end

function UILuaMemberManager:OnElder()
    NToLuaInterface.RequestChanageGuildRole(self:Newest().UserId, 1, function()
        self:Show()
    end)
end

function UILuaMemberManager:OnRemove()
    NToLuaInterface.RequestRemoveMember(self:Newest().UserId, function()
        self:Show()
    end)
end

return UILuaMemberManager
