-- Game.CSharp.NConsumeItem: what C# asks before and after a consumable is used (NEventConsumeUse).
local NConsumeItem = {}

-- Every consumable may be used; the server answers for its count.
function CheckCanConsumeItem(itemId)
    return true
end

-- After the use: the tip names the item and the count left.
function UseConsumeItem(itemId)
    local package = NGlobal.MGame.StuffInfoPackage
    local name = package:GetItemName(itemId) or ""
    NViewContainerBase.Instance:OpenTips(name .. " x" .. package:ItemCount(itemId))
end

return NConsumeItem
