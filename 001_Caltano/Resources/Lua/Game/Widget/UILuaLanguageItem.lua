-- Game.Widget.UILuaLanguageItem: a language button; it sets NGameConfig.Language (ESystemLanguage's
-- number), reloads the texts and closes the list.
local UILuaLanguageItem = {}

local function Choose(language)
    NGameConfig.Language = language
    NGlobal.MLanguage:ReInit()
    NViewContainerBase.Instance:BackView()
end

function UILuaLanguageItem:English()
    Choose(10)
end

function UILuaLanguageItem:German()
    Choose(15)
end

return UILuaLanguageItem
