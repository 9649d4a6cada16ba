/*
 * Composes fragments if the player's gold covers _composePrice, sending _dataId and _numberChange
 * to the server; success closes the view and broadcasts _stuffUpdate, and too little gold opens
 * the gold-lack prompt.
 */
using com.norbelio.common.proto.client;

/// <summary>
/// 碎片合成
/// </summary>
public class NEventComposeStuff : NTreeLeaf
{
    /// <summary>
    /// 合成商品
    /// </summary>
    public void ComposeStuff()
    {
        // 检查合成价格是否够
        int composePrice = Value<int>("_composePrice");
        // The price is whatever was last pushed as _composePrice, so the price leaf must have run
        // first; gold exactly equal to the price is enough.
        if (NGlobal.MGame.playerInfo.Gold >= composePrice)
        {
            // 合成碎片
            NRequest.RequestComposeChipItem(Value<int>("_dataId"), Value<int>("_numberChange"), delegate (bool result)
            {
                // A failed reply leaves the view open and sends no update.
                if (result)
                {
                    NViewContainerBase.Instance.BackView();
                    NForestRoot.Broadcast("_stuffUpdate");
                }
            });
        }
        else
        {
            NContainerLobby.Instance.GoldLack();
        }
    }
}
