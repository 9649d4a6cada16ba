-- Game.Panel.UIRuneCheckup: the held unappraised runes of one kind (the stuff package's count); one is
-- appraised (RuneCheckUpResult) while any is held, and the runes it gave show in UIGetCheckupResult;
-- with none the tip shows and nothing is sent.
local UIRuneCheckup = {}

function UIRuneCheckup:OpenPanel(intent)
    self.runeType = intent:Value("RuneType")
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function() self:Checkup() end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function() NViewContainerBase.Instance:BackView() end)
    end
    self:Show()
end

function UIRuneCheckup:Show()
    self.script:Push("_checkupCount", "Unappraised " .. NGlobal.MGame.StuffInfoPackage:GetNoCheckupRuneCount(self.runeType))
end

function UIRuneCheckup:Checkup()
    local stuffs = NGlobal.MGame.StuffInfoPackage
    if stuffs:GetNoCheckupRuneCount(self.runeType) < 1 then
        NViewContainerBase.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue(2144))
        return
    end
    NToLuaInterface.RequestCheckUpRuneResults(stuffs:GetNoCheckupRuneID(self.runeType), 1, function(itemIds)
        self:Show()
        local intent = NIntent.Create()
        intent:Push("RuneIds", itemIds)
        NContainerLobby.Instance:OverLayerView("UIGetCheckupResult", intent)
    end)
end

return UIRuneCheckup
