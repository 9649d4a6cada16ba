-- Game.Panel.UILuaRankingList: a ranking (Ranking RPC) by its type: its first three rows and my rank; the
-- award button takes the award my rank in ranking 1 gives (NSysRankingAward) while the server's award sync
-- (SyncRankingAward 1, into the competition package) holds it not taken; the game center button opens the
-- phone's game service view.
local UILuaRankingList = {}

function UILuaRankingList:OpenPanel(data)
    if not self.bound then
        self.bound = true
        self.myRanks = {}
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            self:Show(1)
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            self:Show(2)
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            self:TakeAward()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            NContainerLobby.Instance:BackView()
        end)
        -- The phone's game service view (achievements), shown over the rankings.
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function()
            NToLuaInterface.ShowBrodacastView(0, 0)
        end)
    end
    self:Show(data:Value("_rankType"))
    NToLuaInterface.RequestCompetitionAwardSync(function() end)
end

function UILuaRankingList:Show(rankType)
    NToLuaInterface.RequestAllRankData(rankType, function()
        local package = NGlobal.MGame.RankPackage
        local rows = package:GetRankDataByType(rankType)
        for i = 0, 2 do
            local text = ""
            if i < rows.Count then
                local row = rows[i]
                text = row.Ranking .. ". " .. row.UserName .. " Lv." .. row.UserLevel
            end
            self.script:Push("_row" .. i, text)
        end
        local me = package:GetMyRankData(rankType)
        self.myRanks[rankType] = me.Ranking
        self.script:Push("_myRank", NManagerLanguage.TextByKeyAndValue("rank_my", me.Ranking))
    end)
end

function UILuaRankingList:TakeAward()
    local rank = self.myRanks[1]
    local award = nil
    if rank ~= nil then
        award = NGlobal.SysRankingAwardList:GetCompetitionAwardsByRank(rank)
    end
    if award == nil or NGlobal.MGame.CompetionPackage:GetAwardStateById(award.rank_down, award.ID) ~= 1 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("rank_award_none"))
        return
    end
    NToLuaInterface.RequestGetRankAwards(award.ID, 1, function()
        self.script:Push("_award", AwardListText(award.AwardList))
    end)
end

return UILuaRankingList
