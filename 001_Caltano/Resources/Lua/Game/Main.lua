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

-- Heroes: the stones a hero needs in total to reach a star (1: none, 2: 10, 3: 30, 4: 60, ...).
function Game_StarUpStone(star)
    return (star - 1) * star / 2 * 10
end

-- Heroes: the gold of the step to a star.
function Game_StarUpGold(star)
    return star * 100
end

-- Heroes: the gold a summon from stones costs, by the hero's star.
function Game_StarByHero(star)
    return star * 500
end

-- Heroes: a growth attribute at a star.
function Call_Growth(actorId, property, star)
    return property * star
end
