-- Game.Panel.UIRibbonPanel: the blessing pack of the ribbon package's push (its current one): title, rewards
-- and price; the buy button buys it through the channel.
local UIRibbonPanel = {}

function UIRibbonPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            NToLuaInterface.ChannelPay(self.productId, function(result)
                self.script:Push("_payResult", result == 1 and "Purchase paid" or "Purchase not paid (" .. result .. ")")
            end)
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    local ribbon = NGlobal.MGame.RibbonPackage
    local index = ribbon.CurTypeIndex
    self.productId = ribbon:GetProductId(index)
    self.script:Push("_pack", ribbon:GetTitleKey(index) .. ": " .. AwardListText(ribbon:GetRewardList(index))
        .. string.format(" for %.2f", ribbon:GetRmb(index)))
end

return UIRibbonPanel
