-- Game.CSharp.NConsumeItem: what C# asks before and after a consumable is used (NEventConsumeUse).
local NConsumeItem = {}

-- Every consumable may be used; the server answers for its count.
function CheckCanConsumeItem(itemId)
    return true
end

-- An item's row of NSysItemInfos.
function ItemInfo(itemId)
    local list = NGlobal.SysItemInfoList.ElementList
    for i = 0, list.Count - 1 do
        if list[i].ID == itemId then
            return list[i]
        end
    end
end

-- After the use: the tip names the item and the count left; a chest (EConsumeType 30 to 32), before any
-- request, opens the chest panel.
function UseConsumeItem(itemId)
    local consumeType = ItemInfo(itemId).ConsumeType
    if consumeType >= 30 and consumeType <= 32 then
        local intent = NIntent.Create()
        intent:Push("ItemId", itemId)
        NContainerLobby.Instance:OverLayerView("UILuaChestPanel", intent)
        return
    end
    local package = NGlobal.MGame.StuffInfoPackage
    local name = package:GetItemName(itemId) or ""
    NViewContainerBase.Instance:OpenTips(name .. " x" .. package:ItemCount(itemId))
end

return NConsumeItem
