/*
 * A weak in-game guide that opens the hand without a tip and without the selection watcher that
 * NIntroWeak starts.
 */
using UnityEngine;

public class NIntroGameWeak : NIntroWeak
{
	public override void Open (int introId, GameObject eventObject)
	{
		m_introId 								= introId;
		gameObject.SetActive(true);

		m_introHand.Open(introId, eventObject, false);
	}

	/// <summary>
	/// Hides the guide, undoes its completion when IntroShowTypeParam is 1, then tells the game
	/// container the intro is over.
	/// </summary>
	public void CloseOther()
	{
		NDebug.LogWarning("Close Other : {0}", m_introId);

		Close(0);

		var introInfo = NGlobal.IntroInfo[m_introId];
		if (introInfo != null && introInfo.IntroShowTypeParam == 1)
		{
			NDebug.LogWarning("undo complete : {0}", m_introId);
			NGlobal.MIntro.UndoCompleteIntro(m_introId);
		}

		NContainerGame.Instance.CompleteIntro();
	}
}
