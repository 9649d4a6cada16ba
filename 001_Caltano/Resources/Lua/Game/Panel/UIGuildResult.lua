-- Game.Panel.UIGuildResult: the guild war's report after its end (GetGuildBattleReport, polled by
-- NContainerGuildFight): each guild's score, forts and kills, the winner, the player's own score and the MVP.
local UIGuildResult = {}

local function GuildLine(report)
    return NManagerLanguage.TextByKeyAndValue("guild_war_report_guild", report.GuildName, report.GuildScore, report.OccupiedPointCount, report.KillCount)
end

function UIGuildResult:OpenPanel(data)
    OpenLuaPanels.UIGuildResult = self
    local war = NGlobal.MGame.GuildPackage.GuildWarPackage
    local mine, theirs = war.MyGuildReport, war.EmemyGuildReport
    self.script:Push("MyGuild", GuildLine(mine))
    self.script:Push("EnemyGuild", GuildLine(theirs))
    local winner = mine.IsWin and mine or theirs
    self.script:Push("Winner", NManagerLanguage.TextByKeyAndValue("guild_war_result", winner.GuildName, mine.GuildScore, theirs.GuildScore))
    self.script:Push("Mine", war.SelfPersonReport.UserName .. " " .. war.SelfPersonReport.Score)
    self.script:Push("Mvp", NManagerLanguage.TextByKeyAndValue("guild_war_mvp", war.MvpPersonReport.UserName, war.MvpPersonReport.Score))
end

return UIGuildResult
