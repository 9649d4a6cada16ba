-- Game.Panel.UICardStance: the stance of a PvP team (the ladder's defence or attack team, from the hero choice's
-- ChangeStance): each card's place on the grid in the team's card order, "a;b;c;d;". A card's tile (Card0-3, one per
-- card of the team) chooses the card; a place's tile (Place0-7, one per place of the grid, NManagerGame.AttackPos:
-- row_count * column_count) puts the chosen card there, a card already there taking its old place, and keeps the
-- stance on the team (RequestUpdateTeamStance); the panel shows it.
local UICardStance = {}

local CardTiles = 4
local PlaceTiles = 8

function UICardStance:OpenPanel(data)
    self.teamIndex = data:Value("teamIndex")
    self.count = data:Value("cardIds").Count
    self.card = 1
    local objects = self.script.GameObjects
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            NContainerLobby.Instance:BackView()
        end)
        for i = 1, CardTiles do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[1 + i], function()
                self.card = i
                self.script:Push("_card", tostring(i))
            end)
        end
        for i = 1, PlaceTiles do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[1 + CardTiles + i], function()
                self:Put(i - 1)
            end)
        end
    end
    local places = NGlobal.SysConfig:GetIntConfigValue("row_count") * NGlobal.SysConfig:GetIntConfigValue("column_count")
    for i = 1, CardTiles do
        objects[1 + i]:SetActive(i <= self.count)
    end
    for i = 1, PlaceTiles do
        objects[1 + CardTiles + i]:SetActive(i <= places)
    end
    self.script:Push("_card", tostring(self.card))
    self.script:Push("_stance", table.concat(self:Places(), ";") .. ";")
end

-- The team's places; with none kept for each of its cards, the cards on the grid's first places in their order.
function UICardStance:Places()
    local places = {}
    for place in string.gmatch(NGlobal.MGame:GetPlayerTeam(self.teamIndex).PositionInfos or "", "[^;]+") do
        places[#places + 1] = tonumber(place)
    end
    if #places ~= self.count then
        places = {}
        for i = 1, self.count do
            places[i] = i - 1
        end
    end
    return places
end

function UICardStance:Put(place)
    local places = self:Places()
    for i = 1, #places do
        if places[i] == place then
            places[i] = places[self.card]
        end
    end
    places[self.card] = place
    NToLuaInterface.RequestUpdateTeamStance(self.teamIndex, table.concat(places, ";") .. ";", function()
        self.script:Push("_stance", NGlobal.MGame:GetPlayerTeam(self.teamIndex).PositionInfos)
    end)
end

return UICardStance
