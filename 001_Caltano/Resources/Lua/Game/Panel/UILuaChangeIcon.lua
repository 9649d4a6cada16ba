-- Game.Panel.UILuaChangeIcon: the avatar pictures, from the profile's picture button: a tile per owned
-- hero (its icon id the hero's id), whose tap (NChangeIconItem.BtnChangeIcon) sets the picture.
local UILuaChangeIcon = {}

function UILuaChangeIcon:OpenPanel(data)
    local objects = self.script.GameObjects
    local ids = NGlobal.MGame.CardInfoPackage:GetOwnedCardIdsBySort()
    for i = 1, 3 do
        objects[i]:SetActive(i <= ids.Count)
        if i <= ids.Count then
            objects[i]:GetComponent(NChangeIconItem.GetClassType()):LoadIcon(tostring(ids[i - 1]))
        end
    end
end

return UILuaChangeIcon
