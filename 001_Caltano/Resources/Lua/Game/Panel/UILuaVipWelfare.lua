-- Game.Panel.UILuaVipWelfare: the gift pack of each VIP level from 1 (NSysVip), its price in diamonds
-- and its state as SyncVipGiftPacks gave it.
local UILuaVipWelfare = {}

function UILuaVipWelfare:OpenPanel(data)
    local lines = {}
    local level = 1
    local vip = NGlobal.VipList:Vip(level)
    while vip ~= nil do
        local bought = NGlobal.MGame:GetVipGiftPacksState(level) == 1
        lines[#lines + 1] = "VIP " .. level .. " gift pack: " .. vip.Buy_SoldRmb .. " diamonds" .. (bought and ", bought" or "")
        level = level + 1
        vip = NGlobal.VipList:Vip(level)
    end
    self.script:Push("_giftPacks", table.concat(lines, "\n"))
end

return UILuaVipWelfare
