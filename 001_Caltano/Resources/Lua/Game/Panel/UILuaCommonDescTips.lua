-- Game.Panel.UILuaCommonDescTips: the description tip box; nothing on the start path opens it.
local UILuaCommonDescTips = {}

function UILuaCommonDescTips:OnOpen(intent)
end

function UILuaCommonDescTips:OnClose()
end

return UILuaCommonDescTips
