/*
 * Shows the guide and binds the click to the target object, nothing more.
 */
using UnityEngine;

public class NIntroVirtual : NIntroBase
{
	public NEventBindClick m_bindClick;

	public override void Open(int introId, GameObject eventObject)
	{
		gameObject.SetActive(true);

		m_bindClick.Bind(eventObject);
	}
}
