-- Game.Panel.UIGainRedBagRankingList: the guild's members by the diamonds their red packets gave them; the
-- first and the count shown.
local UIGainRedBagRankingList = {}

function UIGainRedBagRankingList:OpenPanel(data)
    OpenLuaPanels.UIGainRedBagRankingList = self
    NToLuaInterface.RequestGainGuildRedBagRanking(NGlobal.MGame.playerInfo.GuildId, function()
        local list = NGlobal.MGame.GuildPackage.GainRedBagRankingList
        self.script:Push("Count", list.Count)
        if list.Count > 0 then
            self.script:Push("First", list:get_Item(0).PlayerName .. " " .. list:get_Item(0).Diamond)
        end
    end)
end

return UIGainRedBagRankingList
