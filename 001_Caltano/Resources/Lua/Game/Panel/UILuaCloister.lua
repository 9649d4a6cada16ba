-- Game.Panel.UILuaCloister: the cloister: the highest rank passed; the fight button picks the cloister
-- team for the rank above it (whose recorded team is the enemy); the mop-up button picks a team for it
-- (any hero: the power asked is 1) and passes it without the fight; past the last rank, a tip. The reset
-- button opens the highest rank passed to a fight again (the server keeps its resets within the VIP level's).
OpenLuaPanels = OpenLuaPanels or {}
local UILuaCloister = {}

-- The cloister's level type (LevelType.CLOISTER), its versus level (NMapInfos TYPE 15) and team
-- (PlayerTeamIndex.PTIndex_Cloister).
local CloisterLevelType = 15
local CloisterLevelId = 150001
local CloisterTeam = 1
local MopUpPower = 1
local RankPassed = 0
local RankCanPass = 2

function UILuaCloister:OpenPanel(data)
    OpenLuaPanels.UILuaCloister = self
    self.script:Push("Passed", NGlobal.MGame.CloisterPackage:GetMaxPassIndex())
end

function UILuaCloister:OnFight()
    -- The level type first: setting any other type clears the rank.
    NGlobal.MGame.SelectLevelType = CloisterLevelType
    NGlobal.MGame.SelectCloisterRank = NGlobal.MGame.CloisterPackage:GetMaxPassIndex() + 1
    NGlobal.MGame.SelectLevelID = CloisterLevelId
    NToLuaInterface.RequestPlayerTeam(CloisterTeam, false)
end

function UILuaCloister:OnMopUp()
    -- The rank open to a fight (RuneItemState.RuneIsCanPass); past the last rank there is none.
    local cloister = NGlobal.MGame.CloisterPackage
    local rank = nil
    for i = cloister:GetCount() - 1, 0, -1 do
        if cloister:GetItem(i).State == RankCanPass then
            rank = i + 1
        end
    end
    if rank == nil then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("cloister_all_passed"))
        return
    end
    NGlobal.MGame.SelectLevelType = CloisterLevelType
    NGlobal.MGame.SelectCloisterRank = rank
    NToLuaInterface.RequestCloisterPlayerTeam(MopUpPower)
end

function UILuaCloister:OnReset()
    -- The highest rank passed (RuneItemState.RuneIsPass); with none, the server refuses rank 0.
    local cloister = NGlobal.MGame.CloisterPackage
    local rank = 0
    for i = 0, cloister:GetCount() - 1 do
        if cloister:GetItem(i).State == RankPassed then
            rank = i + 1
        end
    end
    NGlobal.MGame.SelectLevelType = CloisterLevelType
    NGlobal.MGame.SelectCloisterRank = rank
    -- NRequest.RequestResetCloisterMessage does not send the cost.
    NToLuaInterface.RequestResetCloisterMessage(function()
        self.script:Push("Reset", NManagerLanguage.TextByKeyAndValue("cloister_reset_success", rank))
    end, 0)
end

return UILuaCloister
