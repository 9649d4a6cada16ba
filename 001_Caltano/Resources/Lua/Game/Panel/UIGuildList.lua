-- Game.Panel.UIGuildList: the guild list of a player in no guild: create a guild, or search one by its
-- ID and apply to it. A player whose application was approved since goes on to the guild's page.
local UIGuildList = {}

function UIGuildList:OpenPanel(data)
    OpenLuaPanels.UIGuildList = self
    NToLuaInterface.RequestShowGuild(function(list, hasPlayerInfo)
        NGlobal.MGame.GuildPackage.GuildInfoList = list
        if hasPlayerInfo and NGlobal.MGame.playerInfo.GuildId > 0 then
            NContainerLobby.Instance:ReplaceView("UILuaMainGuildMember", nil)
        end
    end)
end

function UIGuildList:OnCreate()
    NContainerLobby.Instance:OverLayerView("UILuaCreateGuild", nil)
end

function UIGuildList:OnSearch()
    local id = tonumber(self.script:Value("_loginName"))
    if id == nil then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_search_id"))
        return
    end
    NToLuaInterface.RequestSearchGuild(id, function(list)
        NGlobal.MGame.GuildPackage.SearchGuildInfoList = list
        self.searchId = id
        self.script:Push("SearchId", id)
    end)
end

function UIGuildList:OnApply()
    if self.searchId == nil then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_search_id"))
        return
    end
    NToLuaInterface.RequestJoinGuild(self.searchId, function(result)
        if result == 1 then
            NContainerLobby.Instance:ReplaceView("UILuaMainGuildMember", nil)
        elseif result == 2 then
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_apply_sent"))
        else
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("guild_apply_refused"))
        end
    end)
end

return UIGuildList
