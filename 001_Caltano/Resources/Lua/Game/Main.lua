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

-- The back key goes back a view (or closes the message box) unless a lobby request is on its way;
-- on the home page, with no message box, it is left to the channel (exit).
function CanKeyBackPanel(netSending, messageOpen, topViewName)
    if netSending then
        return false
    end
    return messageOpen or topViewName ~= "PHomePage"
end
