-- Game.Panel.UILuaBriefChat: the brief chat bar: the world chat's last line; its button opens the chat.
OpenLuaPanels = OpenLuaPanels or {}
local UILuaBriefChat = {}

function UILuaBriefChat:OpenPanel(data)
end

-- The lobby calls this once chat is open (IsOpenChat).
function UILuaBriefChat:OpenChat(topViewName)
    OpenLuaPanels.UILuaBriefChat = self
    self:ShowLines()
end

function UILuaBriefChat:ShowLines()
    self.script:Push("LastLine", NDataChatPackage.LastLine())
end

function UILuaBriefChat:OnOpenChat()
    NContainerLobby.Instance:OverLayerView("UILuaChat", nil)
end

return UILuaBriefChat
