-- Game.Panel.UILuaMainRune: the first hero's first rune slot of the first rune line (config
-- runeLineQuality); a held rune of the slot's quality and sub type (NSysRuneOpenSlot) goes into it
-- when the rune package says a rune can be put; else the tip shows and nothing is sent. The rune in it
-- levels up with the first held rune as its material while the rune package says it can (below the max
-- rank of NSysRuneAttr); else the tip. The appraisal button opens the appraisal of the first kind; the
-- cover button puts another held rune in place of the slot's; the quick level up raises the rune a rank for
-- the diamonds of the rune strength materials it lacks (the server's), under the same rank check.
local UILuaMainRune = {}

local Sequence = 1

function UILuaMainRune:OpenPanel(intent)
    self.actorId = NGlobal.MGame.CardInfoPackage:GetOwnedCardIdsBySort()[0]
    self.quality = NGlobal.SysConfig:GetIntArrayValue("runeLineQuality")[1]
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:PutRune() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() self:LevelUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function() OpenCheckupRunePanel(0) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function() self:CoverRune() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function() self:QuickLevelUp() end)
    end
    self:Show()
end

function UILuaMainRune:Show()
    local rune = NGlobal.MGame.RunePackage:GetRuneInfo(self.actorId, self.quality, Sequence)
    self.script:Push("_runeSlot", rune and ("Rune " .. rune.ItemId) or "Empty")
    self.script:Push("_runeRank", rune and ("Rank " .. rune.Rank) or "")
end

function UILuaMainRune:PutRune()
    local package = NGlobal.MGame.RunePackage
    if not package:CanPutRuneByActor(self.actorId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    local slot = NGlobal.SysRuneOpenSlotList:GetSlotInfo(self.actorId, self.quality, Sequence)
    local rune = NGlobal.MGame.StuffInfoPackage:GetAllRuneByQualityAndSubType(self.quality, slot.SubType)[0]
    NToLuaInterface.RequestPutRune(self.actorId, self.quality, Sequence, rune.ItemId, function() self:Show() end)
end

-- Another held rune of the slot's quality and sub type in place of the one in the slot, which goes back to
-- the bag; with none, or an empty slot, the tip.
function UILuaMainRune:CoverRune()
    local slot = NGlobal.SysRuneOpenSlotList:GetSlotInfo(self.actorId, self.quality, Sequence)
    local runes = NGlobal.MGame.StuffInfoPackage:GetAllRuneByQualityAndSubType(self.quality, slot.SubType)
    if NGlobal.MGame.RunePackage:GetRuneInfo(self.actorId, self.quality, Sequence) == nil or runes.Count == 0 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    NToLuaInterface.RequestCoverRune(self.actorId, self.quality, Sequence, runes[0].ItemId, function() self:Show() end)
end

function UILuaMainRune:LevelUp()
    if not NGlobal.MGame.RunePackage:CanUpdate(self.actorId, self.quality, Sequence) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("rune_rank_cap"))
        return
    end
    local stuffs = NGlobal.MGame.StuffInfoPackage
    stuffs:ClearSaveCount()
    local runes = stuffs:GetAllRune()
    for i = 0, runes.Count - 1 do
        if runes[i].Count > 0 then
            stuffs:AddByItemId(runes[i].ItemId, true)
            break
        end
    end
    NToLuaInterface.RuneLevelUpRequest(self.actorId, self.quality, Sequence, function() self:Show() end)
end

function UILuaMainRune:QuickLevelUp()
    if not NGlobal.MGame.RunePackage:CanUpdate(self.actorId, self.quality, Sequence) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("rune_rank_cap"))
        return
    end
    NToLuaInterface.RequestQuickRuneLevelUpRPC(self.actorId, self.quality, Sequence, function() self:Show() end)
end

return UILuaMainRune
