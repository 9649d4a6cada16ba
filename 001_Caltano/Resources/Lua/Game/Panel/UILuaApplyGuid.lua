-- Game.Panel.UILuaApplyGuid: the guild's applications, for its leader; the first is approved (it joins the
-- guild) or refused, and the list is fetched again.
local UILuaApplyGuid = {}

function UILuaApplyGuid:Show()
    NToLuaInterface.RequestGuildApply(function()
        self.script:Push("Applicants", NGlobal.MGame.GuildPackage.ApplyMemberList.Count)
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
    end)
end

function UILuaApplyGuid:OpenPanel(data)
    OpenLuaPanels.UILuaApplyGuid = self
    self:Show()
end

function UILuaApplyGuid:Answer(approve)
    local list = NGlobal.MGame.GuildPackage.ApplyMemberList
    if list == nil or list.Count == 0 then
        return
    end
    NToLuaInterface.RequestApproveApplyMember(list:get_Item(0).UserId, approve, function()
        self:Show()
    end)
end

function UILuaApplyGuid:OnApprove()
    self:Answer(true)
end

function UILuaApplyGuid:OnRefuse()
    self:Answer(false)
end

return UILuaApplyGuid
