-- Game.Panel.UITimerGetHero2: the second set's limited-time hero activity (the first of the set), as
-- UITimerGetHero shows the first.
local UITimerGetHero2 = {}

function UITimerGetHero2:OpenPanel(data)
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    local package = NGlobal.MGame.ActivityPackage
    local infos = package:GetOperLimitTimeActivityInfo2()
    if infos.Count > 0 then
        package.SelectIndex = 0
        ShowLimitActivity(self.script, infos[0], package:StepRewardSubInfos2(), package:ActivityRanking2ListInfos())
    end
end

return UITimerGetHero2
