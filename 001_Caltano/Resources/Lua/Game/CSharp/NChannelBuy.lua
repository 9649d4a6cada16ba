-- Game.CSharp.NChannelBuy: loaded before each purchase; ChannelBuyBefore lets it go on unless one was
-- started less than 10 seconds ago, ChannelBuyAfter runs once the store has answered.
local NChannelBuy = {}

function ChannelBuyBefore(serverTime, lastPayTime, channelId)
    if lastPayTime > 0 and serverTime - lastPayTime < 10 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("pay_wait"))
        return false
    end
    return true
end

function ChannelBuyAfter()
end

return NChannelBuy
