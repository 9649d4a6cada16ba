-- Game.Widget.UILuaAccountBinding: the settings' account binding. The channel signs in with Facebook
-- (NManagerChannel.BindingAccount); the guest account is bound to that account (its uid, and the
-- channel's Ext), once the server says it is free; then the game logs in with it.
local UILuaAccountBinding = {}

local function Tip(text)
    NContainerLobby.Instance:OpenTips(text)
end

function UILuaAccountBinding:Bind()
    local channel = NManagerChannel.Instance
    channel:BindingAccount(function(signedIn, xdId)
        if not signedIn or NToLuaInterface.GetStrLength(xdId) == 0 then
            Tip(NManagerLanguage.TextByKeyAndValue("binding_not_signed_in"))
            return
        end
        local ext = channel.Ext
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
    end)
end

return UILuaAccountBinding
