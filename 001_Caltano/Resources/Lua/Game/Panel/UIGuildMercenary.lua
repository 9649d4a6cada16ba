-- Game.Panel.UIGuildMercenary: the player's cards lent to the guild and the guild's mercenaries; the back
-- button calls the first lent card back (the gold its hires earned shown).
local UIGuildMercenary = {}

function UIGuildMercenary:OpenPanel(data)
    OpenLuaPanels.UIGuildMercenary = self
    NToLuaInterface.RequestMyMercenary(function()
        self.script:Push("Mine", NGlobal.MGame.GuildPackage.MyMercenary.Count)
    end)
    -- GuildMercenaryIndex.ALL_MER
    NToLuaInterface.RequestAllMercenaryInfo(1, function(list)
        self.script:Push("GuildMercenaries", list.Count)
    end)
end

function UIGuildMercenary:OnBack()
    local mine = NGlobal.MGame.GuildPackage.MyMercenary
    if mine.Count == 0 then
        return
    end
    NToLuaInterface.RequestBackMercenary(mine:get_Item(0).OwnedCardId, function(employGold, sendGold)
        self.script:Push("Mine", NGlobal.MGame.GuildPackage.MyMercenary.Count)
        self.script:Push("EmployGold", employGold)
    end)
end

return UIGuildMercenary
