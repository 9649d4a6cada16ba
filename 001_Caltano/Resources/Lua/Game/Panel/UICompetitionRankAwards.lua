-- Game.Panel.UICompetitionRankAwards: my ladder rank and its award (NSysRankingAward type 1); the award button
-- takes it while the ladder's sync holds it (CompetionPackage), else shows the tip.
local UICompetitionRankAwards = {}

function UICompetitionRankAwards:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            self:TakeAward()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    local package = NGlobal.MGame.CompetionPackage
    self.award = NGlobal.SysRankingAwardList:GetCompetitionAwardsByRank(package.CurRank)
    self.script:Push("_myRank", NManagerLanguage.TextByKeyAndValue("rank_my", package.CurRank))
    if self.award == nil then
        self.script:Push("_myAward", NManagerLanguage.TextByKeyAndValue("rank_award_none"))
    else
        self.script:Push("_myAward", AwardListText(self.award.AwardList))
    end
end

function UICompetitionRankAwards:TakeAward()
    local award = self.award
    if award == nil or NGlobal.MGame.CompetionPackage:GetAwardStateById(award.rank_down, award.ID) ~= 1 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("rank_award_none"))
        return
    end
    NToLuaInterface.RequestGetRankAwards(award.ID, 1, function()
        self.script:Push("_award", AwardListText(award.AwardList))
    end)
end

return UICompetitionRankAwards
