-- Game.Panel.UILuaChestPanel: a chest of the bag (the opener's ItemId): the rewards of its pool (NSysChestPool
-- rows of the item's COMSUME_VALUE) and the chests held; the open button opens one (UseConsumeItem) and shows
-- what it gave.
local UILuaChestPanel = {}

function UILuaChestPanel:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        NLuaToUnity.AddUiButtonClickEventHandler(objects[1], function()
            self:Open()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[2], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    self.itemId = data:Value("ItemId")
    local pool = NGlobal.SysChestPoolList:GetChestPoolItemsByType(ItemInfo(self.itemId).ConsumeValue)
    local text = ""
    for i = 0, pool.Count - 1 do
        text = text .. (text ~= "" and "\n" or "") .. AwardListText(pool[i].RewardsList)
    end
    self.script:Push("_pool", text)
    self:Show()
end

function UILuaChestPanel:Show()
    self.script:Push("_count", "Chests: " .. NGlobal.MGame.StuffInfoPackage:ItemCount(self.itemId))
end

function UILuaChestPanel:Open()
    local stuff = NGlobal.MGame.StuffInfoPackage:GetStuffInfoByItemId(self.itemId)
    if stuff == nil or stuff.Count < 1 then
        return
    end
    NToLuaInterface.RequestOpenChestPool(stuff.Id, 1, 0, function(rewards)
        self.script:Push("_reward", AwardListText(rewards))
        self:Show()
    end)
end

return UILuaChestPanel
