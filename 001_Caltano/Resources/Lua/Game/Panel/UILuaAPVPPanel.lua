-- Game.Panel.UILuaAPVPPanel: the arena; the player's rank, three opponents with their fight buttons,
-- the button that swaps the opponents, the history button (a row per fight, three a page, each with its
-- replay button), the attack teams (a tab per team, a tile per owned hero: a tap puts the hero in the chosen
-- team) and the chosen team's stance (a tile per place of the grid: a tap puts the team's next card there).
local UILuaAPVPPanel = {}
local current = nil

local HeroTiles = 4
local Places = 8
local Rows = 3

local function Show(self)
    local package = NGlobal.MGame.APvpPackage
    self.script:Push("_apvpRank", package.CurRank)
    local list = package:GetAPVPCompetitors()
    for i = 0, 2 do
        local name = ""
        if i < list.Count then
            name = list[i].UserName .. " " .. list[i].CurrentRank
        end
        self.script:Push("_apvpName" .. i, name)
    end
end

-- A team's card ids and places ("id;id;", "place;place;") as tables.
local function Split(text)
    local items = {}
    for item in string.gmatch(text or "", "[^;]+") do
        items[#items + 1] = tonumber(item)
    end
    return items
end

local function Join(items)
    local text = ""
    for _, item in ipairs(items) do
        text = text .. item .. ";"
    end
    return text
end

local function ActorOf(cardId)
    local card = NGlobal.MGame.CardInfoPackage:GetOwnedCardInfoById(cardId)
    if card == nil then
        return cardId
    end
    return card.ActorId
end

-- The chosen team (its heroes and their places), the owned heroes with their teams, and the grid's places.
function UILuaAPVPPanel:ShowTeams()
    local package = NGlobal.MGame.APvpPackage
    local cards = Split(package:GetAttackPlayerTeam(self.team))
    local places = Split(package:GetPlayerStance(1, self.team))
    local text = NManagerLanguage.TextByKeyAndValue("apvp_team", self.team) .. ":"
    for i, id in ipairs(cards) do
        text = text .. " " .. ActorOf(id) .. " (" .. (places[i] or "-") .. ")"
    end
    self.script:Push("_apvpTeam", text)
    local owned = NGlobal.MGame.CardInfoPackage:GetOwnedCardsList()
    local objects = self.script.GameObjects
    if self.heroPage * HeroTiles >= owned.Count then
        self.heroPage = 0
    end
    for i = 0, HeroTiles - 1 do
        local index = self.heroPage * HeroTiles + i
        objects[4 + i]:SetActive(index < owned.Count)
        if index < owned.Count then
            local card = owned[index]
            local team = self:TeamOf(card.Id)
            local name = tostring(card.ActorId)
            if team > 0 then
                name = name .. " " .. NManagerLanguage.TextByKeyAndValue("apvp_team", team)
            end
            self.script:Push("_apvpHero" .. i, name)
        end
    end
    local columns = NGlobal.SysConfig:GetIntConfigValue("column_count")
    local count = NGlobal.SysConfig:GetIntConfigValue("row_count") * columns
    for place = 0, Places - 1 do
        objects[9 + place]:SetActive(place < count)
        local name = tostring(place)
        for i, at in ipairs(places) do
            if at == place and cards[i] ~= nil then
                name = name .. " " .. ActorOf(cards[i])
            end
        end
        self.script:Push("_apvpPlace" .. place, name)
    end
end

-- The attack team (1-3) a card is in, 0 for none.
function UILuaAPVPPanel:TeamOf(cardId)
    local package = NGlobal.MGame.APvpPackage
    for team = 1, 3 do
        for _, id in ipairs(Split(package:GetAttackPlayerTeam(team))) do
            if id == cardId then
                return team
            end
        end
    end
    return 0
end

-- A hero tile: the hero leaves the chosen team if it is in it (while the team keeps another), else joins it
-- and leaves its own team; the only hero of its team trades places with the chosen team's first hero.
function UILuaAPVPPanel:ChooseHero(index)
    local package = NGlobal.MGame.APvpPackage
    local owned = NGlobal.MGame.CardInfoPackage:GetOwnedCardsList()
    if index >= owned.Count then
        return
    end
    local cardId = owned[index].Id
    local teams = { Split(package:GetAttackPlayerTeam(1)), Split(package:GetAttackPlayerTeam(2)), Split(package:GetAttackPlayerTeam(3)) }
    local chosen = teams[self.team]
    local from = self:TeamOf(cardId)
    if from == self.team then
        if #chosen < 2 then
            return
        end
        for i, id in ipairs(chosen) do
            if id == cardId then
                table.remove(chosen, i)
                break
            end
        end
    elseif from > 0 and #teams[from] < 2 then
        teams[from][1] = chosen[1]
        chosen[1] = cardId
    else
        if from > 0 then
            for i, id in ipairs(teams[from]) do
                if id == cardId then
                    table.remove(teams[from], i)
                    break
                end
            end
        end
        chosen[#chosen + 1] = cardId
    end
    NToLuaInterface.UpdateAPVPPlayerTeam(1, Join(teams[1]), Join(teams[2]), Join(teams[3]), function()
        current:ShowTeams()
    end)
end

-- A place tile: the chosen team's next card (in the team's order, in turn) goes to the place; a card of the
-- team already there takes the moved card's old place. Sent as the team's stance (PTI_ATTACK_TEAM 43 on).
function UILuaAPVPPanel:ChoosePlace(place)
    local package = NGlobal.MGame.APvpPackage
    local cards = Split(package:GetAttackPlayerTeam(self.team))
    local places = Split(package:GetPlayerStance(1, self.team))
    local card = self.nextCard % #cards + 1
    self.nextCard = card
    for i = 1, #cards do
        if places[i] == nil then
            places[i] = i - 1
        end
    end
    for i = 1, #cards do
        if places[i] == place and i ~= card then
            places[i] = places[card]
        end
    end
    places[card] = place
    local stance = Join({ table.unpack(places, 1, #cards) })
    NToLuaInterface.UpdateAPVPPlayerStance(43 + self.team - 1, stance, function()
        current:ShowTeams()
    end)
end

function UILuaAPVPPanel:ShowHistory()
    local list = NGlobal.MGame.APvpPackage:GetAPvpHistoryList()
    if self.historyPage * Rows >= list.Count then
        self.historyPage = 0
    end
    self.script:Push("_apvpHistory", NManagerLanguage.TextByKeyAndValue("apvp_history", list.Count))
    local objects = self.script.GameObjects
    for i = 0, Rows - 1 do
        local index = self.historyPage * Rows + i
        objects[17 + i]:SetActive(index < list.Count)
        if index < list.Count then
            self.script:Push("_apvpRow" .. i, (index + 1) .. ". " .. list[index].Competitor.UserName .. " " .. list[index].RankingUpOrDown)
        end
    end
end

function UILuaAPVPPanel:OpenPanel(data)
    current = self
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 3 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self.team = i
                self.nextCard = 0
                self:ShowTeams()
            end)
        end
        for i = 0, HeroTiles - 1 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[4 + i], function()
                self:ChooseHero(self.heroPage * HeroTiles + i)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[8], function()
            self.heroPage = self.heroPage + 1
            self:ShowTeams()
        end)
        for place = 0, Places - 1 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[9 + place], function()
                self:ChoosePlace(place)
            end)
        end
        for i = 0, Rows - 1 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[20 + i], function()
                APVPPanelReplay(self.historyPage * Rows + i)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[23], function()
            self.historyPage = self.historyPage + 1
            self:ShowHistory()
        end)
    end
    self.team = 1
    self.nextCard = 0
    self.heroPage = 0
    self.historyPage = 0
    Show(self)
    self:ShowTeams()
    for i = 0, Rows - 1 do
        self.script.GameObjects[17 + i]:SetActive(false)
    end
end

-- The swap button: new opponents.
function APVPPanelChange()
    NToLuaInterface.RequestAPvpReplace(function()
        Show(current)
    end)
end

-- A fight button: the opponent at that place, once the wait after the last fight is over.
function APVPPanelFight(index)
    local package = NGlobal.MGame.APvpPackage
    local list = package:GetAPVPCompetitors()
    if index >= list.Count then
        return
    end
    if not package:WaitTimerIsOver() then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("apvp_wait", package:LeftTimer()))
        return
    end
    package.SelectUserId = list[index].UserId
    NToLuaInterface.RequestAPVPStart()
end

-- The history button: the arena's fights, a row each.
function APVPPanelHistory()
    NToLuaInterface.RequestAPvpCompetitiorHistoryList(function()
        current:ShowHistory()
    end)
end

-- A history row's replay button: that row's fight played again.
function APVPPanelReplay(index)
    local list = NGlobal.MGame.APvpPackage:GetAPvpHistoryList()
    if index < list.Count then
        NToLuaInterface.PlayAPVPVideo(list[index])
    end
end

return UILuaAPVPPanel
