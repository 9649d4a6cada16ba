-- Game.Panel.UILobbyMap: the lobby map's Lua side; its buttons call the global Open* functions.
local UILobbyMap = {}

return UILobbyMap
