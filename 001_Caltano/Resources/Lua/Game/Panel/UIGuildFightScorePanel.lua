-- Game.Panel.UIGuildFightScorePanel: the guild war's top panel, opened with the war's map (its C# counts the time
-- left). A fight's event shows on the bonus labels the score the fight gives each side (the config's
-- fight_success_gain_person_score to the winner, fight_fail_gain_person_score to the loser). The ranking shows
-- the guilds ranked by their war scores: the first guild, and the player's guild's place and score.
local UIGuildFightScorePanel = {}

function UIGuildFightScorePanel:OpenPanel(data)
    OpenLuaPanels.UIGuildFightScorePanel = self
end

function UIGuildFightScorePanel:OnStart()
    self.script:RegisterEvent("_guildBattleFight", function(fight)
        local config = NGlobal.SysGuildBattleConfigList
        local won = config:GetValueBykey("fight_success_gain_person_score")
        local lost = config:GetValueBykey("fight_fail_gain_person_score")
        local mineWon = (fight.ChallengerInfo.GuildId == NGlobal.MGame.FightGuildPackage.SelfGuildId) == fight.IsChallengerWin
        self.script:DoMyBonusAnim(mineWon and won or lost)
        self.script:DoEnmeyBonusAnim(mineWon and lost or won)
    end)
end

function UIGuildFightScorePanel:ShowRanking()
    NToLuaInterface.RequestGuildBattleScoreRankingReq(function()
        local ranking = NGlobal.MGame.RankPackage:GetGuildWarRankingData()
        self.script:Push("FirstGuild", ranking:get_Item(0).GuildName)
        local mine = NGlobal.MGame.RankPackage.MyRankingGuildWarInfo
        self.script:Push("MyRanking", mine.Ranking)
        self.script:Push("MyScore", mine.Score)
    end)
end

return UIGuildFightScorePanel
