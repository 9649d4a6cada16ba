-- Game.Panel.UILuaCommonReward: the reward box; closing it runs the opener's callback.
local UILuaCommonReward = {}

function UILuaCommonReward:OpenPanel(data)
    CommonRewardCallback = data:Value("_commonRewardCallback")
end

return UILuaCommonReward
