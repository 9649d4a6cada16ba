-- Game.Panel.UILuaApplyGuid: the guild's applications, for its leader: a row per applicant (Applicant0,
-- Applicant1..., copies of the template row made again at each showing) with its user id, whose buttons
-- approve it (it joins the guild) or refuse it; the list is fetched again after each answer.
local UILuaApplyGuid = {}

function UILuaApplyGuid:Show()
    NToLuaInterface.RequestGuildApply(function()
        local list = NGlobal.MGame.GuildPackage.ApplyMemberList
        local template = self.script.GameObjects[1]
        for _, row in ipairs(self.rows or {}) do
            row:SetActive(false)
            NLuaToUnity.DestroyGameObject(row)
        end
        self.rows = {}
        for i = 0, list.Count - 1 do
            local userId = list:get_Item(i).UserId
            local row = NLuaToUnity.CloneGameObject(template)
            row.name = "Applicant" .. i
            row:SetActive(true)
            NLuaToUnity.FindGameObjectAsComponent("UserId", "UILabel", row).text = tostring(userId)
            NLuaToUnity.AddUiButtonClickEventHandler(NLuaToUnity.FindGameObject("ApproveButton", row), function()
                self:Answer(userId, true)
            end)
            NLuaToUnity.AddUiButtonClickEventHandler(NLuaToUnity.FindGameObject("RefuseButton", row), function()
                self:Answer(userId, false)
            end)
            self.rows[i + 1] = row
        end
        template:SetActive(false)
        self.script:Push("Applicants", list.Count)
        self.script:Push("MemberCount", NGlobal.MGame.GuildPackage:GuildMemberCount())
    end)
end

function UILuaApplyGuid:OpenPanel(data)
    OpenLuaPanels.UILuaApplyGuid = self
    self:Show()
end

function UILuaApplyGuid:Answer(userId, approve)
    NToLuaInterface.RequestApproveApplyMember(userId, approve, function()
        self:Show()
    end)
end

return UILuaApplyGuid
