-- Game.Panel.UILuaGodRoad: the god road: the layer the player stands on; the fight button picks the god
-- road team against the layer's recorded team; the box button takes the box of the last layer passed, the
-- change button starts the road again from layer 1, the mop-up button passes again the layers passed
-- before (up to the best layer: one box gold, RewardGoldNums, per layer passed); the reset button starts a
-- new road (RequestGodRoad with its reset).
OpenLuaPanels = OpenLuaPanels or {}
local UILuaGodRoad = {}

function UILuaGodRoad:OpenPanel(data)
    OpenLuaPanels.UILuaGodRoad = self
    self:Show()
end

function UILuaGodRoad:Show()
    self.script:Push("Layer", NGlobal.MGame.godRoadCacheData.CurrentItem)
end

function UILuaGodRoad:OnBox()
    local road = NGlobal.MGame.godRoadCacheData
    if road.CurrentItem < 2 or road.GetReward then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("godroad_no_box"))
        return
    end
    NToLuaInterface.RequestGodRoadBoxReward(road.CurrentItem - 2, function()
        self:Show()
    end)
end

function UILuaGodRoad:OnChange()
    if NGlobal.MGame.godRoadCacheData.RemainResetCount <= 0 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("godroad_no_change"))
        return
    end
    NToLuaInterface.RequestGodRoadChangeLayer(function()
        self:Show()
    end)
end

function UILuaGodRoad:OnReset()
    NToLuaInterface.RequestGodRoad(true, function()
        self:Show()
    end)
end

function UILuaGodRoad:OnMopUp()
    local road = NGlobal.MGame.godRoadCacheData
    local best = road.RewardGoldNumsCount + 1
    if best <= road.CurrentItem then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("godroad_no_mopup"))
        return
    end
    NToLuaInterface.GodRoadMopUpRequest(best, function()
        self:Show()
    end)
end

-- The game's god road entry: the level type, from MercenaryRequestLevel the guild's god road mercenaries,
-- then the god road team.
function UILuaGodRoad:OnFight()
    NContainerLobby.Instance:EnterGodRoadLevel()
end

return UILuaGodRoad
