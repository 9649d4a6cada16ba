-- Game.Panel.UILuaMainGuildMember: the guild's page: its name, ID, notice and members; the members and
-- log buttons fetch them again, the notice button edits the notice, the quit button leaves the guild.
local UILuaMainGuildMember = {}

function UILuaMainGuildMember:OpenPanel(data)
    OpenLuaPanels.UILuaMainGuildMember = self
    NToLuaInterface.RequestGuildPage(function()
        local guild = NGlobal.MGame.GuildPackage.MyGuildInfo
        self.script:Push("GuildName", guild.Name)
        self.script:Push("GuildId", guild.Id)
        self.script:Push("GuildNote", guild.Note)
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
    end)
end

function UILuaMainGuildMember:OnMembers()
    NToLuaInterface.RequestGuildMemberListToLua(function()
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
    end)
end

function UILuaMainGuildMember:OnLog()
    NToLuaInterface.RequestGuildLog(function(list)
        NGlobal.MGame.GuildPackage.GuildLogList = list
    end)
end

function UILuaMainGuildMember:OnNote()
    NContainerLobby.Instance:OverLayerView("UIEditNote", nil)
end

function UILuaMainGuildMember:OnQuit()
    NToLuaInterface.RequestQuitGuild(function()
        NContainerLobby.Instance:ReturnHomePage()
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_quit"))
    end)
end

return UILuaMainGuildMember
