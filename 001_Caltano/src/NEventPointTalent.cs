/*
 * Enables the marker sprite on start and on each tree event only when the Talent function is open
 * and the talent package reports it dirty for the chosen attack and defence flags.
 */
using UnityEngine;
using com.norbelio.common.proto.client;

public class NEventPointTalent : NTreeLeaf {

	public UISprite m_pointSprite;

	public bool m_attackTalent = true;

	public bool m_defenceTalent = true;

	protected override void TreeData(string eventKey, object data)
	{
		this.HandleEvent();
	}

	protected override void OnStart()
	{
		this.HandleEvent();
	}

	private void HandleEvent()
	{
		m_pointSprite.enabled = this.HandleEventImpl();
	}

	private bool HandleEventImpl()
	{
		if (NGlobal.FunctionList.IsOpenByFunctionType(EFunctionType.Talent))
		{
			return NGlobal.MGame.TalentPackage.IsDirtyToLobbyMenu(m_attackTalent, m_defenceTalent);
		}
		return false;
	}
}
