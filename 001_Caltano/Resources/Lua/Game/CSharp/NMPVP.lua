-- Game.CSharp.NMPVP: the versus rooms (MPVP) from the online panel (UIOnLine): create a room, or enter
-- one by its number; either opens the room panel (UILuaOnLinePVP).
local NMPVP = {}

function MPVPCreateRoom()
    NGlobal.MGame.MPVPPackage:CreateRoom(function(roomId)
        NContainerLobby.Instance:ReplaceView("UILuaOnLinePVP", nil)
    end)
end

-- The number as typed; an empty one asks for the number and enters nothing.
function MPVPEnterRoom(roomId)
    if roomId == nil or roomId == "" then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("mpvp_room_number"))
        return
    end
    NGlobal.MGame.MPVPPackage:EnterRoom(roomId, function()
        NContainerLobby.Instance:ReplaceView("UILuaOnLinePVP", nil)
    end)
end

return NMPVP
