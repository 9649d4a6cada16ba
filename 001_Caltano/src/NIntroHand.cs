/*
 * Binds a guide click to a target object and runs the hand animation on it.
 */
using UnityEngine;

public class NIntroHand : MonoBehaviour {
    public NEventBindClick 							m_bindClick;
    public NEventHandIntro 							m_handIntro;

    public void Open (int introId, GameObject eventObject, bool openHandTips = false)
	{
		gameObject.SetActive(true);

		NIntroInfo sysIntroInfo 					= NGlobal.IntroInfo[introId];
		// Intros with DoLua text bind with the second argument false; the others use Bind's
		// default.
		if(!string.IsNullOrEmpty(sysIntroInfo.DoLua))
		{
			m_bindClick.Bind(eventObject, false);
		}
		else
		{
			m_bindClick.Bind(eventObject);
		}

		if (openHandTips)
			m_bindClick.OpenClickTip();

		m_handIntro.Open(introId, eventObject.transform);
	}

	/// <summary>
	/// Releases the binding and the hand but leaves the object active; DisableObject only hides it.
	/// </summary>
	public void Close ()
	{
		m_bindClick.UnBind();
		m_handIntro.Close();
	}

	public void DisableObject()
	{
		gameObject.SetActive(false);
	}
}
