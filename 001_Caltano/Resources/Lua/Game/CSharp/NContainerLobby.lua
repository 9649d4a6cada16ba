-- Game.CSharp.NContainerLobby: loaded when the lobby starts; nothing to add to it.
local NContainerLobby = {}

return NContainerLobby
