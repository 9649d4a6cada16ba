-- Game.Panel.UILuaTalent: the first attack talent; a point is added (or all) when the talent package
-- says it can rise (its rank below the quality's cap, its items and gold held), and it advances when the
-- package says so (at the cap, the advance costs held); else the tip shows. The quick buttons send at
-- once: the server buys the items short for diamonds, or refuses with the game's code.
local UILuaTalent = {}

-- ETalentSubType.ETST_Attack
local AttackType = 1

function UILuaTalent:OpenPanel(intent)
    local package = NGlobal.MGame.TalentPackage
    self.talentId = package:GetSysTalentInfoByIndexAndType(0, AttackType).SysTalentID
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:AddPoint(false) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() self:AddPoint(true) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function() self:Advance() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function() NToLuaInterface.RequestTalentQuickAddPoint(self.talentId, function() self:Show() end) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function() NToLuaInterface.RequestTalentQuickAddAllPoints(self.talentId, function() self:Show() end) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function() NToLuaInterface.RequestTalentQuickAdvanced(self.talentId, function() self:Show() end) end)
    end
    self:Show()
end

function UILuaTalent:Show()
    local info = NGlobal.MGame.TalentPackage:GetPlayerTalentInfoBySysTalentID(self.talentId)
    self.script:Push("_talentRank", "Rank " .. info.Rank)
    self.script:Push("_talentQuality", "Quality " .. info.Quality)
end

-- One point, or all the points the player can pay (the server counts them).
function UILuaTalent:AddPoint(all)
    if not NGlobal.MGame.TalentPackage:IsDirtyToLevelUp(self.talentId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    if all then
        NToLuaInterface.RequestTalentAddAllPoints(self.talentId, function() self:Show() end)
    else
        NToLuaInterface.RequestTalentAddPoint(self.talentId, function() self:Show() end)
    end
end

-- The next quality, when the package says the talent is at its cap and its costs are held.
function UILuaTalent:Advance()
    if not NGlobal.MGame.TalentPackage:IsDirtyToQualityUp(self.talentId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    NToLuaInterface.RequestTalentAdvanced(self.talentId, function() self:Show() end)
end

return UILuaTalent
