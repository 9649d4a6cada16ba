-- Game.Panel.UILuaExchangeOfAwakeTicketPanel: the first offer of an exchange type (NSysItemExchange);
-- when the player holds its costs (Lua GetRewardItemCurrentCount) the weapon package exchanges it
-- (ItemExchange), else the tip shows and nothing is sent.
local UILuaExchangeOfAwakeTicketPanel = {}

function UILuaExchangeOfAwakeTicketPanel:OpenPanel(intent)
    self.type = intent:Value("ExchangeType")
    self.offer = NGlobal.SysItemExchangeList:GetConfigsByType(self.type)[0]
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:Exchange() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() NViewContainerBase.Instance:BackView() end)
    end
    self:Show()
end

function UILuaExchangeOfAwakeTicketPanel:Show()
    local cost = self.offer.ItemCostArrayList[0]
    local get = self.offer.ItemGetArrayList[0]
    self.script:Push("_exchangeOffer", cost.AwardCount .. " x " .. cost.AwardId .. " -> " .. get.AwardCount .. " x " .. get.AwardId)
    self.script:Push("_exchangeHeld", "Held " .. GetRewardItemCurrentCount(cost))
end

function UILuaExchangeOfAwakeTicketPanel:Exchange()
    local costs = self.offer.ItemCostArrayList
    for i = 0, costs.Count - 1 do
        if GetRewardItemCurrentCount(costs[i]) < costs[i].AwardCount then
            NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
            return
        end
    end
    NGlobal.MGame.WeaponPackage:RequestItemExchange(self.type, self.offer.ID, function() self:Show() end)
end

return UILuaExchangeOfAwakeTicketPanel
