-- Game.Panel.UILuaOnLinePVP: a versus room; its number, the owner and the guest, and where the room
-- is (the state line). The owner's start button shows once the guest is in and opens the hero choice
-- for both; the pick button shows while the choice is open, takes this player's four strongest heroes
-- and waits for the other; once both wait, the owner readies the fight and both enter it. The leave
-- button dismisses the room (owner) or leaves it (guest).
local UILuaOnLinePVP = {}
local current = nil
local choosing = false

-- MPVPTitle: 1 the owner, 2 the guest; MPVPEventStatus by number.
local Owner, Guest = 1, 2
local SyncCards, EnterRoom, ExitRoom, DimissRoom, Ready, SocketClose, OtherConfirm, ReadySelectActor = 1, 2, 3, 4, 5, 6, 7, 8

local function Name(title)
    local info = NGlobal.MGame.MPVPPackage:GetPlayerInfo(title)
    if info == nil then
        return "-"
    end
    return info.NickName
end

local function Show(state)
    if current == nil then
        return
    end
    local package = NGlobal.MGame.MPVPPackage
    current.script:Push("_mpvpRoomId", package.RoomId)
    current.script:Push("_mpvpOwner", Name(Owner))
    current.script:Push("_mpvpGuest", Name(Guest))
    if state ~= nil then
        current.script:Push("_mpvpState", state)
    end
    -- GameObjects: the start button, the pick button.
    current.script.GameObjects[1]:SetActive(package.IsRoomOwner and package:CanStart() and not choosing)
end

function UILuaOnLinePVP:OpenPanel(data)
    current = self
    choosing = false
    self.script.GameObjects[2]:SetActive(false)
    local package = NGlobal.MGame.MPVPPackage
    package:RegisterEvent(EnterRoom, function() Show("both in the room") end)
    package:RegisterEvent(ExitRoom, function() Show("the guest left") end)
    package:RegisterEvent(DimissRoom, function()
        current = nil
        NContainerLobby.Instance:ReplaceView("UIOnLine", nil)
    end)
    package:RegisterEvent(ReadySelectActor, function()
        choosing = true
        Show("choosing heroes")
    end)
    package:RegisterEvent(SyncCards, function()
        Show("pick four heroes")
        if current ~= nil then
            current.script.GameObjects[2]:SetActive(true)
        end
    end)
    package:RegisterEvent(OtherConfirm, function(card) Show("the other took hero " .. card.ActorId) end)
    package:RegisterEvent(SocketClose, function() Show("the connection closed") end)
    package:RegisterEvent(Ready, function()
        Show("ready: " .. Name(Owner) .. " against " .. Name(Guest))
        -- The versus fights are played on the PvP level (NConstValue.PVPLevelID).
        NGlobal.MGame.SelectLevelID = 300010
        package:StartGame()
    end)
    if package.IsRoomOwner then
        Show("waiting for a guest")
    else
        Show("both in the room")
    end
end

function MPVPRoomStart()
    NGlobal.MGame.MPVPPackage:StartSelect()
end

-- Takes the strongest heroes not taken yet until the side is full, then waits for the other player.
function MPVPRoomPick()
    local package = NGlobal.MGame.MPVPPackage
    while package:CanAddRoomCard() do
        local card = package:GetMaxFightNumber()
        if card == nil then
            break
        end
        package:ConfirmCardInfo(card)
    end
    current.script.GameObjects[2]:SetActive(false)
    Show("waiting for the other player")
    package:StartWait()
end

function MPVPRoomLeave()
    current = nil
    NGlobal.MGame.MPVPPackage:CancelRoom(function(owner)
        NContainerLobby.Instance:ReplaceView("UIOnLine", nil)
    end)
end

return UILuaOnLinePVP
