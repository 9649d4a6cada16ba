-- Game.Panel.UITimerGetHero: the limited-time hero activity of the lobby's button, from the activity package
-- (synced at login): the player's score and real-time rank, the step rewards and the rank rewards; the activity's
-- end closes it (NDataActivityPackage.callbackActivity). Opening asks the real-time ranking (score and rank now);
-- the draw button draws free (LimitTimeActivityLottoRequest: the score rises), the step button takes the first
-- step reward not taken (RequestGetStepReward), the rank button asks my rank (GetLimitTimeMyRankRequest).
local UITimerGetHero = {}

function UITimerGetHero:OpenPanel(data)
    if not self.bound then
        self.bound = true
        self.taken = {}
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            self:Draw()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[3], function()
            self:TakeStep()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[4], function()
            NToLuaInterface.GetLimitTimeMyRankRequest(self.info.Id, function(rank)
                self.script:Push("_rank", NManagerLanguage.TextByKeyAndValue("rank_my", rank))
            end)
        end)
    end
    local package = NGlobal.MGame.ActivityPackage
    local infos = package:GetOperLimitTimeActivityInfo()
    if infos.Count > 0 then
        self.info = infos[0]
        self.steps = package:StepRewardSubInfos()
        ShowLimitActivity(self.script, infos[0], self.steps, package:ActivityRankingListInfos())
        NToLuaInterface.RequestGetRealTimeRankingList(self.info.Id, function(list)
            if list.Count > 0 then
                self:ShowScore(list[0].MyScore, list[0].MyRanking)
            end
        end)
    end
end

function UITimerGetHero:ShowScore(score, rank)
    self.script:Push("_score", NManagerLanguage.TextByKeyAndValue("limit_activity_score", score))
    self.script:Push("_rank", NManagerLanguage.TextByKeyAndValue("rank_my", rank))
end

function UITimerGetHero:Draw()
    NToLuaInterface.LimitTimeActivityLottoRequest(self.info.Id, 0, 1, function(rewards)
        local package = NGlobal.MGame.ActivityPackage
        self:ShowScore(package.MyScore, package.MyRank)
        self.script:Push("_reward", AwardListText(rewards))
    end)
end

function UITimerGetHero:TakeStep()
    for i = 0, self.steps.Count - 1 do
        local step = self.steps[i]
        if not step.IsGetReward and not self.taken[step.Step] then
            NToLuaInterface.RequestGetStepReward(self.info.Id, step.Step, function()
                self.taken[step.Step] = true
                self.script:Push("_reward", RewardsText(step))
            end)
            return
        end
    end
end

return UITimerGetHero
