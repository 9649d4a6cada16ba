/*
 * On any forest event, copies fields of the current player and VIP info into tree keys with a
 * _player prefix. It then pushes the heart, courage point and exp show keys with null data.
 */
using UnityEngine;

using com.norbelio.common.proto.client;

public class NEventForestPlayerInfo : NForestLeaf
{
	protected override void ForestData(string eventKey, object data)
	{
		PlayerInfo mPlayer = NGlobal.MGame.playerInfo;
		VipInfo info = NGlobal.MGame.Vip;

		treeRoot.Push("_playerName", mPlayer.NickName);
		treeRoot.Push("_playerIcon", mPlayer.Icon);
		treeRoot.Push("_playerIconKuang", mPlayer.Iconkuang);
		treeRoot.Push("_playerVip", info.VipLevel);
		treeRoot.Push("_playerRmb", mPlayer.Rmb);
		treeRoot.Push("_playerName", mPlayer.NickName);
		treeRoot.Push("_playerGold", mPlayer.Gold);
		treeRoot.Push("_playerLevel", mPlayer.Level);

		treeRoot.Push("_playerHeart", null);
		treeRoot.Push("_playerCouragePoint", null);
		treeRoot.Push("_expShow", null);

	}
}
