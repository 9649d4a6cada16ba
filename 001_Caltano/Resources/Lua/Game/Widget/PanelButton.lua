-- Game.Widget.PanelButton: a button (NLuaEventButton) whose EventName is "Panel.Function" calls that
-- function on the open Lua panel of that name; Lua panels enter themselves in OpenLuaPanels when they open.
OpenLuaPanels = OpenLuaPanels or {}

local PanelButton = {}

setmetatable(PanelButton, { __index = function(cls, event)
    local panelName, functionName = string.match(event, "^([%w_]+)%.([%w_]+)$")
    if panelName == nil then
        return nil
    end
    return function(self)
        local panel = OpenLuaPanels[panelName]
        if panel ~= nil and panel[functionName] ~= nil then
            panel[functionName](panel)
        end
    end
end })

return PanelButton
