-- Game.Panel.UILuaChat: the chat: the world's or the guild's room, as the player picks, its lines, and a line
-- sent to it; an empty line, or the guild's room without a guild, gets a tip.
local UILuaChat = {}

function UILuaChat:OpenPanel(data)
    OpenLuaPanels.UILuaChat = self
    self.room = self.room or NDataChatPackage.WORLD
    self:ShowLines()
end

function UILuaChat:ShowLines()
    self.script:Push("LineCount", NDataChatPackage.LineCount(self.room))
    self.script:Push("LastLine", NDataChatPackage.LastLine(self.room))
end

function UILuaChat:OnWorld()
    self.room = NDataChatPackage.WORLD
    self:ShowLines()
end

-- The chosen room's conversation; the guild's, without a guild, is none and the tip shows.
function UILuaChat:RoomId(room)
    if room == NDataChatPackage.GUILD then
        if NManagerLeanCloud.GuildRoomConvId == nil then
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("chat_no_guild"))
        end
        return NManagerLeanCloud.GuildRoomConvId
    end
    return NManagerLeanCloud.WorldRoomConvId
end

function UILuaChat:OnGuild()
    if self:RoomId(NDataChatPackage.GUILD) ~= nil then
        self.room = NDataChatPackage.GUILD
        self:ShowLines()
    end
end

function UILuaChat:OnSend()
    local line = self.script:Value("_loginName")
    if line == nil or line == "" then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("chat_empty"))
        return
    end
    local conversationId = self:RoomId(self.room)
    if conversationId ~= nil then
        NGlobal.MGame.ManagerLeanCloud:SendTextMsgToPublicChatRoom(line, conversationId, self.room)
    end
end

return UILuaChat
