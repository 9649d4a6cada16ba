-- Game.Panel.UILuaCreateGuild: a new guild under the typed name, joined as its apply type says; an empty or
-- unlawful name gets a tip.
local UILuaCreateGuild = {}

function UILuaCreateGuild:OpenPanel(data)
    OpenLuaPanels.UILuaCreateGuild = self
    self:SetApplyType(1)
end

-- GuildApplyType: 0 closed, 1 anyone may join (the first shown), 2 the leader approves; the button shows the next.
function UILuaCreateGuild:SetApplyType(applyType)
    self.applyType = applyType
    self.script:Push("ApplyType", NManagerLanguage.TextByKeyAndValue("guild_apply_type_" .. applyType))
end

function UILuaCreateGuild:OnApplyType()
    self:SetApplyType((self.applyType + 1) % 3)
end

function UILuaCreateGuild:OnCreate()
    local name = self.script:Value("_loginName")
    if NToLuaInterface.GetStrLength(name) == 0 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_name_empty"))
        return
    end
    if not NManagerLanguage.isLawfulNickName(name) then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("unlawfulNickName"))
        return
    end
    -- From rank 1.
    NToLuaInterface.RequestCreateGuild(name, "guild_icon_1", "guild_kuang_1", "", self.applyType, 1, function()
        NContainerLobby.Instance:ReplaceView("UILuaMainGuildMember", nil)
    end)
end

return UILuaCreateGuild
