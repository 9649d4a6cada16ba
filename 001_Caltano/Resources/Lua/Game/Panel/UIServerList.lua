-- Game.Panel.UIServerList: the login uses the first server, so the list panel shows nothing.
local UIServerList = {}

return UIServerList
