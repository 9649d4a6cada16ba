-- Game.Widget.UILuaVIPPanelButtons: the VIP panel's daily award (0, once a day at a VIP level), gift
-- pack (1) and recharge (2, the first product of NProductInfoList, bought as the game's recharge cells
-- buy: the paid order's result brings the new diamonds and VIP level) buttons.
local UILuaVIPPanelButtons = {}

function UILuaVIPPanelButtons:OnClick(index)
    if index == 0 then
        if NGlobal.MGame.RewardVipDaily == NGlobal.MGame.Vip.VipLevel then
            NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("task_has_get_reward"))
            return
        end
        NToLuaInterface.ReqeustGetVipDailyAward()
    elseif index == 2 then
        NGlobal.MGame.ProductPackage:Buy("diamonds_60", function()
            if VipPanel ~= nil then
                VipPanel.script:Push("_payResult", "Purchase paid")
                VipPanel:Show()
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
