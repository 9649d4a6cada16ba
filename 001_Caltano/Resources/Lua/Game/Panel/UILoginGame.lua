-- Game.Panel.UILoginGame: takes the first server of the server list and opens the lobby connection;
-- the Login button (NEventLogin) then sends the login.
local UILoginGame = {}

local function FirstServer()
    local list = NDataGamePackage.ServerListData
    if list == nil or list == "" then
        return nil
    end
    local server = string.match(list, '"serverList"%s*:%s*%[%s*(%b{})')
    if server == nil then
        return nil
    end
    local host = string.match(server, '"ip"%s*:%s*"([^"]+)"')
    local port = string.match(server, '"port"%s*:%s*"?(%d+)')
    local zone = string.match(server, '"zoneId"%s*:%s*"?(%d+)')
    if host == nil or port == nil then
        return nil
    end
    return host, port, tonumber(zone or "0")
end

function UILoginGame:OpenPanel(data)
    local host, port, zone = FirstServer()
    if host ~= nil then
        NGameConfig.HostAndPort = host .. ":" .. port
        NGlobal.MGame.GamePackage.ZoneID = zone
    elseif NGameConfig.HostAndPort == "" then
        NGameConfig.HostAndPort = "127.0.0.1:10000"
    end
    NGlobal.MNet:InitNetLobby()
end

return UILoginGame
