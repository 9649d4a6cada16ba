-- Game.Panel.UILuaWishingWell: the well of one currency (the opener's OpenfactoryType, from the lobby the
-- arena stones, CommonAwardType CAT_CONTESTSTONE 125): today's exchanges and the next one's diamonds.
local UILuaWishingWell = {}

function UILuaWishingWell:OpenPanel(data)
    WishingWellPanel = self
    self.type = 125
    if data ~= nil and data:HaveKey("OpenfactoryType") then
        self.type = data:Value("OpenfactoryType")
    end
    self:Show()
end

function UILuaWishingWell:Show()
    local count = NGlobal.MGame.WishingWellPackage:GetTodayExchangeCount(self.type)
    local cost = NGlobal.SysWishingWellList:GetCostDiamondCount(self.type, count + 1)
    self.script:Push("_wellInfo", "Exchanges today: " .. count .. (cost >= 0 and ", next for " .. cost .. " diamonds" or ", none left"))
end

function UILuaWishingWell:ClosePanel()
    WishingWellPanel = nil
end

return UILuaWishingWell
