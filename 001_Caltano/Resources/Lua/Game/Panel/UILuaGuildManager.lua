-- Game.Panel.UILuaGuildManager: the leader's guild settings: the typed name with the next icon saved, a
-- mail to all members (the seconds until the next may go shown), the guild dismissed (the guild list follows).
local UILuaGuildManager = {}

function UILuaGuildManager:OpenPanel(data)
    OpenLuaPanels.UILuaGuildManager = self
end

function UILuaGuildManager:OnSave()
    local guild = NGlobal.MGame.GuildPackage.MyGuildInfo
    local name = self.script:Value("_loginName")
    if name == nil or name == "" then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_name_empty"))
        return
    end
    NToLuaInterface.RequestUpdateGuild(name, "guild_icon_2", guild.IconKuang, guild.Note, guild.GuildApplyType, guild.RankLimit, function()
        self.script:Push("GuildName", NGlobal.MGame.GuildPackage.MyGuildInfo.Name)
        self.script:Push("GuildIcon", NGlobal.MGame.GuildPackage.MyGuildInfo.Icon)
    end)
end

function UILuaGuildManager:OnMail()
    local guild = NGlobal.MGame.GuildPackage.MyGuildInfo
    NToLuaInterface.RequestSendMemberMail(guild.Name,
        guild.Note, NGlobal.MGame.playerInfo.NickName, function(seconds)
        self.script:Push("MailWait", seconds)
    end)
end

function UILuaGuildManager:OnDismiss()
    NToLuaInterface.RequestDismissGuild(function(result)
        if result then
            NContainerLobby.Instance:ReplaceView("UIGuildList", nil)
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_dismissed"))
        end
    end)
end

return UILuaGuildManager
