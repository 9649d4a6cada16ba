-- Game.Panel.UITimerGetHero: the limited-time hero activity of the lobby's button, from the activity package
-- (synced at login): the player's score and real-time rank, the step rewards and the rank rewards; the activity's
-- end closes it (NDataActivityPackage.callbackActivity).
local UITimerGetHero = {}

function UITimerGetHero:OpenPanel(data)
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    local package = NGlobal.MGame.ActivityPackage
    local infos = package:GetOperLimitTimeActivityInfo()
    if infos.Count > 0 then
        ShowLimitActivity(self.script, infos[0], package:StepRewardSubInfos(), package:ActivityRankingListInfos())
    end
end

return UITimerGetHero
