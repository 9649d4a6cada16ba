/*
 * Tree leaf exposing inspector references to two award buttons, a fight button and a level-number
 * label, and holding a SyncDemonTowerResponse field.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventPataBtnUpdata : NTreeLeaf {

	public GameObject m_getAwardsBtn;

	public GameObject m_getZoneAwardsBtn;

	public GameObject m_startFight;

	public UILabel m_fightLevelNum;

	private SyncDemonTowerResponse m_demonTowerRes;

	protected override void TreeData(string eventKey, object data)
	{
	}
}
