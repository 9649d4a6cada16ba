-- Game.Panel.UILuaMail: the mails of the ShowMail reply, four rows by title a page (the next button turns the
-- page, after the last back to the first); a row opens the mail (UIMailReceive), "accept all" accepts every
-- mail that holds something; a mail read or accepted (_mailResponse) refreshes the rows.
local UILuaMail = {}

local Rows = 4

function UILuaMail:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, Rows do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:OpenMail(self.page * Rows + i - 1)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function()
            self:AcceptAll()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function()
            NContainerLobby.Instance:BackView()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[7], function()
            self.page = self.page + 1
            self:Refresh()
        end)
        self.script:RegisterEvent("_mailResponse", function()
            self:Refresh()
        end)
    end
    self.page = 0
    self:Refresh()
end

function UILuaMail:RefreshPanel()
    self:Refresh()
end

function UILuaMail:Refresh()
    local package = NGlobal.MGame.MailPackage
    local ids = package:MailIds()
    local objects = self.script.GameObjects
    if self.page * Rows >= ids.Count then
        self.page = 0
    end
    for i = 0, Rows - 1 do
        local mail = nil
        local index = self.page * Rows + i
        if index < ids.Count then
            mail = package:MailDataById(ids[index])
        end
        objects[i + 1]:SetActive(mail ~= nil)
        if mail ~= nil then
            self.script:Push("_mail" .. i, mail.m_title)
        end
    end
    local pages = math.max(1, math.ceil(ids.Count / Rows))
    self.script:Push("_page", NManagerLanguage.TextByKeyAndValue("mail_page", self.page + 1, pages))
end

function UILuaMail:OpenMail(index)
    local package = NGlobal.MGame.MailPackage
    local ids = package:MailIds()
    if index >= ids.Count then
        return
    end
    local intent = NIntent.New()
    intent:Push("_singleMail", package:MailDataById(ids[index]))
    NContainerLobby.Instance:OverLayerView("UIMailReceive", intent)
end

function UILuaMail:AcceptAll()
    local ids = NGlobal.MGame.MailPackage:GetRewardsMailIds()
    if ids.Count == 0 then
        NContainerLobby.Instance:OpenTips(NManagerLanguage.TextByKeyAndValue("mail_nothing_to_accept"))
        return
    end
    NToLuaInterface.AllAcceptMailRequest(ids, function()
        self:Refresh()
    end)
end

return UILuaMail
