-- Game.Panel.UILuaChangeIcon: the avatar pictures, from the profile's picture button: a tile per owned
-- hero (its icon id the hero's id), whose tap (NChangeIconItem.BtnChangeIcon) sets the picture. The tiles,
-- Icon0, Icon1..., are copies of the template tile in the grid, made again at each opening.
local UILuaChangeIcon = {}

function UILuaChangeIcon:OpenPanel(data)
    local template = self.script.GameObjects[1]
    local ids = NGlobal.MGame.CardInfoPackage:GetOwnedCardIdsBySort()
    for _, tile in ipairs(self.tiles or {}) do
        tile:SetActive(false)
        NLuaToUnity.DestroyGameObject(tile)
    end
    self.tiles = {}
    for i = 0, ids.Count - 1 do
        local tile = NLuaToUnity.CloneGameObject(template)
        tile.name = "Icon" .. i
        tile:SetActive(true)
        tile:GetComponent(NChangeIconItem.GetClassType()):LoadIcon(tostring(ids[i]))
        self.tiles[i + 1] = tile
    end
    NLuaToUnity.FindGameObjectAsComponent("Icons", "UIGrid", self.script.gameObject):Reposition()
end

return UILuaChangeIcon
