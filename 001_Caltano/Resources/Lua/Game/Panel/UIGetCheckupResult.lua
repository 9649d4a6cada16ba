-- Game.Panel.UIGetCheckupResult: the runes an appraisal gave.
local UIGetCheckupResult = {}

function UIGetCheckupResult:OpenPanel(intent)
    local itemIds = intent:Value("RuneIds")
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function() NViewContainerBase.Instance:BackView() end)
    end
    local text = "Runes"
    for i = 0, itemIds.Count - 1 do
        text = text .. " " .. itemIds[i]
    end
    self.script:Push("_checkupRunes", text)
end

return UIGetCheckupResult
