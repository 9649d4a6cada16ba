-- Game.Panel.UILuaGodRoad: the god road: the layer the player stands on; the fight button picks the god
-- road team against the layer's recorded team.
OpenLuaPanels = OpenLuaPanels or {}
local UILuaGodRoad = {}

-- The god road's team (PlayerTeamIndex.PTIndex_GodRoad) and level type (LevelType.LT_GodRoad).
local GodRoadTeam = 6
local GodRoadLevelType = 32

function UILuaGodRoad:OpenPanel(data)
    OpenLuaPanels.UILuaGodRoad = self
    self.script:Push("Layer", NGlobal.MGame.godRoadCacheData.CurrentItem)
end

function UILuaGodRoad:OnFight()
    NGlobal.MGame.SelectLevelType = GodRoadLevelType
    NToLuaInterface.RequestPlayerTeam(GodRoadTeam, false)
end

return UILuaGodRoad
