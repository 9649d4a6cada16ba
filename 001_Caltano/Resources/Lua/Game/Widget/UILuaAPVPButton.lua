-- Game.Widget.UILuaAPVPButton: the arena panels' buttons (NLuaEventButton, EventName the function).
local UILuaAPVPButton = {}

function UILuaAPVPButton:Change()
    APVPPanelChange()
end

function UILuaAPVPButton:Fight0()
    APVPPanelFight(0)
end

function UILuaAPVPButton:Fight1()
    APVPPanelFight(1)
end

function UILuaAPVPButton:Fight2()
    APVPPanelFight(2)
end

function UILuaAPVPButton:History()
    APVPPanelHistory()
end

function UILuaAPVPButton:CloseProfit()
    OpenAPvpPanel()
end

return UILuaAPVPButton
