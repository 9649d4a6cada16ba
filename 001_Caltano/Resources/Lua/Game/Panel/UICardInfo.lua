-- Game.Panel.UICardInfo: one card's info and its growth. Skill ups are batched by the net cache
-- (NSkillUpCache) and go out as one SkillUp when the panel closes.
local UICardInfo = {}

-- ESkillType numbers of the skill buttons A, F, J, P.
local SkillTypes = { 2, 0, 1, 3 }

function UICardInfo:OpenPanel(intent)
    self.actorId = intent:Value("CardInfoData")
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:AddExp() end)
        for i = 1, 4 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i + 1], function() self:SkillUp(SkillTypes[i]) end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function() self:StarUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[7], function() NViewContainerBase.Instance:BackView() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[8], function() self:QualityUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[9], function() self:Weapon() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[10], function() self:Equip(1) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[11], function() self:Equip(2) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[12], function() self:OneKeyEquip() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[13], function() self:QuickEquip() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[14], function() self:BuyExp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[15], function() self:ExtraProperty() end)
    end
    self:Show()
end

function UICardInfo:RefreshPanel()
    self:Show()
end

function UICardInfo:ClosePanel()
    NToLuaInterface.SendCache()
end

function UICardInfo:Card()
    return NGlobal.MGame.CardInfoPackage:GetOwnedCardInfo(self.actorId)
end

function UICardInfo:Show()
    local card = self:Card()
    self.script:Push("_cardLevel", "Lv " .. card.Level)
    self.script:Push("_cardExp", "Exp " .. card.Exp)
    self.script:Push("_cardStar", "Star " .. card.Star)
    self.script:Push("_cardQuality", "Quality " .. card.Quality)
    self.script:Push("_cardSkills", "Skills " .. card.Skill1Level .. " " .. card.Skill2Level .. " " .. card.Skill3Level .. " " .. card.Skill4Level)
    local equips = "Equips"
    for seq = 1, 6 do
        if NGlobal.MGame.CardInfoPackage:IsEquip(self.actorId, seq) then
            equips = equips .. " " .. seq
        end
    end
    self.script:Push("_cardEquips", equips)
    self.script:Push("_cardExtra", "Extra " .. card.ExtraProperty1Level)
end

-- The exp potions the player holds open the add-exp panel for this card's list.
function UICardInfo:AddExp()
    local itemId = NGlobal.MGame.StuffInfoPackage:ExpStuffId()
    if itemId == 0 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2114))
        return
    end
    local stuff = NGlobal.MGame.StuffInfoPackage:GetStuffInfoByItemId(itemId)
    local intent = NIntent.Create()
    intent:Push("_dataId", stuff.Id)
    intent:Push("_count", stuff.Count)
    NViewContainerBase.Instance:OverLayerView("UIAddExp", intent)
end

-- One exp potion (880010, the first the stuff package's ExpStuffId looks for) bought for diamonds
-- (BuyExpConsumeItem); the tip names it and the count held.
function UICardInfo:BuyExp()
    local itemId = 880010
    NToLuaInterface.RequestBuyItem(itemId, 1, function()
        local package = NGlobal.MGame.StuffInfoPackage
        NViewContainerBase.Instance:OpenTips(package:GetItemName(itemId) .. " x" .. package:ItemCount(itemId))
    end)
end

-- One level of a skill: its rank's gold and a skill point, taken here at once; the request waits in
-- the net cache.
function UICardInfo:SkillUp(skillType)
    local package = NGlobal.MGame.CardInfoPackage
    local card = self:Card()
    local rank = NGlobal.SkillRankInfoList:GetItemByIndex(package:SkillLevelByType(card, skillType))
    if rank.Gold > NGlobal.MGame.playerInfo.Gold then
        NContainerLobby.Instance:GoldLack()
        return
    end
    if NGlobal.MGame.syncSkill.SkillPoint == 0 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(200))
        return
    end
    NGlobal.MGame:SubPlayerGold(rank.Gold)
    package:ReplaceOwnedCardInfo(package:AddSkillLevelByType(card, skillType, 1), true)
    NGlobal.MGame:SubSkillPoint(1)
    self:Show()
    NToLuaInterface.RequestSkillUp(self.actorId, package:SkillLevelIndexByType(skillType), 1, function() self:Show() end)
