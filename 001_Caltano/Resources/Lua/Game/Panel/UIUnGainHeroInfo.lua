-- Game.Panel.UIUnGainHeroInfo: a hero not collected yet, its name and default star (NSysActorInfos).
local UIUnGainHeroInfo = {}

function UIUnGainHeroInfo:OpenPanel(intent)
    local actor = NGlobal.SysActorList:GetItemByIndex(intent:Value("ActorId"))
    if not self.bound then
        self.bound = true
        NLuaToUnity.AddUiButtonClickEventHandler(self.script.GameObjects[1], function() NViewContainerBase.Instance:BackView() end)
    end
    self.script:Push("_unGainHero", actor.Name .. " " .. actor.DefaultStar .. " stars")
end

return UIUnGainHeroInfo
