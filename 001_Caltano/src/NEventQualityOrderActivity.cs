/*
 * Reads "_cardId" from m_treeRoot and runs the skill activity list when the card's quality unlocks
 * a skill, otherwise the no-skill list, one activity after another. After the chosen list finishes
 * it unmasks touch and pushes m_nextEventKey. Events under m_eventInitKey reset every activity in
 * both lists through Init.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class NEventQualityOrderActivity : NEventOrderActivity {

	public NTreeRoot m_treeRoot;

	public string m_eventInitKey;

	public string m_nextEventKey;

	public NEventContainerActivity[] m_eventActivitySkill;

	public NEventContainerActivity[] m_eventActivityNoSkill;

	protected override void OnStart()
	{
		if (!string.IsNullOrEmpty(m_eventInitKey))
		{
			this.TreeRoot.AddListener(m_eventInitKey, this.TreeData2);
		}
	}

	protected override IEnumerator CrontabEvent()
	{
		int cardId = m_treeRoot.Value<int>("_cardId");
		com.norbelio.common.proto.client.OwnedCardInfo card = NGlobal.MActor.CardInfoPackage.GetOwnedCardInfo(cardId);

		if (NGlobal.MGame.IsUnLockSkill(card.Quality))
		{
			for(int i = 0; i < m_eventActivitySkill.Length; ++i)
			{
				yield return base.StartCoroutine(m_eventActivitySkill[i].Event());
			}
		}
		else
		{
			for(int i = 0; i < m_eventActivityNoSkill.Length; ++i)
			{
				yield return base.StartCoroutine(m_eventActivityNoSkill[i].Event());
			}
		}

		// Reached only after every activity in the chosen list has finished, so touch stays masked
		// throughout.
		NGlobal.MGame.MaskTouchEvent(true);
		this.Push(m_nextEventKey, null);
	}

	private void TreeData2(string eventKey, object data)
	{
		for(int i = 0; i < m_eventActivitySkill.Length; ++i)
		{
			m_eventActivitySkill[i].Init();
		}

		for(int i = 0; i < m_eventActivityNoSkill.Length; ++i)
		{
			m_eventActivityNoSkill[i].Init();
		}
	}
}
