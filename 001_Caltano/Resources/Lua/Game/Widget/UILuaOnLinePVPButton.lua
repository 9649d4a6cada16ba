-- Game.Widget.UILuaOnLinePVPButton: the versus room's buttons (NLuaEventButton, EventName the function).
local UILuaOnLinePVPButton = {}

function UILuaOnLinePVPButton:Start()
    MPVPRoomStart()
end

function UILuaOnLinePVPButton:Pick()
    MPVPRoomPick()
end

function UILuaOnLinePVPButton:Leave()
    MPVPRoomLeave()
end

return UILuaOnLinePVPButton