end

-- One star more, when the stones (Game_StarUpStone) and the gold (Game_StarUpGold) are there.
function UICardInfo:StarUp()
    local card = self:Card()
    if not NGlobal.MGame.CardInfoPackage:CardCanStarUp(self.actorId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    if Game_StarUpGold(card.Star + 1) > NGlobal.MGame.playerInfo.Gold then
        NContainerLobby.Instance:GoldLack()
        return
    end
    NToLuaInterface.RequestStarUp(self.actorId, function()
        self:Show()
        local intent = NIntent.Create()
        intent:Push("_cardId", self.actorId)
        NViewContainerBase.Instance:OverLayerView("UIStarUp", intent)
    end)
end

-- The next quality, once the card wears all six items of its quality; the items fly to the card.
function UICardInfo:QualityUp()
    if not NGlobal.MGame.CardInfoPackage:CardCanQualityUp(self.actorId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    NToLuaInterface.RequestQualityUp(self.actorId, function(info)
        self:Show()
        local intent = NIntent.Create()
        intent:Push("_cardId", self.actorId)
        NViewContainerBase.Instance:OverLayerView("UICardQualityUp", intent)
    end)
end

-- The card's weapons.
function UICardInfo:Weapon()
    local intent = NIntent.Create()
    intent:Push("CardInfoData", self.actorId)
    NViewContainerBase.Instance:OverLayerView("UIMainWeapon", intent)
end

-- A slot's EquipType as NEquipDataInfo sets it: 5 worn; its item held: 4, or 1 while the card's level is
-- below the item's; else 0.
function UICardInfo:EquipType(seq)
    local cards = NGlobal.MGame.CardInfoPackage
    if cards:IsEquip(self.actorId, seq) then
        return 5
    end
    if cards:HasSeqItem(self.actorId, seq) then
        return cards:CanEquipMeetLevel(self.actorId, cards:GetActorEquipItemBySeq(self.actorId, seq)) and 4 or 1
    end
    return 0
end

-- An equipment slot: its UIEquipment, as an equip widget (NUIWidgetEquip) opens it.
function UICardInfo:Equip(seq)
    local intent = NIntent.Create()
    intent:Push("EquipmentTypeData", self:EquipType(seq))
    intent:Push("EquipmentIndexData", seq)
    intent:Push("_cardId", self.actorId)
    NViewContainerBase.Instance:OverLayerView("UIEquipment", intent)
end

-- Every slot the held items can fill, at once (OnePieceEquipItem), once its preview (OnePieceEquipItemPre)
-- names the items it takes; with none, the tip and nothing more is sent.
function UICardInfo:OneKeyEquip()
    NToLuaInterface.RequestOneKeyEquipPre(self.actorId, function(gold, ids, counts)
        if ids.Count == 0 then
            NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
            return
        end
        NToLuaInterface.RequestOneKeyEquip(self.actorId, function() self:Show() end)
    end)
end

-- The empty slots' items bought and worn (QuickEquipItem), while the card package says none of them can
-- be filled from the bag and one can be bought; else the tip.
function UICardInfo:QuickEquip()
    if not NGlobal.MGame.CardInfoPackage:CanQuickEquipItem(self.actorId) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("quick_equip_none"))
        return
    end
    NToLuaInterface.RequestQuickEquipItem(self.actorId, function() self:Show() end)
end

-- The hero's first extra property (NSysActorInfos EXTRA_PROPERTIES) one rank up, for the stones and gold of
-- its NSysExtraPropertyConfig row (the server's); at its RANK_LIMIT, the tip and nothing is sent.
function UICardInfo:ExtraProperty()
    local card = self:Card()
    local id = NGlobal.SysActorList:ExtraPropertyIdByIndex(self.actorId, 1)
    if card.ExtraProperty1Level >= NGlobal.SysExtraPropertyInfoList:GetRankLimitById(id) then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("extra_property_cap"))
        return
    end
    NToLuaInterface.RequestExtraPropertyLevelUp(card.Id, id, function() self:Show() end)
end

return UICardInfo
