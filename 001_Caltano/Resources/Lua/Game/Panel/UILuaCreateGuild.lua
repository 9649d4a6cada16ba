-- Game.Panel.UILuaCreateGuild: a new guild under the typed name; an empty or unlawful name gets a tip.
local UILuaCreateGuild = {}

function UILuaCreateGuild:OpenPanel(data)
    OpenLuaPanels.UILuaCreateGuild = self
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
    -- Anyone may join (GuildApplyType.ALL_JOIN), from rank 1.
    NToLuaInterface.RequestCreateGuild(name, "guild_icon_1", "guild_kuang_1", "", 1, 1, function()
        NContainerLobby.Instance:ReplaceView("UILuaMainGuildMember", nil)
    end)
end

return UILuaCreateGuild
