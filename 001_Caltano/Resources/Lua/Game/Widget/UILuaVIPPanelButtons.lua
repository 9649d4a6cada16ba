-- Game.Widget.UILuaVIPPanelButtons: the VIP panel's daily award (0), gift pack (1) and recharge (2,
-- the first product of NProductInfoList) buttons.
local UILuaVIPPanelButtons = {}

function UILuaVIPPanelButtons:OnClick(index)
    if index == 0 then
        NToLuaInterface.ReqeustGetVipDailyAward()
    elseif index == 2 then
        NToLuaInterface.ChannelPay("diamonds_60", function(result)
            if VipPanel ~= nil then
                VipPanel.script:Push("_payResult", result == 1 and "Purchase paid" or "Purchase not paid (" .. result .. ")")
            end
        end)
    else
        -- Gift packs start at VIP 1; below it the game's "VIP too low" dialog offers a top-up.
        local level = NGlobal.MGame.Vip.VipLevel
        if level < 1 then
            NContainerLobby.Instance:VipLack(2970)
            return
        end
        NToLuaInterface.RequestBuyVipGiftPacks(level, function()
            if VipPanel ~= nil then
                VipPanel:Show()
            end
        end)
    end
end

return UILuaVIPPanelButtons
