-- Game.Panel.UIMainWeapon: a card's special weapon; its quality rises when the weapon package says its
-- materials are held (Lua GetRewardItemCurrentCount), else the tip shows and nothing is sent.
local UIMainWeapon = {}

-- WeaponType.SpecialWeapon
local SpecialWeapon = 1

function UIMainWeapon:OpenPanel(intent)
    self.actorId = intent:Value("CardInfoData")
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:QualityUp() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() NViewContainerBase.Instance:BackView() end)
    end
    self:Show()
end

function UIMainWeapon:Show()
    local weapon = NGlobal.MGame.WeaponPackage:GetWeaponItemByActorIdAndType(self.actorId, SpecialWeapon)
    self.script:Push("_weaponQuality", "Quality " .. weapon.Quality)
    self.script:Push("_weaponRank", "Rank " .. weapon.Rank)
end

function UIMainWeapon:QualityUp()
    NGlobal.MGame.WeaponPackage:RequestWeaponQualityUp(self.actorId, SpecialWeapon, function(done)
        if not done then
            NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
            return
        end
        self:Show()
    end)
end

return UIMainWeapon
