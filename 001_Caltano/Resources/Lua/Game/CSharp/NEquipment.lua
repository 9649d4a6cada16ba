-- Game.CSharp.NEquipment: what C# calls from the equipment panel's compose part (NEventCompose).
local NEquipment = {}

-- The quick buy of what an item's compose lacks (the card package's list; the server buys it for
-- diamonds); nothing is sent while the list is empty. The tip names each material bought and the count
-- now held, and the compose part shows the item again (the panel relays "_composeIdList").
function Panel_QuickItemClick(itemId)
    local ids = NGlobal.MGame.CardInfoPackage:CanQuickBuyItem(itemId)[0]
    if ids == nil then return end
    NToLuaInterface.RequestQuickBuyItem(itemId, function()
        local package = NGlobal.MGame.StuffInfoPackage
        local names = {}
        for i = 0, ids.Count - 1 do
            names[#names + 1] = package:GetItemName(ids[i]) .. " x" .. package:ItemCount(ids[i])
        end
        NViewContainerBase.Instance:OpenTips(table.concat(names, ", "))
        NForestRoot.Broadcast("_composeIdList", itemId)
    end)
end

return NEquipment
