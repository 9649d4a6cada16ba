-- Game.Panel.UILuaBriefChat: chat is off, so the brief chat bar stays empty.
local UILuaBriefChat = {}

function UILuaBriefChat:OpenPanel(data)
end

return UILuaBriefChat
