-- Game.Panel.UILuaChangeLanguage: the language list; its buttons are UILuaLanguageItem widgets.
local UILuaChangeLanguage = {}

return UILuaChangeLanguage
