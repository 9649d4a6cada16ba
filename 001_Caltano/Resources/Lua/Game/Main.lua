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

-- The lobby map's guild button: the guild's page for a member, else the guild list.
function OpenGuildPanel()
    if NGlobal.MGame.playerInfo.GuildId > 0 then
        NContainerLobby.Instance:OverLayerView("UILuaMainGuildMember", nil)
    else
        NContainerLobby.Instance:OverLayerView("UIGuildList", nil)
    end
end

-- The open Lua panels by name, for the buttons of Game.Widget.PanelButton and the chat's callbacks.
OpenLuaPanels = OpenLuaPanels or {}

-- Back in the lobby from the guild boss's level: the guild's page.
function OpenGuildPVEPanelByGuildPanel()
    NContainerLobby.Instance:OverLayerView("UILuaMainGuildMember", nil)
end
