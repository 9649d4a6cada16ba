-- Game.Widget.UILuaWishingWellButtons: the well's exchange button. The day's next exchange needs the
-- VIP level the VIP table gives that many of the currency's function (config
-- wishing_well_open_type_to_vip_function_id) and its diamonds; else the game's VIP-lack or top-up dialog.
local UILuaWishingWellButtons = {}

local vipFunctionOf = { [1] = 1, [125] = 1 }

function UILuaWishingWellButtons:OnClick(index)
    local well = WishingWellPanel
    local count = NGlobal.MGame.WishingWellPackage:GetTodayExchangeCount(well.type) + 1
    local cost = NGlobal.SysWishingWellList:GetCostDiamondCount(well.type, count)
    local vipLevel = NGlobal.SysVipFunctionData:GetOpenVipLvelForOneTypeAndCount(vipFunctionOf[well.type], count)
    if cost < 0 or vipLevel < 0 or NGlobal.MGame.Vip.VipLevel < vipLevel then
        NContainerLobby.Instance:VipLack(2971)
        return
    end
    if NGlobal.MGame.playerInfo.Rmb < cost then
        NContainerLobby.Instance:TipTopUp()
        return
    end
    NToLuaInterface.RequestUseWishingWell(well.type, function(rewards)
        well:Show()
    end)
end

return UILuaWishingWellButtons
