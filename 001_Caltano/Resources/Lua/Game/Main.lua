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

-- The settings' language button: the language list.
function OpenChangeLanguage()
    NViewContainerBase.Instance:OverLayerView("UILuaChangeLanguage", nil)
end
