-- Game.Main: the global functions C# calls on the way from login to the lobby.

function GameInit()
end

function ReLoadResource()
end

-- True would swallow the reply; the C# error handling decides.
function RpcError(code, name, netType)
    return false
end

function OnDestroy()
end

function LobbyMap_OpenPanel(data)
end

function ShowBtnTime()
end

function ShowHeroRibbonBtnTime()
end

function OpenShowPackagePush()
end

function CheckBriefChat(topViewName, introOpen)
end

-- A reach-level task's go link: the level map.
function Goto_TaskReachLevel(levelId, levelType)
    NContainerLobby.Instance:OpenLevelMap()
end

-- The rankings open on the given ranking type.
function OpenRankPanel(rankType)
    local intent = NIntent.New()
    intent:Push("_rankType", rankType)
    NContainerLobby.Instance:ReplaceView("UILuaRankingList", intent)
end

-- The events and activities panel.
function OpenMainActivityPanel()
    NContainerLobby.Instance:ReplaceView("UIAllActivityPanel", nil)
end

-- The growth plan.
function OpenUIGrowingFundsPanel()
    NContainerLobby.Instance:ReplaceView("UIGrowingFundsPanel", nil)
end
