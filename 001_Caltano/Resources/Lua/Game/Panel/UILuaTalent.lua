-- Game.Panel.UILuaTalent: the first attack talent; a point is added when the talent package says it
-- can rise (its rank below the quality's cap, its items and gold held), else the tip shows.
local UILuaTalent = {}

-- ETalentSubType.ETST_Attack
local AttackType = 1

function UILuaTalent:OpenPanel(intent)
    local package = NGlobal.MGame.TalentPackage
    self.talentId = package:GetSysTalentInfoByIndexAndType(0, AttackType).SysTalentID
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function() self:AddPoint() end)
    end
    self:Show()
end

function UILuaTalent:Show()
    local info = NGlobal.MGame.TalentPackage:GetPlayerTalentInfoBySysTalentID(self.talentId)
    self.script:Push("_talentRank", "Rank " .. info.Rank)
    self.script:Push("_talentQuality", "Quality " .. info.Quality)
end

function UILuaTalent:AddPoint()
    if not NGlobal.MGame.TalentPackage:IsDirtyToLevelUp(self.talentId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    NToLuaInterface.RequestTalentAddPoint(self.talentId, function() self:Show() end)
end

return UILuaTalent
