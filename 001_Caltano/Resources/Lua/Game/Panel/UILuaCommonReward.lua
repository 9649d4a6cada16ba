-- Game.Panel.UILuaCommonReward: the rewards a job gives (NRewardItemData: type, count) as one line, and
-- OK, which runs the caller's callback (that closes this view first).
local UILuaCommonReward = {}

function UILuaCommonReward:OpenPanel(data)
    self.callback = data:Value("_commonRewardCallback")
    local rewards = data:Value("_commonRewardValue")
    self.script:Push("_rewardText", AwardListText(rewards))
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function()
            if self.callback ~= nil then
                self.callback:Invoke()
            end
        end)
    end
end

return UILuaCommonReward
