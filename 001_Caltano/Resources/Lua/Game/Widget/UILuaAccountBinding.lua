-- Game.Widget.UILuaAccountBinding: the settings' account binding. The guest account is bound to the
-- Facebook account the channel is signed in with (NManagerChannel's UserId and Ext), once the server
-- says that account is free; then the game logs in with it.
local UILuaAccountBinding = {}

local function Tip(text)
    NContainerLobby.Instance:OpenTips(text)
end

function UILuaAccountBinding:Bind()
    local channel = NManagerChannel.Instance
    local xdId = channel.UserId
    local ext = channel.Ext
    if NToLuaInterface.GetStrLength(xdId) == 0 then
        Tip(NManagerLanguage.TextByKeyAndValue("binding_not_signed_in"))
        return
    end
    local guestId = NManagerPlatform.Instance:GetUUId()
    NToLuaInterface.RequestCheckBindingAccount(xdId, ext, guestId, function(canBind, name)
        if not canBind then
            Tip(NManagerLanguage.TextByKeyAndValue("binding_taken", name))
            return
        end
        NToLuaInterface.RequestBindingFBAccount(xdId, ext, guestId, function(result)
            if not result then
                Tip(NManagerLanguage.TextByKeyAndValue("binding_failed"))
                return
            end
            NToLuaInterface.RequestXDLogin(xdId, ext, function()
                Tip(NManagerLanguage.TextByKeyAndValue("binding_ok"))
            end)
        end)
    end)
end

return UILuaAccountBinding
