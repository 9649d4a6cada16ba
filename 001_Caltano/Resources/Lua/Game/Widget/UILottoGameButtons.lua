-- Game.Widget.UILottoGameButtons: the lotto page's draw buttons, one draw (0) and ten (1), for the
-- price of the page's lotto; without the gold for it the game's "not enough gold" dialog opens. One
-- draw is the day's free draw while the package has one.
local UILottoGameButtons = {}

-- LottoRPCType of a paid gold draw, one and ten, and of the free one (COMMON_LOTTO).
local drawOne, drawTen, drawFree = 1, 15, 14

-- The page asks for the lotto's prices each time it shows.
function UILottoGameButtons:OnEnable()
    NGlobal.MGame.LottoPackage:RequestSyncLotto(function() end)
end

function UILottoGameButtons:OnClick(index)
    local package = NGlobal.MGame.LottoPackage
    if index == 0 and package:IsFreeByType(package.LottoType) then
        package:RequestLotto(drawFree, false, false, function() end)
        return
    end
    local price = package:GetLottoPriceByType(package.LottoType, index == 0)
    if NGlobal.MGame.playerInfo.Gold < price then
        NContainerLobby.Instance:GoldLack()
        return
    end
    package:RequestLotto(index == 0 and drawOne or drawTen, false, false, function() end)
end

return UILottoGameButtons
