-- Game.Widget.UILuaCommonRewardButtons: the reward box's OK button.
local UILuaCommonRewardButtons = {}

function UILuaCommonRewardButtons:OnClick(index)
    local callback = CommonRewardCallback
    CommonRewardCallback = nil
    if callback ~= nil then
        callback()
    end
end

return UILuaCommonRewardButtons
