-- Game.Panel.UILuaGuildWarTeamEditPanel: the guild war's team edit, opened on the first entry: the player's first
-- three heroes (the first three owned cards of the card package) are picked into army 1 or taken out again; the
-- save button sets the army (GuildBattleSetBattleArmy) and shows its strength.
local UILuaGuildWarTeamEditPanel = {}

function UILuaGuildWarTeamEditPanel:OpenPanel(data)
    OpenLuaPanels.UILuaGuildWarTeamEditPanel = self
    self.picked = {}
    self.script:Push("Heroes", NManagerLanguage.TextByKeyAndValue("guild_war_heroes", ""))
end

function UILuaGuildWarTeamEditPanel:Pick(index)
    local owned = NGlobal.MGame.CardInfoPackage:GetOwnedCardsList()
    if index >= owned.Count then
        return
    end
    local card = owned[index]
    for i, actorId in ipairs(self.picked) do
        if actorId == card.ActorId then
            table.remove(self.picked, i)
            self.script:Push("Heroes", NManagerLanguage.TextByKeyAndValue("guild_war_heroes", table.concat(self.picked, ", ")))
            return
        end
    end
    table.insert(self.picked, card.ActorId)
    self.script:Push("Heroes", NManagerLanguage.TextByKeyAndValue("guild_war_heroes", table.concat(self.picked, ", ")))
end

function UILuaGuildWarTeamEditPanel:OnHero1()
    self:Pick(0)
end

function UILuaGuildWarTeamEditPanel:OnHero2()
    self:Pick(1)
end

function UILuaGuildWarTeamEditPanel:OnHero3()
    self:Pick(2)
end

function UILuaGuildWarTeamEditPanel:OnSave()
    local heroes = System.Collections.ArrayList.New()
    for _, actorId in ipairs(self.picked) do
        heroes:Add(actorId)
    end
    local armies = System.Collections.ArrayList.New()
    armies:Add(heroes)
    local numbers = System.Collections.ArrayList.New()
    numbers:Add(1)
    local players = NGlobal.MGame.FightPlayerPackage
    players:RequestGuildBattleSetBattleArmy(armies, numbers, function()
        local army = players:GetSelfArmyInfo():get_Item(0)
        self.script:Push("Army", NManagerLanguage.TextByKeyAndValue("guild_war_army", army.Number, army.CurrentFightNum))
    end)
end

return UILuaGuildWarTeamEditPanel
