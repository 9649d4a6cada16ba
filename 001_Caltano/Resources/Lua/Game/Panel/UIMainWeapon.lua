-- Game.Panel.UIMainWeapon: a card's special weapon; its quality and star rise when the weapon package says
-- their materials are held (Lua GetRewardItemCurrentCount), its rank while below the quality's and the
-- player's level cap (one rank, or with the quick button all it can); else the tip shows and nothing is
-- sent. The exchange button opens the ticket exchange; the stone button ranks the holy stone by materials.
local UIMainWeapon = {}

-- WeaponType.SpecialWeapon, WeaponType.HolyStone
local SpecialWeapon = 1
local HolyStone = 2

-- The weapon's quality tiers; PreQuality gives the tier below a quality (the first for the first), whose
-- NSysWeaponQualityProperty row the weapon package shows as the quality's bonus.
local qualities = { 10, 20, 21, 30, 31, 32, 40, 41, 42, 43 }

function PreQuality(quality)
    local pre = qualities[1]
    for _, q in ipairs(qualities) do
        if q < quality then pre = q end
    end
    return pre
end

function UIMainWeapon:OpenPanel(intent)
    self.actorId = intent:Value("CardInfoData")
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:QualityUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() NViewContainerBase.Instance:BackView() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function() self:RankUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function() self:StarUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function() OpenExchangeOfAwakeTicketPanel(1) end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function() self:QuickRankUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[7], function() self:StoneRankUp() end)
    end
    self:Show()
end

function UIMainWeapon:Show()
    local weapon = NGlobal.MGame.WeaponPackage:GetWeaponItemByActorIdAndType(self.actorId, SpecialWeapon)
    self.script:Push("_weaponQuality", "Quality " .. weapon.Quality)
    self.script:Push("_weaponRank", "Rank " .. weapon.Rank)
    self.script:Push("_weaponStar", "Star " .. weapon.Star)
    local types = System.Collections.ArrayList.New()
    local values = System.Collections.ArrayList.New()
    NGlobal.MGame.WeaponPackage:GetQualityPropertyByActorIdAndType(self.actorId, SpecialWeapon, types, values)
    self.script:Push("_weaponProperty", "Bonuses " .. values.Count)
end

-- A request's answer: its tip when it was not done, else the weapon as it is now.
function UIMainWeapon:Answer(tip)
    return function(done)
        if not done then
            NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(tip))
            return
        end
        self:Show()
    end
end

function UIMainWeapon:QualityUp()
    NGlobal.MGame.WeaponPackage:RequestWeaponQualityUp(self.actorId, SpecialWeapon, self:Answer(2144))
end

function UIMainWeapon:RankUp()
    NGlobal.MGame.WeaponPackage:RequestWeaponRankUpBySpecialWeapon(self.actorId, SpecialWeapon, self:Answer("weapon_rank_cap"))
end

-- As many ranks as the caps and the gold allow, in one request.
function UIMainWeapon:QuickRankUp()
    NGlobal.MGame.WeaponPackage:RequestWeaponQuickRankUp(self.actorId, SpecialWeapon, self:Answer("weapon_rank_cap"))
end

-- The holy stone's rank by the held materials the weapon package picks (its exp items, up to the cap).
function UIMainWeapon:StoneRankUp()
    local package = NGlobal.MGame.WeaponPackage
    local ids = System.Collections.ArrayList.New()
    local counts = System.Collections.ArrayList.New()
    package:GetRankUpMaxConsumeItemsByActorIdAndType(self.actorId, HolyStone, ids, counts)
    if ids.Count == 0 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    package:RequestWeaponRankUpByOthers(self.actorId, HolyStone, ids, counts, self:Answer("weapon_rank_cap"))
end

function UIMainWeapon:StarUp()
    NGlobal.MGame.WeaponPackage:RequestStarUp(self.actorId, SpecialWeapon, self:Answer(2144))
end

return UIMainWeapon
