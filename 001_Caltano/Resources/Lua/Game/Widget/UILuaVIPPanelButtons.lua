-- Game.Widget.UILuaVIPPanelButtons: the VIP panel's daily award (0) and gift pack (1) buttons.
local UILuaVIPPanelButtons = {}

function UILuaVIPPanelButtons:OnClick(index)
    if index == 0 then
        NToLuaInterface.ReqeustGetVipDailyAward()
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
