-- Game.Data.NDataChatPackage: the chat's lines as the lobby keeps them, a list a room (the world's and the
-- guild's, by ChatRoomType; the guild war's guild and battle rooms, by GuildBattleChatMsgTypeEnum), and the
-- global functions NManagerLeanCloud calls with the chat's messages; loaded when the lobby starts with chat open.
OpenLuaPanels = OpenLuaPanels or {}
NDataChatPackage = { Rooms = {}, WarRooms = {} }

-- ChatRoomType.ChatRoomTypeWorld, ChatRoomTypeGuildRoom
NDataChatPackage.WORLD = 1
NDataChatPackage.GUILD = 3
-- GuildBattleChatMsgTypeEnum.GuildRoom, BattleRoom
NDataChatPackage.WAR_GUILD = 1
NDataChatPackage.WAR_BATTLE = 2

local function Lines(rooms, room)
    rooms[room] = rooms[room] or {}
    return rooms[room]
end

local function ShowLines(names)
    for _, name in ipairs(names) do
        local panel = OpenLuaPanels[name]
        if panel ~= nil then
            panel:ShowLines()
        end
    end
end

local function AddLine(msg)
    if msg.MsgType ~= NDataChatPackage.WORLD and msg.MsgType ~= NDataChatPackage.GUILD then
        return
    end
    local line = msg.Content
    if msg.NickName ~= nil and msg.NickName ~= "" then
        line = msg.NickName .. ": " .. msg.Content
    end
    table.insert(Lines(NDataChatPackage.Rooms, msg.MsgType), line)
end

function NDataChatPackage.LineCount(room)
    return #Lines(NDataChatPackage.Rooms, room or NDataChatPackage.WORLD)
end

function NDataChatPackage.LastLine(room)
    local lines = Lines(NDataChatPackage.Rooms, room or NDataChatPackage.WORLD)
    return lines[#lines] or ""
end

function NDataChatPackage.LastWarLine(room)
    local lines = Lines(NDataChatPackage.WarRooms, room)
    return lines[#lines] or ""
end

function OnReceiveLeanCloudMsg(msg)
    AddLine(msg)
    ShowLines({ "UILuaChat", "UILuaBriefChat" })
end

function OnReceiveLeanCloudGuildBattleMsg(msg)
    local line = msg.Content
    if not msg.IsSystemMsg then
        line = msg.SenderUserName .. ": " .. msg.Content
    end
    table.insert(Lines(NDataChatPackage.WarRooms, msg.MsgType), line)
    ShowLines({ "UIGuildMapPanel" })
end

-- The guild's room left (the player left the guild): its lines go.
function OnLeaveChatConversation(roomType)
    NDataChatPackage.Rooms[roomType] = {}
    ShowLines({ "UILuaChat", "UILuaBriefChat" })
end

-- The rooms' messages that came before the lobby (their history on entering the rooms).
for _, room in ipairs({ NDataChatPackage.WORLD, NDataChatPackage.GUILD }) do
    local earlier = NGlobal.MGame.ManagerLeanCloud:GetAllNewMsgInOneRoom(room)
    for i = 0, earlier.Count - 1 do
        AddLine(earlier:get_Item(i))
    end
end

return NDataChatPackage
