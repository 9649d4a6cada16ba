-- Game.Panel.UIOutputRankingList: the guild's members by their output on the guild boss's level chosen on the guild page; the first
-- (name and per cent) and the count shown.
local UIOutputRankingList = {}

function UIOutputRankingList:OpenPanel(data)
    OpenLuaPanels.UIOutputRankingList = self
    NToLuaInterface.RequestShowOutputList(NGlobal.MGame.playerInfo.GuildId, GUILD_BOSS_LEVEL, function()
        local list = NGlobal.MGame.GuildPackage.OutputInfoList
        self.script:Push("Count", list.Count)
        if list.Count > 0 then
            self.script:Push("First", list:get_Item(0).PlayerName .. " " .. list:get_Item(0).OutputPerCent .. "%")
        end
    end)
end

return UIOutputRankingList
