-- Game.Panel.UILuaMainRune: the first hero's first rune slot of the first rune line (config
-- runeLineQuality); a held rune of the slot's quality and sub type (NSysRuneOpenSlot) goes into it
-- when the rune package says a rune can be put; else the tip shows and nothing is sent.
local UILuaMainRune = {}

local Sequence = 1

function UILuaMainRune:OpenPanel(intent)
    self.actorId = NGlobal.MGame.CardInfoPackage:GetOwnedCardIdsBySort()[0]
    self.quality = NGlobal.SysConfig:GetIntArrayValue("runeLineQuality")[1]
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:PutRune() end)
    end
    self:Show()
end

function UILuaMainRune:Show()
    local rune = NGlobal.MGame.RunePackage:GetRuneInfo(self.actorId, self.quality, Sequence)
    self.script:Push("_runeSlot", rune and ("Rune " .. rune.ItemId) or "Empty")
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

return UILuaMainRune
