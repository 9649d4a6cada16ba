-- Game.Main: the global functions C# calls on the way from login to the lobby.

function GameInit()
end

function ReLoadResource()
end

-- True would swallow the reply; the C# error handling decides.
function RpcError(code, name, netType)
    return false
end

function OnDestroy()
end

function LobbyMap_OpenPanel(data)
end

function ShowBtnTime()
end

function ShowHeroRibbonBtnTime()
end

function OpenShowPackagePush()
end

function CheckBriefChat(topViewName, introOpen)
end

-- Shops: the lobby's tab numbers as the shop's pages (ShopPageType COMMON_SHOP 28, VIP_SHOP 29).
local shopPages = { [1] = 28, [5] = 29 }

function OpenShopPanel(tab)
    NToLuaInterface.RequestShowShop(shopPages[tab] or shopPages[1])
end

-- The shops refresh at 9:00, 12:00, 18:00 and 21:00; the next of these, by the device clock.
function ShopRefreshTime(pageType)
    local hour = tonumber(os.date("%H"))
    for _, h in ipairs({ 9, 12, 18, 21 }) do
        if hour < h then
            return string.format("%02d:00", h)
        end
    end
    return "09:00"
end

-- Gold of one diamond exchange, given the exchanges already made today and the player's level.
function GoldChangeFormula(count, level)
    return 1000 + 100 * level + 200 * count
end

-- VIP: the lobby's VIP button opens the VIP panel.
function OpenVipPanelByLobby()
    NContainerLobby.Instance:OverLayerView("UILuaVIPPanel", nil)
end

-- Recharge: the VIP panel, with its products.
function OpenVipPanel()
    NContainerLobby.Instance:OverLayerView("UILuaVIPPanel", nil)
end

-- The wishing well.
function OpenWishingWellPanel()
    NContainerLobby.Instance:OverLayerView("UILuaWishingWell", nil)
end

-- Currencies by CommonAwardType: RMB 1, GOLD 2, CAT_GOLD 123, CAT_RMB 124, CAT_CONTESTSTONE 125.
local currencyNames = { [1] = "Diamonds", [2] = "Gold", [123] = "Gold", [124] = "Diamonds", [125] = "Arena Stones" }

function GetCurrencyNameByType(awardType)
    return currencyNames[awardType] or ""
end

-- The currencies' icons are sprites of the atlas (NManagerGame.SetAwardIcon); there is no texture.
function GetCurrencyIconByType(awardType)
    return nil
end

-- The VIP welfare, once the gift packs' state is synced.
function OpenVipWelfarePanel(isRefresh)
    NContainerLobby.Instance:OverLayerView("UILuaVipWelfare", nil)
end
