-- Game.Panel.UIHeroRibbonPanel: the hero ribbon packs (ShowHeroPackage into the ribbon package), each as its
-- gold and the packs left to buy; a row buys its pack through the channel, a pack bought out is refused here.
local UIHeroRibbonPanel = {}

function UIHeroRibbonPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 3 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:Buy(i - 1)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    NToLuaInterface.RequestHeroRibbonPackagPush(function()
        self:Refresh()
    end)
end

function UIHeroRibbonPanel:Refresh()
    local ribbon = NGlobal.MGame.RibbonPackage
    self.packs = ribbon.HeroItemList
    for i = 0, 2 do
        local text = ""
        if i < self.packs.Count then
            local pack = self.packs[i]
            text = NManagerLanguage.TextByKeyAndValue("hero_ribbon_pack", AwardListText(ribbon:GetHeroPackageRewards(pack.Id)),
                pack.CanBuyCount - pack.BoughtCount, pack.CanBuyCount)
        end
        self.script:Push("_pack" .. i, text)
    end
end

function UIHeroRibbonPanel:Buy(index)
    if self.packs == nil or index >= self.packs.Count then
        return
    end
    local pack = self.packs[index]
    if pack.BoughtCount >= pack.CanBuyCount then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("hero_ribbon_sold_out"))
        return
    end
    NToLuaInterface.ChannelPay(pack.ProductId, function(result)
        self.script:Push("_payResult", result == 1 and "Purchase paid" or "Purchase not paid (" .. result .. ")")
    end)
end

return UIHeroRibbonPanel
