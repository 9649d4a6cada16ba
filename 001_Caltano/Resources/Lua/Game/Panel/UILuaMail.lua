-- Game.Panel.UILuaMail: the mails of the ShowMail reply, up to four rows by title; a row opens the mail
-- (UIMailReceive), "accept all" accepts every mail that holds something.
local UILuaMail = {}

function UILuaMail:OpenPanel(data)
    if not self.bound then
        self.bound = true
        local objects = self.script.GameObjects
        for i = 1, 4 do
            NLuaToUnity.AddUiButtonClickEventHandler(objects[i], function()
                self:OpenMail(i - 1)
            end)
        end
        NLuaToUnity.AddUiButtonClickEventHandler(objects[5], function()
            self:AcceptAll()
        end)
        NLuaToUnity.AddUiButtonClickEventHandler(objects[6], function()
            NContainerLobby.Instance:BackView()
        end)
    end
    self:Refresh()
end

function UILuaMail:RefreshPanel()
    self:Refresh()
end

function UILuaMail:Refresh()
    local package = NGlobal.MGame.MailPackage
    local ids = package:MailIds()
    local objects = self.script.GameObjects
    for i = 0, 3 do
        local mail = nil
        if i < ids.Count then
            mail = package:MailDataById(ids[i])
        end
        objects[i + 1]:SetActive(mail ~= nil)
        if mail ~= nil then
            self.script:Push("_mail" .. i, mail.m_title)
        end
    end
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
