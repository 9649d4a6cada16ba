-- Game.Panel.UILuaVIPPanel: the player's VIP level, the levels from the VIP table with their price and
-- the functions they unlock (the VIP function table), whether the level's gift pack is bought, and the
-- store's products.
local UILuaVIPPanel = {}

-- The VIP functions the panel lists, by type.
local functionNames = { [1] = "hearts", [2] = "gold", [3] = "sweep" }

function UILuaVIPPanel:OpenPanel(data)
    VipPanel = self
    NToLuaInterface.RequestSyncVipGiftPacks(function()
        self:Show()
    end)
end

function UILuaVIPPanel:Show()
    local level = NGlobal.MGame.Vip.VipLevel
    self.script:Push("_vipLevel", "VIP " .. level)
    local lines = {}
    local vip = NGlobal.VipList:Vip(0)
    local i = 0
    while vip ~= nil do
        local unlocks = {}
        for t = 1, 3 do
            if NGlobal.VipFunctionList:VipFunctionUnLock(t) == i then
                unlocks[#unlocks + 1] = functionNames[t]
            end
        end
        lines[#lines + 1] = "VIP " .. i .. ": " .. vip.RMB .. " diamonds" .. (#unlocks > 0 and ", unlocks " .. table.concat(unlocks, ", ") or "")
        i = i + 1
        vip = NGlobal.VipList:Vip(i)
    end
    self.script:Push("_vipLevels", table.concat(lines, "\n"))
    local bought = NGlobal.MGame:GetVipGiftPacksState(level) == 1
    self.script:Push("_vipGiftPack", level < 1 and "Gift packs from VIP 1" or bought and "VIP " .. level .. " gift pack bought" or "VIP " .. level .. " gift pack on sale")
    -- The store's products, a row each (NProductTableData).
    self.script:Push("_refreshVipPanel", nil)
end

function UILuaVIPPanel:ClosePanel()
    VipPanel = nil
end

return UILuaVIPPanel
