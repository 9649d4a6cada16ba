-- Game.Panel.UIGuildFightScorePanel: the guilds ranked by their war scores: the first guild, and the
-- player's guild's place and score.
local UIGuildFightScorePanel = {}

function UIGuildFightScorePanel:OpenPanel(data)
    OpenLuaPanels.UIGuildFightScorePanel = self
    NToLuaInterface.RequestGuildBattleScoreRankingReq(function()
        local ranking = NGlobal.MGame.RankPackage:GetGuildWarRankingData()
        self.script:Push("FirstGuild", ranking:get_Item(0).GuildName)
        local mine = NGlobal.MGame.RankPackage.MyRankingGuildWarInfo
        self.script:Push("MyRanking", mine.Ranking)
        self.script:Push("MyScore", mine.Score)
    end)
end

return UIGuildFightScorePanel
