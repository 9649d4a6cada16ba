-- Game.CSharp.NEquipment: what C# calls from the equipment panel's compose part (NEventCompose).
local NEquipment = {}

-- The quick buy of what an item's compose lacks (the card package's list; the server buys it for
-- diamonds); the tip names each material bought and the count now held.
function Panel_QuickItemClick(itemId)
    local ids = NGlobal.MGame.CardInfoPackage:CanQuickBuyItem(itemId)[0]
    NToLuaInterface.RequestQuickBuyItem(itemId, function()
        local package = NGlobal.MGame.StuffInfoPackage
        local names = {}
        for i = 0, ids.Count - 1 do
            names[#names + 1] = package:GetItemName(ids[i]) .. " x" .. package:ItemCount(ids[i])
        end
        NViewContainerBase.Instance:OpenTips(table.concat(names, ", "))
    end)
end

return NEquipment
