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

-- The arena: its page is asked for, then its panel opens.
function OpenAPvpPanel()
    NToLuaInterface.RequestOpenAPvpPanel(function()
        NContainerLobby.Instance:ReplaceView("UILuaAPVPPanel", nil)
    end)
end

-- Back in the lobby after an arena fight: the arena's profit panel (the result, the rank before and after).
function OpenAPVPProfit(data)
    NContainerLobby.Instance:ReplaceView("UILuaAPVPProfit", data)
end
