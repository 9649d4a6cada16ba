-- Game.Panel.UILoginNotice: no notice to show; goes on to the login choice.
local UILoginNotice = {}

function UILoginNotice:OpenPanel(data)
    NViewContainerBase.Instance:OverLayerView("UILoginUI", nil)
end

return UILoginNotice
