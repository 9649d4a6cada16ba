-- Game.Data.NDataChatPackage: the world chat's lines as the lobby keeps them, and the global functions
-- NManagerLeanCloud calls with the chat's messages; loaded when the lobby starts with chat open.
OpenLuaPanels = OpenLuaPanels or {}
NDataChatPackage = { Lines = {} }

-- ChatRoomType.ChatRoomTypeWorld
local WORLD = 1

local function ShowLines()
    for _, name in ipairs({ "UILuaChat", "UILuaBriefChat" }) do
        local panel = OpenLuaPanels[name]
        if panel ~= nil then
            panel:ShowLines()
        end
    end
end

local function AddLine(msg)
    if msg.MsgType ~= WORLD then
        return
    end
    local line = msg.Content
    if msg.NickName ~= nil and msg.NickName ~= "" then
        line = msg.NickName .. ": " .. msg.Content
    end
    table.insert(NDataChatPackage.Lines, line)
end

function NDataChatPackage.LastLine()
    return NDataChatPackage.Lines[#NDataChatPackage.Lines] or ""
end

function OnReceiveLeanCloudMsg(msg)
    AddLine(msg)
    ShowLines()
end

function OnReceiveLeanCloudGuildBattleMsg(msg)
end

function OnLeaveChatConversation(roomType)
end

-- The world room's messages that came before the lobby (its history on entering the room).
local earlier = NGlobal.MGame.ManagerLeanCloud:GetAllNewMsgInOneRoom(WORLD)
for i = 0, earlier.Count - 1 do
    AddLine(earlier:get_Item(i))
end

return NDataChatPackage
