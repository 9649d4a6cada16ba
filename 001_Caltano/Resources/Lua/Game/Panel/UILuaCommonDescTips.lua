-- Game.Panel.UILuaCommonDescTips: the description tip box: the reward it is opened for, as its text.
local UILuaCommonDescTips = {}

function UILuaCommonDescTips:OnOpen(intent)
    self.script.gameObject:SetActive(true)
    local item = intent:Value("rewardItemData")
    if item ~= nil then
        self.script:Push("_descText", NManagerLanguage.TextByKeyAndValue("award_type_" .. item.AwardType) .. " x" .. item.AwardCount)
    end
end

function UILuaCommonDescTips:OnClose()
    self.script.gameObject:SetActive(false)
end

return UILuaCommonDescTips
