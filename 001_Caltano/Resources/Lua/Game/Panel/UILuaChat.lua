-- Game.Panel.UILuaChat: the world chat: its lines, and a line sent to the world room; an empty line gets a tip.
local UILuaChat = {}

function UILuaChat:OpenPanel(data)
    OpenLuaPanels.UILuaChat = self
    self:ShowLines()
end

function UILuaChat:ShowLines()
    self.script:Push("LineCount", #NDataChatPackage.Lines)
    self.script:Push("LastLine", NDataChatPackage.LastLine())
end

function UILuaChat:OnSend()
    local line = self.script:Value("_loginName")
    if line == nil or line == "" then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("chat_empty"))
        return
    end
    -- ChatRoomType.ChatRoomTypeWorld
    NGlobal.MGame.ManagerLeanCloud:SendTextMsgToPublicChatRoom(line, NManagerLeanCloud.WorldRoomConvId, 1)
end

return UILuaChat
