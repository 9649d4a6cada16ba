-- Game.Panel.UILuaAPVPProfit: an arena fight's profit (the intent OpenAPVPProfit passes on: Result,
-- LastRank and CurrentRank); its close button goes back to the arena.
local UILuaAPVPProfit = {}

function UILuaAPVPProfit:OpenPanel(data)
    local result = "lose"
    if data:Value("Result") then
        result = "win"
    end
    self.script:Push("_apvpProfit", result .. ": rank " .. data:Value("LastRank") .. " -> " .. data:Value("CurrentRank"))
end

return UILuaAPVPProfit
